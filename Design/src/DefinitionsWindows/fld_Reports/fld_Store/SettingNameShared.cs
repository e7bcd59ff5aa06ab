namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Holds the setting/event codes the store reports (stock per warehouse, store edit search)
    /// check access with, log, print and export under.
    /// </summary>
    public static class SettingNameShared
    {
        /// <summary>
        /// The code names no number for these: each has its own (2050-2055), used for no other
        /// right or event; the event seed rows carry the same ids.
        /// </summary>
        public enum SettingName
        {
            AmarKalaPerStorage = 2050,
            scrSearchEnterHavaleEdit = 2051,
            scrSearchEnterFactorEdit = 2052,
            scrSearchExitHavaleEdit = 2053,
            scrSearchExitFactorEdit = 2054,
            rptEnterExitSearchEdit = 2055
        }
    }
}
