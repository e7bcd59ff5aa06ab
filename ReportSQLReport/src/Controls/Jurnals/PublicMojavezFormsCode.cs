namespace Report.SQLReport.Controls.Jurnals
{
    /// <summary>
    /// Codes used by the document-type report (UcReportDocumentType): the access right
    /// (csForSetting.CheckAccessUser) of the document-type report. The code names no number for
    /// these: each has its own (2048), used for no other right or event; the event seed rows carry
    /// the same ids.
    /// </summary>
    public enum PublicMojavezFormsCode
    {
        frmReportDocumentType = 2048
    }
}
