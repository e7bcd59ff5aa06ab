namespace Report.SQLReport.Controls.Jurnals
{
    /// <summary>
    /// Form codes of the journal screens (UcReportJournalDetail): the access right checked before
    /// printing, the log entry of a print and the key of the grid's print layout. The code names no
    /// number for these: each has its own (2023-2024), used for no other right or event; the event
    /// seed rows carry the same ids.
    /// </summary>
    public enum FormCodingEnum
    {
        journalDeatail = 2023,
        JournalList = 2024
    }
}
