namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {
        /// <summary>
        /// Which operations a customer ledger shows, numbered as the customer ledger screens
        /// number their ledger types: 1 purchases and sales, 2 receipts and payments, 3 bank
        /// operations and 4 all operations (no document type filter).
        /// </summary>
        public enum CardexType
        {
            SellBuy = 1,
            RecivePay = 2,
            BankOp = 3,
            AllOperation = 4
        }
    }
}
