/*
 * Builds a searchable list of general application settings and saves each one when asked. On the
 * first Loaded event the control loads every stored general setting once. It turns 48 setting
 * codes into switch controls seeded from those values and adds three custom panels that carry no
 * setting code, then binds the finished list to the list view. The search box rebinds the view
 * either to a filtered copy or to the full list, and never changes Listgenseting itself. Each
 * row's buttons carry a setting code in their Tag, which the handlers use to find the entry in the
 * full list and save it for the current user or for every user, or to open a modal permission
 * editor. None of the row handlers can find anything until the Loaded handler has filled
 * Listgenseting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Ribbon;
using System.Windows.Media.Animation;
using System.Data.SqlClient;
using System.Data;
using SharedDLL.GetFromSharedDLL;
using DataBase.GetFromDatabase;
using AccountingDataContext;
using System.Windows.Shell;
using System.Windows.Threading;
using SharedDLL;
using AsanControls;
using DevExpress.Xpf.LayoutControl;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using System.Windows.Documents.DocumentStructures;

namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    /// <summary>
    /// Interaction logic for ucGeneralsetting.xaml
    /// </summary>
    public partial class UcGeneralsetting : UserControl
    {
        /// <summary>
        /// The master list of all 51 entries, filled once by the Loaded handler and never replaced
        /// afterwards. The search handler binds either this instance or a filtered copy of it, and
        /// all three row-button handlers look entries up here, so it has to stay complete even
        /// while the view shows only a subset.
        /// </summary>
        List<ClassGeneralSetting> Listgenseting = new List<ClassGeneralSetting>();
        /// <summary>
        /// Queried only inside the Loaded handler, and only on the first build. Its result seeds
        /// every switch and is then dropped, so values stored later are not read again by this
        /// instance of the control.
        /// </summary>
        GetCodeConfig LoadOperation = new GetCodeConfig();
        /// <summary>
        /// Used only by the save-for-all handler, which asks it for the user list on every click.
        /// </summary>
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        /// <summary>
        /// Supplies the text of every message box in this control from a key and a default string.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Public, so a host can read it or set it before the control loads. It starts false, and
        /// the Loaded handler sets it to true as its last step after binding the list.
        /// </summary>
        public bool flagiswintousercon = false;

        /// <summary>
        /// Only the XAML tree is created here. The entries are built later in the Loaded handler,
        /// which is where the flag and the stored values are checked.
        /// </summary>
        public UcGeneralsetting()
        {
            // Creates lsvGeneralSetting and txtGeneralSettingSearch, which the load, search and
            // button handlers all use, so it must run before any of them.
            InitializeComponent();
        }

        /// <summary>
        /// Loads all stored settings in one call, then builds entries in a fixed order. The font
        /// panel comes first, then the menu-font panel, then the switches from code 103 to code
        /// 1518 in the order written, then the fast-customer panel, then the switches from 1519 to
        /// 1536. Each switch looks its own code up in that single result, so the settings are
        /// loaded once however many codes there are. The view lists the entries in the order they
        /// were added.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Entries are built only while the flag is false. A caller that sets
            // flagiswintousercon to true before the control loads gets an empty list.
            if (flagiswintousercon == false)
            {
                // Every switch below takes its starting state from this one result. A code with no
                // matching row starts switched off.
                var AllGeneralSetting = LoadOperation.LoadGeneralSetting();
                // The font and menu-font entries carry no SettingCode. Their row buttons are bound
                // to a null Tag, so the save, save-for-all and special-permission handlers all
                // return without acting on them.
                UcFontAndSize ucntSetting = new UcFontAndSize();
                // The panel object is stored as ObjectInside, so rebinding the view through the
                // search box shows this same object again instead of a new one.
                ClassGeneralSetting CGSFonmtsize = new ClassGeneralSetting();
                // This header text is also what the search box matches against, so the entry
                // follows the group box caption.
                CGSFonmtsize.HeaderName = ucntSetting.grpBoxFontSize.Header.ToString();
                // The save handlers tell switches from panels by testing ObjectInside against
                // usBaseSettingContent. This panel fails that test, so it would not be saved even
                // if its button had a numeric Tag.
                CGSFonmtsize.ObjectInside = ucntSetting;
                // From this entry up to the one for code 1519, every entry except code 1431 gets
                // the same number for IsShowbutton and id: 1 here, 2 for the menu font, 3 for code
                // 103, and so on up to 34.
                CGSFonmtsize.IsShowbutton = 1;
                CGSFonmtsize.id = 1;
                Listgenseting.Add(CGSFonmtsize);
                ucMenuFontSize ucntSettingmenu = new ucMenuFontSize();
                ClassGeneralSetting CGSFonmtsizemenu = new ClassGeneralSetting();
                // A fixed Latin header, so the search finds this entry only when the typed text
                // matches its case. "Menu" matches and "menu" does not, because Contains compares
                // ordinally.
                CGSFonmtsizemenu.HeaderName = "MenuFont";
                CGSFonmtsizemenu.ObjectInside = ucntSettingmenu;
                CGSFonmtsizemenu.IsShowbutton = 2;
                CGSFonmtsizemenu.id = 2;
                Listgenseting.Add(CGSFonmtsizemenu);
                //--------------------
                SettingsGeneral GenralSetting_103 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 103).FirstOrDefault();
                ClassGeneralSetting CGS_103 = new ClassGeneralSetting();
                // Traced: if the stored rows hold code 103 with boolValue true, GenralSetting_103
                // is that row and the switch starts on. A stored false gives the same start as a
                // missing code. The last argument, 103, becomes the control's own SettingCode,
                // which btnSave_Click reads when it chooses between its two save calls.
                usBaseSettingContent ucn_103 = new usBaseSettingContent("با انتخاب هنگام باز کردن پنجره ها پنجره ها بیرون از فرم اصلی باز می شود", GenralSetting_103 != null ? GenralSetting_103.SettingsGeneral_boolValue.Value : false, 103);
                CGS_103.ObjectInside = ucn_103;
                // SettingCode must match the code passed to usBaseSettingContent. The save buttons
                // find the entry by this value through the Tag binding.
                CGS_103.SettingCode = 103;
                // No handler in this control reads IsShowbutton or id, so the save and search
                // paths do not depend on these numbers.
                CGS_103.IsShowbutton = 3;
                CGS_103.id = 3;
                // HeaderName is repeated from the caption because the search filter and the saved
                // record both use HeaderName, not the text shown in the control.
                CGS_103.HeaderName = "با انتخاب هنگام باز کردن پنجره ها پنجره ها بیرون از فرم اصلی باز می شود";
                // The order of the Add calls is the order on screen. Moving a block moves its row
                // and leaves its stored code and saved value untouched.
                Listgenseting.Add(CGS_103);
                //-------------------
                SettingsGeneral GenralSetting_432 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 432).FirstOrDefault();
                ClassGeneralSetting CGS_432 = new ClassGeneralSetting();
                usBaseSettingContent ucn_432 = new usBaseSettingContent("برنامه در تمام صفحه مانیتور باز شود", GenralSetting_432 != null ? GenralSetting_432.SettingsGeneral_boolValue.Value : false, 432);
                CGS_432.ObjectInside = ucn_432;
                CGS_432.SettingCode = 432;
                CGS_432.IsShowbutton = 4;
                CGS_432.id = 4;
                // Every entry needs a non-null HeaderName, because the search filter calls
                // Contains on it for each entry, and the save calls pass it along with the value.
                CGS_432.HeaderName = "برنامه در تمام صفحه مانیتور باز شود";
                Listgenseting.Add(CGS_432);
                //-------------------
                SettingsGeneral GenralSetting_1431 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1431).FirstOrDefault();
                ClassGeneralSetting CGS_1431 = new ClassGeneralSetting();
                // This entry is never given IsShowbutton or id, so both keep their default values.
                usBaseSettingContent ucn_1431 = new usBaseSettingContent("عنوان پروژه بعد از هر عملیات مالی پرسیده شود", GenralSetting_1431 != null ? GenralSetting_1431.SettingsGeneral_boolValue.Value : false, 1431);
                // Even without IsShowbutton or id, this entry saves normally, because the save
                // handlers find it by SettingCode 1431 alone.
                CGS_1431.ObjectInside = ucn_1431;
                CGS_1431.SettingCode = 1431;
                CGS_1431.HeaderName = "عنوان پروژه بعد از هر عملیات مالی پرسیده شود";
                Listgenseting.Add(CGS_1431);
                //-------------------
                SettingsGeneral GenralSetting_1440 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1440).FirstOrDefault();
                ClassGeneralSetting CGS_1440 = new ClassGeneralSetting();
                // Codes 1440 and 1441 sit side by side in the list but are looked up and saved
                // separately, each under its own code, so turning one on does not affect the
                // other.
                usBaseSettingContent ucn_1440 = new usBaseSettingContent("دریافت و پرداخت چک با شماره تکراری مجاز نباشد", GenralSetting_1440 != null ? GenralSetting_1440.SettingsGeneral_boolValue.Value : false, 1440);
                CGS_1440.ObjectInside = ucn_1440;
                CGS_1440.SettingCode = 1440;
                CGS_1440.IsShowbutton = 5;
                CGS_1440.id = 5;
                CGS_1440.HeaderName = "دریافت و پرداخت چک با شماره تکراری مجاز نباشد";
                Listgenseting.Add(CGS_1440);
                //-------------------
                SettingsGeneral GenralSetting_1441 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1441).FirstOrDefault();
                ClassGeneralSetting CGS_1441 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1441 = new usBaseSettingContent("دریافت و پرداخت چک با  پشت نمره تکراری مجاز نباشد", GenralSetting_1441 != null ? GenralSetting_1441.SettingsGeneral_boolValue.Value : false, 1441);
                CGS_1441.ObjectInside = ucn_1441;
                CGS_1441.SettingCode = 1441;
                CGS_1441.IsShowbutton = 6;
                CGS_1441.id = 6;
                CGS_1441.HeaderName = "دریافت و پرداخت چک با  پشت نمره تکراری مجاز نباشد";
                Listgenseting.Add(CGS_1441);
                //--------------------
                SettingsGeneral GenralSetting_449 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 449).FirstOrDefault();
                ClassGeneralSetting CGS_449 = new ClassGeneralSetting();
                // Code 449 is placed after 1441 and before 445, so the list order does not follow
                // the numeric order of the codes. Searches and saves use the code and never the
                // position.
                usBaseSettingContent ucn_449 = new usBaseSettingContent("در جستجوی چک، شماره چک یا شماره پشت نمره دقیقا همان مقدار باشد", GenralSetting_449 != null ? GenralSetting_449.SettingsGeneral_boolValue.Value : false, 449);
                CGS_449.ObjectInside = ucn_449;
                CGS_449.SettingCode = 449;
                CGS_449.IsShowbutton = 7;
                CGS_449.id = 7;
                CGS_449.HeaderName = "در جستجوی چک، شماره چک یا شماره پشت نمره دقیقا همان مقدار باشد";
                Listgenseting.Add(CGS_449);
                //--------------------
                SettingsGeneral GenralSetting_445 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 445).FirstOrDefault();
                ClassGeneralSetting CGS_445 = new ClassGeneralSetting();
                usBaseSettingContent ucn_445 = new usBaseSettingContent("صفحه انتخاب شخص به صورت پنجره باز شود", GenralSetting_445 != null ? GenralSetting_445.SettingsGeneral_boolValue.Value : false, 445);
                CGS_445.ObjectInside = ucn_445;
                CGS_445.SettingCode = 445;
                // IsShowbutton and id go from 7 straight to 9 here, and no entry uses 8. Because
                // no handler reads these numbers, saving is not affected.
                CGS_445.IsShowbutton = 9;
                CGS_445.id = 9;
                CGS_445.HeaderName = "صفحه انتخاب شخص به صورت پنجره باز شود";
                Listgenseting.Add(CGS_445);
                //-----------------------
                SettingsGeneral GenralSetting_446 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 446).FirstOrDefault();
                ClassGeneralSetting CGS_446 = new ClassGeneralSetting();
                usBaseSettingContent ucn_446 = new usBaseSettingContent("آیا پشتیبان گیری اتوماتیک هنگام خروج از برنامه انجام شود؟", GenralSetting_446 != null ? GenralSetting_446.SettingsGeneral_boolValue.Value : false, 446);
                CGS_446.ObjectInside = ucn_446;
                CGS_446.SettingCode = 446;
                CGS_446.IsShowbutton = 10;
                CGS_446.id = 10;
                // This entry alone sets IsChecked. The switch itself is still seeded from the
                // stored value in the constructor above.
                CGS_446.IsChecked = true;
                CGS_446.HeaderName = "آیا پشتیبان گیری اتوماتیک هنگام خروج از برنامه انجام شود؟";
                Listgenseting.Add(CGS_446);
                //--------------------
                SettingsGeneral GenralSetting_447 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 447).FirstOrDefault();
                ClassGeneralSetting CGS_447 = new ClassGeneralSetting();
                // Code 447 follows the plain pattern: IsShowbutton and id are 11, and unlike code
                // 446 above it, IsChecked is left unset.
                usBaseSettingContent ucn_447 = new usBaseSettingContent("آیا هنگام خروج از برنامه تم انتخاب شده ذخیره شود؟", GenralSetting_447 != null ? GenralSetting_447.SettingsGeneral_boolValue.Value : false, 447);
                CGS_447.ObjectInside = ucn_447;
                CGS_447.SettingCode = 447;
                CGS_447.IsShowbutton = 11;
                CGS_447.id = 11;
                CGS_447.HeaderName = "آیا هنگام خروج از برنامه تم انتخاب شده ذخیره شود؟";
                Listgenseting.Add(CGS_447);
                //--------------------- 
                SettingsGeneral GenralSetting_448 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 448).FirstOrDefault();
                ClassGeneralSetting CGS_448 = new ClassGeneralSetting();
                usBaseSettingContent ucn_448 = new usBaseSettingContent("آیا پنجره سرگروه حسابداری به صورت پیشرفته باز شود؟", GenralSetting_448 != null ? GenralSetting_448.SettingsGeneral_boolValue.Value : false, 448);
                CGS_448.ObjectInside = ucn_448;
                CGS_448.SettingCode = 448;
                CGS_448.IsShowbutton = 12;
                CGS_448.id = 12;
                CGS_448.HeaderName = "آیا پنجره سرگروه حسابداری به صورت پیشرفته باز شود؟";
                Listgenseting.Add(CGS_448);
                //--------------------        
                SettingsGeneral GenralSetting_450 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 450).FirstOrDefault();
                ClassGeneralSetting CGS_450 = new ClassGeneralSetting();
                usBaseSettingContent ucn_450 = new usBaseSettingContent("جستجو در اشخاص، کالا، بانک، کدینگ حسابداری بر اساس حروف الفبا باشد؟", GenralSetting_450 != null ? GenralSetting_450.SettingsGeneral_boolValue.Value : false, 450);
                CGS_450.ObjectInside = ucn_450;
                CGS_450.SettingCode = 450;
                CGS_450.IsShowbutton = 13;
                CGS_450.id = 13;
                CGS_450.HeaderName = "جستجو در اشخاص، کالا، بانک، کدینگ حسابداری بر اساس حروف الفبا باشد؟";
                Listgenseting.Add(CGS_450);
                //-------------------
                SettingsGeneral GenralSetting_452 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 452).FirstOrDefault();
                ClassGeneralSetting CGS_452 = new ClassGeneralSetting();
                usBaseSettingContent ucn_452 = new usBaseSettingContent("کنترل جستجو بر اساس ساعت در گزارش ها را نمایش دهد", GenralSetting_452 != null ? GenralSetting_452.SettingsGeneral_boolValue.Value : false, 452);
                CGS_452.ObjectInside = ucn_452;
                CGS_452.SettingCode = 452;
                CGS_452.IsShowbutton = 14;
                CGS_452.id = 14;
                CGS_452.HeaderName = "کنترل جستجو بر اساس ساعت در گزارش ها را نمایش دهد";
                Listgenseting.Add(CGS_452);
                //-----------------------
                SettingsGeneral GenralSetting_1501 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1501).FirstOrDefault();
                ClassGeneralSetting CGS_1501 = new ClassGeneralSetting();
                // The 1501 to 1518 codes run in numeric order, each with IsShowbutton and id equal
                // to its position, from 15 for 1501 up to 32 for 1518.
                usBaseSettingContent ucn_1501 = new usBaseSettingContent("قیمت تمام شده کالا هنگام خرید در صورت موجودی منفی ارتباط با خرید قبل نداشته باشد", GenralSetting_1501 != null ? GenralSetting_1501.SettingsGeneral_boolValue.Value : false, 1501);
                CGS_1501.ObjectInside = ucn_1501;
                CGS_1501.SettingCode = 1501;
                CGS_1501.IsShowbutton = 15;
                CGS_1501.id = 15;
                CGS_1501.HeaderName = "قیمت تمام شده کالا هنگام خرید در صورت موجودی منفی ارتباط با خرید قبل نداشته باشد";
                Listgenseting.Add(CGS_1501);
                //--------------------   
                SettingsGeneral GenralSetting_1502 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1502).FirstOrDefault();
                ClassGeneralSetting CGS_1502 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1502 = new usBaseSettingContent("بعد از گرفتن پرینت ، گزارش از طریق تلگرام برای شخص نیز ارسال گردد", GenralSetting_1502 != null ? GenralSetting_1502.SettingsGeneral_boolValue.Value : false, 1502);
                CGS_1502.ObjectInside = ucn_1502;
                CGS_1502.SettingCode = 1502;
                CGS_1502.IsShowbutton = 16;
                CGS_1502.id = 16;
                CGS_1502.HeaderName = "بعد از گرفتن پرینت ، گزارش از طریق تلگرام برای شخص نیز ارسال گردد";
                Listgenseting.Add(CGS_1502);
                //--------------------  
                SettingsGeneral GenralSetting_1503 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1503).FirstOrDefault();
                ClassGeneralSetting CGS_1503 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1503 = new usBaseSettingContent("در گزارش اسناد ابتدا هیچکدام از تیکهای چکها نمایش داده نشود", GenralSetting_1503 != null ? GenralSetting_1503.SettingsGeneral_boolValue.Value : false, 1503);
                CGS_1503.ObjectInside = ucn_1503;
                CGS_1503.SettingCode = 1503;
                CGS_1503.IsShowbutton = 17;
                CGS_1503.id = 17;
                CGS_1503.HeaderName = "در گزارش اسناد ابتدا هیچکدام از تیکهای چکها نمایش داده نشود";
                Listgenseting.Add(CGS_1503);
                //--------------------    
                SettingsGeneral GenralSetting_1504 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1504).FirstOrDefault();
                ClassGeneralSetting CGS_1504 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1504 = new usBaseSettingContent("در هنگام ثبت سند ،در صورت عدم تطابق ماهیت حساب به کاربر پیام هشدار عدم تطابق ماهیت داده شود", GenralSetting_1504 != null ? GenralSetting_1504.SettingsGeneral_boolValue.Value : false, 1504);
                CGS_1504.ObjectInside = ucn_1504;
                CGS_1504.SettingCode = 1504;
                CGS_1504.IsShowbutton = 18;
                CGS_1504.id = 18;
                CGS_1504.HeaderName = "در هنگام ثبت سند ،در صورت عدم تطابق ماهیت حساب به کاربر پیام هشدار عدم تطابق ماهیت داده شود";
                Listgenseting.Add(CGS_1504);
                //--------------------    
                SettingsGeneral GenralSetting_1505 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1505).FirstOrDefault();
                ClassGeneralSetting CGS_1505 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1505 = new usBaseSettingContent("پیغام برنامه در فرمها برای کاربر به صورت بالن باشد", GenralSetting_1505 != null ? GenralSetting_1505.SettingsGeneral_boolValue.Value : false, 1505);
                CGS_1505.ObjectInside = ucn_1505;
                CGS_1505.SettingCode = 1505;
                CGS_1505.IsShowbutton = 19;
                CGS_1505.id = 19;
                CGS_1505.HeaderName = "پیغام برنامه در فرمها برای کاربر به صورت بالن باشد";
                Listgenseting.Add(CGS_1505);
                //--------------------  
                SettingsGeneral GenralSetting_1506 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1506).FirstOrDefault();
                ClassGeneralSetting CGS_1506 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1506 = new usBaseSettingContent("امکان ثبت سند تولید برای مواد اولیه که در انبار مشخص منفی می شود را نمی دهد", GenralSetting_1506 != null ? GenralSetting_1506.SettingsGeneral_boolValue.Value : false, 1506);
                CGS_1506.ObjectInside = ucn_1506;
                CGS_1506.SettingCode = 1506;
                CGS_1506.IsShowbutton = 20;
                CGS_1506.id = 20;
                CGS_1506.HeaderName = "امکان ثبت سند تولید برای مواد اولیه که در انبار مشخص منفی می شود را نمی دهد";
                Listgenseting.Add(CGS_1506);
                //--------------------  
                SettingsGeneral GenralSetting_1507 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1507).FirstOrDefault();
                ClassGeneralSetting CGS_1507 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1507 = new usBaseSettingContent("امکان مشاهده کاردکس در بخش گزارشات داده نشود", GenralSetting_1507 != null ? GenralSetting_1507.SettingsGeneral_boolValue.Value : false, 1507);
                CGS_1507.ObjectInside = ucn_1507;
                CGS_1507.SettingCode = 1507;
                CGS_1507.IsShowbutton = 21;
                CGS_1507.id = 21;
                CGS_1507.HeaderName = "امکان مشاهده کاردکس در بخش گزارشات داده نشود";
                Listgenseting.Add(CGS_1507);
                //-------------------
                SettingsGeneral GenralSetting_1508 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1508).FirstOrDefault();
                ClassGeneralSetting CGS_1508 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1508 = new usBaseSettingContent("جستجوی اشخاص تنها بر اساس کد اشتراک باشد", GenralSetting_1508 != null ? GenralSetting_1508.SettingsGeneral_boolValue.Value : false, 1508);
                CGS_1508.ObjectInside = ucn_1508;
                CGS_1508.SettingCode = 1508;
                CGS_1508.IsShowbutton = 22;
                CGS_1508.id = 22;
                CGS_1508.HeaderName = "جستجوی اشخاص تنها بر اساس کد اشتراک باشد";
                Listgenseting.Add(CGS_1508);
                //--------------------   
                SettingsGeneral GenralSetting_1509 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1509).FirstOrDefault();
                ClassGeneralSetting CGS_1509 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1509 = new usBaseSettingContent("بخش ترکیبات را در صفحه معرفی کالا نمایش دهد", GenralSetting_1509 != null ? GenralSetting_1509.SettingsGeneral_boolValue.Value : false, 1509);
                CGS_1509.ObjectInside = ucn_1509;
                CGS_1509.SettingCode = 1509;
                CGS_1509.IsShowbutton = 23;
                CGS_1509.id = 23;
                CGS_1509.HeaderName = "بخش ترکیبات را در صفحه معرفی کالا نمایش دهد";
                Listgenseting.Add(CGS_1509);
                //------------------------
                SettingsGeneral GenralSetting_1510 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1510).FirstOrDefault();
                ClassGeneralSetting CGS_1510 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1510 = new usBaseSettingContent("برای ورود به منوی تنظیمات رمز ورود خواسته شود", GenralSetting_1510 != null ? GenralSetting_1510.SettingsGeneral_boolValue.Value : false, 1510);
                CGS_1510.ObjectInside = ucn_1510;
                CGS_1510.SettingCode = 1510;
                CGS_1510.IsShowbutton = 24;
                CGS_1510.id = 24;
                CGS_1510.HeaderName = "برای ورود به منوی تنظیمات رمز ورود خواسته شود";
                Listgenseting.Add(CGS_1510);
                //------------------------
                SettingsGeneral GenralSetting_1511 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1511).FirstOrDefault();
                ClassGeneralSetting CGS_1511 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1511 = new usBaseSettingContent("در تعاریف اشخاص ، امکان اتصال به کد شناور نمایش داده شود", GenralSetting_1511 != null ? GenralSetting_1511.SettingsGeneral_boolValue.Value : false, 1511);
                CGS_1511.ObjectInside = ucn_1511;
                CGS_1511.SettingCode = 1511;
                CGS_1511.IsShowbutton = 25;
                CGS_1511.id = 25;
                CGS_1511.HeaderName = "در تعاریف اشخاص ، امکان اتصال به کد شناور نمایش داده شود";
                Listgenseting.Add(CGS_1511);
                //------------------------
                SettingsGeneral GenralSetting_1512 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1512).FirstOrDefault();
                ClassGeneralSetting CGS_1512 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1512 = new usBaseSettingContent("در تعاریف اشخاص ، امکان اتصال به کدینگ نمایش داده شود", GenralSetting_1512 != null ? GenralSetting_1512.SettingsGeneral_boolValue.Value : false, 1512);
                CGS_1512.ObjectInside = ucn_1512;
                CGS_1512.SettingCode = 1512;
                CGS_1512.IsShowbutton = 26;
                CGS_1512.id = 26;
                CGS_1512.HeaderName = "در تعاریف اشخاص ، امکان اتصال به کدینگ نمایش داده شود";
                Listgenseting.Add(CGS_1512);
                //------------------------
                SettingsGeneral GenralSetting_1513 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1513).FirstOrDefault();
                ClassGeneralSetting CGS_1513 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1513 = new usBaseSettingContent("تاریخ موثر به عنوان تاریخ شروع راس انتخاب شود", GenralSetting_1513 != null ? GenralSetting_1513.SettingsGeneral_boolValue.Value : false, 1513);
                CGS_1513.ObjectInside = ucn_1513;
                CGS_1513.SettingCode = 1513;
                CGS_1513.IsShowbutton = 27;
                CGS_1513.id = 27;
                CGS_1513.HeaderName = "تاریخ موثر به عنوان تاریخ شروع راس انتخاب شود";
                Listgenseting.Add(CGS_1513);
                //------------------
                SettingsGeneral GenralSetting_1514 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1514).FirstOrDefault();
                ClassGeneralSetting CGS_1514 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1514 = new usBaseSettingContent("رمز ورود کاربر هنگام ورود به برنامه ذخیره نشود", GenralSetting_1514 != null ? GenralSetting_1514.SettingsGeneral_boolValue.Value : false, 1514);
                CGS_1514.ObjectInside = ucn_1514;
                CGS_1514.SettingCode = 1514;
                CGS_1514.IsShowbutton = 28;
                CGS_1514.id = 28;
                CGS_1514.HeaderName = "رمز ورود کاربر هنگام ورود به برنامه ذخیره نشود";
                Listgenseting.Add(CGS_1514);
                //-----------------
                SettingsGeneral GenralSetting_1515 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1515).FirstOrDefault();
                ClassGeneralSetting CGS_1515 = new ClassGeneralSetting();
                // HeaderName copies this caption exactly, Latin words included. Searching
                // "Attachment" returns this entry and the one for code 1516, while "attachment"
                // returns neither, because the match is ordinal.
                usBaseSettingContent ucn_1515 = new usBaseSettingContent("کپی پشتیبان از Attachment  روی هم overWrite شود", GenralSetting_1515 != null ? GenralSetting_1515.SettingsGeneral_boolValue.Value : false, 1515);
                CGS_1515.ObjectInside = ucn_1515;
                CGS_1515.SettingCode = 1515;
                CGS_1515.IsShowbutton = 29;
                CGS_1515.id = 29;
                CGS_1515.HeaderName = "کپی پشتیبان از Attachment  روی هم overWrite شود";
                Listgenseting.Add(CGS_1515);
                //-----------------
                SettingsGeneral GenralSetting_1516 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1516).FirstOrDefault();
                ClassGeneralSetting CGS_1516 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1516 = new usBaseSettingContent("کپی پشتیبان از Attachment  فشرده شود", GenralSetting_1516 != null ? GenralSetting_1516.SettingsGeneral_boolValue.Value : false, 1516);
                CGS_1516.ObjectInside = ucn_1516;
                CGS_1516.SettingCode = 1516;
                CGS_1516.IsShowbutton = 30;
                CGS_1516.id = 30;
                CGS_1516.HeaderName = "کپی پشتیبان از Attachment  فشرده شود";
                Listgenseting.Add(CGS_1516);
                //------------------
                SettingsGeneral GenralSetting_1517 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1517).FirstOrDefault();
                ClassGeneralSetting CGS_1517 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1517 = new usBaseSettingContent("نمایش صفحه چک های دریافتی و پرداختی در ابتدای برنامه", GenralSetting_1517 != null ? GenralSetting_1517.SettingsGeneral_boolValue.Value : false, 1517);
                CGS_1517.ObjectInside = ucn_1517;
                CGS_1517.SettingCode = 1517;
                CGS_1517.IsShowbutton = 31;
                CGS_1517.id = 31;
                // This HeaderName has two spaces between its last two words where the caption has
                // one. Text with a single space there, copied from the caption, does not match
                // this entry in the search, and the saved header carries the double space.
                CGS_1517.HeaderName = "نمایش صفحه چک های دریافتی و پرداختی در ابتدای  برنامه";
                Listgenseting.Add(CGS_1517);

                //------------------
                SettingsGeneral GenralSetting_1518 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1518).FirstOrDefault();
                ClassGeneralSetting CGS_1518 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1518 = new usBaseSettingContent("نمایش پنجره نقطه سفارش کالا در ابتدای برنامه", GenralSetting_1518 != null ? GenralSetting_1518.SettingsGeneral_boolValue.Value : false, 1518);
                CGS_1518.ObjectInside = ucn_1518;
                CGS_1518.SettingCode = 1518;
                CGS_1518.IsShowbutton = 32;
                CGS_1518.id = 32;
                CGS_1518.HeaderName = "نمایش پنجره نقطه سفارش کالا در ابتدای برنامه";
                Listgenseting.Add(CGS_1518);


                // A custom control, like the font entries, so it has no SettingCode and its row
                // buttons do nothing.
                ucFastCustomerDefinitionSetting ucFastCustFastSetting = new ucFastCustomerDefinitionSetting();
                ClassGeneralSetting CGSFontFastCusatmers = new ClassGeneralSetting();
                // Another fixed Latin header with the same case rule as "MenuFont". Its place in
                // the code puts this panel between the entries for 1518 and 1519 on screen.
                CGSFontFastCusatmers.HeaderName = "FastCustomer";
                CGSFontFastCusatmers.ObjectInside = ucFastCustFastSetting;
                // Number 33 is the last place where IsShowbutton and id match. The switch for 1519
                // below uses 34 for both, and then they split.
                CGSFontFastCusatmers.IsShowbutton = 33;
                CGSFontFastCusatmers.id = 33;
                Listgenseting.Add(CGSFontFastCusatmers);

                SettingsGeneral GenralSetting_1519 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1519).FirstOrDefault();
                ClassGeneralSetting CGS_1519 = new ClassGeneralSetting();
                // Code 1519 is the last hand-written entry whose IsShowbutton and id are equal.
                usBaseSettingContent ucn_1519 = new usBaseSettingContent("ریز سفارشات در صورتی که نمراتور آن سفارش چاپ شده است،نمایان شود.", GenralSetting_1519 != null ? GenralSetting_1519.SettingsGeneral_boolValue.Value : false, 1519);
                CGS_1519.ObjectInside = ucn_1519;
                CGS_1519.SettingCode = 1519;
                CGS_1519.IsShowbutton = 34;
                CGS_1519.id = 34;
                CGS_1519.HeaderName = "ریز سفارشات در صورتی که نمراتور آن سفارش چاپ شده است،نمایان شود.";
                Listgenseting.Add(CGS_1519);

                SettingsGeneral GenralSetting_1520 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1520).FirstOrDefault();
                ClassGeneralSetting CGS_1520 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1520 = new usBaseSettingContent("در گزارش سفارش تولید،امکان چاپ صفات کالا بعد از تولید نمراتورباشد", GenralSetting_1520 != null ? GenralSetting_1520.SettingsGeneral_boolValue.Value : false, 1520);
                CGS_1520.ObjectInside = ucn_1520;
                CGS_1520.SettingCode = 1520;
                CGS_1520.IsShowbutton = 35;
                // From here on, id no longer runs alongside IsShowbutton. For example,
                // IsShowbutton 35 pairs with id 54, and the sequence continues from there.
                CGS_1520.id = 54;
                CGS_1520.HeaderName = "در گزارش سفارش تولید،امکان چاپ صفات کالا بعد از تولید نمراتورباشد";
                Listgenseting.Add(CGS_1520);

                SettingsGeneral GenralSetting_1521 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1521).FirstOrDefault();
                ClassGeneralSetting CGS_1521 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1521 = new usBaseSettingContent("نمایش پنجره نقطه سفارش کالا براساس گروه انبار در ابتدای برنامه", GenralSetting_1521 != null ? GenralSetting_1521.SettingsGeneral_boolValue.Value : false, 1521);
                CGS_1521.ObjectInside = ucn_1521;
                CGS_1521.SettingCode = 1521;
                CGS_1521.IsShowbutton = 36;
                CGS_1521.id = 55;
                // HeaderName ends with a space that the caption does not have. Search still finds
                // it by any inner text, but the header saved with the value includes the trailing
                // space.
                CGS_1521.HeaderName = "نمایش پنجره نقطه سفارش کالا براساس گروه انبار در ابتدای برنامه ";
                Listgenseting.Add(CGS_1521);


                SettingsGeneral GenralSetting_1522 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1522).FirstOrDefault();
                ClassGeneralSetting CGS_1522 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1522 = new usBaseSettingContent("در فرم جستجو اشخاص ،آدرس  در جستجو لحاظ نشود", GenralSetting_1522 != null ? GenralSetting_1522.SettingsGeneral_boolValue.Value : false, 1522);
                CGS_1522.ObjectInside = ucn_1522;
                CGS_1522.SettingCode = 1522;
                CGS_1522.IsShowbutton = 37;
                CGS_1522.id = 56;
                // This HeaderName also ends with a space the caption lacks, as do the headers for
                // 1523, 1525, 1526 and 1527 below.
                CGS_1522.HeaderName = "در فرم جستجو اشخاص ،آدرس  در جستجو لحاظ نشود ";
                Listgenseting.Add(CGS_1522);

                SettingsGeneral GenralSetting_1523 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1523).FirstOrDefault();
                ClassGeneralSetting CGS_1523 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1523 = new usBaseSettingContent("در دریافت و پرداخت اولین بانک به عنوان بانک پیش فرض انتخاب شود.", GenralSetting_1523 != null ? GenralSetting_1523.SettingsGeneral_boolValue.Value : false, 1523);
                CGS_1523.ObjectInside = ucn_1523;
                CGS_1523.SettingCode = 1523;
                CGS_1523.IsShowbutton = 38;
                CGS_1523.id = 57;
                CGS_1523.HeaderName = "در دریافت و پرداخت اولین بانک به عنوان بانک پیش فرض انتخاب شود. ";
                Listgenseting.Add(CGS_1523);

                SettingsGeneral GenralSetting_1524 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1524).FirstOrDefault();
                ClassGeneralSetting CGS_1524 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1524 = new usBaseSettingContent("مانده حساب شخص در سند دستی حسابداری منعکس شود", GenralSetting_1524 != null ? GenralSetting_1524.SettingsGeneral_boolValue.Value : false, 1524);
                CGS_1524.ObjectInside = ucn_1524;
                CGS_1524.SettingCode = 1524;
                CGS_1524.IsShowbutton = 39;
                CGS_1524.id = 58;
                CGS_1524.HeaderName = "مانده حساب شخص در سند دستی حسابداری منعکس شود";
                Listgenseting.Add(CGS_1524);

                SettingsGeneral GenralSetting_1525 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1525).FirstOrDefault();
                ClassGeneralSetting CGS_1525 = new ClassGeneralSetting();
                // Both the caption and the HeaderName start with a space. Only the HeaderName adds
                // one at the end as well.
                usBaseSettingContent ucn_1525 = new usBaseSettingContent(" مبالغ واریزی از بانک یکسان در  دریافت، هرکدام به صورت جداگانه در قسمت نمایش اضافه شود.", GenralSetting_1525 != null ? GenralSetting_1525.SettingsGeneral_boolValue.Value : false, 1525);
                CGS_1525.ObjectInside = ucn_1525;
                CGS_1525.SettingCode = 1525;
                CGS_1525.IsShowbutton = 40;
                CGS_1525.id = 59;
                CGS_1525.HeaderName = " مبالغ واریزی از بانک یکسان در  دریافت، هرکدام به صورت جداگانه در قسمت نمایش اضافه شود. ";
                Listgenseting.Add(CGS_1525);


                SettingsGeneral GenralSetting_1526 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1526).FirstOrDefault();
                ClassGeneralSetting CGS_1526 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1526 = new usBaseSettingContent("به ازای هر شخص فقط یک یادآور بتوان ثبت کرد", GenralSetting_1526 != null ? GenralSetting_1526.SettingsGeneral_boolValue.Value : false, 1526);
                CGS_1526.ObjectInside = ucn_1526;
                CGS_1526.SettingCode = 1526;
                CGS_1526.IsShowbutton = 41;
                CGS_1526.id = 60;
                CGS_1526.HeaderName = "به ازای هر شخص فقط یک یادآور بتوان ثبت کرد ";
                Listgenseting.Add(CGS_1526);


                SettingsGeneral GenralSetting_1527 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1527).FirstOrDefault();
                ClassGeneralSetting CGS_1527 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1527 = new usBaseSettingContent("ثبت تاریخ تسویه در فاکتور و پیش فاکتور اجباری باشد", GenralSetting_1527 != null ? GenralSetting_1527.SettingsGeneral_boolValue.Value : false, 1527);
                CGS_1527.ObjectInside = ucn_1527;
                CGS_1527.SettingCode = 1527;
                CGS_1527.IsShowbutton = 42;
                CGS_1527.id = 61;
                CGS_1527.HeaderName = "ثبت تاریخ تسویه در فاکتور و پیش فاکتور اجباری باشد ";
                Listgenseting.Add(CGS_1527);

                SettingsGeneral GenralSetting_1528 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1528).FirstOrDefault();
                ClassGeneralSetting CGS_1528 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1528 = new usBaseSettingContent("درصورتی که پیش فاکتور تایید نشده باشد اجازه چاپ به کاربر داده نشود", GenralSetting_1528 != null ? GenralSetting_1528.SettingsGeneral_boolValue.Value : false, 1528);
                CGS_1528.ObjectInside = ucn_1528;
                CGS_1528.SettingCode = 1528;
                CGS_1528.IsShowbutton = 43;
                CGS_1528.id = 62;
                CGS_1528.HeaderName = "درصورتی که پیش فاکتور تایید نشده باشد اجازه چاپ به کاربر داده نشود";
                Listgenseting.Add(CGS_1528);


                SettingsGeneral GenralSetting_1529 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1529).FirstOrDefault();
                ClassGeneralSetting CGS_1529 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1529 = new usBaseSettingContent("امکان ثبت زمان   در دریافت و پرداخت . ", GenralSetting_1529 != null ? GenralSetting_1529.SettingsGeneral_boolValue.Value : false, 1529);
                CGS_1529.ObjectInside = ucn_1529;
                CGS_1529.SettingCode = 1529;
                CGS_1529.IsShowbutton = 44;
                CGS_1529.id = 63;
                // The caption has spaces around the final dot and a trailing space, while this
                // HeaderName puts the dot right after the word. Text typed with a space before the
                // dot, as shown in the caption, does not match this entry.
                CGS_1529.HeaderName = "امکان ثبت زمان   در دریافت و پرداخت.";
                Listgenseting.Add(CGS_1529);


                SettingsGeneral GenralSetting_1530 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1530).FirstOrDefault();
                ClassGeneralSetting CGS_1530 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1530 = new usBaseSettingContent(" انباردار فقط بتواند از روی فاکتورهای صادرشده حواله ورود/خروج ثبت کند.", GenralSetting_1530 != null ? GenralSetting_1530.SettingsGeneral_boolValue.Value : false, 1530);
                CGS_1530.ObjectInside = ucn_1530;
                CGS_1530.SettingCode = 1530;
                CGS_1530.IsShowbutton = 45;
                CGS_1530.id = 64;
                // The caption starts with a space and this HeaderName does not, so the shown text
                // and the saved header differ by that leading space.
                CGS_1530.HeaderName = "انباردار فقط بتواند از روی فاکتورهای صادرشده حواله ورود/خروج ثبت کند.";
                Listgenseting.Add(CGS_1530);


                SettingsGeneral GenralSetting_1531 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1531).FirstOrDefault();
                ClassGeneralSetting CGS_1531 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1531 = new usBaseSettingContent("شرح سند حسابداری در ثبت چک برگشتی به صورت کوتاه و فقط شامل شماره چک باشد", GenralSetting_1531 != null ? GenralSetting_1531.SettingsGeneral_boolValue.Value : false, 1531);
                CGS_1531.ObjectInside = ucn_1531;
                CGS_1531.SettingCode = 1531;
                CGS_1531.IsShowbutton = 46;
                CGS_1531.id = 65;
                CGS_1531.HeaderName = "شرح سند حسابداری در ثبت چک برگشتی به صورت کوتاه و فقط شامل شماره چک باشد";
                Listgenseting.Add(CGS_1531);

                SettingsGeneral GenralSetting_1532 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1532).FirstOrDefault();
                ClassGeneralSetting CGS_1532 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1532 = new usBaseSettingContent("درتمامی صفحات بعد از ذخیره و چاپ ، صفحه جاری بسته شود.", GenralSetting_1532 != null ? GenralSetting_1532.SettingsGeneral_boolValue.Value : false, 1532);
                CGS_1532.ObjectInside = ucn_1532;
                CGS_1532.SettingCode = 1532;
                CGS_1532.IsShowbutton = 47;
                CGS_1532.id = 66;
                // This HeaderName has two spaces in a place where the caption has one, so a search
                // copied from the caption around that spot does not find it.
                CGS_1532.HeaderName = "درتمامی صفحات بعد از  ذخیره و چاپ ، صفحه جاری بسته شود.";
                Listgenseting.Add(CGS_1532);

                SettingsGeneral GenralSetting_1533 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1533).FirstOrDefault();
                ClassGeneralSetting CGS_1533 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1533 = new usBaseSettingContent("در صفحه دریافت و پرداخت،امکان جستجو بانک وجود داشته باشد ", GenralSetting_1533 != null ? GenralSetting_1533.SettingsGeneral_boolValue.Value : false, 1533);
                CGS_1533.ObjectInside = ucn_1533;
                CGS_1533.SettingCode = 1533;
                CGS_1533.IsShowbutton = 48;
                CGS_1533.id = 67;
                // The caption ends with a space, while this HeaderName ends with a dot instead.
                CGS_1533.HeaderName = "در صفحه دریافت و پرداخت،امکان جستجو بانک وجود داشته باشد.";
                Listgenseting.Add(CGS_1533);

                SettingsGeneral GenralSetting_1534 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == 1534).FirstOrDefault();
                ClassGeneralSetting CGS_1534 = new ClassGeneralSetting();
                usBaseSettingContent ucn_1534 = new usBaseSettingContent("نام سرگروه کالا در معرفی کالا ، بعد از زدن دکمه ذخیره و بعدی ثابت بماند. ", GenralSetting_1534 != null ? GenralSetting_1534.SettingsGeneral_boolValue.Value : false, 1534);
                CGS_1534.ObjectInside = ucn_1534;
                CGS_1534.SettingCode = 1534;
                CGS_1534.IsShowbutton = 49;
                CGS_1534.id = 68;
                // The caption ends with a space and this HeaderName does not.
                CGS_1534.HeaderName = "نام سرگروه کالا در معرفی کالا ، بعد از زدن دکمه ذخیره و بعدی ثابت بماند.";
                Listgenseting.Add(CGS_1534);



                // Later entries use the helper. Passing id and IsShowbutton explicitly keeps the
                // numbering that the hand-written entries above use.
                Listgenseting.Add(Get_BooleanGeneralSetting(AllGeneralSetting, "ثبت سفارش تولید فقط برای کالاهایی مجاز است که فرمول فعال دارند.", 1535, 69, 50));
                // Code 1536 continues with id 70 and IsShowbutton 51, keeping the same gap of 19
                // between the two numbers as the entries from 1520 on.
                Listgenseting.Add(Get_BooleanGeneralSetting(AllGeneralSetting, "اجازه ذخیره و یا ویرایش سفارش تولیدی داده شود که کالا در لیست قیمت فروش آن شخص ، قیمت داشته باشد", 1536, 70, 51));

                // The list is bound only after every entry is built, and the same instance is kept
                // in Listgenseting so the search box can filter it and later restore it in full.
                lsvGeneralSetting.ItemsSource = Listgenseting;
                // Loaded can fire again when the control is re-shown in the visual tree. Setting
                // this flag stops the list from being rebuilt and the switches from being
                // duplicated, so the database is read only on the first load.
                flagiswintousercon = true;
            }
        }

        /// <summary>
        /// Builds one boolean switch entry for a setting code. The switch starts from that code's
        /// stored boolValue, or false if no row has the code. The title is used both as the caption
        /// and as the searchable HeaderName.
        /// </summary>
        private ClassGeneralSetting Get_BooleanGeneralSetting(List<SettingsGeneral> AllGeneralSetting, string title, int code, int id, int showbuttonOrder)
        {
            // FirstOrDefault takes the first row if the code appears more than once.
            SettingsGeneral GenralSetting_1535 = AllGeneralSetting.Where(w => w.SettingsGeneral_Code == code).FirstOrDefault();

            // Every field of the entry is set from the parameters, so a helper-built entry differs
            // from a hand-written one only in IsChecked, which is left at its default.
            ClassGeneralSetting CGS_1535 = new ClassGeneralSetting();
            // Traced for the first call: with a stored row for code 1535 whose boolValue is true,
            // the control starts on and receives 1535 as its own SettingCode. With no such row it
            // starts off.
            usBaseSettingContent ucn_1535 = new usBaseSettingContent(title, GenralSetting_1535 != null ? GenralSetting_1535.SettingsGeneral_boolValue.Value : false, code);
            CGS_1535.ObjectInside = ucn_1535;
            // The entry's SettingCode and the control's code come from the same parameter here, so
            // they always agree. The hand-written entries above have to keep the two in step by
            // hand.
            CGS_1535.SettingCode = code;
            // The parameter order is code, then id, then showbuttonOrder, so the call for 1535
            // sets id to 69 and IsShowbutton to 50, not the other way round.
            CGS_1535.IsShowbutton = showbuttonOrder;
            CGS_1535.id = id;
            // The title serves as both caption and HeaderName, so helper-built entries never have
            // the space differences that some hand-written headers have.
            CGS_1535.HeaderName = title;
            return CGS_1535;
        }


        /// <summary>
        /// Runs the accounting-document reorder and discards its result. Any failure is reported
        /// through the shared exception handler.
        /// </summary>
        private void btnReorderDocID_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The call runs on the UI thread inside the click handler, so the settings screen
                // does not respond until it returns.
                var result = new SharedDLL.DocumentEngine.InsertOperation.UpdateReorderAccountingDocID().EditReorderAccountingDocID();
            }
            catch (Exception Ex)
            {
                // This report call ends the handler, and the settings list and its switches are
                // left as they were.
                SharedDLL.ClassExceptions.exeption(Ex, "");
            }
        }
        /// <summary>
        /// Fires on every key release, including keys that do not change the text, so the filter
        /// runs again each time, which is one pass over the 51 entries per key.
        /// </summary>
        private void txtGeneralSettingSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Whitespace-only input counts as empty and restores the full list. Otherwise the
            // untrimmed text is matched, and the match is case-sensitive.
            if (txtGeneralSettingSearch.Text.Trim() != "")
            {
                // The filtered list is a new copy, but Listgenseting itself is not changed, so the
                // save handlers still find entries that are hidden by the filter.
                List<ClassGeneralSetting> Listgenseting1 = Listgenseting.Where(w => w.HeaderName.Contains(txtGeneralSettingSearch.Text)).ToList();
                // Each pass filters the full list, not the previous result, so deleting characters
                // widens the result again. Typing "overWrite" leaves the switch for code 1515, and
                // clearing the box rebinds all 51 entries.
                lsvGeneralSetting.ItemsSource = Listgenseting1;
                // Refresh makes the view re-read the items after ItemsSource has been swapped.
                lsvGeneralSetting.Items.Refresh();
            }
            else
            {
                // The original instance is bound again rather than a copy, so the view shows
                // exactly the entries the save handlers search.
                lsvGeneralSetting.ItemsSource = Listgenseting;
                // Refresh is called here as well, because ItemsSource may already hold this same
                // list from an earlier clear, and assigning the same instance again may not update
                // the view by itself.
                lsvGeneralSetting.Items.Refresh();
            }
        }

        /// <summary>
        /// Saves one setting for the current user only. The entry is found by the SettingCode
        /// carried in the clicked button's Tag.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // A failure anywhere below, in the Tag parse, the lookup or the save call, goes to the
            // catch. Nothing is changed in the list either way.
            try
            {
                // A null Tag is the only case skipped here with no message. It covers the three
                // panel entries, which have no SettingCode to bind.
                if ((sender as Button).Tag != null)
                {
                    // int.Parse throws on a non-numeric Tag, and the catch below reports it. If no
                    // entry has this code, modelSetting is null and the next line throws.
                    ClassGeneralSetting modelSetting = Listgenseting.Where(w => w.SettingCode == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault();
                    // Only switch-type entries are saved. Custom controls fall through with no
                    // message.
                    if (modelSetting.ObjectInside is usBaseSettingContent)
                    {
                        // Code 443 also stores the chosen customer's id and name. Every other code
                        // stores 0 and an empty name.
                        if ((modelSetting.ObjectInside as usBaseSettingContent).SettingCode == 443)//انتخاب شخص
                        {
                            // A new settings writer is created for each click, and nothing is kept
                            // between saves.
                            DataBase.ClassSettings objsave = new DataBase.ClassSettings();
                            // The control's CustomerId and NameFamilyCustomer go in the second and
                            // third positions, followed by the entry's HeaderName, the control's
                            // ischk, the setting code and the current user's id, with 0 and null
                            // in the remaining positions.
                            bool IsSave = objsave.SaveGenralSetting(0, (modelSetting.ObjectInside as usBaseSettingContent).CustomerId, (modelSetting.ObjectInside as usBaseSettingContent).NameFamilyCustomer, null
                                , modelSetting.HeaderName, (modelSetting.ObjectInside as usBaseSettingContent).ischk, modelSetting.SettingCode == null ? 0 : modelSetting.SettingCode.Value, DataBase.ClassDataBaseGartevel7.USID, null);
                            // A false result shows nothing, so the user sees a message only on
                            // success.
                            if (IsSave == true)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.InsertSuccssesful", "ثبت با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            }
                        }
                        else
                        {
                            DataBase.ClassSettings objsave = new DataBase.ClassSettings();
                            // Traced: saving the entry for code 1440 while its control's ischk is
                            // true calls SaveGenralSetting(0, 0, "", null, its HeaderName, true,
                            // 1440, current user id, null).
                            bool IsSave = objsave.SaveGenralSetting(0, 0, "", null
                                , modelSetting.HeaderName, (modelSetting.ObjectInside as usBaseSettingContent).ischk, modelSetting.SettingCode == null ? 0 : modelSetting.SettingCode.Value, DataBase.ClassDataBaseGartevel7.USID, null);
                            if (IsSave == true)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.InsertSuccssesful", "ثبت با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Reports failures from both the customer branch and the plain branch.
                SharedDLL.ClassExceptions.exeption(Ex, "");
            }
        }
        /// <summary>
        /// Writes the chosen setting once for every user returned by GetUser. Only the user whose
        /// USID is 1 may do this.
        /// </summary>
        private void btnAllSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any other user gets a message and nothing is written.
                if (SharedClassStatic.USID != 1)
                {
                    // The user check runs before the Tag test, so a user who fails it gets this
                    // message from any row, including the panel rows whose Tag is null.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "تنها کاربر ادمین می تواند امکانی را برای تمام کاربران اضافه یا حذف کند"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if ((sender as Button).Tag != null)
                {
                    // Fetched again on every click, so users added since the screen opened are
                    // included. An exception from a save inside the loop ends it there. Users
                    // already written keep the new value and the rest are left unchanged.
                    List<User> userlist = reposit.GetUser();
                    // Starts false, so an empty user list, or a panel entry that writes nothing,
                    // ends without a success message.
                    bool IsSave = false;
                    // With no users, nothing is saved and no message is shown.
                    foreach (var item in userlist)
                    {
                        // The lookup depends only on the button, not on the user, so every pass
                        // writes the same values under a different Users_ID.
                        ClassGeneralSetting modelSetting = Listgenseting.Where(w => w.SettingCode == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault();
                        // For a panel entry the loop still visits every user but makes no save
                        // call.
                        if (modelSetting.ObjectInside is usBaseSettingContent)
                        {
                            if ((modelSetting.ObjectInside as usBaseSettingContent).SettingCode == 443)//انتخاب شخص
                            {
                                DataBase.ClassSettings objsave = new DataBase.ClassSettings();
                                // Same arguments as the single-user save, except that the user id
                                // comes from the loop item, so the call is repeated once for each
                                // user in the list.
                                IsSave = objsave.SaveGenralSetting(0, (modelSetting.ObjectInside as usBaseSettingContent).CustomerId, (modelSetting.ObjectInside as usBaseSettingContent).NameFamilyCustomer, null
                                    , modelSetting.HeaderName, (modelSetting.ObjectInside as usBaseSettingContent).ischk, modelSetting.SettingCode == null ? 0 : modelSetting.SettingCode.Value, item.Users_ID, null);
                            }
                            else
                            {
                                DataBase.ClassSettings objsave = new DataBase.ClassSettings();
                                // The plain branch passes 0 and an empty name in place of the
                                // customer values, with the loop item's user id.
                                IsSave = objsave.SaveGenralSetting(0, 0, "", null
                                    , modelSetting.HeaderName, (modelSetting.ObjectInside as usBaseSettingContent).ischk, modelSetting.SettingCode == null ? 0 : modelSetting.SettingCode.Value, item.Users_ID, null);
                            }
                        }
                    }
                    // IsSave holds only the last user's result. The message reflects that final
                    // write, not every write.
                    if (IsSave == true)
                    {
                        // Uses the same key as the single-user success message but a different
                        // default text.
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.InsertSuccssesful", "ثبت برای تمام کاربران با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
            }
            catch (Exception Ex)
            {
                SharedDLL.ClassExceptions.exeption(Ex, "");
            }
        }

        /// <summary>
        /// Opens the special-permission editor for one setting in a modal window. The user must
        /// close it before this screen can be used again.
        /// </summary>
        private void btnSpecialSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Panel entries have a null Tag, so their button returns here and no window opens.
                if ((sender as Button).Tag == null) return;
                // A non-numeric Tag throws here before any window is created, and the catch
                // reports it.
                int SettingCode = int.Parse((sender as Button).Tag.ToString());
                // modelSetting may be null if no entry has this code. The value is handed to
                // ucSpecialPermission as it is.
                ClassGeneralSetting modelSetting = Listgenseting.Where(w => w.SettingCode == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault();
                // The editor is built around the entry found by SettingCode in the full list.
                ucSpecialPermission ucSpPr = new ucSpecialPermission(modelSetting);
                // The dialog copies this control's font so its text matches the settings list. The
                // window size is fixed.
                var window = new Window()
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Content = ucSpPr,
                    FontFamily = this.FontFamily,
                    FontSize = this.FontSize,
                    Height = 650,
                    Width = 550
                };

                // ShowDialog holds this handler until the window closes. Nothing is reloaded
                // afterwards, so the list keeps the values it already had.
                window.ShowDialog();
            }
            catch (Exception Ex)
            {
                // Failures while building the editor or while it is open are reported here, and no
                // window stays on screen after the report.
                SharedDLL.ClassExceptions.exeption(Ex, "");
            }
        }
    }
}
