namespace CommonTools
{
    /// <summary>
    /// Shared ids of the definition screens.
    /// </summary>
    public static class CommonTools
    {
        /// <summary>
        /// Access/log event id of adding a unit from its definition window (ClassSettings.CheckAccessUser
        /// and SaveLog). No file writes these ids down; each one is taken from its neighbours: the
        /// definition screens number their events add, edit, delete in a row (postal region 389, 390,
        /// 391), and the edit/delete controls of these units use customer type 383/384 and currency
        /// unit 321/322, so adding is the id before them.
        /// </summary>
        public enum ModuleUnit
        {
            CurrencyUnit = 320,
            CustomerType = 382
        }
    }
}
