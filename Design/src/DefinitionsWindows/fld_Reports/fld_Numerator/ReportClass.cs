namespace Design.DefinitionsWindows.fld_Reports.fld_Numerator
{
    /// <summary>
    /// Refer codes under which the numerator's report templates are stored.
    /// </summary>
    public static class ReportClass
    {
        /// <summary>
        /// The label print is kind 66, the print panel id the invoice screen asks for labels
        /// (SharedDLL.fld_Enum.Enum.FormType.labelPrint).
        /// </summary>
        public enum Repo_NumeratorID
        {
            Print_Label = 66
        }
    }
}
