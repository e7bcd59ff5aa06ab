/*
 * Edits the title and description of one product design row that the caller passes in. When the
 * title is not blank and the user has permission code 416, EditProductDesign is called with the
 * row's Tag as its id. On success the window shows a confirmation, copies the new text into the
 * row's label, focuses the row and closes. A false result leaves the window open with no message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;
using DataBase.SaveToDatabase;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for winEditProductDesign.xaml
    /// </summary>
    public partial class winEditProductDesign : Window
    {
        /// <summary>
        /// The row being edited; the constructor that takes a row replaces this fresh instance,
        /// which is never shown anywhere.
        /// </summary>
        ucEditCloseProductDesign ucDesign = new ucEditCloseProductDesign();
        public winEditProductDesign(ucEditCloseProductDesign _ucDesign)
        {
            ucDesign = _ucDesign;
            InitializeComponent();
            csLanguageManage la = new csLanguageManage();
            la.ConvertLanguage(this, 2);
        }
        public winEditProductDesign()
        {
            InitializeComponent();
            csLanguageManage la = new csLanguageManage();
            la.ConvertLanguage(this, 2);
        }

        private void txtEditProductDesignTitle_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtEditProductDesignTitle.Focus();
        }

        private void btnEditProductDesign_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Permission is only checked for a non-blank title, so a blank title does nothing
                // and shows no message.
                if (txtEditProductDesignTitle.Text.Trim() != "")
                {
                    if (!ClassSettings.CheckAccessUser(416))
                    {
                        csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                                            new csLanguageManage().ChangLanguage("Header.Message", "پیام"),
                                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    // The row's Tag is expected to hold its numeric id; a null Tag converts to 0.
                    bool saved = new InsertEditProduct().EditProductDesign(Convert.ToInt32(ucDesign.lbl.Tag), txtEditProductDesignTitle.Text, txtEditProductDesignDescription.Text);
                    if (saved)
                    {
                        csAsanMessageBox.Show(new csLanguageManage().ChangLanguage("Message.EditSuccess", "ویرایش با موفقیت انجام شد"), new csLanguageManage().ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // The row is updated only after the save reports success, so it never
                        // shows text that was not stored.
                        ucDesign.lbl.Content = txtEditProductDesignTitle.Text;
                        ucDesign.lbl.ToolTip = txtEditProductDesignDescription.Text;
                        // Focus goes back to the edited row before the window closes.
                        ucDesign.Focus();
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
    }
}
