namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Codes of receipts/payments and cheques used by the receipt engine.
    /// </summary>
    public static class MyEnums
    {
        /// <summary>
        /// RecivePayment_ReferID: a receipt is stored with 3 (the receipt screens preview
        /// with 3, the payment screens with 4, the data conversion writes both).
        /// </summary>
        public enum enuRecivepaymenttype
        {
            Recive = 3
        }

        /// <summary>
        /// Check_ReferID: a cheque taken in by a receipt is created with 20 (SavePayment).
        /// </summary>
        public enum enuCheksRefer
        {
            OpenReceipt = 20
        }
    }
}
