namespace SharedDLL
{
    /// <summary>
    /// Codes the stock and log screens name through SharedDLL.Enumerations.
    /// </summary>
    public static class Enumerations
    {
        /// <summary>
        /// Kind of the document a stock line comes from. The form codes of TypeOfForm give the
        /// purchase (1) and sale (2) invoices and their returns (sale 31, purchase 32). The store
        /// slips are the refers the serial readers use (ucAllSerialProduct, GetFactorForLoad.HavaleAndSerial):
        /// entry 34, exit 35, return from entry 36, return from exit 37, relocation 38 and the
        /// goods a production uses 49.
        /// </summary>
        public enum ControlReferID
        {
            PurchaseInvoice = 1,
            SellInvoice = 2,
            ReturnSell = 31,
            ReturnBuy = 32,
            EnterStock = 34,
            OutStock = 35,
            ReturnEnter = 36,
            ReturnOut = 37,
            Transfer = 38,
            UseProduct = 49
        }

        /// <summary>
        /// What a log row is about. The code names no number for these: each has its own
        /// (2081-2082), used for no other right or event; StoreValues, the one logged and checked,
        /// has its event seed row.
        /// </summary>
        public enum TypeAccess
        {
            StoreValues = 2081,
            NewDocument = 2082
        }

        /// <summary>
        /// What was done in a logged operation. No value is written down anywhere.
        /// </summary>
        public enum Operation
        {
            Delete
        }
    }
}
