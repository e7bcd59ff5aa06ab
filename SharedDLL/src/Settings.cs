namespace SharedDLL
{
    /// <summary>
    /// Settings named through SharedDLL.Settings by the screens.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Context id (a SharedClassStatic.DataContax value) the screens open with GetContaxta;
        /// the company database unless set otherwise.
        /// </summary>
        public static int ConnectionType { get; set; } = (int)SharedClassStatic.DataContax.Accounting;

        public static class SettingProperty
        {
            /// <summary>
            /// Codes of general settings (SettingsGeneral_Code). No value is written down anywhere,
            /// so the member takes the C# default numbering.
            /// </summary>
            public enum GeneralSetting
            {
                DisableSendAdd_IsActive
            }
        }
    }
}
