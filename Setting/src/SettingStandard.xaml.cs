// Never shipped: the main window opens it (MainWindowsDev.PayRollSettingsCheques.xaml.cs, "RMIPayRollSettingLeagal",
// "تنظیمات حکم استاندارد مدیر"). Built from that caller, the sibling settings screens and
// StandardPublic, which fills a new standard legal order from the first PayRollSettingManagers
// row: this screen edits that row (the manager's standard order values).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;

namespace Setting
{
    public partial class SettingStandard : UserControl
    {
        /// <summary>
        /// One editable value of the settings row: the column name, its caption and its text.
        /// </summary>
        public class SettingRow
        {
            public string Name { get; set; }
            public string Title { get; set; }
            public string Value { get; set; }
        }

        // Captions of the columns whose meaning the payroll code names; the others show their
        // column name.
        static readonly Dictionary<string, string> Titles = new Dictionary<string, string>
        {
            { "SETTINGMANAGER_BRWORKRS", "حقوق پایه" },
            { "SETTINGMANAGER_AHOUSING", "حق مسکن" },
            { "SETTINGMANAGER_AFOOD", "خواروبار" },
            { "SETTINGMANAGER_ALUNCH", "ناهاری" },
            { "SETTINGMANAGER_BON", "بن" },
            { "SETTINGMANAGER_TRANSPORTATION", "ایاب ذهاب" },
            { "SETTINGMANAGER_FAMILYFAVORATES", "حق اولاد" },
            { "SETTINGMANAGER_YEARS", "سنوات" },
            { "SETTINGMANAGER_AGIFT", "عیدی" },
            { "SETTINGMANAGER_OTHERS", "سایر" },
            { "SETTINGMANAGER_NSWHOURS", "ساعت شروع کار" },
            { "SETTINGMANAGER_NEWHOURS", "ساعت پایان کار" },
            { "SETTINGMANAGER_TBTHURSDAY", "ساعت شروع پنجشنبه" },
            { "SETTINGMANAGER_TETHURSDAY", "ساعت پایان پنجشنبه" },
            { "SETTINGMANAGER_STNSHIFT", "ساعت شروع شیفت شب" },
            { "SETTINGMANAGER_ETNSHIFT", "ساعت پایان شیفت شب" },
        };

        List<SettingRow> rows = new List<SettingRow>();

        public SettingStandard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The editable columns: every value column of the row except its keys and the
        /// date it was last set.
        /// </summary>
        static IEnumerable<PropertyInfo> EditableColumns()
        {
            return typeof(PayRollSettingManager).GetProperties()
                .Where(p => p.Name.StartsWith("SETTINGMANAGER_") && p.Name != "SETTINGMANAGER_COMPANY_ID" && p.Name != "SETTINGMANAGER_DATESET")
                .Where(p => p.PropertyType == typeof(double?) || p.PropertyType == typeof(TimeSpan?) || p.PropertyType == typeof(string));
        }

        void LoadSetting()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    PayRollSettingManager setting = db.PayRollSettingManagers.FirstOrDefault() ?? new PayRollSettingManager();
                    rows = EditableColumns().Select(p =>
                    {
                        object v = p.GetValue(setting, null);
                        return new SettingRow
                        {
                            Name = p.Name,
                            Title = Titles.ContainsKey(p.Name) ? Titles[p.Name] : p.Name.Substring("SETTINGMANAGER_".Length),
                            Value = v == null ? "" : (v is double ? ((double)v).ToString(CultureInfo.InvariantCulture) : v.ToString())
                        };
                    }).ToList();
                    dgSetting.ItemsSource = rows;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadSetting();
        }

        /// <summary>
        /// Writes the edited values back to the first settings row (a new row when the table is
        /// empty). A value that does not parse stops the save and names its caption.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                dgSetting.CommitEdit(DataGridEditingUnit.Row, true);
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    PayRollSettingManager setting = db.PayRollSettingManagers.FirstOrDefault();
                    bool isNew = setting == null;
                    if (isNew)
                        setting = new PayRollSettingManager();
                    foreach (SettingRow row in rows)
                    {
                        PropertyInfo p = typeof(PayRollSettingManager).GetProperty(row.Name);
                        string text = (row.Value ?? "").Trim();
                        object value;
                        if (text == "")
                            value = null;
                        else if (p.PropertyType == typeof(double?))
                        {
                            double d;
                            if (!double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                            {
                                MessageBox.Show(row.Title, "مقدار نامعتبر", MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }
                            value = d;
                        }
                        else if (p.PropertyType == typeof(TimeSpan?))
                        {
                            TimeSpan t;
                            if (!TimeSpan.TryParse(text, out t))
                            {
                                MessageBox.Show(row.Title, "مقدار نامعتبر", MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }
                            value = t;
                        }
                        else
                            value = text;
                        p.SetValue(setting, value, null);
                    }
                    setting.SETTINGMANAGER_DATESET = DateTime.Now;
                    if (isNew)
                        db.PayRollSettingManagers.InsertOnSubmit(setting);
                    db.SubmitChanges();
                }
                LoadSetting();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            LoadSetting();
        }
    }
}
