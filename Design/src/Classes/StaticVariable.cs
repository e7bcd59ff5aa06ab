using System.Net.Sockets;
using System.Windows;


namespace Design.Classes
{
    /// <summary>
    /// Shared handle to the main window, set by the MainWindowsDev constructor right after
    /// InitializeComponent; readers dereference it without checking.
    /// </summary>
    public static class StaticVariable
    {
        public static MainWindowsDev mainWindows;

        /// <summary>
        /// Prefix put before a translation key ("Message.Error", "Header.Message"...). The same keys are
        /// passed to Lang.ChangLanguage without any prefix everywhere else, so the prefix is empty.
        /// </summary>
        public static string Translate_lHeader = "";

        /// <summary>
        /// SettingsGeneral code of the report setting "ShowNoAccess" (hide people the user has no access to);
        /// DataBase.ClassGetOptions.OptionShowNoAccessCustomerInReport reads it with code 301.
        /// </summary>
        public const int const_Form_Setting_Report_Settings = 301;
    }
}
