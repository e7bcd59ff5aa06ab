/*
 * Shows a list of active personnel that can be narrowed by personnel number, family name and name,
 * sorted by clicking a column header, and reshaped by choosing which columns to display. The
 * constructor loads the legal-status rows, builds the XAML, then LoadPage sets FlagLoad and the
 * default controls; until then FlagLoad makes RadioButton and searchExitDayList return without
 * work. Every filter, radio button, combo box and date picker handler goes through RadioButton,
 * which works out a date range for the chosen mode and reloads the list through searchExitDayList.
 * ButtonObject_Click records which columns are shown into objectlistbox, and BindGridView rebuilds
 * the grid columns from those entries. Double-clicking a person opens a per-person entry/exit
 * report window for the current period, the chosen dates or the chosen season.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using DataBase.Class;
using System.Windows.Data;
using System.Windows.Media;
using DataBase;
using SharedDLL.GartevelMessageBox;
using Stimulsoft.Report;
using System.Data;
using Stimulsoft.Report.Export;
using System.Windows.Documents;
using Microsoft.Win32;
using MoreLinq;

using Report.Class;

namespace Report
{
    /// <summary>
    /// Interaction logic for ReportExitDay.xaml
    /// </summary>
    public partial class ReportExitDay : UserControl
    {
        /// <summary>
        /// Column descriptors shared with the column chooser dialog; only slots 1 to 28 are filled
        /// by ButtonObject_Click and read by BindGridView, and slot 0 is left empty.
        /// </summary>
        public Class.ObjectListBox[] objectlistbox;
        Class.ConvertorDateAndTime convertDT = new Class.ConvertorDateAndTime();

        /// <summary>
        /// Legal-status rows that are not in the recycle bin, loaded once in the constructor; the
        /// double-click handler searches them in memory instead of querying again.
        /// </summary>
        List<AccountingDataContext.PayRollLegalStatusPrivate> lstLeagalPrivate = new List<AccountingDataContext.PayRollLegalStatusPrivate>();
        /// <summary>
        /// Sort direction for the next header click, shared by all columns: true gives descending,
        /// and each sort flips it.
        /// </summary>
        bool orderType=true;
        /// <summary>
        /// Stays false while InitializeComponent raises control events, so those events cannot
        /// query the database or read controls that are not set up yet; LoadPage sets it to true.
        /// </summary>
        bool FlagLoad = false;
        ClassMakeReport classMakeReport;

        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;

        /// <summary>
        /// The range that RadioButton worked out last, in the same mode and order it used for the
        /// search.
        /// </summary>
        DateTime firstDatew;
        DateTime lastDatew;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();


        /// <summary>
        /// The context stays open while the XAML is built and LoadPage runs, and the legal-status
        /// list is loaded before LoadPage so it is ready before any double-click.
        /// </summary>
        public ReportExitDay()
        {
            objectlistbox = new Class.ObjectListBox[50];
            using (Gartevel_dbGartevel7 mydb = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                // Empties the static Auto* fields on ClassDataBaseGartevel7 before the XAML is
                // loaded.
                ClassDataBaseGartevel7.AutoFamily = "";
                ClassDataBaseGartevel7.AutoName = "";
                ClassDataBaseGartevel7.AutoPersonal = "";
                // Any Checked, TextChanged or SelectionChanged events raised here reach
                // RadioButton while FlagLoad is still false, so they return at once.
                InitializeComponent();
                // A null recycle flag counts the same as false, so rows that never had the flag
                // set are kept.
                lstLeagalPrivate = mydb.PayRollLegalStatusPrivates.Where(w => w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null).ToList();
                // Must run after InitializeComponent, because it sets the named controls.
                LoadPage();
            }
        }

        //یون بایند گرید ویو با توابع پیش فرض 
        public void searchExitDayList(DateTime StartDay, DateTime EndDay)
        {
            // Loads every personnel row whose PERSONAL_STATE is false, narrowed by the three
            // auto-complete boxes, and binds it to the list; the filter comes only from the text
            // boxes. Any failure goes to ClassExceptions and leaves the old items in place.
            try
            {
                using (Gartevel_dbGartevel7 mydb = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The check runs after the context is opened, so a call made before LoadPage
                    // still creates and then disposes a context.
                    if (!FlagLoad)
                        return;
                    List<AccountingDataContext.PayRollPersonal> lstPersonal = new List<AccountingDataContext.PayRollPersonal>();
                    // Builds a string predicate with one clause per non-empty box, joined by " &&
                    // ". Example: personnel "12", family empty, name "ab" gives s1 =
                    // "PERSONAL_NPERSSONAL.Contains(@0)", s2 = "", s01 = "" because s2 is empty,
                    // s3 = "PERSONAL_NAME.Contains(@2)", and s02 = " && " because the text before
                    // it is not empty.
                    string s1 = AutoCompleteBoxPersonal.Text == "" ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                    string s2 = AutoCompleteBoxFamily.Text == "" ? "" : "PERSONAL_FAMILY.Contains(@1)";
                    string s01 = (s1 == "" || s2 == "" ? "" : " && ");
                    string s3 = AutoCompleteBoxName.Text == "" ? "" : "PERSONAL_NAME.Contains(@2)";
                    // s02 checks the whole joined prefix rather than one clause, so a name clause
                    // is still joined correctly when only the family box is filled.
                    string s02 = ((s1 + s01 + s2 == "" || s3 == "") ? "" : " && ");


                    string query1 = s1 + s01 + s2 + s02 + s3;
                    if (query1 != "")
                    {
                        // All three values are passed every time, in a fixed order, so @0, @1 and
                        // @2 always refer to personnel number, family and name, whichever clauses
                        // are present.
                        lstPersonal = mydb.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).AsQueryable().Where(query1, AutoCompleteBoxPersonal.Text ?? "", AutoCompleteBoxFamily.Text ?? "", AutoCompleteBoxName.Text ?? "").ToList();
                    }
                    else
                    {
                        // With every box empty, the only filter is PERSONAL_STATE.
                        lstPersonal = mydb.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                    }
                    // Replacing ItemsSource drops any sort from a header click, but orderType
                    // keeps its value, so the next click may start in either direction.
                    lstPersonalList.ItemsSource = lstPersonal;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
      

        //مربوط به بایند gridview 
        private void lstPersonalList_Click_1(object sender, RoutedEventArgs e)
        {
            
            // Only clicks that come from a column header cause a sort; clicks on items fall
            // through without change.
            GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;
            if (header != null)
            {
                string columnHeader = header.Column.Header.ToString();
                // The row-number column is bound to the ListViewItem through a converter and has
                // no property path, so it is not sortable.
                if (columnHeader != Lang.ChangLanguage("General.Row", "ردیف"))
                {
                    // The column is found again by its header text. The picture column uses a
                    // CellTemplate and has no DisplayMemberBinding, so its bind is null and the
                    // method returns.
                    var bind = grdPersonalList.Columns.Where(c => c.Header.ToString() == columnHeader).FirstOrDefault().DisplayMemberBinding;

                    if (bind == null)
                        return;

                    // The binding path is the property name, for example "PERSONAL_FAMILY", so the
                    // string "PERSONAL_FAMILY desc " is handed to the string-based OrderBy over
                    // the current items.
                    var PropNames = (bind as Binding).Path.Path;
                    string por = orderType == true ? " desc " : " ";
                    lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable().OrderBy(PropNames + por);
                    // Refresh redraws the rows so the row-number converter numbers them again in
                    // their new order.
                    lstPersonalList.Items.Refresh();
                    orderType = !orderType;
                }
            }
        }
        /// <summary>
        /// Its a tabel that i created for this report.
        /// It has lotta properties that you can use.
        /// </summary>
        List<PersonalTableNew> Source = new List<PersonalTableNew>();
        /// <summary>
        /// Returns the planned shift times of PT for the weekday of dateTimeSelection, in the fixed
        /// order in-1, in-2, out-1, out-2; the order is not in-1, out-1. A null field leaves its
        /// slot at TimeSpan.Zero. Example: on a Saturday with INSAT1 = 08:00 and OUTSAT2 null, the
        /// result is [08:00, INSAT2, OUTSAT1, 00:00].
        /// </summary>
        public System.TimeSpan[] ShowDayOfWeek(DateTime dateTimeSelection, PersonalTableNew PT)
        {
            // A new TimeSpan array starts with every element set to zero, so every missing value
            // reads as 00:00 and not as null.
            TimeSpan[] timeSpan = new TimeSpan[4]; ;
            if (dateTimeSelection.DayOfWeek == DayOfWeek.Saturday)
            {
                if (PT.SETSHIFTPRIVATE_INSAT1 != null)
                    timeSpan[0] = (TimeSpan)PT.SETSHIFTPRIVATE_INSAT1;
                if (PT.SETSHIFTPRIVATE_INSAT2 != null)
                    timeSpan[1] = (TimeSpan)PT.SETSHIFTPRIVATE_INSAT2;
                if (PT.SETSHIFTPRIVATE_OUTSAT1 != null)
                    timeSpan[2] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTSAT1;
                if (PT.SETSHIFTPRIVATE_OUTSAT2 != null)
                    timeSpan[3] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTSAT2;
                return timeSpan;
            }
            else if (dateTimeSelection.DayOfWeek == DayOfWeek.Sunday)
            {
                if (PT.SETSHIFTPRIVATE_INSUN1 != null)
                    timeSpan[0] = (TimeSpan)PT.SETSHIFTPRIVATE_INSUN1;
                if (PT.SETSHIFTPRIVATE_INSUN2 != null)
                    timeSpan[1] = (TimeSpan)PT.SETSHIFTPRIVATE_INSUN2;
                if (PT.SETSHIFTPRIVATE_OUTSUN1 != null)
                    timeSpan[2] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTSUN1;
                if (PT.SETSHIFTPRIVATE_OUTSUN2 != null)
                    timeSpan[3] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTSUN2;
                return timeSpan;
            }
            else if (dateTimeSelection.DayOfWeek == DayOfWeek.Monday)
            {
                if (PT.SETSHIFTPRIVATE_INMON1 != null)
                    timeSpan[0] = (TimeSpan)PT.SETSHIFTPRIVATE_INMON1;
                if (PT.SETSHIFTPRIVATE_INMON2 != null)
                    timeSpan[1] = (TimeSpan)PT.SETSHIFTPRIVATE_INMON2;
                if (PT.SETSHIFTPRIVATE_OUTMON1 != null)
                    timeSpan[2] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTMON1;
                if (PT.SETSHIFTPRIVATE_OUTMON2 != null)
                    timeSpan[3] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTMON2;
                return timeSpan;
            }
            else if (dateTimeSelection.DayOfWeek == DayOfWeek.Tuesday)
            {
                if (PT.SETSHIFTPRIVATE_INTUE1 != null)
                    timeSpan[0] = (TimeSpan)PT.SETSHIFTPRIVATE_INTUE1;
                if (PT.SETSHIFTPRIVATE_INTUE2 != null)
                    timeSpan[1] = (TimeSpan)PT.SETSHIFTPRIVATE_INTUE2;
                if (PT.SETSHIFTPRIVATE_OUTTUE1 != null)
                    timeSpan[2] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTTUE1;
                if (PT.SETSHIFTPRIVATE_OUTTUE2 != null)
                    timeSpan[3] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTTUE2;
                return timeSpan;
            }
            else if (dateTimeSelection.DayOfWeek == DayOfWeek.Wednesday)
            {
                if (PT.SETSHIFTPRIVATE_INWEN1 != null)
                    timeSpan[0] = (TimeSpan)PT.SETSHIFTPRIVATE_INWEN1;
                if (PT.SETSHIFTPRIVATE_INWEN2 != null)
                    timeSpan[1] = (TimeSpan)PT.SETSHIFTPRIVATE_INWEN2;
                if (PT.SETSHIFTPRIVATE_OUTWEN1 != null)
                    timeSpan[2] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTWEN1;
                if (PT.SETSHIFTPRIVATE_OUTWEN2 != null)
                    timeSpan[3] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTWEN2;
                return timeSpan;
            }
            else if (dateTimeSelection.DayOfWeek == DayOfWeek.Thursday)
            {
                if (PT.SETSHIFTPRIVATE_INTHUR1 != null)
                    timeSpan[0] = (TimeSpan)PT.SETSHIFTPRIVATE_INTHUR1;
                if (PT.SETSHIFTPRIVATE_INTHUR2 != null)
                    timeSpan[1] = (TimeSpan)PT.SETSHIFTPRIVATE_INTHUR2;
                if (PT.SETSHIFTPRIVATE_OUTTHUR1 != null)
                    timeSpan[2] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTTHUR1;
                if (PT.SETSHIFTPRIVATE_OUTTHUR2 != null)
                    timeSpan[3] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTTHUR2;
                return timeSpan;
            }

            else if (dateTimeSelection.DayOfWeek == DayOfWeek.Friday)
            {
                if (PT.SETSHIFTPRIVATE_INFRI1 != null)
                    timeSpan[0] = (TimeSpan)PT.SETSHIFTPRIVATE_INFRI1;
                if (PT.SETSHIFTPRIVATE_INFRI2 != null)
                    timeSpan[1] = (TimeSpan)PT.SETSHIFTPRIVATE_INFRI2;
                if (PT.SETSHIFTPRIVATE_OUTFRI1 != null)
                    timeSpan[2] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTFRI1;
                if (PT.SETSHIFTPRIVATE_OUTFRI2 != null)
                    timeSpan[3] = (TimeSpan)PT.SETSHIFTPRIVATE_OUTFRI2;
                return timeSpan;
            }
           
            else return timeSpan;

        }
        // فیلتر بر اساس شماره پرسنلی 
        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {

            // Each keystroke in a filter box reruns the whole search through RadioButton, which
            // also recomputes the date range.
            RadioButton();
        }

        // فیلتر بر اساس نام 
        private void AutoCompleteBoxName_TextChanged(object sender, RoutedEventArgs e)
        {
            RadioButton();
        }

        // فیلتر بر اساس نام خانوادگی
        private void AutoCompleteBoxFamily_TextChanged(object sender, RoutedEventArgs e)
        {
            RadioButton();
        }

        /// <summary>
        /// The All, Early and Later radio buttons only cause a fresh search; none of them is read
        /// by the search itself.
        /// </summary>
        private void All_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton();
        }

        private void Early_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton();

        }

        private void Later_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton();
        }

        private void cmbSort1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void ButtonObject_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Each entry pairs a header, a property path and a flag. The flag is true when the
                // grid has exactly one column with that header text, so the chooser opens with the
                // current columns ticked. The check (count == 1 ? 1 : 0) == 1 equals count == 1,
                // so a header that appears twice gives false.
                objectlistbox[1] = new Class.ObjectListBox("شماره پرسنلی", "PERSONAL_NPERSSONAL", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره پرسنلی").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[2] = new Class.ObjectListBox("نام", "PERSONAL_NAME", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "نام").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[3] = new Class.ObjectListBox("نام خانوادگی", "PERSONAL_FAMILY", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "نام خانوادگی").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[4] = new Class.ObjectListBox("شماره حساب 1", "PERSONAL_A1NUMBER", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره حساب 1").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[5] = new Class.ObjectListBox("شماره حساب 2", "PERSONAL_A2NUMBER", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره حساب 2").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[6] = new Class.ObjectListBox("شماره بیمه", "PERSONAL_INSNUMBER", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره بیمه").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[7] = new Class.ObjectListBox("شغل", "PERSONAL_JOB", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "شغل").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[8] = new Class.ObjectListBox("گروه بندی", "PERSONAL_GNAME", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "گروه بندی").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[9] = new Class.ObjectListBox("رده سازمانی", "PERSONAL_ENTERPRISE", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "رده سازمانی").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[10] = new Class.ObjectListBox("حقوق پایه", "PERSONAL_BPAYMENT", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "حقوق پایه").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[11] = new Class.ObjectListBox("نوع بیمه", "PERSONAL_TINSURANCE", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "نوع بیمه").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[12] = new Class.ObjectListBox("محل کار", "PERSONAL_WORKHOUSE", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "محل کار").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[13] = new Class.ObjectListBox("محل پرداخت حقوق", "PERSONAL_PPAYMENT", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "محل پرداخت حقوق").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[14] = new Class.ObjectListBox("نوع همکاری", "PERSONAL_TCOOPERATION", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "نوع همکاری").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[15] = new Class.ObjectListBox("تاریخ شروع کار", "PERSONAL_WBDATE", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "تاریخ شروع کار").Count() == 1 ? 1 : 0) == 1);

                // Entries 16 to 24 are the day's clock-in and clock-out times, the delay values
                // and the overtime values for the first and second shift.
                objectlistbox[16] = new Class.ObjectListBox("تاریخ", "TIMEENTRYANDEXIT_DATE", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "تاریخ").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[17] = new Class.ObjectListBox("ساعت ورود1", "TIMEENTRYANDEXIT_ENTRYTIME_1", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعت ورود1").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[18] = new Class.ObjectListBox("ساعت خروج1", "TIMEENTRYANDEXIT_EXTIME_1", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعت خروج1").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[19] = new Class.ObjectListBox("دیر کرد1", "ABSENT_VALUETIME_1", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "دیر کرد1").Count() == 1 ? 1 : 0) == 1);

                objectlistbox[20] = new Class.ObjectListBox("1اضافه کاری", "OVERTIME_VALUETIME_1", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "1اضافه کاری").Count() == 1 ? 1 : 0) == 1);

                objectlistbox[21] = new Class.ObjectListBox("ساعت ورود2", "TIMEENTRYANDEXIT_ENTRYTIME_2", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعت ورود2").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[22] = new Class.ObjectListBox("ساعت خروج2", "TIMEENTRYANDEXIT_EXTIME_2", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعت خروج2").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[23] = new Class.ObjectListBox("دیر کرد2", "ABSENT_VALUETIME_2", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "دیر کرد2").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[24] = new Class.ObjectListBox("اضافه کاری2", "OVERTIME_VALUETIME_2", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "اضافه کاری2").Count() == 1 ? 1 : 0) == 1);

                // Entries 25 to 28 are the planned shift times; BindGridView formats them as
                // hh:mm, like the actual entry and exit times.
                objectlistbox[25] = new Class.ObjectListBox("ساعت کاری عادی ورود1", "SETSHIFT_IN1", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعت کاری عادی ورود1").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[26] = new Class.ObjectListBox("ساعت کاری عادی خروج1", "SETSHIFT_OUT1", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعت کاری عادی خروج1").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[27] = new Class.ObjectListBox("ساعت کاری عادی ورود2", "SETSHIFT_IN2", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعت کاری عادی ورود2").Count() == 1 ? 1 : 0) == 1);
                objectlistbox[28] = new Class.ObjectListBox("ساعت کاری عادی خروج2", "SETSHIFT_OUT2", (grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعت کاری عادی خروج2").Count() == 1 ? 1 : 0) == 1);
                // The chooser gets this control and the shared array, so choices made in the
                // dialog reach the same objectlistbox that BindGridView reads.
                FolderReportUserControls.ObjectList od = new FolderReportUserControls.ObjectList(this, "ExitDay", objectlistbox);
                od.ShowDialog();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Rebuilds every column from objectlistbox. Slots 1 to 28 must already be set, because a
        /// null slot throws when its flag is read. Headers come from each entry's checkbox content,
        /// and ButtonObject_Click later matches on that same text, so the header strings must stay
        /// identical for the ticks to carry over.
        /// </summary>
        public void BindGridView()
        {
            // Clearing first means a column that is unticked now disappears, and the row-number
            // column is always first.
            grdPersonalList.Columns.Clear();
            GridViewColumn gvc = new GridViewColumn();
            gvc.Header = Lang.ChangLanguage("General.Row", "ردیف");

            // The row number comes from the ancestor ListViewItem through RowToIndexConverter
            // rather than from a data property, so it follows the displayed order after a sort.
            Binding binding = new Binding()
            {
                Converter = new RowToIndexConverter(),
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ListViewItem), 1)
            };

            gvc.DisplayMemberBinding = binding;
            grdPersonalList.Columns.Add(gvc);
            // The bounds 1 and 28 match the slots that ButtonObject_Click fills.
            for (int i = 1; i < 29; i++)
            {
                if (objectlistbox[i].flag)
                {
                    // Both date fields are shown in Persian calendar form, for example yyyy/MM/dd
                    // through PersianCulture.
                    if (objectlistbox[i].textblock.Text == "TIMEENTRYANDEXIT_DATE" || objectlistbox[i].textblock.Text == "PERSONAL_WBDATE")
                    {
                        Binding binding1 = new Binding(objectlistbox[i].textblock.Text);
                        binding1.ConverterCulture = new PersianCulture();
                        binding1.StringFormat = "yyyy/MM/dd";
                        GridViewColumn gvc1 = new GridViewColumn();
                        gvc1.Header = objectlistbox[i].checkbox.Content;
                        gvc1.DisplayMemberBinding = binding1;
                        grdPersonalList.Columns.Add(gvc1);
                    }
                    else if (objectlistbox[i].textblock.Text == "PERSONAL_BPAYMENT")
                    {
                        // Base pay uses the fa-IR culture with "n0", which groups thousands and
                        // shows no decimal places.
                        Binding binding1 = new Binding(objectlistbox[i].textblock.Text);
                        System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("fa-IR");
                        binding1.ConverterCulture = c;
                        binding1.StringFormat = "n0";
                        GridViewColumn gvc1 = new GridViewColumn();
                        gvc1.Header = objectlistbox[i].checkbox.Content;
                        gvc1.DisplayMemberBinding = binding1;
                        grdPersonalList.Columns.Add(gvc1);
                    }
                    else if (objectlistbox[i].textblock.Text == "TIMEENTRYANDEXIT_ENTRYTIME_1" ||
                    objectlistbox[i].textblock.Text == "TIMEENTRYANDEXIT_EXTIME_1" ||
                    objectlistbox[i].textblock.Text == "TIMEENTRYANDEXIT_ENTRYTIME_2" ||
                    objectlistbox[i].textblock.Text == "TIMEENTRYANDEXIT_EXTIME_2" ||
                    objectlistbox[i].textblock.Text == "SETSHIFT_IN1" ||
                    objectlistbox[i].textblock.Text == "SETSHIFT_IN2" ||
                    objectlistbox[i].textblock.Text == "SETSHIFT_OUT1" ||
                    objectlistbox[i].textblock.Text == "SETSHIFT_OUT2")
                    {
                        // These are TimeSpan values, and TimeSpan custom formats need the colon
                        // escaped as a literal; 08:30:00 is shown as "08:30".
                        Binding binding1 = new Binding(objectlistbox[i].textblock.Text);
                        binding1.StringFormat = "hh\\:mm";
                        GridViewColumn gvc1 = new GridViewColumn();
                        gvc1.Header = objectlistbox[i].checkbox.Content;
                        gvc1.DisplayMemberBinding = binding1;
                        grdPersonalList.Columns.Add(gvc1);
                    }
                    else if (objectlistbox[i].textblock.Text == "PICTURE_PICTURE")
                    {
                        // The picture column shows an Image that is 100 units wide through
                        // ClassPicture. It sets no DisplayMemberBinding, which is why header
                        // sorting returns early for it and PrintEXD skips it by header.
                        Binding binding1 = new Binding(objectlistbox[i].textblock.Text);
                        binding1.Converter = new ClassPicture();
                        FrameworkElementFactory f = new FrameworkElementFactory(typeof(Image));
                        f.SetBinding(Image.SourceProperty, binding1);
                        f.SetValue(Image.WidthProperty, 100d);
                        DataTemplate cellTemplate = new DataTemplate();
                        cellTemplate.VisualTree = f;
                        GridViewColumn gvc1 = new GridViewColumn();
                        gvc1.CellTemplate = cellTemplate;

                        gvc1.Header = objectlistbox[i].checkbox.Content;
                        grdPersonalList.Columns.Add(gvc1);
                    }
                    else
                    {
                        // Any other field is bound by its path with no format.
                        GridViewColumn gvc1 = new GridViewColumn();
                        gvc1.Header = objectlistbox[i].checkbox.Content;
                        Binding abc = new Binding(objectlistbox[i].textblock.Text);
                        gvc1.DisplayMemberBinding = abc;

                        grdPersonalList.Columns.Add(gvc1);
                    }



                }
            }


        }

      

        #region
        public int pert { get; set; }
        public string namef { get; set; }

        #endregion
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {

            // Printing is handled fully by PrintEXD.
            PrintEXD();
        }

        private void LoadPage()
        {
            // Set before anything else, so the control changes below and the explicit search are
            // not cut short by the FlagLoad checks.
            FlagLoad = true;
            try
            {
                // These assignments can raise the Checked and SelectionChanged handlers, which now
                // run a search because FlagLoad is true.
                RadioButtonCurrent.IsChecked = true;
                ComboBoxTypePrintDay.SelectedIndex = 0;
                // Both pickers are given today's date so that .Value calls on them later do not
                // meet a null.
                DatePickerStart.SelectedDateTime = DatePickerEnd.SelectedDateTime = DateTime.Now;
                // The default view is the current week running from Saturday to Friday, matching
                // index 0 of ComboBoxTypePrintDay.
                DateTime weekStart = convertDT.GetFirstDateOfWeek(DateTime.Now, DayOfWeek.Saturday);
                DateTime weekEnd = convertDT.GetLastDateOfWeek(DateTime.Now, DayOfWeek.Friday);
                searchExitDayList(weekStart, weekEnd);
                Labeldefinationfill();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

        }


        public void RadioButton()
        {
            // Shared entry point for every filter change: it chooses a date range from the active
            // mode, runs searchExitDayList with it and stores the range in firstDatew and
            // lastDatew.
            if (FlagLoad == false)
                return;


            // Current mode uses the combo index: 0 is the week from Saturday to Friday, 1 is the
            // calendar month, and any other value is the year.
            if (RadioButtonCurrent.IsChecked == true)
            {
                if (ComboBoxTypePrintDay.SelectedIndex == 0)
                {
                    var s1 = convertDT.GetFirstDateOfWeek(DateTime.Now, DayOfWeek.Saturday);
                    var s2 = convertDT.GetLastDateOfWeek(DateTime.Now, DayOfWeek.Friday);
                    searchExitDayList(s1, s2);
                    firstDatew = s1;
                    lastDatew = s2;
                }
                else if (ComboBoxTypePrintDay.SelectedIndex == 1)
                {
                    var dtt = DateTime.Now;
                    var p = convertDT.GetLastDateOfmonth(dtt);
                    var p1 = convertDT.GetfirstDateOfmonth(dtt);
                    searchExitDayList(p1, p);
                    firstDatew = p1;
                    lastDatew = p;

                }
                else
                {
                    // The year bounds are computed from the date after
                    // ConvertDateTimeEnglishToPersian, so they follow the Persian year rather than
                    // January to December.
                    DateTime dtt = System.DateTime.Now;
                    DateTime dt_a = convertDT.ConvertDateTimeEnglishToPersian(dtt);
                    DateTime d1 = convertDT.Getyearstarts(dt_a);
                    DateTime d2 = convertDT.GetyearEnd(dt_a);
                    searchExitDayList(d1, d2);
                    firstDatew = d1;
                    lastDatew = d2;
                }
            }
            else

            {
                {
                    // The custom and season modes both reach this branch and use the picker dates;
                    // .Value throws if a picker is empty, which LoadPage prevents by filling both.
                    searchExitDayList(DatePickerStart.SelectedDateTime.Value.Date, DatePickerEnd.SelectedDateTime.Value.Date);
                    firstDatew = DatePickerStart.SelectedDateTime.Value.Date;
                    lastDatew = DatePickerEnd.SelectedDateTime.Value.Date;
                }
            }
        }



        #region DateRadios
        private void RadioButtonCurrent_Checked(object sender, RoutedEventArgs e)
        {
            // Only the inputs of the active mode stay enabled: the period combo here, the pickers
            // for a custom range, and the season combo for a season.
            DatePickerEnd.IsEnabled = DatePickerStart.IsEnabled = false;
            comboBoxseason.IsEnabled = false;
            ComboBoxTypePrintDay.IsEnabled = true;
            RadioButton();
            Labeldefinationfill();

        }

        private void RadioButtonChoosen_Checked(object sender, RoutedEventArgs e)
        {
            // In custom mode the period combo is disabled, and the range comes from the two
            // pickers.
            DatePickerEnd.IsEnabled = DatePickerStart.IsEnabled = true;
            ComboBoxTypePrintDay.IsEnabled = false;
            comboBoxseason.IsEnabled = false;
            RadioButton();
            Labeldefinationfill();

        }

        private void DatePickerStart_SelectedDateTimeChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            // Runs only in custom mode and only when both dates are set; a start later than the
            // end shows a warning, and the list and label keep their old state.
            if (DatePickerStart.SelectedDateTime.HasValue && DatePickerEnd.SelectedDateTime.HasValue && RadioButtonChoosen.IsChecked == true)
                if (DatePickerStart.SelectedDateTime.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date)
                {
                    RadioButton();
                    Labeldefinationfill();

                }
                else
                {
                    // The same check and message appear in DatePickerEnd_SelectedDateTimeChanged,
                    // so either picker can be the one that creates the bad order.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.TheStartDateIsLessThanThe", "تاریخ شروع از پایان کمتر است"), "", MessageBoxButton.OK);
                }
        }

        private void DatePickerEnd_SelectedDateTimeChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            if (DatePickerStart.SelectedDateTime.HasValue && DatePickerEnd.SelectedDateTime.HasValue && RadioButtonChoosen.IsChecked == true)
                if (DatePickerStart.SelectedDateTime.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date)
                {
                    RadioButton();
                    Labeldefinationfill();
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.TheStartDateIsLessThanThe", "تاریخ شروع از پایان کمتر است"), "", MessageBoxButton.OK);
                }
        }

        #endregion

        #region RadioButtons
        private void ComboBoxTypePrintDay_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Refreshes the list first and then the heading, so both reflect the new period.
            RadioButton();
            Labeldefinationfill();
        }
        #endregion

        private void Labeldefinationfill()
        {
            try
            {
                // The heading describes the range in words. In custom mode it shows both picker
                // dates in the current culture's short date form. Otherwise it shows the period
                // combo's selected item, including in season mode.
                if (FlagLoad == false)
                    return;
                if (RadioButtonChoosen.IsChecked == true)
                {
                    Labeldefination.Content = " " + Lang.ChangLanguage("PayRoll.ListEntryAndExitOfPersonnel", "لیست ورود و خروج پرسنل") + "    " + Lang.ChangLanguage("General.AsDate", "از تاریخ") + " :  " + DatePickerStart.SelectedDateTime.Value.Date.ToShortDateString() +

                        "  " + Lang.ChangLanguage("General.ToDate", "تا تاریخ") + " :   " + DatePickerEnd.SelectedDateTime.Value.Date.ToShortDateString();
                }
                else
                {
                    // SelectedItem is cast to ComboBoxItem; if it is not one, Content throws, and
                    // the catch sends the error to ClassExceptions.
                    Labeldefination.Content = " " + Lang.ChangLanguage("PayRoll.ListOfArrivalAndDepartureOfStaff", "لیست ورود و خروج پرسنل در") +
                       " " + (ComboBoxTypePrintDay.SelectedItem as System.Windows.Controls.ComboBoxItem).Content + "   " + Lang.ChangLanguage("General.Ready", "جاری") + " ";
                }
            }





            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");

            }
        }

        private void lstPersonalList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // dbg becomes true for people whose cooperation type contains the word "ساعت", and
                // it is passed to the cycle report window.
                bool dbg = false;
                if (lstPersonalList.SelectedIndex == -1)
                    return;

                // pert and namef here are locals and hide the class properties with the same
                // names.
                int pert = (lstPersonalList.SelectedItem as PayRollPersonal).PERSONALID;
                var namef = (lstPersonalList.SelectedItem as PayRollPersonal).PERSONAL_NAME + "   " + (lstPersonalList.SelectedItem as PayRollPersonal).PERSONAL_FAMILY;
                // Season mode works out the season in the current Persian year and checks that the
                // person had started work by the season's first day before showing the season
                // report.
                if (RadioButtonSeason.IsChecked == true)
                {
               
                    if (comboBoxseason.SelectedIndex == -1)
                        return;
                    DateTime fdate;
                    DateTime ldate;

                    System.Globalization.PersianCalendar p = new System.Globalization.PersianCalendar();
                    // The year comes from PersianCalendar, so the season dates that follow are in
                    // that calendar's year.
                    var year = p.GetYear(DateTime.Now);
                   
                    // The combo index is zero-based, and the season number passed on is one-based,
                    // from 1 to 4.
                    convertDT.getSesonDate(year, comboBoxseason.SelectedIndex + 1, out fdate, out ldate);



                    // The window is built before the start-date check but shown only if the check
                    // passes; the free-row text is handed over as typed.
                    ReportPayroll.FolderReportUserControls.WinReportPayRollInOutSeason win = new ReportPayroll.FolderReportUserControls.WinReportPayRollInOutSeason(pert, fdate, ldate, comboBoxseason.SelectedIndex + 1,txtfreeRow.Text);
                    using (AccountingDataContext.AccountingDataContextDataContext mydb = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        // The check passes only if the person's PERSONAL_WBDATE is on or before
                        // fdate. A null start date does not match either, so the warning then
                        // shows without a date. Example: a start date of 2021-05-10 with fdate
                        // 2021-03-21 finds no row and shows the warning.
                        AccountingDataContext.PayRollPersonal s = mydb.PayRollPersonals.Where(a => a.PERSONALID == pert && a.PERSONAL_WBDATE <= fdate).FirstOrDefault();
                        if (s == null)
                        {
                            System.DateTime? ss = mydb.PayRollPersonals.Where(a => a.PERSONALID == pert).Select(a => a.PERSONAL_WBDATE).FirstOrDefault();
                            // The start date is read only to put it into the default text of the
                            // warning, as yyyy/MM/dd.
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PercentVisitorEnteredIncorrect", "  تاریخ شروع گزارش  باید از تاریخ شروع به کار این شخص" + (ss.HasValue ? ss.Value.ToString("yyyy/MM/dd") : null) + " بزرگتر باشد  "), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }
                    // Shown modally, so the list stays unchanged until the report closes.
                    win.ShowDialog();
                }
                else
                {
                    // The period is recomputed the same way as in RadioButton rather than read
                    // from firstDatew and lastDatew.
                    if (RadioButtonCurrent.IsChecked == true)
                    {
                        DateTime firstDate = new DateTime();
                        DateTime endDate = new DateTime();
                        if (ComboBoxTypePrintDay.SelectedIndex == 0)
                        {
                            firstDate = convertDT.GetFirstDateOfWeek(DateTime.Now, DayOfWeek.Saturday);
                            endDate = convertDT.GetLastDateOfWeek(DateTime.Now, DayOfWeek.Friday);
                        }
                        else if (ComboBoxTypePrintDay.SelectedIndex == 1)
                        {
                            var dtt = DateTime.Now;
                            endDate = convertDT.GetLastDateOfmonth(dtt);
                            firstDate = convertDT.GetfirstDateOfmonth(dtt);


                        }
                        else
                        {
                            DateTime dtt = DateTime.Now;
                            DateTime dt_a = convertDT.ConvertDateTimeEnglishToPersian(dtt);
                            firstDate = convertDT.Getyearstarts(dt_a);
                            endDate = convertDT.GetyearEnd(dt_a);
                        }
                        // A null PERSONAL_TCOOPERATION throws here, and the outer catch sends it
                        // to ClassExceptions.
                        if ((lstPersonalList.SelectedItem as PayRollPersonal).PERSONAL_TCOOPERATION.Contains("ساعت"))
                        {
                            dbg = true;
                        }
                        PayRollLegalStatusPrivate p = lstLeagalPrivate.Where(w => w.LEGALSTATUSPRIVATE_Negahbani == true && w.PERSONALID == (lstPersonalList.SelectedItem as PayRollPersonal).PERSONALID).FirstOrDefault();
                        // For the current period, every person gets the cycle report; the font
                        // settings are copied so the window looks like this control.
                        FolderReportUserControls.WinReportCycleInOut win = new FolderReportUserControls.WinReportCycleInOut(pert, firstDate, endDate, false, dbg);
                        win.FontFamily = FontFamily;
                        win.FontSize = FontSize;
                        win.ShowDialog();
                    }
                    else
                    {
                   // For a custom range, the report type depends on whether the person has a
                   // legal-status row whose Negahbani flag is true.
                   if ((lstPersonalList.SelectedItem as PayRollPersonal).PERSONAL_TCOOPERATION.Contains("ساعت"))
                        {
                            dbg = true;
                        }
                        PayRollLegalStatusPrivate p = lstLeagalPrivate.Where(w => w.LEGALSTATUSPRIVATE_Negahbani == true && w.PERSONALID == (lstPersonalList.SelectedItem as PayRollPersonal).PERSONALID).FirstOrDefault();
                        // People with such a row get the cycle report for the picker dates.
                        if (p != null)
                        {
                            FolderReportUserControls.WinReportCycleInOut win = new FolderReportUserControls.WinReportCycleInOut(pert, DatePickerStart.SelectedDateTime.Value.Date, DatePickerEnd.SelectedDateTime.Value.Date, false, dbg);
                            win.FontFamily = FontFamily;
                            win.FontSize = FontSize;
                            win.ShowDialog();
                        }
                        else
                        {
                            // Everyone else gets the entry/exit print window, which also gets the
                            // display name built from name and family.
                            FolderReportUserControls.WinPrintExitEnter win = new FolderReportUserControls.WinPrintExitEnter(pert, DatePickerStart.SelectedDateTime.Value.Date, DatePickerEnd.SelectedDateTime.Value.Date, namef);
                            win.FontFamily = FontFamily;
                            win.FontSize = FontSize;
                            win.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }

        public void PrintEXD()
        {

            // Collects each printable column as a header and binding path, and narrows the list
            // through a chooser when there are more than ten.
            List<PersonalTableNew> Source = new List<PersonalTableNew>();
            List<Class.HeaderAndPathClass> lst1 = new List<Class.HeaderAndPathClass>();
            #region اضافه کردن همه هدر ها و آدرس های موجود در گرید ویو به یک لیست



            // Columns are read in their on-screen order, so lst1 keeps that order.
            foreach (var item in grdPersonalList.Columns)
            {
                // The picture and row-number columns have no usable property path, so they are
                // skipped by their translated headers.
                if (item.Header.ToString() == Lang.ChangLanguage("PayRoll.Picture", "عکس"))
                    continue;
                if (item.Header.ToString() == Lang.ChangLanguage("General.Row", "ردیف"))
                    continue;
                // Mobile and phone columns are mapped to fixed paths instead of being read from
                // their bindings; every other column must have a DisplayMemberBinding, or the cast
                // throws.
                if (item.Header.ToString() == Lang.ChangLanguage("PayRoll.MobileNumber", "شماره موبایل"))
                    lst1.Add(new Class.HeaderAndPathClass { Header = item.Header.ToString(), Binding = "MOBILE_MOBILE" });
                else if (item.Header.ToString() == Lang.ChangLanguage("General.Tell", "تلفن"))
                    lst1.Add(new Class.HeaderAndPathClass { Header = item.Header.ToString(), Binding = "TELL_TELL" });
                else
                    lst1.Add(new Class.HeaderAndPathClass { Header = item.Header.ToString(), Binding = (item.DisplayMemberBinding as Binding).Path.Path.ToString() });
            }

            #region در صورت بیشتر بودن فیلد های انتخاب شده از 10  یک پنجره برای انخاب فیلد ها باز می شود
            // With more than ten columns the user picks headers in ChoosenTitle; if the dialog's
            // Flag is false, the method returns with nothing changed.
            if (lst1.Count > 10)
            {
                FolderReportUserControls.ChoosenTitle frmreport1 = new FolderReportUserControls.ChoosenTitle(grdPersonalList.Columns);
                frmreport1.ShowDialog();
                if (frmreport1.Flag == false)
                    return;
                List<Class.HeaderAndPathClass> lstT = new List<Class.HeaderAndPathClass>();

                // Keeps each lst1 entry whose header is among the chosen names, at most once each
                // because of the break, and in grid order. Example: twelve columns and four picked
                // leave those four in the order they appear on screen.
                foreach (var item in lst1)
                {
                    foreach (var item1 in frmreport1.NameHeader)
                    {
                        if (item.Header == item1.ToString())
                        {
                            lstT.Add(item);
                            break;
                        }
                    }
                }

                // lst1 is refilled in place from the filtered copy, so it ends holding only the
                // chosen columns.
                lst1.Clear();
                foreach (var item2 in lstT)
                {
                    lst1.Add(item2);
                }
            }
            #endregion

            #endregion

        }

        private void EzafeKari_Checked(object sender, RoutedEventArgs e)
        {
            // The overtime radio button only causes a fresh search through RadioButton.
            RadioButton();
        }

        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                // Lets through only text that Convert.ToInt32 can parse, so the personnel box
                // accepts digits. Input such as "7" passes, while "a" or "-" throws and is marked
                // Handled, so the key press is dropped.
                int i = System.Convert.ToInt32(e.Text);
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        private void RadioButtonSeason_Checked_1(object sender, RoutedEventArgs e)
        {
            // Season mode disables both pickers and the period combo; the season is read from
            // comboBoxseason only when a row is double-clicked.
            DatePickerEnd.IsEnabled = DatePickerStart.IsEnabled = false;
            ComboBoxTypePrintDay.IsEnabled = false;
            comboBoxseason.IsEnabled = true;
            RadioButton();
            Labeldefinationfill();
        }

        private void comboBoxseason_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {

        }
    }
}
