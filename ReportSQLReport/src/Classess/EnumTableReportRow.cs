namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Report-file groups (Refer_ID of the report templates) passed to GetPrintFile; the seed
    /// data names group 1 "فاکتور" (General.Factor).
    /// </summary>
    public enum EnumTableReportRow
    {
        Factor = 1
    }
}
