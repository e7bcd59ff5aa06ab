/*
 * Lists the current user's general settings as rows. Each row is a ucDetailSettingFactor built in
 * LoadDetailSettings and stored on the record's ObjectInside. Row buttons find their record by
 * matching the button Tag to SettingCode, read that row's tick box, and write it through
 * SaveFactorSetting, either for the current user or once per user returned by GetUser. The search
 * box filters the same records by header text without rebuilding rows, so values typed into rows
 * survive filtering.
 */
using AccountingDataContext;
using DataBase;
using SharedDLL;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using Design.DefinitionsWindows.fld_Settings.fld_Theme;
using Design.DefinitionsWindows.fld_Settings.fld_SystemSettings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Settings.fld_SystemSettings
{
    /// <summary>
    /// Interaction logic for ucFactorSettings.xaml
    /// </summary>  
    public partial class ucFactorSettings : UserControl
    {

        #region ***constructor

        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Loaded once in LoadDetailSettings and shared by every handler; button lookups and the
        /// search filter all read this list.
        /// </summary>
        List<ClassGeneralSetting> lstSett = new List<ClassGeneralSetting>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Initialize windows components
        /// </summary>
        public ucFactorSettings()
        {
            try
            {
                InitializeComponent();
                // The ucHaraji control goes into the expander before the settings rows are built.
                ucHaraji uchar = new ucHaraji();
                expHaraji.Content = uchar;
                LoadDetailSettings();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Load Details Settings Factors

        /// <summary>
        /// Load Factor and Inventory Setting
        /// </summary>
        void LoadDetailSettings()
        {
            try
            {
                lstSett = reposit.GetlistSettingsGeneral(SharedClassStatic.USID);
                foreach (var item in lstSett)
                {

                    // A null code with false keeps each row on its record's own SettingCode.
                    ucDetailSettingFactor ucdetail = new ucDetailSettingFactor(item, null, false);
                    ucdetail.txbDescription.Text = item.HeaderName;
                    item.ObjectInside = ucdetail;
                }
                // Clearing first forces the list to rebind even when the same list instance is
                // assigned again.
                lsvSetting.ItemsSource = null;
                lsvSetting.ItemsSource = lstSett;
             }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region btnSpecialSave_Click
        private void btnSpecialSave_Click(object sender, RoutedEventArgs e)
        {
            var setting = int.Parse((sender as Button).Tag.ToString());
            // Button Tag must hold integer text; if no record has that code, stg is null.
            var stg = lstSett.Where(w => w.SettingCode == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault();
            ucSpecialPermission ucsp = new ucSpecialPermission(stg);
            ucsp.ucFactorSetting = this;

            // The dialog takes this control's font and has a fixed size of 550 by 650.
            Window win = new Window()
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Content = ucsp,
                FontFamily = this.FontFamily,
                FontSize = this.FontSize,
                Height = 650,
                Width = 550
            };
            win.ShowDialog();
        }
        #endregion

        #region btnSave_Click
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            #region
            var stg =
                    lstSett.Where(w => w.SettingCode == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault();
            // Only the tick is taken from the row; the number, text and drop-down values in the
            // detail control are not passed on.
            bool CheckBool = (bool)(stg.ObjectInside as ucDetailSettingFactor).chkOk.IsChecked;

                    // Passing false lets SaveFactorSetting show its success message for this
                    // single save.
                    SaveFactorSetting(stg, false, SharedClassStatic.USID, CheckBool);
            #endregion
        }
        #endregion

        #region btnSaveforAlluser_Click
        /// <summary>
        /// Stores the row's current tick for every user GetUser returns, then reports how many
        /// users were written (as the other "save for all users" buttons do).
        /// </summary>
        private void btnSaveforAlluser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var stg =
                        lstSett.Where(w => w.SettingCode == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault();
                bool CheckBool = (bool)(stg.ObjectInside as ucDetailSettingFactor).chkOk.IsChecked;
                // The reported count is the number of users returned here, not the number of saves
                // that succeeded.
                var getListUsers = reposit.GetUser();
                foreach (var x in getListUsers)
                {
                    // Passing true suppresses the per-user success message, so only the summary
                    // below appears.
                    SaveFactorSetting(stg, true, x.Users_ID, CheckBool);
                }
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.RegistrationNumber", "ثبت به تعداد") + " :  " + getListUsers.Count + "  " + Lang.ChangLanguage("Message.UserAdded", "کاربر اضافه گردید"), "");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region SaveFactorSetting
        /// <summary>
        /// Stores one invoice setting's tick for one user, the way the general settings screen stores
        /// its switches (SettingsGeneral row by code and user). The row's own save button passes the
        /// current user and shows the result; the special-permission window passes each listed user
        /// in turn (isSpecialPermission true) and shows its own messages.
        /// </summary>
        public void SaveFactorSetting(ClassGeneralSetting setting, bool isSpecialPermission, int usid, bool value)
        {
            try
            {
                // Only the header name, the tick, the code (null sent as 0) and the user carry
                // data; the remaining arguments are fixed zeros, an empty string and nulls.
                bool IsSave = new DataBase.ClassSettings().SaveGenralSetting(0, 0, "", null, setting.HeaderName, value,
                    setting.SettingCode == null ? 0 : setting.SettingCode.Value, usid, null);
                // A failed save shows nothing, and a successful one shows a message only for
                // non-special-permission calls.
                if (IsSave && !isSpecialPermission)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.InsertSuccssesful", "ثبت با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void txtFactorSettingSearch_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Whitespace-only text restores the full list; otherwise the filter keeps headers
                // containing the typed text as a case-sensitive substring.
                if (txtFactorSettingSearch.Text.Trim() != "")
                {
                    var SearchedList = lstSett.Where(w => w.HeaderName.Contains(txtFactorSettingSearch.Text)).ToList();
                    lsvSetting.ItemsSource = SearchedList;
                    // Refresh redraws the rows after the source list is swapped.
                    lsvSetting.Items.Refresh();
                }
                else
                {
                    lsvSetting.ItemsSource = lstSett;
                    lsvSetting.Items.Refresh();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region calculatedateedit

        /// <summary>
        /// Returns false only for values above 1000 or below 0. For example, 1000 returns true,
        /// 1001 returns false and -1 returns false, while null returns true because both lifted
        /// comparisons are false.
        /// </summary>
        private bool calculatedateedit(decimal? numberdate)
        {
            int num_check_date = 1000;
            try
            {
                if (numberdate > num_check_date || numberdate < 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return true;
        }
        #endregion
    }
}
