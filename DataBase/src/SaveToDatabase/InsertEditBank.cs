using System;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace DataBase.SaveToDatabase
{
    /// <summary>
    /// Deletes bank definitions.
    /// </summary>
    public class InsertEditBank
    {
        /// <summary>
        /// Deletes the bank whose account code is BankCoding together with its account row
        /// (CodingID), in one submit, and returns the number of rows deleted (0 when neither
        /// exists). The caller checks beforehand that the bank has no activity. A failure is
        /// reported, nothing is deleted and -1 is returned.
        /// </summary>
        public int DeleteBank(long? BankCoding, int CodingID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var banks = db.Banks.Where(b => b.Bank_Coding == BankCoding).ToList();
                    var codings = db.Codings.Where(c => c.Coding_ID == CodingID).ToList();
                    db.Banks.DeleteAllOnSubmit(banks);
                    db.Codings.DeleteAllOnSubmit(codings);
                    db.SubmitChanges();
                    return banks.Count + codings.Count;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return -1;
            }
        }
    }
}
