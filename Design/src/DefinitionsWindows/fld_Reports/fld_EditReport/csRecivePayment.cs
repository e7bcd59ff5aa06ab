namespace Design.DefinitionsWindows.fld_Reports.fld_EditReport
{
    /// <summary>
    /// Refer codes of the receive/pay records the edit-history search lists.
    /// </summary>
    public static class csRecivePayment
    {
        /// <summary>
        /// RecivePayment_ReferID values: 3 receipt, 4 payment (as UcReportSearchEdit in
        /// ReportSQLReport filters and labels them).
        /// </summary>
        public enum ReferType
        {
            ReferCr = 3,
            ReferCust = 4
        }
    }
}
