/*
 * Stores the per-user "WinOpenMode" general setting from one check box. Checking or unchecking the
 * box saves the value for the current user (ClassDataBaseAsan7.USID), and a button copies it to
 * every user from RepositoryService.GetUser. flagload turns on only at the end of the constructor,
 * so check events raised during initialisation and language conversion save nothing.
 */
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows;
using System.Windows.Controls;
namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    /// <summary>
    /// Interaction logic for UcWinOpenMode.xaml
    /// </summary>
    public partial class UcWinOpenMode : UserControl
    {
        public UcWinOpenMode()
        {
            InitializeComponent();

            new csLanguageManage().ConvertLanguage(this, 2);
            flagload = true;
        }
        private bool flagload = false;
        RepositoryService reposit = new RepositoryService();
        private void chkWinOpenmode_Checked(object sender, RoutedEventArgs e)
        {
            // The text passed here comes from the language resource, with the Persian text as
            // fallback; only the bool value differs from the Unchecked handler.
            if (flagload)
                new ClassSettings().SaveGenralSetting(0, 0, "", "WinOpenMode", Lang.ChangLanguage("Message.ChoosingOpenWindowsOutsideTheMainOpens", "با انتخاب هنگام باز کردن پنجره ها < پنجره ها بیرون از فرم اصلی باز می شود"), true, 103, ClassDataBaseAsan7.USID);

        }
        private void chkWinOpenmode_Unchecked(object sender, RoutedEventArgs e)
        {
            if (flagload)
                new ClassSettings().SaveGenralSetting(0, 0, "", "WinOpenMode", Lang.ChangLanguage("Message.ChoosingOpenWindowsOutsideTheMainOpens", "با انتخاب هنگام باز کردن پنجره ها < پنجره ها بیرون از فرم اصلی باز می شود"), false, 103, ClassDataBaseAsan7.USID);
        }

        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();

        private void btnSaveForAllUser_Click(object sender, RoutedEventArgs e)
        {

            // Each listed user gets their own saved row holding the current box value, and the
            // count shown afterwards is the number of users in that list.
            var getListUsers = reposit.GetUser();
            foreach (var x in getListUsers)
            {
                new ClassSettings().SaveGenralSetting(0, 0, "", "WinOpenMode", Lang.ChangLanguage("Message.ChoosingOpenWindowsOutsideTheMainOpens", "با انتخاب هنگام باز کردن پنجره ها پنجره ها بیرون از فرم اصلی باز می شود"), chkWinOpenmode.IsChecked.Value, 103,x.Users_ID);


            }
            csAsanMessageBox.Show(Lang.ChangLanguage("Message.RegistrationNumber", "ثبت به تعداد") + " :  " + getListUsers.Count + "  " + Lang.ChangLanguage("Message.UserAdded", "کاربر اضافه گردید"), "");
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // When no stored setting exists (null), the box keeps its XAML default.
            var chk = new GetCodeConfig().LoadOpenMode();
            if (chk != null)
            {
                // flagload is already true by the time Loaded runs, so checking the box here
                // raises Checked and saves the loaded value back for the current user.
                chkWinOpenmode.IsChecked = chk.SettingsGeneral_boolValue.Value;
            }
        }
    }
}
