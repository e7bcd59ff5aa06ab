namespace Report.SQLReport.Controls.Jurnals
{
    /// <summary>
    /// Codes used by the document-type report (UcReportDocumentType): the general-settings option that shows the time filter (read with ClassUserOptions.CheckOption_BooleanValue).
    /// No value of these codes is written down anywhere, so the members are declared in order of
    /// first use and take the C# default numbering.
    /// </summary>
    public enum enuUserOption
    {
        Journal_CheckAutoFilterTime
    }
}
