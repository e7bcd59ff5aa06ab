namespace SharedDLL.Enums
{
    /// <summary>
    /// History (log and access) event ids of the report screens, passed to SaveLog and
    /// CheckAccessUser. No value is written down anywhere: members in order of first use, C#
    /// default numbering.
    /// </summary>
    public static class EnumHistoryEvent
    {
        public enum HistoryEvent
        {
            Report_EditInstallment,
            Report_PrintListInstallment
        }
    }
}
