namespace SharedDLL
{
    /// <summary>
    /// Codes the stock and log screens name through SharedDLL.Enumerations.
    /// </summary>
    public static class Enumerations
    {
        /// <summary>
        /// Kind of the document a stock line comes from. The form codes of TypeOfForm give the
        /// purchase (1) and sale (2) invoices and their returns (sale 31, purchase 32). For the
        /// other members no value is written down anywhere; they follow in order of first use
        /// with the C# default numbering.
        /// </summary>
        public enum ControlReferID
        {
            PurchaseInvoice = 1,
            SellInvoice = 2,
            ReturnSell = 31,
            ReturnBuy = 32,
            EnterStock,
            OutStock,
            ReturnEnter,
            ReturnOut,
            Transfer,
            UseProduct
        }

        /// <summary>
        /// What a log row is about. No value is written down anywhere: members in order of first
        /// use, C# default numbering.
        /// </summary>
        public enum TypeAccess
        {
            StoreValues,
            NewDocument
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
