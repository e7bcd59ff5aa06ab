namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Mark-list ids (TypeMark of SaveMarks/LoadMarks) of the general purchase and sale journals.
    /// The second journals mark under 10 (purchase) and 12 (sale) (UcReportSaleBuy2); these first
    /// journals take the numbers beside them, 9 and 11, which no other mark list uses.
    /// </summary>
    public enum RequestDocument
    {
        Buy_Factor_General = 9,
        Sell_Factor_General = 11
    }
}
