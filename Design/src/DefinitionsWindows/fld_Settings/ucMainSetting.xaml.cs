/*
 * Fills the settings tabs once: the first Loaded event sets the tooltip, creates five settings
 * controls, puts each into its own tab item and sets a flag. WPF raises Loaded again whenever the
 * control re-enters the visual tree, and the flag makes those later events do nothing.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Settings
{
    /// <summary>
    /// Interaction logic for ucMainSetting.xaml
    /// </summary>
    public partial class UcMainSetting : UserControl
    {
        public UcMainSetting()
        {
            InitializeComponent();
        }
        #region Variable
        /// <summary>
        /// Public, so other code can read it or set it; setting it true before the first Loaded
        /// event skips building the tabs entirely.
        /// </summary>
        public bool flagiswintousercon = false;
        #endregion
        #region Event
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            if (!flagiswintousercon)
            {
                this.ToolTip = "تنظیمات";
                LoadGeneralSetting();
                flagiswintousercon = true;
            }
        }
        #endregion
        #region Function
        /// <summary>
        /// Each call creates new child controls and replaces the tab contents, discarding any
        /// earlier instances. The flag in the Loaded handler keeps this method to a single call per
        /// control.
        /// </summary>
        private void LoadGeneralSetting()
        {
            Design.DefinitionsWindows.fld_Settings.fld_Theme.UcGeneralsetting ucGeneralSetting = new fld_Theme.UcGeneralsetting();
            tbGenralSetting.Content = ucGeneralSetting;
            Design.DefinitionsWindows.fld_Settings.fld_SystemSettings.ucFactorSettings FactorSetting = new fld_SystemSettings.ucFactorSettings();
            tbcitemFactorSetting.Content = FactorSetting;
            Design.DefinitionsWindows.fld_Settings.fld_SystemSettings.UcSettingPanelMainWin ucSettingPanelMainWin = new fld_SystemSettings.UcSettingPanelMainWin();
            tbcitemgpanelMailWindows.Content = ucSettingPanelMainWin;
            Design.DefinitionsWindows.fld_Settings.fld_SystemSettings.ucPartnershipSetting ucPartnershipSetting = new fld_SystemSettings.ucPartnershipSetting();
            tbcitemPartnershipSetting.Content = ucPartnershipSetting;
            fld_DashBoardSetting.UcChatServerSetting ucChatServerSetting = new fld_DashBoardSetting.UcChatServerSetting();
            tbcitemServerSetting.Content = ucChatServerSetting;
        }
        #endregion

    }
}
