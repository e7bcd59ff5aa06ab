/*
 * Shows one general-setting row, chosen by the code passed to the constructor, as a check box and
 * a text block, and writes the check box back to that row on save. The constructor stores the code
 * before loading, so fillinsettiong and btnSave_Click both look up the same row by it. Loading
 * goes through GetCodeConfig, while saving fetches the row again in a separate data context.
 * Errors on either path are handed to ClassExceptions.exeption rather than thrown.
 */
using System;
using System.Linq;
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
        /// <summary>
        /// Row key set once by the constructor and read by both the load and the save.
        /// </summary>
        int codeSettiong = 0;

        public UcSettingGeneralContentRow(int _code)
        {
            codeSettiong = _code;
            InitializeComponent();
            fillinsettiong();
        }

        private void fillinsettiong()
        {
            try
            {
                SettingsGeneral SettingsItem = LoadOperation.LoadGeneralSettingCode(codeSettiong);
                // With no row for the code, the controls keep the values they have after
                // InitializeComponent.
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
                // Reloads the record in a context of its own, changes its fields and writes it
                // back.
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                SettingsGeneral SettingsItem = dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == codeSettiong).FirstOrDefault();
                // No matching row means nothing is written and no message is shown.
                if (SettingsItem != null)
                {
                    SettingsItem.SettingsGeneral_Description = "عنوان پروژه بعد از هر عملیات مالی پرسیده شود";
                    SettingsItem.SettingsGeneral_boolValue = false;
                    SettingsItem.SettingsGeneral_boolValue = chkPermite.IsChecked;
                    // Only changes to the entity fetched through dbCon are sent; the object loaded
                    // earlier through LoadOperation is not part of this context.
                    dbCon.SubmitChanges();
                }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
