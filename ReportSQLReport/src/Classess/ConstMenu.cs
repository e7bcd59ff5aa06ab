namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Access rights (CheckAccessUser / SaveLog event ids) of the general purchase and sale
    /// journals. The code names no number for these: each has its own (2007-2008), used for no
    /// other right or event; the event seed rows carry the same ids.
    /// </summary>
    public enum ConstMenu
    {
        Buy_Fctr_Gen = 2007,
        Sale_Fctr_Gn = 2008
    }
}
