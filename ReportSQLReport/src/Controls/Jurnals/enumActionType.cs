namespace Report.SQLReport.Controls.Jurnals
{
    /// <summary>
    /// Codes used by the document-type report (UcReportDocumentType): the action logged with the form code (csForSetting.SaveLog).
    /// No value of these codes is written down anywhere, so the members are declared in order of
    /// first use and take the C# default numbering.
    /// </summary>
    public enum enumActionType
    {
        Operation
    }
}
