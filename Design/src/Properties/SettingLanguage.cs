namespace Design
{
    /// <summary>
    /// The user's saved interface language ("Farsi", "English" or "Arabic"), kept in the user
    /// settings like the other settings of the program.
    /// </summary>
    internal sealed class SettingLanguage : global::System.Configuration.ApplicationSettingsBase
    {
        private static SettingLanguage defaultInstance = ((SettingLanguage)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SettingLanguage())));

        public static SettingLanguage Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Farsi")]
        public string TypeLanguage
        {
            get
            {
                return ((string)(this["TypeLanguage"]));
            }
            set
            {
                this["TypeLanguage"] = value;
            }
        }
    }
}
