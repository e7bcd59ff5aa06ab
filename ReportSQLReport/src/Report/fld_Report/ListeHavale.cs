/*
 * Holds one bank transfer row for a report. The amount, description and transaction number are
 * copied from the arguments, and the bank name and branch are read by ID through the caller's open
 * context.
 */
using AccountingDataContext;
using System.Linq;

namespace Report.fld_Report
{
    public class ListeHavale
    {
        public string NameBank { get; set; }
        public string BranchBank { get; set; }
        public decimal Mablagh { get; set; }
        public string Tozihat { get; set; }
        public string TransactionNumber { get; set; }

        public ListeHavale(int BankID, decimal Amount, string Description, string transactionNumber, AccountingDataContextDataContext dbcon)
        {
            // Two separate queries, each giving null when no bank matches; nothing here catches
            // their exceptions.
            NameBank = dbcon.Banks.Where(w => w.Bank_ID == BankID).Select(s => s.Bank_Name).FirstOrDefault();
            BranchBank = dbcon.Banks.Where(w => w.Bank_ID == BankID).Select(s => s.Bank_Branch).FirstOrDefault();
            Mablagh = Amount;
            Tozihat = Description;
            TransactionNumber = transactionNumber;
        }
    }
}
