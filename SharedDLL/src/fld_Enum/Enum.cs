namespace SharedDLL.fld_Enum
{
    /// <summary>
    /// Ids the screens pass when they ask for their print files.
    /// </summary>
    public static class Enum
    {
        /// <summary>
        /// Print panel (form) ids for csReportFilePrint.GetPrintFile. labelPrint is 66, the
        /// label-print id the relocation screens pass.
        /// </summary>
        public enum FormType
        {
            labelPrint = 66
        }
    }
}
