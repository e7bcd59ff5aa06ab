namespace Report.SQLReport.Controls.Taraz
{
    /// <summary>
    /// Keys under which the report views save and load their grid column layout. No value of
    /// these keys is written down anywhere, so the members are declared in order of first use
    /// and take the C# default numbering.
    /// </summary>
    public enum PublicFrm
    {
        UCAllDocumentTaraz
    }
}
