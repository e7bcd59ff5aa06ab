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
            // Returns false on any exception. Codes already changed on tracked entities are set
            // back to the old code, so a later SubmitChanges does not commit them.
            List<AccountingDocDetail> DocDetails = null;
            List<Customer> ListModel = null;
            try
            {
                // This uses the shared context, so the voucher lines and customers change in one
                // SubmitChanges, and either all of them are saved or none are.
                DocDetails = (ClassDataBaseAsan7.asan_dbAsan7.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == _codingolde).ToList());

                foreach (var item in DocDetails)
                {
                    item.AccountingDocDetail_Coding = _codingNew;
                }

                // Customers that point at the old code move with the voucher lines, so they stay
                // attached to the same ledger account.
                ListModel = (ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_Coding == _codingolde).ToList());

                foreach (var item in ListModel)
                {
                    item.Customer_Coding = _codingNew;
                }

                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                return true;
            }
            catch
            {
                if (DocDetails != null)
                {
                    foreach (var item in DocDetails)
                    {
                        item.AccountingDocDetail_Coding = _codingolde;
                    }
                }
                if (ListModel != null)
                {
                    foreach (var item in ListModel)
                    {
                        item.Customer_Coding = _codingolde;
                    }
                }
                return false;
            }
        }

    }
}
