namespace SharedDLL.Enums
{
    /// <summary>
    /// Report codes of the print buttons (their reportCode). No value is written down anywhere:
    /// members in order of first use, C# default numbering.
    /// </summary>
    public enum EquationReportFile
    {
        ListInstallmentReport
    }
}
