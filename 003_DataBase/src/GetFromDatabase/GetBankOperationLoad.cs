using System;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Reads bank operations for the bank operation forms.
    /// </summary>
    public class GetBankOperationLoad
    {
        /// <summary>
        /// True when a bank operation line of this refer already carries this transaction number,
        /// so the form can ask before saving a duplicate. Lines of operations in the recycle bin
        /// (flag true) do not count; a false or null flag does. The number is compared as given,
        /// and any failure is reported and answers false.
        /// </summary>
        public bool CheckTarakonesh(int referID, string transactionNumber)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return db.BankOperationDetails.Any(d => d.BankOperationDetail_ReferID == referID
                        && d.BankOperationDetail_TransactionNumber == transactionNumber
                        && (d.BankOperation == null || d.BankOperation.BankOperation_Recycle != true));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }
    }
}
