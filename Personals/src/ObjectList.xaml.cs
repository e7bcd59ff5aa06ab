/*
 * Fills a window's list control with a fixed catalogue of field entries, each pairing a Persian
 * display label with a key string such as Name, Ncode or Email. The constructor builds the list
 * once and hands it to lstSettings as its ItemsSource, so the control shows the entries in the
 * order they are added. Setting1 holds one entry and records whether it is meant for check-box
 * display. SettingsTemplateSelector is a DataTemplateSelector with settable check-box and text-box
 * templates for drawing an entry.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


namespace Personals
{
    /// <summary>
    /// Interaction logic for ObjectList.xaml
    /// </summary>
    public partial class ObjectList : Window
    {
        /// <summary>
        /// Holds the entries shown in lstSettings; the constructor replaces it, and assigning a new
        /// list later does not change the control's ItemsSource.
        /// </summary>
        public List<Setting1> SettingsList { get; set; }
        public ObjectList()
        {
            // InitializeComponent has to run first so that lstSettings exists when its ItemsSource
            // is set at the end of the constructor.
            InitializeComponent();
            SettingsList = new List<Setting1>();
            // Entries built with a third argument (Name, Family, A1Number, Tell and Ncode, five of
            // the 34) get IsCheckBox true; the rest use the two-argument constructor and get
            // false.
            SettingsList.Add(new Setting1("نام", "Name", true));
            SettingsList.Add(new Setting1("نام خانوادگی ", "Family", true));
            SettingsList.Add(new Setting1("شماره حساب 1", "A1Number", true));
            SettingsList.Add(new Setting1("شماره حساب 2", "A2Number"));
            SettingsList.Add(new Setting1("شماره بیمه ", "INSNumber"));
            SettingsList.Add(new Setting1("شغل سازمانی ", "JOB"));
            SettingsList.Add(new Setting1("گروه بندی  ", "GName"));
            SettingsList.Add(new Setting1("رده سازمانی", "Enterprise"));
            SettingsList.Add(new Setting1("حقوق پایه", "BPayment"));
            SettingsList.Add(new Setting1("نوع بیمه ", "TInsurance"));
            SettingsList.Add(new Setting1("نوع مالیات ", "TTax"));
            SettingsList.Add(new Setting1("محل کار", "WorkHouse"));
            SettingsList.Add(new Setting1("محل پرداخت حقوق ", "PPayment"));
            SettingsList.Add(new Setting1("نوع همکاری ", "TCooperation"));
            SettingsList.Add(new Setting1("تاریخ شروع کار", "WBDate"));
            SettingsList.Add(new Setting1("تلفن", "Tell", true));
            SettingsList.Add(new Setting1("موبایل", "Mobile"));
            SettingsList.Add(new Setting1("کد ملی", "Ncode", true));
            SettingsList.Add(new Setting1("شماره شناسنامه", "IDNUM"));
            SettingsList.Add(new Setting1("نام پدر", "FName"));
            SettingsList.Add(new Setting1("تاریخ تولد", "Bdate"));
            SettingsList.Add(new Setting1("دین", "Religion"));
            SettingsList.Add(new Setting1("مذهب ", "Gilder"));
            SettingsList.Add(new Setting1("ملیت", "Nationality"));
            SettingsList.Add(new Setting1("جنسیت", "Gender"));
            SettingsList.Add(new Setting1("محل تولد ", "PlaceB"));
            SettingsList.Add(new Setting1("آدرس", "Address"));
            SettingsList.Add(new Setting1("پست الکترونیکی", "Email"));
            SettingsList.Add(new Setting1("مدرک تحصیلی", "EDU"));
            SettingsList.Add(new Setting1("تعداد اولاد", "NCHILDREN"));
            SettingsList.Add(new Setting1("عنوان مدرک تحصیلی", "EDUAS"));
            SettingsList.Add(new Setting1("وضعیت نظام وظیفه", "MStatus"));
            SettingsList.Add(new Setting1("تاهل", "Marital"));
            SettingsList.Add(new Setting1("وضعیت مسکن", "HStatus"));
            // List<T> raises no change notifications, so entries added after this assignment would
            // not show without refreshing the view.
            lstSettings.ItemsSource = SettingsList;
        }
    }

    /// <summary>
    /// One field entry: Name is the label shown to the user and is set only through a constructor,
    /// Value is the key string, and IsCheckBox marks the entry for check-box display.
    /// </summary>
    public class Setting1
    {
        public Setting1(string name, string value)
        {
            Name = name;
            Value = value;
            IsCheckBox = false;
        }
        public Setting1(string name, string value,bool IsCheck)
        {
            Name = name;
            Value = value;
            IsCheckBox = true;
        }
        public string Name { get; private set; }
        public string Value { get; set; }
        public bool IsCheckBox { get; set; }
    }
    /// <summary>
    /// Both template properties start null, so whoever creates the selector must assign them before
    /// WPF asks it for a template.
    /// </summary>
    public class SettingsTemplateSelector : DataTemplateSelector
    {
        public DataTemplate CheckBoxTemplate { get; set; }
        public DataTemplate TextBoxTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            Setting1 setting = item as Setting1;
            return CheckBoxTemplate;
        }
    }
}
