/*
 * A dialog that edits the title and description of a product model shown by a
 * ucEditCloseProductModel control. The caller passes that control in. Its lbl.Tag gives the record
 * id sent to InsertEditProduct.EditProductModel. If the save succeeds, the new title becomes the
 * label's content and the new description becomes its tooltip, so the caller sees the change at
 * once. The dialog then closes. Saving needs a title that is not blank and a passing user access
 * check. Any exception goes to ClassExceptions.
 */
using System;
using System.Windows;
using DataBase;
using DataBase.SaveToDatabase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class winEditProductModel : Window
    {
        /// <summary>
        /// The one-argument constructor replaces this instance with the caller's control. The
        /// parameterless constructor keeps this new instance, so its label updates reach no control
        /// the caller holds.
        /// </summary>
        private ucEditCloseProductModel ucModel = new ucEditCloseProductModel();


        public winEditProductModel(ucEditCloseProductModel _ucModel)
        {
            ucModel = _ucModel;
            this.InitializeComponent();
            // Runs after InitializeComponent, because the named elements it translates exist only
            // once the XAML has loaded.
            new csLanguageManage().ConvertLanguage(this,2);
        }

        public winEditProductModel()
        {
            this.InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
        }

        private void txtEditProductModelTitle_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtEditProductModelTitle.Focus();
        }

        private void btnEditProductModel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A title of only spaces counts as empty, and the click then does nothing and
                // shows no message. The text that is saved is not trimmed.
                if (txtEditProductModelTitle.Text.Trim() != "")
                {
                    // This check comes after the title check, so a blank title never shows the
                    // access message.
                    if (!ClassSettings.CheckAccessUser(416))
                    {
                        csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), new csLanguageManage().ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    // Convert.ToInt32 turns a null Tag into 0. A Tag that cannot convert throws,
                    // and the catch below handles it.
                    bool result = new InsertEditProduct().EditProductModel(Convert.ToInt32(ucModel.lbl.Tag), txtEditProductModelTitle.Text, txtEditProductModelDescription.Text);

                    // If the save returns false, no message is shown and the dialog stays open for
                    // another try.
                    if (result)
                    {
                        csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.EditSuccess", "ویرایش با موفقیت انجام شد"), new csLanguageManage().ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        ucModel.lbl.Content = txtEditProductModelTitle.Text;
                        ucModel.lbl.ToolTip = txtEditProductModelDescription.Text;
                        ucModel.Focus();
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
