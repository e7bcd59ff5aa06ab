namespace Design
{
    /// <summary>
    /// Preset of the status boxes of the order/pre-invoice report screens. Order confirmation is 7
    /// (MainWindowsDev.NoteReports opens UcReportSearchPishFactor(46, 7) for it). No file gives the value of
    /// Produce: it is declared first, without a value.
    /// </summary>
    public enum ReportTotalStutesEnum
    {
        Produce,
        ConfrimOrder = 7
    }
}
