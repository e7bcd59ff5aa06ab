namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Holds the setting/event codes the stock-per-warehouse report checks access with, logs,
    /// prints and exports under.
    /// </summary>
    public static class SettingNameShared
    {
        /// <summary>
        /// No numeric value for these codes is written anywhere in the program, so the member is
        /// declared without one and takes the C# default numbering.
        /// </summary>
        public enum SettingName
        {
            AmarKalaPerStorage
        }
    }
}
