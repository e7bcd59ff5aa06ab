namespace DataBase.fld_Report
{
    /// <summary>
    /// Codes the product ledger switches on.
    /// </summary>
    public static class ClassEnue
    {
        /// <summary>
        /// Factor_ReferID of the stock documents of a product ledger. Known: 1 purchase, 2 sale, 31
        /// purchase return and 32 sales return (the refer ids the cash-box vouchers name), 34 the
        /// incoming and 35 the outgoing store voucher (the refer ids the store reports word that
        /// way), 36 return from entry, 37 return from exit and 38 relocation (the ledger's opening
        /// balance in CreateCardex and the edit history's slip titles), 40 an instalment sale
        /// (GetInstallment) and 46 an order.
        /// </summary>
        public enum enuRefer
        {
            buy = 1,
            Sell = 2,
            buysReturns = 31,
            sellsReturn = 32,
            Enter = 34,
            Exit = 35,
            Interimstorage = 38,
            ReturnExit = 37,
            ReturnEnter = 36,
            Instalment = 40,
            Buyorder = 46
        }
    }
}
