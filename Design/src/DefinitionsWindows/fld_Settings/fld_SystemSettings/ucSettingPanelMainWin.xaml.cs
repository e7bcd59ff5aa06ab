/*
 * Loads per-user settings from the database into the panel's controls, and writes them back under
 * numeric setting codes through ClassSettings.SaveGenralSetting. The constructor reads codes 301
 * to 305 from one list, and options 454, 455 and 1520 one at a time through ClassUserOptions.
 * btnSave_Click stores the values for the current user. btnSaveToAll_Click, allowed only for user
 * 1, stores the same values, plus the backup path, for every user. The backup path is kept in
 * difaultPathForBackUp between the constructor, the folder picker and the save-to-all loop. Other
 * buttons open modal windows, reorder document numbers, reset settings, or change the shared
 * operation date.
 */
using AccountingDataContext;
using DataBase;
using DataBase.Class;
using DataBase.GetFromDatabase;
using FarsiLibrary.WPF;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.classes;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Settings.fld_SystemSettings
{
    /// <summary>
    /// Interaction logic for ucSettingPanelMainWin.xaml
    /// </summary>
    public partial class UcSettingPanelMainWin : UserControl
    {

        /// <summary>
        /// Every message and setting description below is passed through Lang.ChangLanguage as a
        /// key plus a second, Persian text argument.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Empty until the constructor finds a code 305 row for the current user or a folder is
        /// picked in btn_BackupPath_Click. Only btnSaveToAll_Click writes it to the database.
        /// </summary>
        String difaultPathForBackUp = "";

        public UcSettingPanelMainWin()
        {
            InitializeComponent();


            // Only codes 301 to 305 are picked out of this list below. Codes 301 to 304 take the
            // first matching row with no user filter.
            List<SettingsGeneral> lst = new GetCodeConfig().LoadSettingPanelMain(300, 330);

            // When a code has no row, its control keeps the state set in XAML.
            if (lst.Where(w => w.SettingsGeneral_Code == 301).FirstOrDefault() != null)
            {


                chkHidepanel.IsChecked = lst.Where(w => w.SettingsGeneral_Code == 301).FirstOrDefault().SettingsGeneral_boolValue;

            }
            if (lst.Where(w => w.SettingsGeneral_Code == 302).FirstOrDefault() != null)
            {

                txtMaxPanelFormIn.Text = (lst.Where(w => w.SettingsGeneral_Code == 302).FirstOrDefault().SettingsGeneral_intValue).ToString();
            }

            if (lst.Where(w => w.SettingsGeneral_Code == 303).FirstOrDefault() != null)
            {

                // A stored false selects the popup radio and true selects the static one. This
                // matches btnSave_Click, which saves rdoStaticShow's checked state as the bool for
                // code 303.
                if (lst.Where(w => w.SettingsGeneral_Code == 303).FirstOrDefault().SettingsGeneral_boolValue == false)
                {
                    rdoPopUpShow.IsChecked = true;
                }
                else
                {
                    rdoStaticShow.IsChecked = true;
                }
            }
            if (lst.Where(w => w.SettingsGeneral_Code == 304).FirstOrDefault() != null)
            {

                chkShowLimitPannel.IsChecked = lst.Where(w => w.SettingsGeneral_Code == 304).FirstOrDefault().SettingsGeneral_boolValue;
            }
            // lst holds every user's rows, so the backup path is taken from the current user's.
            var backupPathSetting = lst.Where(w => w.SettingsGeneral_Code == 305 && w.SettingsGeneral_USID == SharedClassStatic.USID).FirstOrDefault();
            if (backupPathSetting != null)
            {
                // A null string becomes "", so a later save-to-all sends an empty path rather than
                // null.
                difaultPathForBackUp = backupPathSetting.SettingsGeneral_StringValue ?? "";
            }


            // Also written by dtpDateOperationSet_DropDownClosed, so reopening the panel shows the
            // date last picked in this session.
            if (SharedClassStatic.OperationDatetime != null)
                dtpDateOperationSet.SelectedDateTime = SharedClassStatic.OperationDatetime;

            // A stored value of 0 or less leaves the reminder checkbox and text at their XAML
            // state. For example, 15 checks the box and shows "15". btnSave_Click writes this back
            // under code 454.
            int G_458 = new ClassUserOptions().CheckOption_intValue(454);

            if (G_458 > 0) {
                chkReminder.IsChecked = true;
                txtReminder.Text = G_458.ToString();
            }

            // The stored number is used as a combo index, as saved from SelectedIndex in
            // btnSave_Click. For example, 2 selects the third item. A stored 0 fails the check, so
            // the first item is never restored this way.
            int G_459 = new ClassUserOptions().CheckOption_intValue(455);

            if (G_459 > 0) {
                chkPageCount.IsChecked = true;
                cbPageSize.SelectedIndex = G_459;
            }

            // A positive value is minutes, shown in a box whose typing is limited to 2–30 by
            // txtPishFactorMinute_PreviewTextInput.
            int G_1520 = new ClassUserOptions().CheckOption_intValue(1520);

            if (G_1520 > 0)
            {
                chkPishFactorRefresh.IsChecked = true;
                txtPishFactorMinute.Text = G_1520.ToString();
            }
        }

        /// <summary>
        /// Saves one row per setting for the current user, in order. If any step throws, for
        /// example int.Parse on bad text, the rows already saved stay and the rest are skipped. The
        /// success message is then not shown.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty reminder box is saved as 0, together with the checkbox state. The else
                // branch covers every other case.
                if (txtReminder.Text != "")
                {
                    new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, int.Parse(txtReminder.Text), "", "Reminder", Lang.ChangLanguage("General.ShowReminder", "یادآوری نمایش داده شود"), chkReminder.IsChecked.Value,454, SharedClassStatic.USID);
                }
                else if(txtReminder.Text == "")
                {
                    new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, int.Parse("0"), "", "Reminder", Lang.ChangLanguage("General.ShowReminder", "یادآوری نمایش داده شود"), chkReminder.IsChecked.Value, 454, SharedClassStatic.USID);

                }

                // Unlike the reminder, an empty minutes box skips saving code 1520 entirely,
                // leaving any earlier stored value.
                if (txtPishFactorMinute.Text != "")
                {
                    new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, int.Parse(txtPishFactorMinute.Text), "", "PishFactorRefresh", Lang.ChangLanguage("General.PishFactorRefresh", "بروزرسانی لیست پیش فاکتورها"), chkPishFactorRefresh.IsChecked.Value, 1520, SharedClassStatic.USID);
                }

                // Saved only while checked. The decimal comes from the selected item's Tag and the
                // int from its index. With no item selected, SelectedItem is null, the call
                // throws, and the catch stops the later saves.
                if (chkPageCount.IsChecked == true)
                {
                    new DataBase.ClassSettings().SaveGenralSetting(decimal.Parse((cbPageSize.SelectedItem as ComboBoxItem).Tag.ToString()), cbPageSize.SelectedIndex, "", "PageCount", Lang.ChangLanguage("General.ShowPageCount", "شماره صفحه مشخص شود"), chkPageCount.IsChecked.Value, 455, SharedClassStatic.USID);
                }


                // The settings from here on are keyed by ClassDataBaseGartevel7.USID, while the
                // ones above use SharedClassStatic.USID.
                new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, 0, "", "HideMainPanel", Lang.ChangLanguage("PayRoll.SelectOptionHideThePanelHome", "با انتخاب این گزینه پنل صفحه اصلی مخفی میباشد"), chkHidepanel.IsChecked.Value, 301, ClassDataBaseGartevel7.USID);

                // An empty box is saved as 0. Typed input is limited to digits by
                // txtMaxPanelFormIn_PreviewTextInput, and values above 50 are cut by
                // txtMaxPanelFormIn_PreviewKeyUp.
                int maxWindow = 0;

                if (txtMaxPanelFormIn.Text != "")
                {
                    maxWindow = Int32.Parse(txtMaxPanelFormIn.Text);
                }

                // The bool passed for code 302 is always false. Only the int carries the window
                // count.
                new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, maxWindow, "", "CountOfOpenWindows", Lang.ChangLanguage("PayRoll.EnterNumberOpenWindowsTheApplicationControls", "با وارد کردن تعداد پنجره های بازدر برنامه تعداد پنجره را کنترل میکند") + @" ", false, 302, ClassDataBaseGartevel7.USID);

                // A null IsChecked on rdoStaticShow counts as true, so an indeterminate state is
                // saved as static display.
                new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, 0, "", "panelPopUp", Lang.ChangLanguage("PayRoll.SelectFixedDisplayPanelOrPopUp", "انتخاب پنل نمایش ثابت یا popUp"), rdoStaticShow.IsChecked == null ? true: rdoStaticShow.IsChecked.Value, 303, ClassDataBaseGartevel7.USID);

                new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, 0, "", "LimitShowUpCount", Lang.ChangLanguage("PayRoll.SelectOptionDoNotShowUpCount", "با انتخاب این گزینه تعداد پنجره های باز بیشتر از تعداد مشخص شده نمی باشد"), chkShowLimitPannel.IsChecked.Value, 304, ClassDataBaseGartevel7.USID);

                // Reached only when no save above threw.
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.RegistrationNumber", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Message.UserAdded", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        /// <summary>
        /// Each typed chunk must convert to an Int32. A letter such as "a" throws, and marking the
        /// event handled keeps it out of the box.
        /// </summary>
        private void txtMaxPanelFormIn_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);

            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes the panel's current values to every user returned by GetUser. If one save throws,
        /// the loop stops and only the users before it are updated.
        /// </summary>
        private void btnSaveToAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Only user ID 1 may continue. Anyone else gets a message and nothing is saved.
                if (SharedClassStatic.USID != 1)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "تنها کاربر ادمین می تواند امکانی را برای تمام کاربران اضافه یا حذف کند"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // Each save in the loop uses item.Users_ID in place of the current user's ID.
                List<User> allUser = new RepositoryService().GetUser();

                foreach (User item in allUser)
                {


                    if (txtReminder.Text != "")
                    {
                        new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, int.Parse(txtReminder.Text), "", "Reminder", Lang.ChangLanguage("General.ShowReminder", "یادآوری نمایش داده شود"), chkReminder.IsChecked.Value, 454, item.Users_ID);
                    }
                    else if (txtReminder.Text == "")
                    {
                        new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, int.Parse("0"), "", "Reminder", Lang.ChangLanguage("General.ShowReminder", "یادآوری نمایش داده شود"), chkReminder.IsChecked.Value, 454, item.Users_ID);

                    }

                    if (txtPishFactorMinute.Text != "")
                    {
                        new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, int.Parse(txtPishFactorMinute.Text), "", "PishFactorRefresh", Lang.ChangLanguage("General.PishFactorRefresh", "بروزرسانی لیست پیش فاکتورها"), chkPishFactorRefresh.IsChecked.Value, 1520, item.Users_ID);

                    }

                    if (chkPageCount.IsChecked == true)
                    {
                        new DataBase.ClassSettings().SaveGenralSetting(decimal.Parse((cbPageSize.SelectedItem as ComboBoxItem).Tag.ToString()), cbPageSize.SelectedIndex, "", "PageCount", Lang.ChangLanguage("General.ShowPageCount", "شماره صفحه مشخص شود"), chkPageCount.IsChecked.Value, 455, item.Users_ID);
                    }

                    new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, 0, "", "HideMainPanel", Lang.ChangLanguage("PayRoll.SelectOptionHideThePanelHome", "با انتخاب این گزینه پنل صفحه اصلی مخفی میباشد"), chkHidepanel.IsChecked.Value, 301, item.Users_ID);

                    int maxWindow = 0;

                    if (txtMaxPanelFormIn.Text != "")
                    {
                        maxWindow = Int32.Parse(txtMaxPanelFormIn.Text);
                    }

                    new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, maxWindow, "", "CountOfOpenWindows", Lang.ChangLanguage("PayRoll.EnterNumberOpenWindowsTheApplicationControls", "با وارد کردن تعداد پنجره های بازدر برنامه تعداد پنجره را کنترل میکند") + @" ", false, 302, item.Users_ID);

                    new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, 0, "", "panelPopUp", Lang.ChangLanguage("PayRoll.SelectFixedDisplayPanelOrPopUp", "انتخاب پنل نمایش ثابت یا popUp"), rdoStaticShow.IsChecked == null ? true : rdoStaticShow.IsChecked.Value, 303, item.Users_ID);

                    new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, 0, "", "LimitShowUpCount", Lang.ChangLanguage("PayRoll.SelectOptionDoNotShowUpCount", "با انتخاب این گزینه تعداد پنجره های باز بیشتر از تعداد مشخص شده نمی باشد"), chkShowLimitPannel.IsChecked.Value, 304, item.Users_ID);

                    // The backup path is saved only in this all-users loop. Its value is whatever
                    // was last picked in btn_BackupPath_Click during this session, or the stored
                    // path loaded when the panel was opened.
                    new DataBase.ClassSettings().SaveGenralSetting(decimal.Zero, 0, difaultPathForBackUp, "Select BackupPath", Lang.ChangLanguage("General.SelectBackupPath","مسیر پیش فرض برای گرفتن فایل پشتیبان"), chkBackupPath.IsChecked.Value, 305, item.Users_ID);


                }


                // The count is allUser.Count, the number of users looped over. For example, 12
                // users shows 12.
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.RegistrationNumber", "ثبت به تعداد") + @" :  " + allUser.Count + @"  " + Lang.ChangLanguage("Message.UserAdded", "کاربر اضافه گردید"), "", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// After each key release, a value above 50 is replaced by "50", so typing 75 ends as 50.
        /// Text too large for Int32 makes Parse throw and is passed to ClassExceptions.exeption.
        /// </summary>
        private void txtMaxPanelFormIn_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (txtMaxPanelFormIn.Text != "")
                {
                    if (Int32.Parse(txtMaxPanelFormIn.Text) > 50)
                    {
                        txtMaxPanelFormIn.Text = "50";
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The reorder runs only after a Yes. When EditReorderAccountingDocID returns false, no
        /// message is shown.
        /// </summary>
        private void btnReorderDocID_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ReorderDocIDConfirm", "با انتخاب این گزینه شماره سندها بر اساس تاریخ مرتب می شوند. آیا مطمئن هستید میخواهید شماره ها تغییر کنند؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                {
                    bool result = new UpdateReorderAccountingDocID().EditReorderAccountingDocID();

                    if (result)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void dtpDateOperationSet_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stores the pick in the shared static that the constructor reads back when the
                // panel is created again.
                SharedClassStatic.OperationDatetime = dtpDateOperationSet.SelectedDateTime;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void ComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {


        }

        /// <summary>
        /// The confirmation message appears only when DeleteGenralSetting returns true. A false
        /// result shows nothing.
        /// </summary>
        private void btnDefaultSetting_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool rezult = new DataBase.ClassSettings().DeleteGenralSetting();

                if (rezult)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.RegistrationNumber", "عملیات برگشت تنظیمات به حالت پیش فرض انجام شد"), Lang.ChangLanguage("Message.UserAdded", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void txtPishFactorMinute_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The check runs on the text as it would look after the keystroke, taking the caret
            // and any selection into account. A lone "1" is allowed so that 10 to 19 can be
            // typed. Text pasted or set in code bypasses this handler.
            TextBox box = (TextBox)sender;
            string proposed = box.Text.Remove(box.SelectionStart, box.SelectionLength).Insert(box.SelectionStart, e.Text);
            e.Handled = !(IsValid(proposed) || proposed == "1");
        }

        /// <summary>
        /// Accepts whole numbers from 2 to 30 inclusive. For example, "30" and "05" pass, while
        /// "31", "1" and "abc" fail. That is why the input handler lets a lone "1" through
        /// separately.
        /// </summary>
        public static bool IsValid(string str)
        {
            int i;

            return int.TryParse(str, out i) && i >= 2 && i <= 30;
        }


        /// <summary>
        /// ShowDialog blocks this panel until the window hosting ucOldDatabaseConectionString is
        /// closed.
        /// </summary>
        private void btnOldDB_Click(object sender, RoutedEventArgs e)
        {
            Window win = new Window();

            win.FontFamily = this.FontFamily;
            win.FontSize = this.FontSize;

            win.Width = 600;
            win.Height = 250;

            win.Title = "تنظیم سال مالی قبل";
            win.Content = new ucOldDatabaseConectionString();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            win.ShowDialog();
        }

        /// <summary>
        /// The information message is shown first. The folder dialog then opens on the stored path,
        /// if any, and a confirmed choice only updates difaultPathForBackUp in memory. Cancelling
        /// keeps the earlier value.
        /// </summary>
        private void btn_BackupPath_Click(object sender, RoutedEventArgs e)
        {
            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.RegistrationNumber", "برای انتخاب مسیر پیش فرض، حتما این مسیر باید روی سرور موجود باشد."), Lang.ChangLanguage("Message.UserAdded", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

            string path = "";
            // This query, unlike the constructor's, also requires a non-null string and a true
            // bool on the code 305 row. When no row matches, path is null. The context is disposed
            // as soon as the query returns.
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                path = db.SettingsGenerals.Where(a => a.SettingsGeneral_Code == 305 && a.SettingsGeneral_StringValue != null && a.SettingsGeneral_USID == SharedClassStatic.USID && a.SettingsGeneral_boolValue == true).Select(a => a.SettingsGeneral_StringValue).FirstOrDefault();
            }


            using (System.Windows.Forms.FolderBrowserDialog FBD = new System.Windows.Forms.FolderBrowserDialog())
            {

                FBD.SelectedPath = path;
                

                if (FBD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    difaultPathForBackUp = FBD.SelectedPath;                    
                }
            }

        }

        /// <summary>
        /// The log entry with code 988 is written after the modal window closes, however it was
        /// closed, unless opening it threw.
        /// </summary>
        private void btnReorderFactorNumber_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ucChangeFactorNumber changeFactorNumber = new ucChangeFactorNumber();

                Window win = new Window();

                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;

                win.Content = changeFactorNumber;

                win.Width = 550;
                win.Height = 300;

                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.Title = "تبدیل شماره فاکتورها به شماره جدید";
                win.ResizeMode = ResizeMode.NoResize;

                win.ShowInTaskbar = true;
                win.ShowDialog();

                new SharedDLL.classes.ClassSettings().SaveLog(988, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
