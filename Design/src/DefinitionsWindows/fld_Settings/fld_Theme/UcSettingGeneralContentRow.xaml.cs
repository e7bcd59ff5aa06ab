using System;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;

namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    /// <summary>
    /// Interaction logic for UcSettingGeneralContentRow.xaml
    /// </summary>
    public partial class UcSettingGeneralContentRow : System.Windows.Controls.UserControl
    {
        GetCodeConfig LoadOperation = new GetCodeConfig();
        int codeSettiong = 0;

        /// <summary>
        /// _code is the setting code this row shows and edits.
        /// </summary>
        public UcSettingGeneralContentRow(int _code)
        {
            // Set before InitializeComponent so that fillinsettiong loads the right record.
            codeSettiong = _code;
            InitializeComponent();
            fillinsettiong();
        }

        private void fillinsettiong()
        {
            try
            {
                SettingsGeneral SettingsItem = LoadOperation.LoadGeneralSettingCode(codeSettiong);
                // If no record exists for the code, the checkbox and text keep their XAML
                // defaults.
                if (SettingsItem != null)
                {
                    chkPermite.IsChecked = SettingsItem.SettingsGeneral_boolValue;
                    txbText.Text = SettingsItem.SettingsGeneral_Description;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reloads the record and changes its fields, but nothing in this method writes it
                // back to storage.
                SettingsGeneral SettingsItem = LoadOperation.LoadGeneralSettingCode(codeSettiong);
                if (SettingsItem != null)
                {
                    SettingsItem.SettingsGeneral_Description = "عنوان پروژه بعد از هر عملیات مالی پرسیده شود";
                    SettingsItem.SettingsGeneral_boolValue = false;
                    // IsChecked is a bool?, so an indeterminate checkbox sets the value to null.
                    SettingsItem.SettingsGeneral_boolValue = chkPermite.IsChecked;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
