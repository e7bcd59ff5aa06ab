namespace Report.SQLReport.Controls.Jurnals
{
    /// <summary>
    /// Codes used by the document-type report (UcReportDocumentType): the log entry
    /// (csForSetting.SaveLog) and grid print layout key of the document-type report. The code names
    /// no number for these: each has its own (2122), used for no other right or event; the event
    /// seed rows carry the same ids.
    /// </summary>
    public enum enuLogFormName
    {
        frmJournalBuySaleReport = 2122
    }
}
