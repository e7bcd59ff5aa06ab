/*
 * Shows the product units passed in by the caller and lets the user add new ones. On Loaded, each
 * combo box item whose Tag is not -1 becomes a ucEditCloseProductUnit row in lsbProductUnit, with
 * no tooltip. The add button requires permission code 323. It then stores the typed unit name
 * through SaveProductUnit and appends a row tagged with the returned id if that id is positive.
 * The latest returned id stays in UnitID, and Escape closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;
using DataBase.SaveToDatabase;
using DataBase;
using SharedDLL;
using Design.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for winAddProductUnit.xaml
    /// </summary>
    public partial class winAddProductUnit : Window
    {
        /// <summary>
        /// Set from every SaveProductUnit result, whether or not a row was added.
        /// </summary>
        public int UnitID { get; set; }
        /// <summary>
        /// Empty unless the list constructor is used, in which case Loaded turns its items into
        /// rows.
        /// </summary>
        List<ComboBoxItem> lstcmb = new List<ComboBoxItem>();
        public winAddProductUnit()
        {
            InitializeComponent();
            csLanguageManage la = new csLanguageManage();
            la.ConvertLanguage(this, 2);
            // The font size and family are copied from the main window after InitializeComponent,
            // so they override values set in the XAML.
            this.FontSize = StaticVariable.mainWindows.FontSize;
            this.FontFamily = StaticVariable.mainWindows.FontFamily;
        }
        public winAddProductUnit(List<ComboBoxItem> _lstcmb)
        {
            lstcmb = _lstcmb;
            InitializeComponent();
            csLanguageManage la = new csLanguageManage();
            la.ConvertLanguage(this, 2);
            this.FontSize = StaticVariable.mainWindows.FontSize;
            this.FontFamily = StaticVariable.mainWindows.FontFamily;
        }

        private void btnAddNewProductUnit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // This check uses code 323, unlike the 415 used by the model and producer windows.
                if (!ClassSettings.CheckAccessUser(323))
                {
                    csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.AccessUser", "شما به این قسمت دسترسی ندارید"),
                                        new csLanguageManage().ChangLanguage("Header.Message", "پیام"),
                                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                ucEditCloseProductUnit uc = new ucEditCloseProductUnit(lsbProductUnit);
                uc.lbl.Content = txtNewProductUnit.Text;
                // The text box value is passed as typed.
                UnitID = new InsertEditProduct().SaveProductUnit(txtNewProductUnit.Text);
                // Only a positive id counts as a successful save; otherwise the row is discarded
                // and the text stays in the box.
                if (UnitID > 0)
                {
                    uc.lbl.Tag = UnitID;
                    lsbProductUnit.Items.Add(uc);
                    txtNewProductUnit.Clear();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstcmb.Count > 0)
                {
                    // Convert.ToInt32 turns a null Tag into 0, so such an item is kept, while a
                    // non-numeric string Tag throws into the catch. For tags 1, -1 and 4, two rows
                    // are added.
                    foreach (var item in lstcmb.Where(w => Convert.ToInt32(w.Tag) != -1).ToList())
                    {
                        ucEditCloseProductUnit uc = new ucEditCloseProductUnit(lsbProductUnit);
                        uc.lbl.Content = item.Content;
                        uc.lbl.Tag = item.Tag;
                        lsbProductUnit.Items.Add(uc);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtNewProductUnit_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtNewProductUnit.Focus();
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
    }
}
