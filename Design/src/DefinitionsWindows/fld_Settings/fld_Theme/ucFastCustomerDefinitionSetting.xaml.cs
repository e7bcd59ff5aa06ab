/*
 * Stores three picker selections as general settings 90, 91 and 92 for every user: the customer
 * from ucPeople, the coding from ucCoding and the simple coding from ucSimpleCoding. When the
 * control loads, it preselects them again. Only the user whose USID is 1 can save.
 */
using AccountingDataContext;
using AsanControls;
using DataBase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;


namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    /// <summary>
    /// Interaction logic for ucFastCustomerDefinitionSetting.xaml
    /// </summary>
    public partial class ucFastCustomerDefinitionSetting : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        public ucFastCustomerDefinitionSetting()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any other user only gets the message and nothing is written.
                if (SharedClassStatic.USID != 1)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "تنها کاربر ادمین می تواند امکانی را برای تمام کاربران اضافه یا حذف کند"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Three settings are saved per user, so the count shown afterwards is the number
                // of users; if a save throws partway, users already handled keep their new values.
                List<User> ListUsers = new RepositoryService().GetUser();
                foreach (User user in ListUsers)
                {
                    // The customer id goes into the integer slot and the two codings into the
                    // string slot, where ?. stores null when no coding is selected.
                    new ClassSettings().SaveGenralSetting(0, ucPeople.CustomerCode.Customer_ID, null, "FastDefinintionCustomerParent", Lang.ChangLanguage("Message.SelectCustomerParent", "معرفی سریع شخص در هنگام صدور فاکتورcustomerID"), false, 90, user.Users_ID);
                    new ClassSettings().SaveGenralSetting(0, 0, ucCoding.SelectCoding?.Coding.ToString(), "FastDefinintionParentCoding", Lang.ChangLanguage("Message.SelectCodingParent", "معرفی سریع شخص در هنگام صدور فاکتورCodingParent"), false, 91, user.Users_ID);
                    new ClassSettings().SaveGenralSetting(0, 0, ucSimpleCoding.SelectCodingSimple.Coding?.ToString(), "FastDefinintionParentSimpleCoding", Lang.ChangLanguage("Message.SelectCodingParent", "معرفی سریع شخص در هنگام صدور فاکتورSimpleCodingParent"), false, 92, user.Users_ID);
                }

                csAsanMessageBox.Show(Lang.ChangLanguage("Message.RegistrationNumber", "ثبت به تعداد") + " :  " +
    ListUsers.Count + "  " + Lang.ChangLanguage("Message.UserAdded", "کاربر اضافه گردید"), "", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Each setting is restored only when it exists and its target is found in the picker.
            var selectedCustomer = new ClassSettings().GetGeneralSetting(90);
            if (selectedCustomer != null)
                if (ucPeople.TreeDevSelectCustomer(selectedCustomer?.SettingsGeneral_intValue ?? 0) != null)
                {
                    cmbCustomerParent.SelectedIndex = 1;
                    cmbCustomerParent.IsDropDownOpen = true;
                    cmbCustomerParent.IsDropDownOpen = false;
                }
            var GeneralSetting2 = new ClassSettings().GetGeneralSetting(91);
            long codingParent = 0;
            // TryParse leaves 0 for a missing setting or non-numeric text, e.g. a null string, so
            // the check below skips the selection.
            long.TryParse(GeneralSetting2?.SettingsGeneral_StringValue, out codingParent);
            if (codingParent > 0)
            {
                if (ucCoding.SelectTreeGridWithCoding(codingParent) != null)
                    cmbCodingParent.SelectedIndex = 1;
            }

            var GeneralSetting3 = new ClassSettings().GetGeneralSetting(92);
            long simpleCodingParent = 0;
            long.TryParse(GeneralSetting3?.SettingsGeneral_StringValue, out simpleCodingParent);
            // Same parsing rule as setting 91; here the list selection is made without touching a
            // combo box.
            if (simpleCodingParent > 0)
            {
                ucSimpleCoding.SelectListWithCoding(simpleCodingParent);
            }
        }
    }
}
