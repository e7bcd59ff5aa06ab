/*
 * A WPF user control that moves bank operations from a previous bank to a new bank. On load, both
 * combo boxes are filled from the bank payment list. On save, the handler checks both selections
 * and compares their IDs. It then asks the user twice to confirm and calls Change_BankOperation.
 * On success it closes the window; on failure it re-enables the button.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Bank
{
    public partial class uc_ChangeBankOperatoin : UserControl
    {
        public uc_ChangeBankOperatoin() { InitializeComponent(); }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The is-ComboBoxItem test fails for a null selection as well as for any other item
            // type, so the casts below only run on ComboBoxItems.
            if (!(cmbPreviousBank.SelectedItem is ComboBoxItem) || !(cmbNewBank.SelectedItem is ComboBoxItem))
            {
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("بانک قدیم و جدید را انتخاب کنید", "", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            // Each bank ID is read from the item's Tag text, so int.Parse needs the Tag to hold
            // integer text.
            var PreviousBankID = int.Parse((cmbPreviousBank.SelectedItem as ComboBoxItem).Tag.ToString());
            var NewBankID = int.Parse((cmbNewBank.SelectedItem as ComboBoxItem).Tag.ToString());
            // Equal IDs would move operations onto the same bank, so the user is told and nothing
            // runs.
            if (PreviousBankID == NewBankID)
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("بانک قدیم و جدید باید متفاوت باشند", "", MessageBoxButton.OK, MessageBoxImage.Information);
            else
            {
                string Msg1 = "عملیات بانک قدیم به بانک جدید منتقل خواهد شد." + Environment.NewLine + "عملیات قابل بازگشت نمی باشد." + Environment.NewLine +
                              "حتما از اطلاعات خود کپی پشتیبان تهیه بفرمایید." + Environment.NewLine + "در حین اجرای عملیات بقیه کاربران لازم است از برنامه خارج شوند." + Environment.NewLine + "آیا آدامه می دهید؟";
                // Both prompts must be answered Yes; any other result returns before anything
                // changes.
                if (SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Msg1, "", MessageBoxButton.YesNo, MessageBoxImage.Information) != MessageBoxResult.Yes)
                    return;
                string Msg2 = "توضیحات و شرح ها تغییر نمی کنند، از اجرای عملیات اطمینان دارید ؟";
                if (SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Msg2, "", MessageBoxButton.YesNo, MessageBoxImage.Information) != MessageBoxResult.Yes)
                    return;
                // The button stays disabled on success because the window closes, and is
                // re-enabled only on failure.
                btnSave.IsEnabled = false;
                if (new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCoding().Change_BankOperation(PreviousBankID, NewBankID))
                {
                    // The message tells the user to run the automatic balance repair afterwards to
                    // correct the bank balance.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("عملیات با موفقیت به پایان رسید" + Environment.NewLine + 
                        " برای تصحیح مانده بانک حتما ترمیم اتوماتیک اطلاعات -کنترل مانده حسابها را اجرا نمایید.", "", MessageBoxButton.OK, MessageBoxImage.Information);
                    SharedDLL.SharedClassStatic.closeWin(this);
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("شکست در عملیات", "", MessageBoxButton.OK, MessageBoxImage.Information);
                    btnSave.IsEnabled = true;
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var _load = new SharedDLL.LoadComboBoxes();
            // Each combo box is given the result of its own LoadBankPayment call.
            cmbPreviousBank.ItemsSource = _load.LoadBankPayment();
            cmbNewBank.ItemsSource = _load.LoadBankPayment();
        }
    }
}
