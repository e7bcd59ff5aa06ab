/*
 * Saves display settings. For each grid row it finds the SettingsProductCustomers record with the
 * same ID in the shared data context and copies the row's Active flag. It then submits all changes
 * in a single call, shows a success message and closes.
 */
using SharedDLL.GartevelMessageBox;
using SharedDLL.classes;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Data.Linq;
using System.Linq;
using System.Windows;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class winSettingsCommodity
    {
        public winSettingsCommodity()
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this);
        }

        private void winAddSettings_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach(csSettingsProduct allItem in grdSettings.Items)
                {
                    var ID = allItem.ID;

                    // FirstOrDefault gives null when no record has this ID; the assignment on the
                    // next line then throws into the catch, so SubmitChanges is not reached.
                    var _SetttingsProduct = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.SettingsProductCustomers.Where(w => w.SettingsProductCustomer_ID == ID).FirstOrDefault();
                    _SetttingsProduct.SettingsProductCustomer_Active = allItem.Active;
                }

                // One submit after the loop sends every row's change together.
                DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                csGartevelMessageBox.Show(new csLanguageManage().ChangLanguage(@"Message.SettingsSuccessfullySaved", "تنظیمات نمایش با موفقیت ذخیره شد"), new csLanguageManage().ChangLanguage(@"Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                this.Close();
            }
            catch(Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
    }
}
