namespace Design.DefinitionsWindows.fld_Reports.fld_UserPerformance
{
    /// <summary>
    /// The set of controls csLanguageManage.ConvertLanguage translates on a screen.
    /// No numeric value for this code is written anywhere in the program, so the member is
    /// declared without one and takes the C# default numbering.
    /// </summary>
    public enum languageControl
    {
        allLanguageControl
    }
}
