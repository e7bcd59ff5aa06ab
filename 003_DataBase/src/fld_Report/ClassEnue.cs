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
        /// way). Nothing fixes the numbers of the other kinds; the switch in CreateCardex needs
        /// them distinct, so they follow Exit in order of first use (36 and up) and are not known
        /// codes.
        /// </summary>
        public enum enuRefer
        {
            buy = 1,
            Sell = 2,
            buysReturns = 31,
            sellsReturn = 32,
            Enter = 34,
            Exit = 35,
            Interimstorage,
            ReturnExit,
            ReturnEnter,
            Instalment,
            Buyorder
        }
    }
}
