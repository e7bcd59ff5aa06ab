namespace Report.Class
{
    /// <summary>
    /// Log events of the personnel leave report (ReportLeave), passed to ClassSettings.SaveLog as
    /// their number. The numbers appear nowhere in the code, so the members are declared in order
    /// of first use with the C# default values.
    /// </summary>
    public enum ListEvent09
    {
        مرخصی_پرسنلی,
        چاپ_مرخصی_پرسنلی
    }
}
