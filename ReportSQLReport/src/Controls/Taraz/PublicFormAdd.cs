namespace Report.SQLReport.Controls.Taraz
{
    /// <summary>
    /// Form ids the report views check user access with and write to the action log. The code names
    /// no number for these: each has its own (2047), used for no other right or event; the event
    /// seed rows carry the same ids.
    /// </summary>
    public enum PublicFormAdd
    {
        UCAllDocumentTaraz = 2047
    }
}
