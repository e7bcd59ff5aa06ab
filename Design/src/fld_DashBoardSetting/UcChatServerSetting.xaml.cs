/*
 * Settings panel for the chat server address and the dashboard approvers. On creation it shows the
 * stored server address and publishes it in SharedClassStatic.ChatServerUrl. It then fills three
 * user combo boxes before restoring their saved selections. The save buttons pass combo positions
 * to DashBoardSettingManagement, and the address button saves the trimmed text through
 * ManageServerSetting and updates the shared URL.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass.fld_ServerAddress;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.fld_DashBoardSetting
{
    /// <summary>
    /// Interaction logic for UcChatServerSetting.xaml
    /// </summary>
    public partial class UcChatServerSetting : UserControl
    {
        csLanguageManage Lang = new csLanguageManage ();
        DashBoardSettingManagement newDashboardSettingManeagment =
            new DashBoardSettingManagement();
        public UcChatServerSetting()
        {
            InitializeComponent();

            // When no setting row exists, the shared URL and the text box keep their previous
            // values.
            var setting = new DashBoardSettingManagement().GetDashBoardSetting();
            if (setting != null)
            {
                SharedClassStatic.ChatServerUrl = setting.ServerAddress;
                txtServerAddress.Text = SharedClassStatic.ChatServerUrl;
            }

            LoadUsersCombox();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // Blank or whitespace-only input is rejected with a prompt, and nothing is saved.
            if (!string.IsNullOrEmpty(txtServerAddress.Text.Trim()))
            {

                string txt = txtServerAddress.Text.ToString().Trim();
                new ManageServerSetting().UpdateServerAddress(txt);
                SharedClassStatic.ChatServerUrl = txt;
                MessageBox.Show("آدرس ذخیره گردید");
            }

            else
            {
                MessageBox.Show("لطفا آدرس را وارد نمایید");
            }
        }

        //••••••••••••••••••••••••••••• دشبورد
        #region ChargeCardDashBoard
        private void btnSaveImprest_Click(object sender, RoutedEventArgs e)
        {
            // The selected positions are passed as the IDs. Position 0 is the placeholder, so
            // leaving both combos on it brings up the at-least-one warning.
            newDashboardSettingManeagment.UpdateAndSaveDashBoardConfigs
                (cmbFirstVerifierMosaede.SelectedIndex, cmbSecondVerifierMosaede.SelectedIndex, null, true, null);
        }

        #endregion

        #region Down ButtonRequest

        private void btnSaveVacation_Click(object sender, RoutedEventArgs e)
        {
            // Only the leave branch runs. The third person is passed as null, so a second approver
            // must be chosen, and saving clears any stored third person.
            newDashboardSettingManeagment.UpdateAndSaveDashBoardConfigs
                (null, cmbSecondVerifierLeave.SelectedIndex, null, false, true);
        }

        #endregion

        #region CmeeboxLoad

        /// <summary>
        /// Returns a new list on every call, because a ComboBoxItem can belong to only one combo.
        /// The placeholder inserted at position 0 is what index 0 means when settings are saved or
        /// loaded.
        /// </summary>
        private List<ComboBoxItem> LoadUser()
        {
            List<ComboBoxItem> li = new List<ComboBoxItem>();
            try
            {
                li = new LoadComboBoxes().DashBoardLoadUsers();
                li.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                return li;
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return li;
            }
        }

        private void LoadUsersCombox()
        {
            try
            {
                cmbSecondVerifierLeave.ItemsSource = LoadUser();
                cmbSecondVerifierMosaede.ItemsSource = LoadUser();
                cmbFirstVerifierMosaede.ItemsSource = LoadUser();
                newDashboardSettingManeagment.LoadSelectedCombobox(cmbFirstVerifierMosaede ,  cmbSecondVerifierMosaede , cmbSecondVerifierLeave);
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
    }
}
