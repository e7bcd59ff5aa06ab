namespace Design.DefinitionsWindows.fld_Reports.fld_Numerator
{
    /// <summary>
    /// Refer codes under which the numerator's report templates are stored.
    /// </summary>
    public static class ReportClass
    {
        /// <summary>
        /// No numeric value for these codes is written anywhere in the program, so the member is
        /// declared without one and takes the C# default numbering.
        /// </summary>
        public enum Repo_NumeratorID
        {
            Print_Label
        }
    }
}
