namespace Design.DefinitionsWindows.fld_Reports.fld_Numerator
{
    /// <summary>
    /// Form codes the label screens check access with (csForSetting.CheckAccessUser): the label
    /// print screen's is 8999, the event the main window logs when it opens that screen
    /// ("گزارشات استاندارد - چاپ لیبل").
    /// </summary>
    public enum MenuItems
    {
        PrintLabel = 8999
    }
}
