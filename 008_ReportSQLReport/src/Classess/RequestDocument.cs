namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Mark-list ids (TypeMark of SaveMarks/LoadMarks) of the general purchase and sale journals.
    /// No value is written down anywhere, so the members are declared in order of first use with
    /// the C# default numbering.
    /// </summary>
    public enum RequestDocument
    {
        Buy_Factor_General,
        Sell_Factor_General
    }
}
