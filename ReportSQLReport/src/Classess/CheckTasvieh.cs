namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Settlement state of an invoice (Factor_ClearStatus, as GetReportLoad.CheckTasvieh returns
    /// it): 0 or null not settled, 1 being settled, 2 settled.
    /// </summary>
    public enum CheckTasvieh
    {
        Complite = 2
    }
}
