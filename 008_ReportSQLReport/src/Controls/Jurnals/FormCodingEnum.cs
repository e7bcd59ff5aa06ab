namespace Report.SQLReport.Controls.Jurnals
{
    /// <summary>
    /// Form codes of the journal screens (UcReportJournalDetail): the access right checked before
    /// printing, the log entry of a print and the key of the grid's print layout. No value of
    /// these codes is written down anywhere, so the members are declared in order of first use
    /// and take the C# default numbering.
    /// </summary>
    public enum FormCodingEnum
    {
        journalDeatail,
        JournalList
    }
}
