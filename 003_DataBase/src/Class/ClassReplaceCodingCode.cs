using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace DataBase.Class
{
    public class ClassReplaceCodingCode
    {
        /// <summary>
        /// استفاده از کدینگ جدید در اسناد و اشخاص
        /// </summary>
        public bool ReplaceCoding(long _codingolde, long _codingNew)
        {
            // Returns false on any exception. Changes already made to tracked entities stay
            // pending in the shared context and may be committed by a later SubmitChanges.
            try
            {
                // This uses the shared context, so the voucher lines and customers change in one
                // SubmitChanges, and either all of them are saved or none are.
                List<AccountingDocDetail> DocDetails = (ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == _codingolde).ToList());

                foreach (var item in DocDetails)
                {
                    item.AccountingDocDetail_Coding = _codingNew;
                }

                // Customers that point at the old code move with the voucher lines, so they stay
                // attached to the same ledger account.
                List<Customer> ListModel = (ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_Coding == _codingolde).ToList());

                foreach (var item in ListModel)
                {
                    item.Customer_Coding = _codingNew;
                }

                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
