namespace Design.DefinitionsWindows.fld_Reports.fld_Numerator
{
    /// <summary>
    /// Form codes the label screens check access with (csForSetting.CheckAccessUser).
    /// No numeric value for these codes is written anywhere in the program, so the member is
    /// declared without one and takes the C# default numbering.
    /// </summary>
    public enum MenuItems
    {
        PrintLabel
    }
}
