/*
 * Lets the user pick the menu font name and size from two combo boxes and stores each choice as a
 * general setting. On load it reads the saved FontNameMenu and FontSizeMenu rows and preselects
 * the matching items. Closing either drop-down saves only that value for the current user and asks
 * the main window to reload its fonts. The admin-only button writes both current selections for
 * every user the repository returns. The setting names and the codes 105 and 106 must match
 * between loading and saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SharedDLL;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL.AsanMessageBox;
using Design.Classes;

namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    /// <summary>
    /// Interaction logic for ucMenuFontSize.xaml
    /// </summary>
    public partial class ucMenuFontSize : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Resolves message keys, falling back to the built-in text passed with each key.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public ucMenuFontSize()
        {
            InitializeComponent();
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                List<SettingsGeneral> listItemFont = new GetCodeConfig().LoadFontAndSize("FontSizeMenu", "FontNameMenu");
                // An empty list leaves both combo boxes with the selection they already have.
                if (listItemFont.Count > 0)
                {
                    SettingsGeneral FontMode = listItemFont.Where(w => w.SettingsGeneral_Name == "FontNameMenu").FirstOrDefault();
                    SettingsGeneral SizeMode = listItemFont.Where(w => w.SettingsGeneral_Name == "FontSizeMenu").FirstOrDefault();
                    if (SizeMode != null)
                    {
                        for (int i = 0; i < cmbFontSize.Items.Count; i++)
                        {
                            // Each size item's content is parsed as an int, so non-numeric content
                            // throws into the catch and leaves the font name unselected. The loop
                            // does not stop on a match: with items 10, 12, 14 and a stored 12,
                            // index 1 is selected.
                            if (int.Parse((cmbFontSize.Items[i] as ComboBoxItem).Content.ToString()) == SizeMode.SettingsGeneral_intValue)
                            {
                                cmbFontSize.SelectedIndex = i;
                            }
                        }
                    }
                    if (FontMode != null)
                    {
                        for (int i = 0; i < cmbFontType.Items.Count; i++)
                        {
                            // Items are compared by their ToString text with the stored string;
                            // setting i to Count ends the loop at the first match.
                            if (cmbFontType.Items[i].ToString() == FontMode.SettingsGeneral_StringValue)
                            {
                                cmbFontType.SelectedIndex = i;
                                i = cmbFontType.Items.Count;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbFontType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // An index of -1 means the drop-down closed with nothing chosen, so nothing is
                // saved.
                if (cmbFontType.SelectedIndex != -1)
                {
                    // The font name goes in the string argument with 0 as the integer; the size
                    // handler does the reverse, keeping one value per setting row.
                    new ClassSettings().SaveGenralSetting(0, 0, cmbFontType.SelectedItem.ToString(), "FontNameMenu", Lang.ChangLanguage("Message.OptionChangeFontMenuStartupSoftware", "با انتخاب این گزینه فونت منوی نرم افزار در هنگام بالا امدن تغییر می کند"), false, 105, ClassDataBaseAsan7.USID, null);
                    // Reloads fonts right after saving so the menu shows the new choice without a
                    // restart.
                    StaticVariable.mainWindows.loadSettingFont();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbFontSize_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbFontSize.SelectedIndex != -1)
                {
                    new ClassSettings().SaveGenralSetting(0, int.Parse((cmbFontSize.SelectedItem as ComboBoxItem).Content.ToString()), "", "FontSizeMenu", Lang.ChangLanguage("Message.OptionChangeFontSizeMenuStartupSoftware", "با انتخاب این گزینه سایز فونت منوی نرم افزار در هنگام بالا امدن تغییر می کند"), false, 106, ClassDataBaseAsan7.USID, null);
                    StaticVariable.mainWindows.loadSettingFont();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSaveForAllUser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only user ID 1 may apply the choice for everyone; any other user gets a message
                // and nothing is written.
                if (SharedClassStatic.USID != 1)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "تنها کاربر ادمین می تواند امکانی را برای تمام کاربران اضافه یا حذف کند"),
                        Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return;
                }
                List<User> listUser = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetUser();
                    foreach (User us in listUser)
                    {
                        // Both boxes need a selection: a null SelectedItem raises an exception
                        // that the catch reports, ending the loop at that point.
                        new ClassSettings().SaveGenralSetting(0, 0, cmbFontType.SelectedItem.ToString(), "FontNameMenu", Lang.ChangLanguage("Message.OptionChangeFontMenuStartupSoftware", "با انتخاب این گزینه فونت منوی نرم افزار در هنگام بالا امدن تغییر می کند"), false, 105, us.Users_ID, null);
                        new ClassSettings().SaveGenralSetting(0, int.Parse((cmbFontSize.SelectedItem as ComboBoxItem).Content.ToString()), "", "FontSizeMenu", Lang.ChangLanguage("Message.OptionChangeFontSizeMenuStartupSoftware", "با انتخاب این گزینه سایز فونت منوی نرم افزار در هنگام بالا امدن تغییر می کند"), false, 106, us.Users_ID, null);
                    }
                    // The reported count is the size of the user list, e.g. five users gives 5,
                    // whether or not every save changed anything.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.RegistrationNumber", "ثبت به تعداد") + " :  " + listUser.Count + "  " + Lang.ChangLanguage("Message.UserAdded", "کاربر اضافه گردید"), "",MessageBoxButton.OK,MessageBoxImage.None);
                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
