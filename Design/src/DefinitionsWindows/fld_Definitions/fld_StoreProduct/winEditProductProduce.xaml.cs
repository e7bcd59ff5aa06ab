/*
 * A dialog that edits the title and description of a product producer shown by a
 * ucEditCloseProductProduce control. It reads the record id from the control's lbl.Tag and calls
 * InsertEditProduct.EditProductProduce. If that returns true, it copies the new title and
 * description into the label's content and tooltip, gives focus back to the control, and closes.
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
    public partial class winEditProductProduce : Window
    {
        /// <summary>
        /// Only the one-argument constructor puts the caller's control here. With the parameterless
        /// constructor, a successful edit updates this private instance, which the caller cannot
        /// see.
        /// </summary>
        private ucEditCloseProductProduce ucProduce = new ucEditCloseProductProduce();

        public winEditProductProduce()
        {
            this.InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
        }


        public winEditProductProduce(ucEditCloseProductProduce _ucProduce)
        {
            ucProduce = _ucProduce;
            this.InitializeComponent();
            // Translation comes after InitializeComponent, because it works on the elements the
            // XAML creates.
            new csLanguageManage().ConvertLanguage(this, 2);
        }

        private void txtEditProductProduceTitle_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtEditProductProduceTitle.Focus();
        }

        private void btnEditProductProduce_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Whitespace-only titles are ignored without any message. The title and
                // description are saved exactly as typed, including outer spaces.
                if (txtEditProductProduceTitle.Text.Trim() != "")
                {

                    // The access check comes after the title check, so an empty title never shows
                    // the access message.
                    if (!ClassSettings.CheckAccessUser(416))
                    {
                        csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), new csLanguageManage().ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                  

                    // A null Tag converts to 0. A Tag that cannot convert throws, and the catch
                    // below handles it.
                    bool result = new InsertEditProduct().EditProductProduce(Convert.ToInt32(ucProduce.lbl.Tag), txtEditProductProduceTitle.Text, txtEditProductProduceDescription.Text);

                    // A false result leaves the dialog open and shows nothing.
                    if (result)
                    {
                        csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.EditSuccess", "ویرایش با موفقیت انجام شد"), new csLanguageManage().ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        ucProduce.lbl.Content = txtEditProductProduceTitle.Text;
                        ucProduce.lbl.ToolTip = txtEditProductProduceDescription.Text;
                        ucProduce.Focus();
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
