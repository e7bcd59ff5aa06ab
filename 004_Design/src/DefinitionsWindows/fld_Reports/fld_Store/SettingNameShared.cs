namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Holds the setting/event codes the store reports (stock per warehouse, store edit search)
    /// check access with, log, print and export under.
    /// </summary>
    public static class SettingNameShared
    {
        /// <summary>
        /// No numeric value for these codes is written anywhere in the program, so the members are
        /// declared without one and take the C# default numbering (in order of first use).
        /// </summary>
        public enum SettingName
        {
            AmarKalaPerStorage,
            scrSearchEnterHavaleEdit,
            scrSearchEnterFactorEdit,
            scrSearchExitHavaleEdit,
            scrSearchExitFactorEdit,
            rptEnterExitSearchEdit
        }
    }
}
