namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Codes the report classes compare stored refer ids with.
    /// </summary>
    public static class PublicEnums
    {
        /// <summary>
        /// Refer ids of accounting documents. The values are the ones the same description switch
        /// uses with plain numbers in the bank edit report (same cases, same messages, same order).
        /// </summary>
        public enum Refer
        {
            HarvestingBank = 8,
            MccFactor = 5,
            FactorSaveJary = 11,
            ExpenseCharges = 12,
            ReturnCheckReceipt = 13,
            ReturnPassingCheque = 14,
            JansatMali = 15,
            ReceivingAtPrice = 19,
            ChequePass = 24,
            CheckJame = 25,
            CashDeposit = 28,
            Trans = 29
        }

        /// <summary>
        /// Factor_ReferID of invoices: 1 purchase, 2 sale, 31 purchase return (the other files
        /// write the same descriptions against these numbers).
        /// </summary>
        public enum FactorTypes
        {
            BuyFactor = 1,
            SellFactor = 2,
            BackTheBuyFactor = 31
        }
    }
}
