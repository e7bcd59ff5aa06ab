/*
 * A behaviorless data holder carrying a bank operation's document status, several numeric
 * identifiers, a transaction number and a description, all freely settable.
 */
namespace DataBase.GetFromDatabase
{
    public class BankOperationStatus
    {
        public ClassSettings.DocumentStatus DocStatus { get; set; }
        public int BankOpID { get; set; }
        public decimal idCodeDoc { get; set; }
        public int AccountingDocumentId { get; set; }
        public int RecivePaymentId { get; set; }
        public string TransactionNumber { get; set; }
        public string Description { get; set; }
    }
}
