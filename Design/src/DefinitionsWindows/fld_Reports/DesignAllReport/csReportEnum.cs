namespace Design.DefinitionsWindows.fld_Reports.DesignAllReport
{
    /// <summary>
    /// Refer codes of report files (the report's Refer_ID) that need special handling when a
    /// report is previewed or designed.
    /// </summary>
    public static class csReportEnum
    {
        /// <summary>
        /// No numeric value for these codes is written anywhere in the program, so the member is
        /// declared without one and takes the C# default numbering.
        /// </summary>
        public enum ReferReport
        {
            چک_فاکتور_فروش
        }
    }
}
