namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Kind of report file asked of GetPrintFile (its referID argument). No value is written down
    /// anywhere: declared with the C# default numbering.
    /// </summary>
    public enum esFile
    {
        UserDefined
    }
}
