namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Kind of print template asked of csReportFilePrint.GetPrintFile (its referID argument).
    /// No value of these codes is written down anywhere, so the members are declared in order of
    /// first use and take the C# default numbering.
    /// </summary>
    public enum ReportFileType
    {
        ExcelFile
    }
}
