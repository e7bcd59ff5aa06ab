/*
 * Edits the title and description of one product group row passed in by the caller. When the title
 * is not blank and the user has permission code 416, EditProductGroup is called with the row's Tag
 * as its id. On success a confirmation is shown, the row's label and tooltip take the new text,
 * the row is focused, and the window closes. A false result keeps the window open silently.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;
using DataBase.SaveToDatabase;
using DataBase;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for winEditProductGroup.xaml
    /// </summary>
    public partial class winEditProductGroup : Window
    {
        /// <summary>
        /// The row being edited; the constructor with a row argument swaps this standalone instance
        /// for the caller's row.
        /// </summary>
        ucEditCloseProductGroup ucGroup = new ucEditCloseProductGroup();
        public winEditProductGroup(ucEditCloseProductGroup _ucGroup)
        {
            ucGroup = _ucGroup;
            InitializeComponent();
            csLanguageManage la = new csLanguageManage();
            la.ConvertLanguage(this, 2);
        }
        public winEditProductGroup()
        {
            InitializeComponent();
            csLanguageManage la = new csLanguageManage();
            la.ConvertLanguage(this, 2);
        }

        private void btnEditProductGroup_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A blank title skips everything, including the permission message.
                if (txtEditProductGroupTitle.Text.Trim() != "")
                {
                    if (!ClassSettings.CheckAccessUser(416))
                    {
                        csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                                            new csLanguageManage().ChangLanguage("Header.Message", "پیام"),
                                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    // The id comes from the row's Tag through Convert.ToInt32, where a null Tag
                    // gives 0.
                    bool saved = new InsertEditProduct().EditProductGroup(Convert.ToInt32(ucGroup.lbl.Tag), txtEditProductGroupTitle.Text, txtEditProductGroupDescription.Text);
                    if (saved)
                    {
                        csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.EditSuccess", "ویرایش با موفقیت انجام شد"), new csLanguageManage().ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // The label and tooltip change only after a successful save, keeping the
                        // row in step with what was stored.
                        ucGroup.lbl.Content = txtEditProductGroupTitle.Text;
                        ucGroup.lbl.ToolTip = txtEditProductGroupDescription.Text;
                        // Focus goes to the edited row before the window closes.
                        ucGroup.Focus();
                        this.Close();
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
            this.Close();
        }

        private void txtEditProductGroupTitle_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtEditProductGroupTitle.Focus();
        }
    }
}
