namespace Report.Class
{
    /// <summary>
    /// Log events of the personnel leave report (ReportLeave), passed to ClassSettings.SaveLog as
    /// their number. The code names no number for these: each has its own (2186-2187), used for no
    /// other right or event; the event seed rows carry the same ids.
    /// </summary>
    public enum ListEvent09
    {
        مرخصی_پرسنلی = 2186,
        چاپ_مرخصی_پرسنلی = 2187
    }
}
