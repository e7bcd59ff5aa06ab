namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// User option codes read with ClassUserOptions.CheckOption_BooleanValue.
    /// No numeric value for this code is written anywhere in the program, so the member is
    /// declared without one and takes the C# default numbering.
    /// </summary>
    public enum EnumDefaultUserOption
    {
        IsVisibleSelectTime
    }
}
