namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Grid ids under which csSettDevGrid saves and loads a grid's column layout.
    /// No numeric value for this code is written anywhere in the program, so the member is
    /// declared without one and takes the C# default numbering.
    /// </summary>
    public enum EnumGridSetting
    {
        PardakhatFactor
    }
}
