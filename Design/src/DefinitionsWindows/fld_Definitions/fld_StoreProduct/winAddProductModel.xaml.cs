/*
 * Shows the product models passed in by the caller and lets the user add new ones. On Loaded, each
 * combo box item whose Tag is not -1 becomes a ucEditCloseProductModel row in lsbProductModel. The
 * add button first checks the user's permission. It then saves the title and description through
 * InsertEditProduct and appends a row tagged with the returned id, but only when that id is
 * positive. The value returned by the latest save stays in idModel for any code holding the
 * window. Pressing Escape closes the window.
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
    /// Interaction logic for winAddProductModel.xaml
    /// </summary>
    public partial class winAddProductModel : Window
    {
        /// <summary>
        /// Overwritten by every save call, including a non-positive result, and zero until the
        /// first save.
        /// </summary>
        public int idModel { get; set; }
        /// <summary>
        /// Items the initial rows are built from; with the parameterless constructor it stays
        /// empty, so the list starts blank.
        /// </summary>
        List<ComboBoxItem> lstcmb = new List<ComboBoxItem>();
        public winAddProductModel()
        {
            StaticVariable.mainWindows.SetWinFont(this);
            InitializeComponent();
            csLanguageManage la = new csLanguageManage();
            la.ConvertLanguage(this, 2);
        }
        public winAddProductModel(List<ComboBoxItem> _lstcmb)
        {
            StaticVariable.mainWindows.SetWinFont(this);
            lstcmb = _lstcmb;
            InitializeComponent();
            csLanguageManage la = new csLanguageManage();
            la.ConvertLanguage(this, 2);
        }

        private void txtNewProductModelTitle_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtNewProductModelTitle.Focus();
        }

        private void btnAddNewProductModel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The user lacks the permission code 415 here, so a message is shown and nothing
                // is saved.
                if (!ClassSettings.CheckAccessUser(415))
                {
                    csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                                        new csLanguageManage().ChangLanguage("Header.Message", "پیام"),
                                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // A title of only whitespace is ignored without a message, but a non-blank title
                // is saved untrimmed.
                if (txtNewProductModelTitle.Text.Trim() != "")
                {
                    ucEditCloseProductModel uc = new ucEditCloseProductModel(lsbProductModel);
                    uc.lbl.Content = txtNewProductModelTitle.Text;
                    uc.lbl.ToolTip = txtNewProductModelDescription.Text;

                    idModel = new InsertEditProduct().SaveProductModel(txtNewProductModelTitle.Text, txtNewProductModelDescription.Text);
                    // A non-positive id means nothing was stored, so no row is added and both
                    // boxes keep their text for another try.
                    if (idModel > 0)
                    {
                        // The row's Tag carries the saved id, the same way rows built from lstcmb
                        // carry their item's Tag.
                        uc.lbl.Tag = idModel;
                        lsbProductModel.Items.Add(uc);
                        txtNewProductModelTitle.Clear();
                        txtNewProductModelDescription.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void winProductModel_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstcmb.Count > 0)
                {
                    // Items whose Tag parses to -1 are skipped, so tags 3, -1 and 7 give two rows.
                    // A Tag that is not numeric throws, and the catch logs it with the remaining
                    // items not added.
                    foreach (var item in lstcmb.Where(w => int.Parse(w.Tag.ToString()) != -1).ToList())
                    {
                        ucEditCloseProductModel uc = new ucEditCloseProductModel(lsbProductModel);
                        uc.lbl.Content = item.Content;
                        uc.lbl.Tag = item.Tag;
                        uc.lbl.ToolTip = item.ToolTip;
                        lsbProductModel.Items.Add(uc);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void winProductModel_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
    }
}
