namespace SharedDLL.Enums
{
    /// <summary>
    /// Report-file refer ids of the report screens. No value is written down anywhere: members in
    /// order of first use, C# default numbering.
    /// </summary>
    public static class EnumReportFile
    {
        public enum EnumReportFileTitle
        {
            Report_SearchEditInstallment
        }
    }
}
