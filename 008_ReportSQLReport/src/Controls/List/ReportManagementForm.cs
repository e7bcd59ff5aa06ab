namespace Report.ReportManagement
{
    /// <summary>
    /// Report forms, used as the key of a grid's print layout (csGeneralSettingControlOperation.PrintDev).
    /// No value of these codes is written down anywhere, so the members are declared in order of
    /// first use and take the C# default numbering.
    /// </summary>
    public enum Form
    {
        AmarProduct
    }
}
