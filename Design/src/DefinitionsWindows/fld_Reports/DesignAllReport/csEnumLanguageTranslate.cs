namespace Design.DefinitionsWindows.fld_Reports.DesignAllReport
{
    /// <summary>
    /// Form codes the language manager translates a window's texts under.
    /// </summary>
    public static class csEnumLanguageTranslate
    {
        /// <summary>
        /// No numeric value for these codes is written anywhere in the program, so the member is
        /// declared without one and takes the C# default numbering.
        /// </summary>
        public enum FormLanguage
        {
            winSaveAsReport
        }
    }
}
