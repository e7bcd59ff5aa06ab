namespace Clock.Class
{
    /// <summary>
    /// Fixed event numbers that ClassSettings.SaveLog records for the entry/exit screens.
    /// </summary>
    public class FixedTables
    {
        /// <summary>
        /// حذف_ورود_و_خروج_فردي is 1617, the number WinLeavSave logs when it deletes an entry/exit row.
        /// The numbers of the other two events appear nowhere in the code, so they are declared in
        /// order of first use with the C# default values.
        /// </summary>
        public enum FixedTableLog
        {
            اعمال_و_ذخيره_حضور_و_غياب_فردي,
            افزودن_ورود_و_خروج_فردي,
            حذف_ورود_و_خروج_فردي = 1617
        }
    }
}
