namespace Design.DefinitionsWindows.fld_Reports.fld_EditReport
{
    /// <summary>
    /// Refer codes of the bank operation lines the edit-history search describes.
    /// </summary>
    public static class csBankOperation
    {
        /// <summary>
        /// BankOperationDetail_ReferID values, as UcReportSearchEdit in ReportSQLReport labels
        /// the same cases.
        /// </summary>
        public enum ReferType
        {
            ReferDepositReception = 15,
            ReferCost = 12,
            ReferCheckBank = 25,
            ReferCheck = 24,
            ReferCustomerCheckReceiptBank = 5,
            ReferCustomerCheckForPayBank = 11,
            ReferCustomerCheckReceiptBankRefusal = 13,
            ReferCustomerCheckReceiptCashRefusal = 14,
            ReferPayment = 19,
            ReferCustomerCheckForPayBankPative = 8,
            ReferTrasefCash = 28,
            ReferTrasefBank = 29
        }
    }
}
