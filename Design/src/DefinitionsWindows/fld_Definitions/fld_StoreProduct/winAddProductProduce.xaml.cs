/*
 * Shows the product producers passed in by the caller and lets the user add new ones, following
 * the same steps as the model window. On Loaded, combo box items not tagged -1 become
 * ucEditCloseProductProduce rows in lsbProductProduce. The add button first requires permission
 * code 415 and a non-blank title. It then calls SaveProductProduce and adds a row tagged with the
 * returned id only when that id is positive. The last returned id stays in idProduce, and Escape
 * closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;
using DataBase.SaveToDatabase;
using DataBase;
using Design.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for winAddProductProduce.xaml
    /// </summary>
    public partial class winAddProductProduce : Window
    {
        /// <summary>
        /// Holds whatever the latest SaveProductProduce call returned, even zero or negative, and
        /// is zero before any save.
        /// </summary>
        public int idProduce { get; set; }
        /// <summary>
        /// Defaults to an empty list, so the parameterless constructor opens with no rows.
        /// </summary>
        List<ComboBoxItem> lstcmb = new List<ComboBoxItem>();
        public winAddProductProduce()
        {
            StaticVariable.mainWindows.SetWinFont(this);
            InitializeComponent();
            csLanguageManage la = new csLanguageManage();
            la.ConvertLanguage(this, 2);
        }
        public winAddProductProduce(List<ComboBoxItem> _lstcmb)
        {
            StaticVariable.mainWindows.SetWinFont(this);
            lstcmb = _lstcmb;
            InitializeComponent();
            csLanguageManage la = new csLanguageManage();
            la.ConvertLanguage(this, 2);
        }

        private void winProductProduce_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstcmb.Count > 0)
                {
                    // The filter uses int.Parse on Tag.ToString(), so tags 2, -1 and 9 keep two
                    // items. A null or non-numeric Tag throws, which ends the loop inside the
                    // catch below.
                    foreach (var item in lstcmb.Where(w => int.Parse(w.Tag.ToString()) != -1).ToList())
                    {
                        ucEditCloseProductProduce uc = new ucEditCloseProductProduce(lsbProductProduce);
                        uc.lbl.Content = item.Content;
                        uc.lbl.Tag = item.Tag;
                        uc.lbl.ToolTip = item.ToolTip;
                        lsbProductProduce.Items.Add(uc);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void winProductProduce_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }

        private void txtNewProductProduceTitle_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtNewProductProduceTitle.Focus();
        }

        private void btnAddNewProductProduce_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(415))
                {
                    csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                                        new csLanguageManage().ChangLanguage("Header.Message", "پیام"),
                                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // The check is on the trimmed text, but the stored title and the row label use the
                // text as typed.
                if (txtNewProductProduceTitle.Text.Trim() != "")
                {
                    // The row is built before the save, but it only reaches the list if the
                    // returned id is positive.
                    ucEditCloseProductProduce uc = new ucEditCloseProductProduce(lsbProductProduce);
                    uc.lbl.Content = txtNewProductProduceTitle.Text;
                    uc.lbl.ToolTip = txtNewProductProduceDescription.Text;

                    idProduce = new InsertEditProduct().SaveProductProduce(txtNewProductProduceTitle.Text, txtNewProductProduceDescription.Text);
                    // When the id is zero or negative the row is dropped and the inputs are not
                    // cleared, so the entry can be retried.
                    if (idProduce > 0)
                    {
                        // This Tag is the id that rows loaded from lstcmb also carry, so new rows
                        // and loaded rows look alike to the row control.
                        uc.lbl.Tag = idProduce;
                        lsbProductProduce.Items.Add(uc);
                        txtNewProductProduceTitle.Clear();
                        txtNewProductProduceDescription.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
