using System;
using System.Windows;

namespace Design.DefinitionsWindows.fld_Edits.fld_Register
{
    public partial class ucEditShareToCheck
    {
        /// <summary>
        /// Saves the new date and bank of the loaded handover: the cheque performance is edited
        /// the way the cheque operation edit screen does it, and the screen is cleared on success.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (PerformanceID <= 0)
                    return;
                if (dtpEditDate.SelectedDateTime == null || cmbBankEdit.SelectedIndex == -1)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseCompleteInformation", "لطفا تاریخ و بانک را وارد کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Nothing to write when neither the date nor the bank was changed.
                if (!FlagDate && !FlagBank)
                    return;
                string MessagePerCheck;
                bool ok = new DataBase.SaveToDatabase.InsertEditChequeOperation().EditCheckPerformance(PerformanceID, dtpEditDate.SelectedDateTime.Value, BankID, out MessagePerCheck);
                if (ok)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EditSuccessfull", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    FlagDate = FlagBank = false;
                    ClearText();
                }
                else
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ErrorInEdit", "خطا در ویرایش سند") + " " + MessagePerCheck, Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Deletes the loaded handover after a confirmation: the cheque performance and its
        /// document are removed and the cheque goes back to its earlier state.
        /// </summary>
        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (PerformanceID <= 0)
                    return;
                if (SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoyouWantGetNumber", "آیا میخواهید این عملیات") + " " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;
                bool ok = new DataBase.SaveToDatabase.InsertEditChequeOperation().DeleteCheckPerformance(PerformanceID);
                if (ok)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DocumentWasDeletedSuccessfully", "سند با موفقیت حذف شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    PerformanceID = -1;
                    ClearText();
                }
                else
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ErrorInDeleteDoc", "خطا در حذف سند"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
