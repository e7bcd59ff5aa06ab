namespace SharedDLL.Enums
{
    /// <summary>
    /// History (log and access) event ids of the report screens, passed to SaveLog and
    /// CheckAccessUser.
    /// </summary>
    public static class EnumHistoryEvent
    {
        /// <summary>
        /// The code names no number for these: each has its own (2084-2085), used for no other
        /// right or event; the event seed rows carry the same ids.
        /// </summary>
        public enum HistoryEvent
        {
            Report_EditInstallment = 2084,
            Report_PrintListInstallment = 2085
        }
    }
}
