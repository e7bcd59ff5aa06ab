/*
 * Edits the simple-list title and active flag of the account chosen in ucParentAccount. Closing
 * the drop-down loads that account's current values through GetCoding.LoadSimpleText. The save
 * button writes them back through EditCodingSimple, using the account ID. A success message
 * appears only when EditCodingSimple returns true; a false result gives no feedback. The other
 * combo handlers have empty bodies.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for winAddSimpleAccount.xaml
    /// </summary>
    public partial class winAddSimpleAccount : Window
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang =
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public winAddSimpleAccount()
        {
            InitializeComponent();
        }
        
        private void btnSaveAccount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var Insert = new InsertEditDeleteCoding().EditCodingSimple(ucParentAccount.SelectCoding.ID,
                    txtTitle.Text, chkActive.IsChecked);
                if (Insert)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    // Only the title is reset after a save; the checkbox and the selected account
                    // keep their values.
                    txtTitle.Text = "";
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbAccountingParent_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
           
        }

        private void cmbAccountingParent_PreviewKeyDown(object sender, KeyEventArgs e)
        {
           
        }

        private void cmbAccountingParent_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // The lookup uses the account's Coding value, while saving uses its ID. A null
                // result leaves the title and checkbox as they were.
                var SelectId = new GetCoding().LoadSimpleText(ucParentAccount.SelectCoding.Coding);
                if (SelectId != null)
                {
                    txtTitle.Text = SelectId.Coding_SimpleTitle;
                    // Comparing with true turns a null flag into an unchecked box.
                    chkActive.IsChecked = SelectId.Coding_IsSimpleList == true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbAccountingParent_DropDownOpened(object sender, EventArgs e)
        {
            
        }
    }
}
