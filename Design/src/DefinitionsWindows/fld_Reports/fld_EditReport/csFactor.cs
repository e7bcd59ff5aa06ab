namespace Design.DefinitionsWindows.fld_Reports.fld_EditReport
{
    /// <summary>
    /// Refer codes of the invoice and warehouse records the edit-history search lists.
    /// </summary>
    public static class csFactor
    {
        /// <summary>
        /// Factor_ReferID values; the same search in ReportSQLReport (UcReportSearchEdit) lists
        /// and labels them with these numbers.
        /// </summary>
        public enum ReferType
        {
            BuyFactor = 1,
            SellFactor = 2,
            BuyArrivalFactor = 31,
            SellArrivalFactor = 32,
            Comming = 34,
            Going = 35,
            InProductReturn = 36,
            OutProductReturn = 37,
            Relocation = 38
        }
    }
}
