namespace SharedDLL.Enums
{
    /// <summary>
    /// Report-file refer ids of the report screens, as the Refer_Report seed rows number them
    /// (CreateDataBase: 17 "دفتر اصلاحات اقساط", the installment-edit book).
    /// </summary>
    public static class EnumReportFile
    {
        public enum EnumReportFileTitle
        {
            Report_SearchEditInstallment = 17
        }
    }
}
