/*
 * Shows a WPF list of personnel missions for a date range and prints it. The constructor loads
 * settings, sets the guard flag and calls searchMission. searchMission works out the range
 * (current week, Persian month or Persian year, picked dates, or dates passed in), loads
 * non-recycled missions into Q1 and hands off to searchText. searchText filters active personnel
 * by the three text boxes, joins them with Q1 into the Source rows and binds those rows to the
 * list. Column choice (ButtonObject_Click, BindGridView), header or combo sorting, and two print
 * paths then work on those rows: ButtonPrinto goes through ClassMakeReport, and PrineSet goes
 * through a Stimulsoft template.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DataBase;
using DataBase.Class;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows;
using Stimulsoft.Report;
using Report.Class;

namespace Report
{
    public partial class ReportMission
    {
        /// <summary>
        /// Used by Labeldefinationfill to translate the heading text; the constructor translates
        /// the controls through a separate local instance.
        /// </summary>
        private csLanguageManage lang = new csLanguageManage();
        /// <summary>
        /// Column-chooser entries. ButtonObject_Click fills slots 1 to 19 and BindGridView reads
        /// those same slots, so slot 0 and the slots above 19 are not used by this form.
        /// </summary>
        public ObjectListBox[] objectlistbox = new ObjectListBox[50];
        public string DataSource, ConnectionMain, ConnectionM, ConnectionS;
        /// <summary>
        /// Direction for the next sort: true appends " desc " to the order string, and each sort
        /// flips it. The first click on a column sorts descending and the next one sorts ascending.
        /// </summary>
        private bool orderType = true;
        private Class.ClassMakeReport classMakeReport;

        /// <summary>
        /// When true, the form was opened with a date range from its caller. searchMission then
        /// uses startdate and Enddate instead of the pickers or the current period, no viewing log
        /// is written, and PrineSet prints for idEdite instead of the selected row.
        /// </summary>
        bool flagisForlag = false;
        bool flagTypeEdite = false;
        /// <summary>
        /// Person to print for in PrineSet; any value above zero also keeps PrineSet off the
        /// print-all branch.
        /// </summary>
        public int idEdite = 0;
        /// <summary>
        /// The range that searchMission filters on and PrineSet logs; both bounds are compared by
        /// date only, so the time part never narrows the result.
        /// </summary>
        DateTime startdate = new DateTime(), Enddate = new DateTime();
        private int personalIdset = 0;

        /// <summary>
        /// سازنده فرم
        /// </summary>
        public ReportMission(bool _flagisForlag = false, DateTime? datestartv = null, DateTime? dateEndtv = null, bool _flagTypeEdite = false, int _idEdite = 0, decimal _personalIdset = 0)
        {
            // The context is needed only to load the lists read below. It is disposed when the
            // constructor ends, so everything kept has already been materialized with ToList or
            // FirstOrDefault.
            using (Gartevel_dbGartevel7 data = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                  idEdite = _idEdite;

                flagisForlag = _flagisForlag;
                flagTypeEdite = _flagTypeEdite;
                // Precondition: the caller gives both dates or neither. With neither, the range
                // starts as today; the else branch reads Value from both, so passing one date
                // alone throws.
                if (!datestartv.HasValue && !dateEndtv.HasValue)
                {
                    startdate = DateTime.Now;
                    Enddate = DateTime.Now;

                }
                else
                {
                    startdate = datestartv.Value;
                    Enddate = dateEndtv.Value;

                }

                // These shared static values are reset to empty each time the form is built.
                ClassDataBaseGartevel7.AutoFamily = "";
                ClassDataBaseGartevel7.AutoName = "";
                ClassDataBaseGartevel7.AutoPersonal = "";

                // searchText replaces this list when searchMission runs below, and it keeps only
                // rows whose PERSONAL_STATE is false.
                Q2 = (from w in data.PayRollPersonals where w.PERSONAL_STATE != true select w).ToList();
                InitializeComponent();
                csLanguageManage lang = new csLanguageManage();
                lang.ConvertLanguage(this);
                // flag stays false until the controls exist and are translated. searchMission and
                // Labeldefinationfill return at once while it is false, so any handler that fires
                // before this point does no querying or labelling.
                flag = true;
                systemset = data.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                privshift = data.PayRollSetShiftPrivates.ToList();
                publicshift = data.PayRollSetShiftPublics.FirstOrDefault();
                // Both pickers start on today. searchMission reads them in picked-range mode, or
                // overwrites them with the passed range when flagisForlag is true.
                DatePickerStart.SelectedDateTime = DatePickerEnd.SelectedDateTime = DateTime.Now;
                // First load of the list; it runs after flag is set, so it really queries.
                searchMission();

                // Fills the sort combo with the headers defined in the markup; BindGridView clears
                // and refills it whenever the columns are rebuilt.
                foreach (var item in grdPersonalList.Columns)
                {
                    cmbSort1.Items.Add(item.Header);
                    cmbSort1.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Rows bound to lstPersonalList and printed by PrineSet. searchMission replaces this with
        /// a new empty list, and searchText then appends the joined rows.
        /// </summary>
        private List<PersonalTableNew> Source = new List<PersonalTableNew>();
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();

        /// <summary>
        /// Missions in the current range, loaded by searchMission and joined by searchText.
        /// </summary>
        List<PayRollMission> Q1 = new List<PayRollMission>();
        List<PayRollPersonal> Q2 = new List<PayRollPersonal>();

        PayRollSettingSystem systemset = new PayRollSettingSystem();
        
        List<PayRollSetShiftPrivate> privshift = new List<PayRollSetShiftPrivate>();
        PayRollSetShiftPublic publicshift = new PayRollSetShiftPublic();
        double sumWorkinginmonth = 0;
        TimeSpan HoursPerDayMid = new TimeSpan(0, 0, 0);
        /// <summary>
        /// Filters active personnel by the three text boxes and joins them with Q1. It needs Q1
        /// loaded and Source emptied first, which searchMission does before calling it; otherwise
        /// rows from an earlier search would stay in the list.
        /// </summary>
        private void searchText()
        {
            try{ 
            using (Gartevel_dbGartevel7 data = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                #region search
                // Builds a Dynamic LINQ predicate from the non-empty boxes. Placeholders are fixed
                // by position (@0 personnel number, @1 family, @2 name) because all three texts
                // are always passed below. Example: with only family and name filled, conStr and
                // conAnd are empty, conFami holds @1, and conAnd2 is " && ", so s becomes
                // "PERSONAL_FAMILY.Contains(@1) && PERSONAL_NAME.Contains(@2)".
                var conStr = AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                var conFami = AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                var conAnd = conStr != string.Empty && conFami != string.Empty ? " && " : "";
                var conName = AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                // An and-sign goes before the name condition only when some earlier condition
                // exists and the name box is filled.
                var conAnd2 = (conStr + conAnd + conFami) != string.Empty && conName != string.Empty ? " && " : "";

                string s = conStr + conAnd + conFami + conAnd2 + conName;
            
                if (s != string.Empty)
                {
                    // The string predicate is composed onto the query for active personnel before
                    // ToList runs it. Arguments whose placeholder is absent from s are simply not
                    // referenced.
                    Q2 = data.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).AsQueryable().Where(s, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();

                    // In-memory join of missions with the filtered personnel on PERSONALID. Each
                    // mission gives one row per matching person, and missions whose person was
                    // filtered out drop away.
                    var Qjoin = from one in Q1
                                from two in Q2
                                    where two.PERSONALID == one.PERSONALID
                                    select new
                                    {
                                        PERSONALID = one.PERSONALID,
                                        MISSION_SDATE = one.MISSION_SDATE,
                                        MISSION_EDATE = one.MISSION_EDATE,
                                        MISSION_TENTRY = one.MISSION_TENTRY,
                                        MISSION_TEXIT = one.MISSION_TEXIT,
                                        MISSION_TYPE = one.MISSION_TYPE,
                                        MISSION_INDATETIME = one.MISSION_INDATETIME,
                                        MISSION_OUTDATETIME = one.MISSION_OUTDATETIME,
                                        PERSONAL_NAME = two.PERSONAL_NAME,
                                        PERSONAL_NPERSSONAL = two.PERSONAL_NPERSSONAL,
                                        PERSONAL_FAMILY = two.PERSONAL_FAMILY,
                                    };
                    foreach (var item in Qjoin)
                    {
                        // ADVANCED_DESCRIPTION holds the out-minus-in duration as text. When
                        // either time is null, the nullable difference has no value and ToString
                        // gives an empty string.
                        Source.Add(new PersonalTableNew()
                        {
                            PERSONALID = item.PERSONALID.Value,
                            PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                         
                            PERSONAL_NAME = item.PERSONAL_NAME,
                            PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                            MISSION_SDATE = item.MISSION_SDATE,
                            MISSION_EDATE = item.MISSION_EDATE,
                            MISSION_TENTRY = item.MISSION_TENTRY,
                            MISSION_TEXIT = item.MISSION_TEXIT,
                            MISSION_TYPE = item.MISSION_TYPE,
                            InCycle_DATETIME = item.MISSION_INDATETIME,
                            OutCycle_DATETIME = item.MISSION_OUTDATETIME,
                            ADVANCED_DESCRIPTION = ((item.MISSION_OUTDATETIME - item.MISSION_INDATETIME)).ToString()
           
                        });

                    }
                }
                else
                {
                    // No text filter: every person with PERSONAL_STATE false takes part in the
                    // join.
                    Q2 = data.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                    var Qjoin = from one in Q1
                                from two in Q2
                                where two.PERSONALID == one.PERSONALID
                                select new
                                {
                                    PERSONALID = one.PERSONALID,
                                    MISSION_SDATE = one.MISSION_SDATE,
                                    MISSION_EDATE = one.MISSION_EDATE,
                                    MISSION_TENTRY = one.MISSION_TENTRY,
                                    MISSION_TEXIT = one.MISSION_TEXIT,
                                    MISSION_TYPE = one.MISSION_TYPE,
                                    MISSION_INDATETIME = one.MISSION_INDATETIME,
                                    MISSION_OUTDATETIME = one.MISSION_OUTDATETIME,
                                    PERSONAL_NAME = two.PERSONAL_NAME,
                                    PERSONAL_NPERSSONAL = two.PERSONAL_NPERSSONAL,
                                    PERSONAL_FAMILY = two.PERSONAL_FAMILY,
                                };
                    foreach (var item in Qjoin)
                    {
                        Source.Add(new PersonalTableNew()
                                       {
                                           PERSONALID = item.PERSONALID.Value,
                                           PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                                          
                                           PERSONAL_NAME = item.PERSONAL_NAME,
                                           PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                                           MISSION_SDATE = item.MISSION_SDATE,
                                           MISSION_EDATE = item.MISSION_EDATE,
                                           MISSION_TENTRY = item.MISSION_TENTRY,
                                           MISSION_TEXIT = item.MISSION_TEXIT,
                                           MISSION_TYPE = item.MISSION_TYPE,
                                           InCycle_DATETIME = item.MISSION_INDATETIME,
                                           OutCycle_DATETIME = item.MISSION_OUTDATETIME,
                                           ADVANCED_DESCRIPTION = ((item.MISSION_OUTDATETIME - item.MISSION_INDATETIME)).ToString()
                                       });

                    }
                }

                // Copies further personnel fields onto every row of the same person, since the
                // rows built above carry only id, name, family and personnel number. Every person
                // is compared with every row, so the cost grows with personnel count times row
                // count.
                for (int i = 0; i < Q2.Count(); i++)
                {
                    for (int j = 0; j < Source.Count(); j++)
                    {
                        if (Q2[i].PERSONALID == Source[j].PERSONALID)
                        {
                            Source[j].PERSONALID = Q2[i].PERSONALID;
                            Source[j].PERSONAL_NPERSSONAL = Q2[i].PERSONAL_NPERSSONAL;
                            Source[j].PERSONAL_A1NUMBER = Q2[i].PERSONAL_A1NUMBER;
                            Source[j].PERSONAL_A2NUMBER = Q2[i].PERSONAL_A2NUMBER;
                            Source[j].PERSONAL_INSNUMBER = Q2[i].PERSONAL_INSNUMBER;
                            Source[j].PERSONAL_JOB = Q2[i].PERSONAL_JOB;
                            Source[j].PERSONAL_GNAME = Q2[i].PERSONAL_GNAME;
                            Source[j].PERSONAL_ENTERPRISE = Q2[i].PERSONAL_ENTERPRISE;
                            Source[j].PERSONAL_AMOUNTWHPM = Q2[i].PERSONAL_AMOUNTWHPM;
                            Source[j].PERSONAL_TINSURANCE = Q2[i].PERSONAL_TINSURANCE;
                            Source[j].PERSONAL_TTAX = Q2[i].PERSONAL_TTAX;
                            Source[j].PERSONAL_WORKHOUSE = Q2[i].PERSONAL_WORKHOUSE;
                            Source[j].PERSONAL_PPAYMENT = Q2[i].PERSONAL_PPAYMENT;
                            Source[j].PERSONAL_TCOOPERATION = Q2[i].PERSONAL_TCOOPERATION;
                            Source[j].PERSONAL_WBDATE = Q2[i].PERSONAL_WBDATE;
                            Source[j].PERSONAL_NAME = Q2[i].PERSONAL_NAME;
                            Source[j].PERSONAL_FAMILY = Q2[i].PERSONAL_FAMILY;
                        }
                    }

                }
                #endregion

                // Source is in join order, so a sort made earlier through a header or the combo is
                // not kept after a new search.
                lstPersonalList.ItemsSource = Source;
                lstPersonalList.Items.Refresh();
               
            }
            }
                    catch (Exception ex)
        {
            ClassExceptions.exeption(ex, "");
        }
        }

        /// <summary>
        /// Guard read by searchMission and Labeldefinationfill; it stays false until the
        /// constructor has built and translated the controls.
        /// </summary>
        bool flag = false;
        /// <summary>
        /// Works out the date range, loads the non-recycled missions whose entry time falls in it
        /// into Q1, logs the viewing, and calls searchText to rebuild the list. Source is emptied
        /// before the flag check, so even an early return leaves an empty row list.
        /// </summary>
        public void searchMission()
        {
            try
            {
                using (Gartevel_dbGartevel7 data = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    Source = new List<PersonalTableNew>();
                    
                    if (!flag) return;
                   
                    ConvertorDateAndTime converterDateAndTime = new ConvertorDateAndTime();
                    Q1 = new List<PayRollMission>();

                    // Current-period mode applies only when no range was passed in; with
                    // flagisForlag true, the passed range wins even if this radio button is
                    // checked.
                    if (RadioButtonCurrent.IsChecked == true && !flagisForlag)
                    {
                        // Index 0 is the week from Saturday to Friday around today, index 1 is the
                        // Persian month containing today, and any other index is the Persian year
                        // containing today.
                        if (ComboBoxTypePrintDay.SelectedIndex == 0)
                        {
                            startdate = converterDateAndTime.GetFirstDateOfWeek(DateTime.Now, DayOfWeek.Saturday);
                            Enddate = converterDateAndTime.GetLastDateOfWeek(DateTime.Now, DayOfWeek.Friday);
                        }
                        else if (ComboBoxTypePrintDay.SelectedIndex == 1)
                        {
                            var datepe = converterDateAndTime.ConvertDateTimeEnglishToPersian(DateTime.Now);
                            Enddate = converterDateAndTime.GetLastDateOfmonth(datepe);
                            startdate = converterDateAndTime.GetfirstDateOfmonth(datepe);
                        }
                        else
                        {
                            var datepe = converterDateAndTime.ConvertDateTimeEnglishToPersian(DateTime.Now);
                            startdate = converterDateAndTime.Getyearstarts(datepe);
                            Enddate = converterDateAndTime.GetyearEnd(datepe);
                        }

                        // The range is inclusive at both ends by date: a mission whose
                        // MISSION_INDATETIME falls on Enddate at any hour is included. Rows with
                        // MISSION_Recycle true are left out, and null counts as not recycled.
                        Q1 = data.PayRollMissions.Where(w => w.MISSION_INDATETIME.Value.Date <= Enddate.Date && w.MISSION_INDATETIME.Value.Date >= startdate.Date && (w.MISSION_Recycle == false || w.MISSION_Recycle == null)).ToList();
                    }
                    else
                    {
                        if (!flagisForlag)
                        {
                            // Picked-range mode reads the pickers; Value throws if a picker has no
                            // date, and the catch below reports it.
                            startdate = DatePickerStart.SelectedDateTime.Value.Date;
                            Enddate = DatePickerEnd.SelectedDateTime.Value.Date;
                        }
                        else
                        {
                            // With a passed range, the pickers are set to show it instead of being
                            // read.
                            DatePickerStart.SelectedDateTime = startdate;
                            DatePickerEnd.SelectedDateTime = Enddate;
                        }



                        Q1 = data.PayRollMissions.Where(w => w.MISSION_INDATETIME.Value.Date <= Enddate.Date && w.MISSION_INDATETIME.Value.Date >= startdate.Date && (w.MISSION_Recycle == false || w.MISSION_Recycle == null)).ToList();
                    }
                    // Every search, including each keystroke in the text boxes, writes a viewing
                    // log unless the range came from the caller.
                    if (!flagisForlag)
                    {
                        new ClassSettings().SaveLog((int)SharedDLL.LogProcess.ViewingReport, 0, 
                                                    StartDate: startdate, EndDate: Enddate);
                    }

                // searchText opens its own context. It reads Q1 and appends to the Source list
                // emptied above.
                searchText();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



        #region Events

        /// <summary>
        /// Sorts the list by the clicked column header. The header text finds the column, and its
        /// DisplayMemberBinding path is the property name handed to Dynamic LINQ, for example
        /// "MISSION_SDATE desc " on the first click.
        /// </summary>
        private void lstPersonalList_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicks inside the list that do not land on a header also arrive here and are
                // ignored.
                GridViewColumnHeader column = (e.OriginalSource as GridViewColumnHeader);
                if (column == null)
                {
                    return;
                }

                var izeColumn = column.Column;
                string header = izeColumn.Header.ToString();
                // The row-number column binds to the list item itself through a converter and has
                // no property path to sort on.
                if (header == "ردیف")
                    return;

                var binding = grdPersonalList.Columns.Where(c => c.Header.ToString() == header).FirstOrDefault().DisplayMemberBinding;

                // Template-based columns, such as the picture column, have no DisplayMemberBinding
                // and cannot be sorted this way.
                if (binding == null) return;
                string orderField = (binding as Binding).Path.Path;

                string typeOrder = (orderType == true ? " desc " : " ");

                // The sorted sequence replaces ItemsSource while Source keeps its order, so
                // PrineSet and later searches do not see this sort.
                lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable().OrderBy(orderField + typeOrder);
                lstPersonalList.Items.Refresh();

                orderType = !orderType;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Each text change reruns the full search: missions for the range are reloaded and then
        /// filtered by all three boxes, not only this one.
        /// </summary>
        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            searchMission();

        }

        private void AutoCompleteBoxName_TextChanged(object sender, RoutedEventArgs e)
        {
     
            searchMission();
        }

        private void AutoCompleteBoxFamily_TextChanged(object sender, RoutedEventArgs e)
        {
     
            searchMission();
        }

        private void TypePrintDay_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Sorts like a header click, using the column whose header equals the chosen combo text.
        /// It shares orderType with header sorting, so choosing again flips the direction.
        /// </summary>
        private void cmbSort1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbSort1.SelectedIndex != -1)
                {
                    // Index 0 is skipped; after BindGridView it is the row-number column, which
                    // has no path to sort on.
                    if (cmbSort1.SelectedIndex > 0)
                    {
                        var binding = grdPersonalList.Columns.Where(c => c.Header.ToString() == cmbSort1.SelectedValue.ToString()).FirstOrDefault().DisplayMemberBinding;

                        if (binding == null) return;
                        string orderField = (binding as Binding).Path.Path;
                        string typeOrder = (orderType == true ? " desc " : " ");
                        lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable().OrderBy(orderField + typeOrder);
                        lstPersonalList.Items.Refresh();
                        orderType = !orderType;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #region picture
        /// <summary>
        /// Opens the column chooser with one entry per optional column: display text, property
        /// name, and whether the grid shows that column now. An entry is marked as shown only when
        /// exactly one current column carries that exact header.
        /// </summary>
        private void ButtonObject_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                objectlistbox[1] = new ObjectListBox("شماره پرسنلی", "PERSONAL_NPERSSONAL", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره پرسنلی").Count() == 1 ? true : false);
                objectlistbox[2] = new ObjectListBox("نام", "PERSONAL_NAME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نام").Count() == 1 ? true : false);
                objectlistbox[3] = new ObjectListBox("نام خانوادگی", "PERSONAL_FAMILY", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نام خانوادگی").Count() == 1 ? true : false);
                objectlistbox[4] = new ObjectListBox("شماره حساب 1", "PERSONAL_A1NUMBER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره حساب 1").Count() == 1 ? true : false);
                objectlistbox[5] = new ObjectListBox("شماره حساب 2", "PERSONAL_A2NUMBER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره حساب 2").Count() == 1 ? true : false);
                objectlistbox[6] = new ObjectListBox("شماره بیمه", "PERSONAL_INSNUMBER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره بیمه").Count() == 1 ? true : false);
                objectlistbox[7] = new ObjectListBox("شغل", "PERSONAL_JOB", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شغل").Count() == 1 ? true : false);
                objectlistbox[8] = new ObjectListBox("گروه بندی", "PERSONAL_GNAME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "گروه بندی").Count() == 1 ? true : false);
                objectlistbox[9] = new ObjectListBox("رده سازمانی", "PERSONAL_ENTERPRISE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "رده سازمانی").Count() == 1 ? true : false);
                objectlistbox[10] = new ObjectListBox("حقوق پایه", "PERSONAL_BPAYMENT", grdPersonalList.Columns.Where(n => n.Header.ToString() == "حقوق پایه").Count() == 1 ? true : false);
                objectlistbox[11] = new ObjectListBox("نوع بیمه", "PERSONAL_TINSURANCE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نوع بیمه").Count() == 1 ? true : false);
                objectlistbox[12] = new ObjectListBox("محل کار", "PERSONAL_WORKHOUSE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "محل کار").Count() == 1 ? true : false);
                objectlistbox[13] = new ObjectListBox("محل پرداخت حقوق", "PERSONAL_PPAYMENT", grdPersonalList.Columns.Where(n => n.Header.ToString() == "محل پرداخت حقوق").Count() == 1 ? true : false);
                objectlistbox[14] = new ObjectListBox("نوع همکاری", "PERSONAL_TCOOPERATION", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نوع همکاری").Count() == 1 ? true : false);
                objectlistbox[15] = new ObjectListBox("تاریخ شروع کار", "PERSONAL_WBDATE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تاریخ شروع کار").Count() == 1 ? true : false);

                // Entries 16 to 19 name mission fields of PersonalTableNew; entries 1 to 15 name
                // personnel fields.
                objectlistbox[16] = new ObjectListBox("تاریخ شروع", "MISSION_SDATE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تاریخ شروع").Count() == 1 ? true : false);
                objectlistbox[17] = new ObjectListBox("تاریخ پایان", "MISSION_EDATE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تاریخ پایان").Count() == 1 ? true : false);
                objectlistbox[18] = new ObjectListBox("ساعت شروع", "MISSION_TENTRY", grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعت شروع").Count() == 1 ? true : false);
                objectlistbox[19] = new ObjectListBox("ساعت پایان", "MISSION_TEXIT", grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعت پایان").Count() == 1 ? true : false);
                FolderReportUserControls.ObjectList o = new FolderReportUserControls.ObjectList(this, "Mission", objectlistbox);
                o.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
       
        }
        #endregion
        /// <summary>
        /// Rebuilds all grid columns from objectlistbox: the row-number column first, then one
        /// column for each of entries 1 to 19 whose flag is true, in slot order. It reads
        /// textblock.Text as the property path and checkbox.Content as the header, so every slot
        /// must be filled before this runs, as ButtonObject_Click does.
        /// </summary>
        public void BindGridView()
        {
            try
            {
                grdPersonalList.Columns.Clear();
                GridViewColumn gridviewcolumn = new GridViewColumn();
                gridviewcolumn.Header = "ردیف";
                // No Path is set: the binding reaches the enclosing ListViewItem instead of a
                // property of the row and passes it through RowToIndexConverter, so this column
                // depends on the item's place in the list, not on the row data.
                Binding binding = new Binding() { RelativeSource = new RelativeSource { AncestorType = typeof(ListViewItem) }, Converter = new RowToIndexConverter() };
                gridviewcolumn.DisplayMemberBinding = binding;

                grdPersonalList.Columns.Add(gridviewcolumn);

                for (int i = 1; i < 20; i++)
                {
                    if (objectlistbox[i].flag == true)
                    {
                        // Date fields are formatted as yyyy/MM/dd under PersianCulture, so year,
                        // month and day come from that culture's calendar rather than the
                        // Gregorian one.
                        if (objectlistbox[i].textblock.Text == "MISSION_EDATE" || objectlistbox[i].textblock.Text == "PERSONAL_WBDATE" || objectlistbox[i].textblock.Text == "MISSION_SDATE")
                        {
                            Binding binding2 = new Binding(objectlistbox[i].textblock.Text);
                            binding2.ConverterCulture = new PersianCulture();
                            binding2.StringFormat = "yyyy/MM/dd";
                            GridViewColumn gridviewcolumn1 = new GridViewColumn();
                            gridviewcolumn1.Header = objectlistbox[i].checkbox.Content;
                            gridviewcolumn1.DisplayMemberBinding = binding2;
                            grdPersonalList.Columns.Add(gridviewcolumn1);
                        }
                        else if (objectlistbox[i].textblock.Text == "PERSONAL_BPAYMENT")
                        {
                            Binding binding2 = new Binding(objectlistbox[i].textblock.Text);
                            System.Globalization.CultureInfo c = new System.Globalization.CultureInfo("fa-IR");
                            binding2.ConverterCulture = c;
                            // "n0" with fa-IR shows whole numbers with group separators and no
                            // decimal places.
                            binding2.StringFormat = "n0";
                            GridViewColumn gridviewcolumn1 = new GridViewColumn();
                            gridviewcolumn1.Header = objectlistbox[i].checkbox.Content;
                            gridviewcolumn1.DisplayMemberBinding = binding2;
                            grdPersonalList.Columns.Add(gridviewcolumn1);
                        }
                        else if (objectlistbox[i].textblock.Text == "MISSION_TENTRY" || objectlistbox[i].textblock.Text == "MISSION_TEXIT")
                        {
                            Binding binding2 = new Binding(objectlistbox[i].textblock.Text);
                            // Shows hours and minutes, for example 08:30; the backslash makes the
                            // colon a literal, which TimeSpan custom formats require.
                            binding2.StringFormat = "hh\\:mm";
                            GridViewColumn gridviewcolumn1 = new GridViewColumn();
                            gridviewcolumn1.Header = objectlistbox[i].checkbox.Content;
                            gridviewcolumn1.DisplayMemberBinding = binding2;
                            grdPersonalList.Columns.Add(gridviewcolumn1);
                        }
                        else if (objectlistbox[i].textblock.Text == "PICTURE_PICTURE")
                        {
                            // Picture cells need a cell template so that an Image is built per
                            // row. ClassPicture converts the bound value for Image.Source, and the
                            // width is fixed at 100.
                            Binding binding2 = new Binding(objectlistbox[i].textblock.Text);
                            binding2.Converter = new ClassPicture();
                            FrameworkElementFactory imageFactory = new FrameworkElementFactory(typeof(Image));
                            imageFactory.SetBinding(Image.SourceProperty, binding2);
                            imageFactory.SetValue(Image.WidthProperty, 100.00);
                            DataTemplate itemTemplate = new DataTemplate();
                            itemTemplate.VisualTree = imageFactory;
                            GridViewColumn gridviewcolumn1 = new GridViewColumn();
                            gridviewcolumn1.CellTemplate = itemTemplate;
                            gridviewcolumn1.Header = objectlistbox[i].checkbox.Content;

                            grdPersonalList.Columns.Add(gridviewcolumn1);
                        }
                        else
                        {
                            GridViewColumn gridviewcolumn1 = new GridViewColumn();
                            gridviewcolumn1.Header = objectlistbox[i].checkbox.Content;
                            gridviewcolumn1.DisplayMemberBinding = new Binding(objectlistbox[i].textblock.Text);
                            grdPersonalList.Columns.Add(gridviewcolumn1);
                        }
                    }
                }

                // The sort combo is rebuilt from the new headers, so its index 0 is again the
                // row-number column.
                cmbSort1.Items.Clear();
                foreach (var item in grdPersonalList.Columns)
                    cmbSort1.Items.Add(item.Header);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #region Print


        /// <summary>
        /// Builds a header-to-property list from the visible columns and a list of the rows to
        /// print, then hands both to ClassMakeReport.Report_1. In selected-rows mode with nothing
        /// selected, it does nothing.
        /// </summary>
        private void ButtonPrinto()
        {
            try
            {

                if (RadioButtonPrintChoose.IsChecked == true && lstPersonalList.SelectedItems.Count == 0)
                    return;
                try
                {
                    List<PersonalTableNew> PersonalTableNewReport = new List<PersonalTableNew>();
                    List<HeaderAndPathClass> path = new List<HeaderAndPathClass>();
                    foreach (var item in grdPersonalList.Columns)
                    {
                        // Columns matched by header text get fixed property names. The picture
                        // column in particular has a cell template and no DisplayMemberBinding, so
                        // the general branch could not read its path.
                        if (item.Header.ToString() == "عکس")
                        {
                            path.Add(new HeaderAndPathClass() { Header = item.Header.ToString(), Binding = "PICTURE_PICTURE" });
                        }
                        else if (item.Header.ToString() == "شماره موبایل")
                        {
                            path.Add(new HeaderAndPathClass() { Header = item.Header.ToString(), Binding = "MOBILE_MOBILE" });
                        }
                        else if (item.Header.ToString() == "تلفن")
                        {
                            path.Add(new HeaderAndPathClass() { Header = item.Header.ToString(), Binding = "TELL_TELL" });
                        }
                        else if (item.Header.ToString() == "ردیف")
                        {
                            // The row-number column has no property path and is not printed.
                            continue;
                        }
                        else
                            path.Add(new HeaderAndPathClass() { Header = item.Header.ToString(), Binding = ((item.DisplayMemberBinding as Binding).Path.Path).ToString() });
                    }

                    // With more than ten columns, the user picks which to keep; a false Flag means
                    // the dialog was cancelled, and printing stops.
                    if (path.Count > 10)
                    {
                        FolderReportUserControls.ChoosenTitle c = new FolderReportUserControls.ChoosenTitle(grdPersonalList.Columns);

                        c.ShowDialog();
                        if (!c.Flag)
                            return;

                        // Keeps the entries whose header the dialog returned, in grid order and
                        // each at most once.
                        List<HeaderAndPathClass> Ins = new List<HeaderAndPathClass>();
                        foreach (var item in path)
                        {
                            foreach (var s in c.NameHeader)
                            {
                                if (item.Header == s.ToString())
                                {
                                    Ins.Add(item);
                                    break;
                                }
                            }
                        }
                        path.Clear();
                        foreach (var item in Ins)
                        {
                            path.Add(item);
                        }
                    }

                    // Rows come from the list's own items, so printing all rows follows the sort
                    // order currently on screen.
                    if (RadioButtonPrintChoose.IsChecked.Value)
                    {
                        foreach (var item in lstPersonalList.SelectedItems)
                            PersonalTableNewReport.Add(item as PersonalTableNew);
                    }
                    else
                    {

                        foreach (var item in lstPersonalList.Items)
                            PersonalTableNewReport.Add(item as PersonalTableNew);
                    }

                    classMakeReport = new ClassMakeReport();
                    classMakeReport.PersonalTableNewReport = PersonalTableNewReport;
                    classMakeReport.HeaderAndPath = path;
                    classMakeReport.TypeReportString = "ماموریت پرسنل";
                    classMakeReport.Report_1();
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

           
        }

        #endregion
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
     
        }

        /// <summary>
        /// Picked-range mode enables the pickers and updates the heading but does not reload. The
        /// new range takes effect when searchMission next runs, for example from
        /// DatePickerStart_DropDownClosed.
        /// </summary>
        private void RadioButtonChoosen_Checked(object sender, RoutedEventArgs e)
        {
            DatePickerEnd.IsEnabled = true;
            DatePickerStart.IsEnabled = true;
            ComboBoxTypePrintDay.IsEnabled = false;
            Labeldefinationfill();
        }

        /// <summary>
        /// Writes the heading above the list: in picked mode, the picked range as short dates; in
        /// current mode, the chosen period name followed by the word for current. It returns early
        /// until construction has finished.
        /// </summary>
        private void Labeldefinationfill()
        {
            try
            {
                if (!flag)
                    return;
                if (RadioButtonChoosen.IsChecked == true)
                    Labeldefination.Content = lang.ChangLanguage("General.ListPersonal", " لیست ماموریت پرسنل در ") + "           " + lang.ChangLanguage(" General.AsDate", " از تاریخ :  ") + ":" + DatePickerStart.SelectedDateTime.Value.Date.ToShortDateString() + "    " + lang.ChangLanguage(" General.ToDate", "  تا تاریخ :   ") + ":" + DatePickerEnd.SelectedDateTime.Value.Date.ToShortDateString();
                else
                    Labeldefination.Content = lang.ChangLanguage("General.ListPersonal", " لیست ماموریت پرسنل در ") + "     " + (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content + "     " + lang.ChangLanguage(" General.Ready", "جاری ");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Changing the period reloads and relabels; in picked-range mode, searchMission ignores
        /// the period.
        /// </summary>
        private void ComboBoxTypePrintDay_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            searchMission();
            Labeldefinationfill();
        }

        private void RadioButtonCurrent_Checked(object sender, RoutedEventArgs e)
        {
            // The current-period mode locks the pickers and reloads the missions for the period
            // selected in the combo.
            DatePickerEnd.IsEnabled = false;
            DatePickerStart.IsEnabled = false;
            ComboBoxTypePrintDay.IsEnabled = true;
            searchMission();
            Labeldefinationfill();
        }

        /// <summary>
        /// Prints missions through the Stimulsoft template PrintMissionR.mrt under PrintPayRoll in
        /// the working directory. Print-all (only when idEdite is 0) uses every row in Source
        /// ordered by PERSONALID. Otherwise it prints one person's rows, taken from the selected
        /// row, or from idEdite when the range was passed in. Nothing is shown if the folder is
        /// missing.
        /// </summary>
        public void PrineSet()
        {
            try
            {
                if (RadioButtonPrintAll.IsChecked == true && idEdite == 0)
                {
                    // Source is printed rather than the list's sorted view, and its order is
                    // replaced with PERSONALID order.
                    Source = Source.OrderBy(p => p.PERSONALID).ToList();
                    List<ClassMissionPrint> C = new List<ClassMissionPrint>();

                    foreach (var item in Source)
                    {
                        ClassMissionPrint M = new ClassMissionPrint();
                        M.dateEnter = item.InCycle_DATETIME;
                        M.dateExit = item.OutCycle_DATETIME;
                        M.enter = item.MISSION_TENTRY;
                        M.exit = item.MISSION_TEXIT;
                        M.Npersonal = item.PERSONAL_NPERSSONAL;
                        M.PERSONALID = item.PERSONALID;
                        M.NameFamily = item.PERSONAL_NAME + "  " + item.PERSONAL_FAMILY;

                        // Type 2 is a full day: SumMissionHours is 24 * 60 / 60 = 24, and the span
                        // is 24 hours.
                        if (item.MISSION_TYPE == 2)
                        {
                            M.TypeMission = "ماموریت 24 ساعته";
                            double h = 24 * 60;
                            M.SumMissionHours = Math.Round(h / 60);
                            M.SumMissionHoursSpan = new TimeSpan(24, 0, 0);
                        }
                        else if (item.MISSION_TYPE == 1)
                        {
                            M.TypeMission = "ماموریت شیفتی";

                            double sum = 0;
                            // SumMissionHours uses hours-dot-minutes notation, not decimal hours.
                            // For 135 minutes, hour is 2 and min is 15 / 100 = 0.15, giving 2.15,
                            // read as two hours fifteen minutes.
                            sum = (item.OutCycle_DATETIME.Value - item.InCycle_DATETIME.Value).TotalMinutes;
                            int ml = int.Parse(Math.Round(sum).ToString());
                            int hour = ml / 60;
                            double min = (double.Parse(ml.ToString()) % 60) / 100;
                            M.SumMissionHours = hour + min;
                            // The span is built from the clock times of entry and exit only, so
                            // the dates of the two times play no part here, unlike in the minute
                            // total above.
                            M.SumMissionHoursSpan = item.OutCycle_DATETIME.Value.TimeOfDay - item.InCycle_DATETIME.Value.TimeOfDay;
                        }

                        else
                        {
                            // Any type other than 1 or 2 counts as hourly and is totalled the same
                            // way as type 1.
                            M.TypeMission = "ماموریت ساعتی";

                            int ml = int.Parse(Math.Round((item.OutCycle_DATETIME.Value - item.InCycle_DATETIME.Value).TotalMinutes).ToString());
                            int hour = ml / 60;
                            double min = (double.Parse(ml.ToString()) % 60) / 100;
                            M.SumMissionHours = hour + min;
                            M.SumMissionHoursSpan = item.OutCycle_DATETIME.Value.TimeOfDay - item.InCycle_DATETIME.Value.TimeOfDay;
                        }


                        C.Add(M);
                    }
                    // The template reads the list under the name MissionPrintP, so that name must
                    // match the business object defined in PrintMissionR.mrt.
                    StiReport X = new StiReport();
                    if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                    {
                        X.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\PrintMissionR.mrt");
                        X.RegBusinessObject("MissionPrintP", C);

                        X.Compile();
                        X.Show();
                        // 1569 is passed as the log kind here, where searchMission uses
                        // LogProcess.ViewingReport; logging is skipped when the range came from
                        // the caller.
                        if (!flagisForlag)

                            new ClassSettings().SaveLog(1569, 0, 
                                                       StartDate: startdate, EndDate: Enddate);

                        TimeSpan sum = new TimeSpan(C.Sum(r => r.SumMissionHoursSpan.Value.Ticks));
                    }
                }
                else
                {
                    // Per-person printing needs either a selected row or an idEdite above zero;
                    // otherwise nothing happens.
                    if (lstPersonalList.SelectedIndex != -1 || idEdite > 0)
                    {
                        int personidp = 0;
                        if (!flagisForlag)

                        {
                            // Without a passed range, the selected row decides the person, even
                            // when idEdite is set.
                            personidp = (lstPersonalList.SelectedItem as PersonalTableNew).PERSONALID;
                        }
                        else
                        {
                            personidp = idEdite;
                        }
                        // Only rows already loaded for the current range and text filter are
                        // printed for that person.
                        var Source4 = Source.Where(w => w.PERSONALID == personidp).ToList();


                        List<ClassMissionPrint> C2 = new List<ClassMissionPrint>();

                        foreach (var item in Source4)
                        {
                            ClassMissionPrint M = new ClassMissionPrint();
                            M.dateEnter = item.InCycle_DATETIME;
                            M.dateExit = item.OutCycle_DATETIME;
                            M.enter = item.MISSION_TENTRY;
                            M.exit = item.MISSION_TEXIT;
                            M.Npersonal = item.PERSONAL_NPERSSONAL;
                            M.PERSONALID = item.PERSONALID;
                            M.NameFamily = item.PERSONAL_NAME + "  " + item.PERSONAL_FAMILY;

                            // Same type rules and hours.minutes totals as the print-all branch
                            // above.
                            if (item.MISSION_TYPE == 2)
                            {
                                M.TypeMission = "ماموریت 24 ساعته";
                                double h = 24 * 60;
                                M.SumMissionHours = Math.Round(h / 60);
                            }
                            else if (item.MISSION_TYPE == 1)
                            {
                                M.TypeMission = "ماموریت شیفتی";

                                double sum = 0;
                                sum = (item.OutCycle_DATETIME.Value - item.InCycle_DATETIME.Value).TotalMinutes;
                                int ml = int.Parse(Math.Round(sum).ToString());
                                int hour = ml / 60;
                                double min = (double.Parse(ml.ToString()) % 60) / 100;
                                M.SumMissionHours = hour + min;
                            }

                            else
                            {
                                M.TypeMission = "ماموریت ساعتی";

                                int ml = int.Parse(Math.Round((item.OutCycle_DATETIME.Value - item.InCycle_DATETIME.Value).TotalMinutes).ToString());
                                int hour = ml / 60;
                                double min = (double.Parse(ml.ToString()) % 60) / 100;
                                M.SumMissionHours = hour + min;
                            }

                            C2.Add(M);
                        }
                        StiReport P = new StiReport();
                        if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                        {
                       
                            P.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\PrintMissionR.mrt");
                            P.RegBusinessObject("MissionPrintP", C2);

                            P.Compile();
                            P.Show();
                            if (!flagisForlag)
                                new ClassSettings().SaveLog(1569, personidp, StartDate: startdate, EndDate: Enddate);

                        }
                       
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The print button uses PrineSet and its template; the column-based ClassMakeReport path
        /// in ButtonPrinto is separate.
        /// </summary>
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PrineSet();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keeps the personnel-number box numeric: typed text that Convert.ToInt32 cannot parse,
        /// such as a letter, throws and is marked handled, which stops it from being entered.
        /// </summary>
        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Closing the start picker applies the picked range and refreshes the heading.
        /// </summary>
        private void DatePickerStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {

                searchMission();
                Labeldefinationfill();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
