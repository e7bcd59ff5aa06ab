/*
 * Shows one size entry as a row in the winAddSize window's lsbSize list, using a label whose Tag
 * holds the record ID and whose content holds the name. Delete passes that ID to
 * InsertEditeSizePrice.deleteSize and then removes this row from the parent list. Edit hides the
 * label behind txtCon, and pressing Return saves through EditSize and shows the label again with
 * the new text. Exceptions in the second constructor and the click and key handlers go to
 * ClassExceptions.exeption.
 */
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.Model.Bongah;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// Interaction logic for ucEditCloseSizePrice.xaml
    /// </summary>
    public partial class ucEditCloseSizePrice : UserControl
    {
        private string text;
        private int AccountTypeID;
        private winAddSize AddSize;
        TextBox txtEdit = new TextBox();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public ucEditCloseSizePrice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets AddSize, and delete needs it to remove the row from the
        /// owning window's list.
        /// </summary>
        public ucEditCloseSizePrice(winAddSize _AddSize)
        {
            try
            {
                InitializeComponent();
                AddSize = _AddSize;
                
            }
            catch (Exception x)
            {

                ClassExceptions.exeption(x, "");
            }
        }
      


        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // lbl.Tag must hold the numeric record ID, and a missing or non-numeric Tag throws
                // into the catch.
                int ID = Convert.ToInt32(lbl.Tag);

                bool flag = new InsertEditeSizePrice().deleteSize(ID);

                // The row leaves the list only when deleteSize reports success, so a failed delete
                // keeps it shown.
                if (flag)
                {
                    AddSize.lsbSize.Items.Remove(this);
                }
            }
            catch (Exception x)
            {

                ClassExceptions.exeption(x, "");
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                text = lbl.Content.ToString();
                AccountTypeID = Convert.ToInt32(lbl.Tag);
                // Hidden keeps the label's layout space, so txtCon overlays it without the row
                // resizing.
                lbl.Visibility = System.Windows.Visibility.Hidden;
                txtCon.Visibility = System.Windows.Visibility.Visible;
                txtCon.Text = text;
                txtCon.Focus();
                // Selecting the whole text lets typing replace the old name at once.
                txtCon.Select(0, txtCon.Text.Length);
            }
            catch (Exception x)
            {

                ClassExceptions.exeption(x, "");
            }
           
        }

        private void txtEdit_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Blank input is ignored and the textbox stays open.
                    if ((sender as TextBox).Text != "")
                    {
                        string XName = (sender as TextBox).Text;

                        bool flag = new InsertEditeSizePrice().EditSize(Convert.ToInt32(lbl.Tag),XName);
                        // When EditSize returns false, the label keeps its old content and the
                        // textbox stays shown.
                        if (flag)
                        {
                            string XText = (sender as TextBox).Text;
                            lbl.Content = XText;
                            lbl.Visibility = System.Windows.Visibility.Visible;
                            txtCon.Visibility = System.Windows.Visibility.Hidden;
                        }
                    }
                }
            }
            catch (Exception x)
            {

                ClassExceptions.exeption(x, "");
            }
        }

        private void btnEdit_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Gives the edit button keyboard focus as soon as it loads.
            btnEdit.Focus();
        }
   
    }
}
