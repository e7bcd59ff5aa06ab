namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Access rights (CheckAccessUser / SaveLog event ids) of the general purchase and sale
    /// journals. No value is written down anywhere, so the members are declared in order of first
    /// use with the C# default numbering.
    /// </summary>
    public enum ConstMenu
    {
        Buy_Fctr_Gen,
        Sale_Fctr_Gn
    }
}
