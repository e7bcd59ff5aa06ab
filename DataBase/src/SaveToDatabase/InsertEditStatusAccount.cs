/*
 * Creates, renames and deletes account-status rows, opening a new data context for each call. Each
 * method returns the affected status ID on success. On failure, SaveAccountStatus returns 0 and
 * the others return -1, after any exception is passed to SharedDLL.ClassExceptions.exeption.
 * Deletion is refused while any customer still references the status.
 */
using System;
using System.Linq;
using AccountingDataContext;

namespace DataBase.SaveToDatabase
{
    public class InsertEditStatusAccount
    {
        /// <summary>
        /// Used only for the warning text in DeleteAccountStatus. Each key is paired with a Persian
        /// fallback string.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Stamps the new row with the current time and ClassDataBaseAsan7.USID. It returns the ID
        /// read back after SubmitChanges, or 0 if anything throws.
        /// </summary>
        public int SaveAccountStatus(string StatusTitle)
        {
            int id = -1;

            try
            {
                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    AccountStatus accounting = new AccountStatus();
                    accounting.AccountStatus_DateSet = DateTime.Now;
                    accounting.AccountStatus_Status = StatusTitle;
                    accounting.AccountStatus_USID = ClassDataBaseAsan7.USID;
                    context.AccountStatus.InsertOnSubmit(accounting);
                    context.SubmitChanges();
                    id = accounting.AccountStatus_ID;
                }
            }
            catch (Exception exx)
            {
                SharedDLL.ClassExceptions.exeption(exx);
                id = 0;
            }

            return id;
        }

        /// <summary>
        /// Changes only the title and leaves the creation date and user stamps as they were.
        /// Returns Statusid when a row matches, or -1 when none does or an exception occurs.
        /// </summary>
        public int EditAccountStatus(int Statusid, string StatusTitle)
        {
            int IDretuen = -1;
            try
            {
                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    AccountStatus statusAccount = context.AccountStatus.Where(w => w.AccountStatus_ID == Statusid).FirstOrDefault();
                    if (statusAccount != null)
                    {
                        statusAccount.AccountStatus_Status = StatusTitle;
                        context.SubmitChanges();
                        IDretuen = statusAccount.AccountStatus_ID;
                    }
                }
            }
            catch (Exception exx)
            {
                SharedDLL.ClassExceptions.exeption(exx);
                IDretuen = -1;
            }

            return IDretuen;
        }
        /// <summary>
        /// This is a hard delete that removes the row. It returns the deleted ID, or -1 when the
        /// status is in use, no row matches, or an exception occurs.
        /// </summary>
        public int DeleteAccountStatus(int Statusid)
        {
            int IDretuen = -1;

            try
            {
                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The customer check runs before the status row is loaded. If one customer has
                    // this Customer_AccountStatus_ID, a warning dialog is shown and nothing is
                    // deleted.
                    var x = context.Customers.Where(w => w.Customer_AccountStatus_ID == Statusid).ToList();
                    if (x.Count > 0)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.AccountIsAlreadyInUseCanNotRemoved", "وضعیت حساب قبلا استفاده شده است وقابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"),
                System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                        return -1;
                    }

                    AccountStatus statusAccount = context.AccountStatus.Where(w => w.AccountStatus_ID == Statusid).FirstOrDefault();
                    if (statusAccount != null)
                    {
                        IDretuen = statusAccount.AccountStatus_ID;
                        context.AccountStatus.DeleteOnSubmit(statusAccount);
                        context.SubmitChanges();
                    }
                }
            }
            catch (Exception exx)
            {
                SharedDLL.ClassExceptions.exeption(exx);
                IDretuen = -1;
            }

            return IDretuen;
        }
    }
}
