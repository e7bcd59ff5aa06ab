/*
 * Edits the SMS connection and message-handling settings. LoadData fills the form from values
 * cached on ClassDataBaseGartevel7, and the save button writes each field back as a named row in
 * SettingsGenerals, then asks csAllMethod to refresh that cache. SaveGenralSetting stores each
 * setting by inserting or updating one row by name and submitting at once, so the seven writes are
 * separate commits, not one unit. Another button asks SendSMSRahyab for the account credit and
 * per-message prices and shows them. Two handlers open web pages, and the auto-read checkbox turns
 * the read-time box on and off.
 */
using DataBase;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucSetting.xaml
    /// </summary>
    public partial class ucSetting : UserControl
    {
        /// <summary>
        /// Supplies every user-facing message in this control through ChangLanguage, which is
        /// called with a key and a Persian text.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Exceptions from InitializeComponent or LoadData go to the shared handler, so the control
        /// is still created even if the form could not be filled.
        /// </summary>
        public ucSetting()
        {
            try
            {
                InitializeComponent();
                LoadData();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fills the form from the SMS settings cached on ClassDataBaseGartevel7. It does not read
        /// SettingsGenerals directly.
        /// </summary>
        void LoadData()
        {
            try
            {
                txtLineNum.Text = ClassDataBaseGartevel7.smsLine;
                txtUserNameWeb.Text = ClassDataBaseGartevel7.smsUserName;
                txtPassWeb.Text = ClassDataBaseGartevel7.smsPassword;
                // A null read time shows as 0, and null flags below show as unchecked. Setting
                // IsChecked raises the Checked or Unchecked handlers when the value changes, so
                // the enabled state of txtTime follows the loaded auto-read flag.
                txtTime.Value = ClassDataBaseGartevel7.smsReadTime ?? 0;
                chkAuto.IsChecked = ClassDataBaseGartevel7.smsAutoReadTime ?? false;
                chkSingleSend.IsChecked = ClassDataBaseGartevel7.smsSingle ?? false;
                chkAlarm.IsChecked = ClassDataBaseGartevel7.smsAlarmAuto ?? false;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // sex and sin stay null for every call, so each row's decimal value is cleared
                // and, except for the read time, its int value is cleared too.
                decimal? sex = null;
                int? sin = null;
                // Every setting is saved with code 500 and the current user's USID. The string
                // settings keep their value in the string column, and their bool column is null.
                SaveGenralSetting(sex, sin, txtLineNum.Text, "LineNumberMessage", "شماره خط پیامک", null, 500, ClassDataBaseGartevel7.USID);


                 sex = null;
                 sin = null;
                SaveGenralSetting(sex, sin, txtUserNameWeb.Text, "WebUserNameMessage", "نام کاربری وب سرویس", null, 500, ClassDataBaseGartevel7.USID);

                sex = null;
                sin = null;
                SaveGenralSetting(sex, sin, txtPassWeb.Text, "WebPassMessage", "رمز عبور وب سرویس", null, 500, ClassDataBaseGartevel7.USID);

                sex = null;
                sin = null;
                // The read time is stored in the int column, with an empty string value.
                // Convert.ToInt32 throws on empty or non-numeric text, which skips the remaining
                // saves, the cache reload and the success message. The three settings saved above
                // stay committed.
                SaveGenralSetting(sex, Convert.ToInt32(txtTime.Text), "", "ReadDataSiteMessage", "زمان بازخوانی اطلاعات از سایت", null, 500, ClassDataBaseGartevel7.USID);

                sex = null;
                sin = null;
                // The checkbox settings carry their value in the bool column. An indeterminate
                // checkbox gives null.
                SaveGenralSetting(sex, sin, "", "SingleMessage", "ارسال پیام ها به صورت تکی", chkSingleSend.IsChecked, 500, ClassDataBaseGartevel7.USID);

                sex = null;
                sin = null;
                SaveGenralSetting(sex, sin, "", "AutoReadDataMessage", "دریافت اتوماتیک پیام ها از سایت", chkAuto.IsChecked, 500, ClassDataBaseGartevel7.USID);

                sex = null;
                sin = null;
                SaveGenralSetting(sex, sin, "", "AlarmMessage", "اعلام هشدار پس از دریافت پیام از سایت", chkAlarm.IsChecked, 500, ClassDataBaseGartevel7.USID);

                

                // Reloads the cached settings so that later reads of ClassDataBaseGartevel7 see
                // what was just saved.
                csAllMethod allmethod = new csAllMethod();
                allmethod.LoadDataSetting();

                // This message is shown even if a SaveGenralSetting call failed, because that
                // method handles its own exceptions.
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SaveSettingsSuccess", "ذخیره تنظیمات با موفقیت انجام شد"), "", MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Upserts one SettingsGenerals row found by its name. Every column, including the
        /// description and the set date, is overwritten from the arguments.
        /// </summary>
        void SaveGenralSetting(decimal? sDecimalValue, int? sIntValue, string sStringValue, string sName, string sDescriptin, bool? sBoolValue, int sCode, int? sUSID)
        {
            try
            {
                // With duplicate names, FirstOrDefault picks one row and the others are left
                // unchanged.
                SettingsGeneral setting = ClassDataBaseGartevel7.gartevel_dbGartevel7.SettingsGenerals.Where(w => w.SettingsGeneral_Name == sName).FirstOrDefault();
                if (setting == null)
                {
                    SettingsGeneral NewSettingSave = new SettingsGeneral();
                    NewSettingSave.SettingsGeneral_Description = sDescriptin;
                    NewSettingSave.SettingsGeneral_Name = sName;
                    NewSettingSave.SettingsGeneral_StringValue = sStringValue;
                    NewSettingSave.SettingsGeneral_intValue = sIntValue;
                    NewSettingSave.SettingsGeneral_DecimalValue = sDecimalValue;
                    NewSettingSave.SettingsGeneral_Code = sCode;
                    NewSettingSave.SettingsGeneral_boolValue = sBoolValue;
                    NewSettingSave.SettingsGeneral_USID = sUSID;

                    NewSettingSave.SettingsGeneral_DateSet = DateTime.Now;
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.SettingsGenerals.InsertOnSubmit(NewSettingSave);
                }
                else
                {
                    setting.SettingsGeneral_Description = sDescriptin;
                    setting.SettingsGeneral_Name = sName;
                    setting.SettingsGeneral_StringValue = sStringValue;
                    setting.SettingsGeneral_intValue = sIntValue;
                    setting.SettingsGeneral_DecimalValue = sDecimalValue;
                    setting.SettingsGeneral_Code = sCode;
                    setting.SettingsGeneral_boolValue = sBoolValue;
                    setting.SettingsGeneral_USID = sUSID;
                    setting.SettingsGeneral_DateSet = DateTime.Now;
                }
                // Submits immediately. Because the catch below does not rethrow, a failed save
                // shows in the shared handler while the caller goes on with the next setting.
                ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnRecover_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SendSMSRahyab send = new SendSMSRahyab();
                // The price query runs only inside this block, which uses the cached line value. A
                // null line throws at Trim and is reported by the catch below.
                if (ClassDataBaseGartevel7.smsLine.Trim() != "" || ClassDataBaseGartevel7.smsLine.Trim() != null)
                {
                    // The service's reply is a string. It is either one of the error codes handled
                    // below or a value that PriceSMS splits into amount, Persian price and English
                    // price.
                    string SMSCount = send.SMS_Price_ONSMS();
                    switch (SMSCount)
                    {
                        case "-1":
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.InvalidUserNameOrPass", "نام کاربری یا کلمه عبور اشتباه است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            break;
                        case "-2":
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ErrorsFinancialCalculations", "خطا در انجام محاسبات مالی"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            break;
                        case "-15":
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.YouDoNotAccessThisUser", "شما با این کاربر حق دسترسی ندارید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            break;
                        default:
                            PriceSMS PriceSMS = new PriceSMS(SMSCount);
                            int AccountValidate = 0;
                            // If Amount is not an integer, TryParse leaves the credit at 0 instead
                            // of throwing.
                            int.TryParse(PriceSMS.Amount, out AccountValidate);

                            // N0 adds group separators and drops decimals for the current culture,
                            // so 1234567 becomes "1,234,567" before the currency word.
                            txtAcountValiDate.Text = AccountValidate.ToString("N0") + " " + Lang.ChangLanguage("Message.Rails", "ریال");
                            txtPriceSentPersianMessage.Text = PriceSMS.Persian + " " + Lang.ChangLanguage("Message.Rails", "ریال");
                            txtPriceSentEnglishMessage.Text = PriceSMS.English + " " + Lang.ChangLanguage("Message.Rails", "ریال");
                            // Integer division gives the number of whole messages the credit
                            // covers. An amount of 10000 with a price of 120 shows 83. A zero or
                            // non-numeric price throws, and the catch below shows the network
                            // message.
                            txtPersianNumMessage.Text = (Convert.ToInt32(PriceSMS.Amount) / Convert.ToInt32(PriceSMS.Persian)).ToString();
                            txtEnglishNumMessage.Text = (Convert.ToInt32(PriceSMS.Amount) / Convert.ToInt32(PriceSMS.English)).ToString();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in this handler, including a service call that cannot connect,
                // reaches the shared handler with the network-access text.
                SharedDLL.ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.LackAccessToTheNetwork", "عدم دسترسی به شبکه"));
            }
        }

        private void btnUser_Click(object sender, RoutedEventArgs e)
        {
        }
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }

        private void txtLineNum_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void txtLineNum_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
        
        }

        private void txtUserNameWeb_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void txtPassWeb_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void btnCharge_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Failures here appear in a plain box with the exception's own message, not
                // through the shared handler.
                Process.Start("http://vendor-site.example/%D8%B4%D8%A7%D8%B1%DA%98%20%D9%BE%DB%8C%D8%A7%D9%85%DA%A9");
            }
            catch (Exception ex)
            {
                csGartevelMessageBox.Show(ex.Message, "", MessageBoxButton.OK);
            }
        }

        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {

                Process.Start("http://www.vendor-site.example/");
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkSingleSend_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void chkSingleSend_Unchecked(object sender, RoutedEventArgs e)
        {

        }

        private void chkAuto_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Disabling the box does not stop its value from being saved: btnSave still reads
                // txtTime.Text.
                txtTime.IsEnabled = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkAuto_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtTime.IsEnabled = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        
    }
}
