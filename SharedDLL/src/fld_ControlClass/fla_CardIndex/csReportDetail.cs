namespace SharedDLL.fld_ControlClass.fla_CardIndex
{
    /// <summary>
    /// Detail holder the report screens create for their report; they read no member of it.
    /// </summary>
    public class csReportDetail
    {
    }
}
