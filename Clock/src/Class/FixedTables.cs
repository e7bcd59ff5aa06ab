namespace Clock.Class
{
    /// <summary>
    /// Fixed event numbers that ClassSettings.SaveLog records for the entry/exit screens.
    /// </summary>
    public class FixedTables
    {
        /// <summary>
        /// حذف_ورود_و_خروج_فردي is 1617, the number WinLeavSave logs when it deletes an entry/exit row.
        /// The other two are the events the user-actions report reopens ClockRegisterAll for:
        /// 1609 (attendance row created, by date) and 1612 (attendance row edited, by row id).
        /// </summary>
        public enum FixedTableLog
        {
            اعمال_و_ذخيره_حضور_و_غياب_فردي = 1609,
            افزودن_ورود_و_خروج_فردي = 1612,
            حذف_ورود_و_خروج_فردي = 1617
        }
    }
}
