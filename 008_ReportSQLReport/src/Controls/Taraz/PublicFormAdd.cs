namespace Report.SQLReport.Controls.Taraz
{
    /// <summary>
    /// Form ids the report views check user access with and write to the action log. No value of
    /// these ids is written down anywhere, so the members are declared in order of first use and
    /// take the C# default numbering.
    /// </summary>
    public enum PublicFormAdd
    {
        UCAllDocumentTaraz
    }
}
