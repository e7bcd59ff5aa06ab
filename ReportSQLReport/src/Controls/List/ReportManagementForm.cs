namespace Report.ReportManagement
{
    /// <summary>
    /// Report forms, used as the key of a grid's print layout and the event of its print
    /// (csGeneralSettingControlOperation.PrintDev): the product statistics list is 2062, the event
    /// the main window logs when it opens that screen (ClassLogs.LogActionLog.reportListsAmareKalaProduct).
    /// </summary>
    public enum Form
    {
        AmarProduct = 2062
    }
}
