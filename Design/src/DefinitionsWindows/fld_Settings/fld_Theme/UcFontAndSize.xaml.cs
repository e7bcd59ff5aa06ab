/*
 * Lets the user pick the application font family and size from two combo boxes, and saves each
 * choice as a general setting. When the control loads, it reads the stored "FontName" and
 * "FontSize" rows and preselects the matching items. Closing either drop-down saves that one value
 * for the current user and then calls the main window's loadSettingFont. A separate button writes
 * both current selections for every user returned by the repository, but only when
 * SharedDLL.SharedClassStatic.USID is 1. Every handler sends exceptions to
 * SharedDLL.ClassExceptions.exeption instead of rethrowing.
 */
using AccountingDataContext;
using Design.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    /// <summary>
    /// Interaction logic for UcFontAndSize.xaml
    /// </summary>
    public partial class UcFontAndSize : UserControl
    {
        /// <summary>
        /// Used only by the Loaded handler to read the stored font settings.
        /// </summary>
        DataBase.GetFromDatabase.GetCodeConfig LoadOperation = new DataBase.GetFromDatabase.GetCodeConfig();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public UcFontAndSize()
        {
            InitializeComponent();
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

                // Both setting names are requested in one call, and the rows are told apart
                // afterwards by SettingsGeneral_Name, so either row may be missing.
                List<AccountingDataContext.SettingsGeneral> lst = LoadOperation.LoadFontAndSize("FontSize", "FontName");

                if (lst.Count > 0)
                {
                    SettingsGeneral spnFontType = lst.Where(w => w.SettingsGeneral_Name == "FontName").FirstOrDefault();
                    SettingsGeneral spnFontSize = lst.Where(w => w.SettingsGeneral_Name == "FontSize").FirstOrDefault();

                    if (spnFontSize != null)
                    {
                        for (int i = 0; i < cmbFontSize.Items.Count; i++)
                        {
                            // Size items are ComboBoxItems whose Content is parsed as an integer
                            // and compared with SettingsGeneral_intValue. The loop does not stop
                            // at a match, so the last match wins. Non-numeric content throws,
                            // which skips the font-type selection below because it runs later.
                            if (int.Parse((cmbFontSize.Items[i] as ComboBoxItem).Content.ToString()) == spnFontSize.SettingsGeneral_intValue)
                            {
                                cmbFontSize.SelectedIndex = i;
                            }
                        }

                    }
                    if (spnFontType != null)
                    {
                        for (int i = 0; i < cmbFontType.Items.Count; i++)
                        {
                            // Font-type items are compared by ToString() against
                            // SettingsGeneral_StringValue, not through ComboBoxItem content as the
                            // sizes are.
                            if (cmbFontType.Items[i].ToString() == spnFontType.SettingsGeneral_StringValue)
                            {
                                cmbFontType.SelectedIndex = i;
                                // Setting i to Count ends the loop at the first match.
                                i = cmbFontType.Items.Count;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        private void cmbFontType_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex of -1 means nothing is chosen, so SelectedItem would be null and
                // nothing is saved.
                if (cmbFontType.SelectedIndex != -1)
                {
                    DataBase.ClassSettings file = new DataBase.ClassSettings();
                    // The font name goes in the string argument with zeros in the numeric ones,
                    // keyed "FontName" for DataBase.ClassDataBaseGartevel7.USID.
                    file.SaveGenralSetting(0, 0, cmbFontType.SelectedItem.ToString(), "FontName", Lang.ChangLanguage("Message.OptionChangeFontSoftwareStartup", "با انتخاب این گزینه فونت نرم افزار در هنگام بالا امدن تغییر می کند"), false, 101, DataBase.ClassDataBaseGartevel7.USID);

                    StaticVariable.mainWindows.loadSettingFont();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbFontSize_DropDownClosed(object sender, EventArgs e)
        {
            try
            {

                if (cmbFontSize.SelectedIndex != -1)
                {
                    DataBase.ClassSettings file = new DataBase.ClassSettings();
                    // The size is saved as the parsed integer with an empty string value, the
                    // reverse of the font-name save. For example, an item showing 14 stores 14.
                    file.SaveGenralSetting(0, int.Parse((cmbFontSize.SelectedItem as ComboBoxItem).Content.ToString()), "", "FontSize", Lang.ChangLanguage("Message.OptionChangeFontSizeSoftwareStartup", "با انتخاب این گزینه سایز فونت نرم افزار در هنگام بالا امدن تغییر می کند"), false, 102, DataBase.ClassDataBaseGartevel7.USID);
                    StaticVariable.mainWindows.loadSettingFont();
                }


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSaveForAllUser_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Any USID other than 1 gets a message box and returns before any user is read or
                // written.
                if (SharedDLL.SharedClassStatic.USID != 1)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "تنها کاربر ادمین می تواند امکانی را برای تمام کاربران اضافه یا حذف کند"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                    return;
                }
                List<User> lstUser = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetUser();
                // Both settings are written for each user's Users_ID, using the same arguments as
                // the drop-down handlers except for the user ID. The main window's font is not
                // reloaded here.
                foreach (User item in lstUser)
                {
                    DataBase.ClassSettings file = new DataBase.ClassSettings();
                    file.SaveGenralSetting(0, 0, cmbFontType.SelectedItem.ToString(), "FontName", Lang.ChangLanguage("Message.OptionChangeFontSoftwareStartup", "با انتخاب این گزینه فونت نرم افزار در هنگام بالا امدن تغییر می کند"), false, 101, item.Users_ID);
                    file.SaveGenralSetting(0, int.Parse((cmbFontSize.SelectedItem as ComboBoxItem).Content.ToString()), "", "FontSize", Lang.ChangLanguage("Message.OptionChangeFontSizeSoftwareStartup", "با انتخاب این گزینه سایز فونت نرم افزار در هنگام بالا امدن تغییر می کند"), false, 102, item.Users_ID);
                }
                // The message reports lstUser.Count, so with 5 users it shows 5 between the two
                // translated fragments.
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.RegistrationNumber", "ثبت به تعداد") + " :  " + lstUser.Count.ToString() + "  " + Lang.ChangLanguage("Message.UserAdded", "کاربر اضافه گردید"),
"", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
