namespace Design
{
    /// <summary>
    /// Form numbers passed to report screens. The order screens open UcReportSearchPishFactor with
    /// form number 46 (MainWindowsDev.NoteReports: order confirmation and order finalization).
    /// </summary>
    public enum FormNumberEnum
    {
        UcReportSearchPishFactor = 46
    }
}
