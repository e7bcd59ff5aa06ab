/*
 * Lists every user not marked as recycled in a grid and ticks those whose stored general setting
 * for the current setting code is true, then writes each user's tick back on save. The constructor
 * reads users and their setting rows through one data context and fills the grid with
 * UserViewModel rows. On save, the type of cSetting.ObjectInside picks the path: base setting
 * content is saved per user through ClassSettings, while factor detail content is saved through
 * ucFactorSetting. The host must assign ucFactorSetting before save for the factor path to save
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Data.Linq;
using SharedDLL.DatabaseContext;
using AccountingDataContext;
using System.Windows.Controls.Primitives;
using SharedDLL.GetFromSharedDLL;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Grid;
using DataBase;
using System.Windows.Threading;
using SharedDLL.TranslateLanguage.Classes;
using Design.DefinitionsWindows.fld_Settings.fld_SystemSettings;

namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    /// <summary>
    /// Interaction logic for ucSpecialPermission.xaml
    /// </summary>
    public partial class ucSpecialPermission : System.Windows.Controls.UserControl
    {
        #region MyRegion
        #region variable
        List<int> usid_list = new List<int> { };
        ClassGeneralSetting cSetting = new ClassGeneralSetting();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Public so the host can assign it; if it is still null when the factor path saves, an
        /// error message is shown, no user is saved, and the window still closes.
        /// </summary>
        public ucFactorSettings ucFactorSetting;
        #endregion variable

        #region properties
        #endregion properties
        #endregion MyRegion

        public ucSpecialPermission(ClassGeneralSetting _csetting)
        {
            InitializeComponent();
            // Replaces the default instance made at field initialisation; SettingCode, HeaderName
            // and ObjectInside are all read from this object later.
            cSetting = _csetting;
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // The counter is captured by the projection below, so rows are numbered 1, 2, 3 in
                // the order the users are returned.
                int cnt = 1;
                // A null recycle flag counts as active, the same as false. The first ToList brings
                // the users into memory, so the lambda and its counter run in .NET rather than
                // being translated into the query.
                List<UserViewModel> lstUser = db.Users.Where(a => a.Users_Recycle == false || a.Users_Recycle == null).ToList().
                    Select((u) =>
                    {
                        UserViewModel item = new UserViewModel();
                        item.row = cnt++;
                        item.userID = u.Users_ID;
                        item.userName = u.Users_UserName;
                        item.userFullName = u.Users_Name + " " + u.Users_Family;
                        item.isSelect = false;
                        return item;
                    }).ToList();
                foreach (var item in lstUser)
                {
                    // Runs one query per user. If several rows match, FirstOrDefault takes the
                    // first; a missing row or a false or null value leaves the user unticked.
                    var _SGen = db.SettingsGenerals.Where(w=>w.SettingsGeneral_USID==item.userID && w.SettingsGeneral_Code==cSetting.SettingCode)
                        .FirstOrDefault();
                    if (_SGen != null && _SGen.SettingsGeneral_boolValue == true) item.isSelect = true;
                }
                // Save casts ItemsSource back to List<UserViewModel>, so the source must stay that
                // exact type.
                grdSpPermit.ItemsSource = lstUser;
                grdSpPermit.RefreshData();
            }
        }

        private void btnSaveExit_Click(object sender, RoutedEventArgs e)
        {
            using (GetContaxt contaxt = new GetContaxt())
            {
                AccountingDataContextDataContext db = contaxt.GetContaxta(1, "") as AccountingDataContextDataContext;
                try
                {
                    if (cSetting.ObjectInside is usBaseSettingContent)
                    {
                        foreach (UserViewModel item in grdSpPermit.ItemsSource as List<UserViewModel>)
                        {
                            // For code 443 the customer id and name come from the inner content;
                            // any other code passes 0 and an empty string instead.
                            if ((cSetting.ObjectInside as usBaseSettingContent).SettingCode == 443)
                            {
                                ClassSettings cSett = new ClassSettings();
                                // Called for every user, ticked or not, with isSelect as the
                                // value; a null SettingCode is passed as 0.
                                cSett.SaveGenralSetting(decimal.Zero, (cSetting.ObjectInside as usBaseSettingContent).CustomerId,
                                    (cSetting.ObjectInside as usBaseSettingContent).NameFamilyCustomer,
                                    null, cSetting.HeaderName, item.isSelect, cSetting.SettingCode ?? 0, item.userID);
                            }
                            else
                            {
                                ClassSettings cSett = new ClassSettings();
                                cSett.SaveGenralSetting(decimal.Zero, 0,
                                  "",
                                  null, cSetting.HeaderName, item.isSelect, cSetting.SettingCode ?? 0, item.userID);
                            }
                        }
                        // The success message appears only on this path, after all users have been
                        // saved.
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.InsertSuccssesful", "ثبت با موفقیت انجام شد")
                            , Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Asterisk); 
                    }
                    else if (cSetting.ObjectInside is Design.DefinitionsWindows.fld_Settings.fld_SystemSettings.ucDetailSettingFactor)
                    {
                        if (ucFactorSetting != null)
                        {
                            // For code 420 a warning is shown first, and saving still goes ahead
                            // afterwards.
                            if (cSetting.SettingCode == 420)
                            {
                                Design.GartevelMessageBox.csGartevelMessageBox.Show("دقت کنید فقط با بستن این آیتم امکان مشاهده قیمت خرید "
                                    + " در تمام قسمت های برنامه برای کاربران محدود نمی شود . "
                                    + Environment.NewLine +
                                     "باید یکسری از فرم ها توسط کاربر مدیر از دیگر کاربران گرفته شود"
                                    , "پیام");
                            }
                            // Each user is passed to SaveFactorSetting along with its tick state,
                            // so unticked users are saved too.
                            foreach (UserViewModel item in grdSpPermit.ItemsSource as List<UserViewModel>)
                            {
                                ucFactorSetting.SaveFactorSetting(cSetting, true, item.userID, item.isSelect);
                            }
                        }
                        else
                        {
                            Design.GartevelMessageBox.csGartevelMessageBox.Show("خطا در ذخیره کردن اطلاعات با شرکت نمونه تماس بگیرید-خطای 4526", ""
                                                                       , MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                        }
                    }

                    // Runs after either branch, or when ObjectInside matches neither type; an
                    // exception skips it, so the window stays open.
                    ClosePage();
                }
                catch (Exception ex)
                {
                    // Errors go to the shared exception handler and are not rethrown.
                    SharedDLL.ClassExceptions.exeption(ex, "");
                }
            }
        }
        /// <summary>
        /// Closes the window only when this control is that window's direct content; otherwise
        /// nothing happens.
        /// </summary>
        void ClosePage()
        {
            if ((this.Parent as Window) != null) (this.Parent as Window).Close();
        }

        /// <summary>
        /// Closes without saving, so any changes to the ticks are discarded.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            ClosePage();
        }
    }

    /// <summary>
    /// One grid row per user; isSelect is set at load from the stored setting and read back on
    /// save.
    /// </summary>
    public class UserViewModel
    {
        public int row { get; set; }
        public int userID { get; set; }
        public string userName { get; set; }
        public string userFullName { get; set; }
        public bool isSelect { get; set; }
    }
}
