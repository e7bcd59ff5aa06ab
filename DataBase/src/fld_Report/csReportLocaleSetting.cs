namespace DataBase.fld_Report
{
    /// <summary>
    /// Locale settings of a printed report. The visitor report creates one before loading its
    /// template and reads nothing from it, so it holds no member.
    /// </summary>
    public class csReportLocaleSetting
    {
    }
}
