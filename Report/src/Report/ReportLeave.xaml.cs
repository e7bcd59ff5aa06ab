/*
 * Shows a filterable list of personnel leave in a WPF list view and turns it into printed leave
 * reports. ShowAllLeavCycle, and the similar ShowLeave, read leaves, employees, legal statuses and
 * public holidays for the chosen date range. They fill Source, the rows bound to lstPersonalList,
 * and build leavpr, one ClassLeavePrint per leave of each listed employee, holding its length and
 * the accrued entitlement in minutes. PrintSet groups leavpr by employee and leave type into
 * totals and a remaining balance for a Stimulsoft report. PrintL sends the visible columns and
 * rows to ClassMakeReport. ShowAllLeavCycle, ShowLeave and Labeldefinationfill return early until
 * the constructor sets flag; ButtonObject_Click fills objectlistbox, whose flagged slots
 * BindGridView turns into the grid columns that the sort handlers and PrintL read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using DataBase;
using DataBase.Class;
using Report.Class;
using Report.FolderReportUserControls;
using SharedDLL.TranslateLanguage.Classes;
using Stimulsoft.Report;

namespace Report
{
    /// <summary>
    /// Interaction logic for ReportLeave.xaml
    /// </summary>
    public partial class ReportLeave : UserControl
    {

        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        /// <summary>
        /// Column descriptors for the grid. ButtonObject_Click fills slots 1 to 21 and BindGridView
        /// reads exactly that range, so a new column needs the same index in both places; this code
        /// sets no other slot.
        /// </summary>
        public ObjectListBox[] objectlistbox = new ObjectListBox[50];
        /// <summary>
        /// Sort direction for the next column sort: true appends desc. Both sort handlers flip it
        /// after each sort, so the first sort is descending and later sorts alternate. The combo
        /// box and header clicks share the one value.
        /// </summary>
        bool orderType = true;
        ClassMakeReport classMakeReport;
        /// <summary>
        /// True when the control is opened with caller-given dates. The date pickers then only
        /// display startdate and Enddate instead of supplying them, the current-period branch is
        /// bypassed, and Setoption and PrintSet write no activity log.
        /// </summary>
        bool flagisForlag = false;
        bool flagTypeEdite = false;
        /// <summary>
        /// Employee ID given by the caller. When it is above zero, PrintSet skips print-all and
        /// prints this employee in place of the selected row, although a row must still be
        /// selected.
        /// </summary>
        public int idEdite = 0;

        private csLanguageManage lang = new csLanguageManage();
        /// <summary>
        /// Guard for ShowLeave, ShowAllLeavCycle and Labeldefinationfill. The constructor sets it
        /// after InitializeComponent, so any call of them before that point returns at once.
        /// </summary>
        bool flag = false;

        /// <summary>
        /// Rows bound to lstPersonalList, one per leave, with employee fields copied in. LOAN_ID
        /// carries the leave ID, which PrintSet uses to find the matching leavpr row.
        /// </summary>
        List<PersonalTableNew> Source = new List<PersonalTableNew>();
        /// <summary>
        /// Public shift rows. The constructor and ShowLeave load them and CalcWeeklyWork reads the
        /// first row. Inside ShowAllLeavCycle a local Q4 holding leave rows hides this field.
        /// </summary>
        List<PayRollSetShiftPublic> Q4 = new List<PayRollSetShiftPublic>();
        /// <summary>
        /// The ThursdayWorkingMode setting loaded in the constructor, or null when no unrecycled
        /// row exists. ShowLeave reads it as this.setsystem, because a local of the same name there
        /// holds a different setting.
        /// </summary>
        PayRollSettingSystem setsystem = new PayRollSettingSystem();
        /// <summary>
        /// One ClassLeavePrint per leave of each employee in Source, replaced by each load;
        /// PrintSet sums it per employee and leave type.
        /// </summary>
        List<ClassLeavePrint> leavpr = new List<ClassLeavePrint>();
        /// <summary>
        /// Minute accumulator used by CalcWeeklyWork. ShowLeave declares a local of the same name
        /// that hides it.
        /// </summary>
        double sumWorkinginmonth = 0;
        /// <summary>
        /// Average day length from CalcWeeklyWork, zero until that runs. ShowLeave adds it for a
        /// Thursday when the Thursday setting is on but its text is empty.
        /// </summary>
        TimeSpan HoursPerDayMid = new TimeSpan(0, 0, 0);
        List<PayRollDeviceEOC> deviceo = new List<PayRollDeviceEOC>();
        /// <summary>
        /// Report range. The constructor seeds it, each load may replace it from the period combo
        /// box or the pickers, and the logs in Setoption and PrintSet record it.
        /// </summary>
        DateTime startdate = new DateTime();
        DateTime Enddate = new DateTime();

        /// <summary>
        /// Stores the caller options, seeds the date range, builds the controls and runs the first
        /// load. The database context stays open for the whole body, so Q4 and setsystem are read
        /// through it after InitializeComponent.
        /// </summary>
        public ReportLeave(bool _flagisForlag = false, DateTime? datestartv = null, DateTime? dateEndtv = null,
            bool _flagTypeEdite = false, int _idEdite = 0, decimal _personalIdset = 0)
        {

            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                idEdite = _idEdite;
                flagisForlag = _flagisForlag;
                flagTypeEdite = _flagTypeEdite;
                // Callers pass both dates or neither. With neither, the range is today. With only
                // one, reading Value on the other throws InvalidOperationException before the
                // controls exist.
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
                ClassDataBaseGartevel7.AutoFamily = "";
                ClassDataBaseGartevel7.AutoName = "";
                ClassDataBaseGartevel7.AutoPersonal = "";

                InitializeComponent();
                var o = new csLanguageManage();
                o.ConvertLanguage(this, 2);

                // Setting flag here lets the ShowAllLeavCycle call below run. The pickers start at
                // today; in caller-date mode the load copies startdate and Enddate back into them.
                flag = true;
                DatePickerStart.SelectedDateTime = DatePickerEnd.SelectedDateTime = DateTime.Now;

                // The shift table is read through the still-open context; ShowLeave reloads the
                // same field on each run.
                Q4 = db.PayRollSetShiftPublics.ToList();

                // FirstOrDefault gives null when no unrecycled ThursdayWorkingMode row exists, and
                // ShowLeave checks for null before reading its flag. A null Recycle value counts
                // as not recycled here and in every Recycle check below.
                setsystem = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode" &&
                  (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                ShowAllLeavCycle();
                // Each header is added and SelectedIndex is set to 0 on every pass.
                // cmbSort1_SelectionChanged ignores index 0, so filling the box does not sort the
                // list.
                foreach (var item in grdPersonalList.Columns)
                {
                    cmbSort1.Items.Add(item.Header);
                    cmbSort1.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Writes the leave-view event to the activity log with the current range, unless the
        /// control runs in caller-date mode. Any failure goes to the shared exception handler
        /// instead of reaching the caller.
        /// </summary>
        public void Setoption()
        {
            try
            {
                if (!flagisForlag)
                {
                    DataBase.ClassSettings classsetting = new DataBase.ClassSettings();
                    classsetting.SaveLog((int)ListEvent09.مرخصی_پرسنلی, 0, null, 0, startdate, Enddate, null);

                }
                else
                {
                }


            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {


        }

        /// <summary>
        /// Loads leaves that overlap the range and fills Source with employee, shift, entitlement
        /// and opening-balance fields. It then builds leavpr, measuring daily leave in the
        /// employee's scheduled shift minutes and hourly leave from its start and end times.
        /// ShowAllLeavCycle differs: it selects leaves by LEAVE_DATEIN and measures every leave as
        /// LEAVE_DATEOUT minus LEAVE_DATEIN.
        /// </summary>
        private void ShowLeave()
        {

            if (!flag)
                return;
            try
            {
                using (Gartevel_dbGartevel7 dbGartevel1 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    ConvertorDateAndTime convert = new ConvertorDateAndTime();
                    // This local holds the flowYearLeavAndYears setting and hides the field of the
                    // same name. It decides where entitlement counting starts below; the Thursday
                    // branch reads this.setsystem, the ThursdayWorkingMode setting.
                    var setsystem = dbGartevel1.PayRollSettingSystems.Where(w =>
                  w.SETTINGSYSTEM_ENGLISHNAME == "flowYearLeavAndYears"
                    && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    // Both lists are replaced with new objects rather than cleared. The view keeps
                    // showing the old Source until ItemsSource is set at the end.
                    leavpr = new List<ClassLeavePrint>();
                    Source = new List<PersonalTableNew>();

                    List<PayRollLeave> QLeave = new List<PayRollLeave>();
                    List<PayRollVacationsPublic> HolidayPublic = new List<PayRollVacationsPublic>();
                    List<PayRollFirstDocument> Q3 = new List<PayRollFirstDocument>();
                    // All opening-balance documents are read into memory; each employee's match is
                    // found later in the Source loop.
                    Q3 = dbGartevel1.PayRollFirstDocuments.ToList();

                    // In current-period mode the combo box picks a period around today. Otherwise
                    // the pickers, or the caller-given dates, supply the range.
                    if (RadioButtonCurrent.IsChecked.Value && !flagisForlag)
                    {
                        if (ComboBoxTypePrintDay.SelectedIndex == 0)
                        {
                            // Index 0 asks the converter for the week around today, passing
                            // Saturday as first day and Friday as last.
                            startdate = convert.GetFirstDateOfWeek(DateTime.Now, DayOfWeek.Saturday);
                            Enddate = convert.GetLastDateOfWeek(DateTime.Now, DayOfWeek.Friday);
                        }
                        else if (ComboBoxTypePrintDay.SelectedIndex == 1)
                        {
                            // Index 1 converts today with ConvertDateTimeEnglishToPersian and
                            // takes that month's first and last dates from the converter. Any
                            // other index takes that year's bounds the same way.
                            var o = convert.ConvertDateTimeEnglishToPersian(DateTime.Now);
                            Enddate = convert.GetLastDateOfmonth(o);
                            startdate = convert.GetfirstDateOfmonth(o);
                        }
                        else
                        {
                            var o = convert.ConvertDateTimeEnglishToPersian(DateTime.Now);
                            startdate = convert.Getyearstarts(o);
                            Enddate = convert.GetyearEnd(o);
                        }
                        // A leave is kept when it overlaps the range: it starts on or before the
                        // last day and ends on or after the first, comparing dates only. For a
                        // range from the 12th to the 20th, a leave from the 10th to the 15th is
                        // kept and one ending on the 11th is not.
                        QLeave = dbGartevel1.PayRollLeaves.Where(w => w.LEAVE_DATESTART.Value.Date <= Enddate.Date &&
                            w.LEAVE_DATEEND.Value.Date >= startdate.Date &&
                            (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();

                        // Public holidays inside the range, compared by date. Daily leave below
                        // skips these days; days of a leave outside the range find no holiday here
                        // and count as working days.
                        HolidayPublic =
                           dbGartevel1.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= startdate.Date
                               && w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= Enddate.Date).ToList();
                    }
                    else
                    {
                        if (!flagisForlag)
                        {
                            // In normal mode the pickers supply the range. Date drops the time of
                            // day so the comparisons work on whole days.
                            startdate = DatePickerStart.SelectedDateTime.Value.Date;
                            Enddate = DatePickerEnd.SelectedDateTime.Value.Date;
                        }
                        else
                        {
                            // In caller-date mode the pickers only display the given range.
                            DatePickerStart.SelectedDateTime = startdate;
                            DatePickerEnd.SelectedDateTime = Enddate;
                        }
                        QLeave = dbGartevel1.PayRollLeaves.Where(w => w.LEAVE_DATESTART.Value.Date <= Enddate.Date && w.LEAVE_DATEEND.Value.Date >= startdate.Date &&
                            (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();

                        HolidayPublic =
                          dbGartevel1.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= startdate.Date
                              && w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= Enddate.Date).ToList();
                    }

                    List<PayRollPersonal> Q2 = new List<PayRollPersonal>();


                    // Builds a string predicate from the non-empty filter boxes, joining clauses
                    // with && only between two present parts. Example: family and name typed,
                    // personnel number empty: a is empty, s is empty, and d is " && ". The result
                    // is PERSONAL_FAMILY.Contains(@1) && PERSONAL_NAME.Contains(@2).
                    var a = AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                    var b = AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                    var s = (a == string.Empty || b == string.Empty) ? "" : " && ";
                    var c = AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                    var d = (a + s + b == string.Empty || c == string.Empty) ? "" : " && ";
                    var whereS = a + s + b + d + c;

                    // All three box texts are always passed, so @0, @1 and @2 keep their positions
                    // whichever clauses are present. With no filter text, the else branch joins
                    // every employee with PERSONAL_STATE false.
                    if (whereS != string.Empty)
                    {
                        Q2 = dbGartevel1.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).AsQueryable()
                            .Where(whereS, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();

                        // The cross product with a PERSONALID match acts as an inner join. It
                        // gives one row per leave whose employee passed the filter: an employee
                        // with three leaves gives three Source rows, and one with no leave in the
                        // range gives none.
                        var q = from one in QLeave
                                from two in Q2
                                where
                                      two.PERSONALID == one.PERSONALID

                                select new
                                {
                                    one.LEAVE_FULLTIME,
                                    one.ID,
                                    one.LEAVE_DATESTART,
                                    one.LEAVE_DATEEND,
                                    one.LEAVE_ETIME,
                                    one.LEAVE_STIME,
                                    one.LEAVE_TYPELEAVE,
                                    one.PERSONALID,
                                    two.PERSONAL_NAME,
                                    two.PERSONAL_NPERSSONAL,
                                    two.PERSONAL_FAMILY
                                };
                        // LOAN_ID receives the leave ID; PrintSet looks the leave up in leavpr
                        // through it.
                        foreach (var item in q)
                        {
                            Source.Add(new PersonalTableNew()
                            {
                                PERSONALID = item.PERSONALID.Value,
                                LOAN_ID = item.ID,
                                LEAVE_DATESTART = item.LEAVE_DATESTART,
                                LEAVE_DATEEND = item.LEAVE_DATEEND,
                                LEAVE_STIME = item.LEAVE_STIME,
                                LEAVE_ETIME = item.LEAVE_ETIME,
                                LEAVE_TYPELEAVE = item.LEAVE_TYPELEAVE,
                                LEAVE_FULLTIME = item.LEAVE_FULLTIME,
                                PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = item.PERSONAL_NAME,
                                PERSONAL_FAMILY = item.PERSONAL_FAMILY
                            });
                        }
                    }
                    else
                    {
                        Q2 = dbGartevel1.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();

                        var q = from one in QLeave
                                from two in Q2
                                where
                                    two.PERSONALID == one.PERSONALID
                                select new
                                {

                                    one.LEAVE_FULLTIME,
                                    one.ID,
                                    one.LEAVE_DATESTART,
                                    one.LEAVE_DATEEND,
                                    one.LEAVE_ETIME,
                                    one.LEAVE_STIME,
                                    one.LEAVE_TYPELEAVE,
                                    one.PERSONALID,
                                    two.PERSONAL_NAME,
                                    two.PERSONAL_NPERSSONAL,
                                    two.PERSONAL_FAMILY
                                };
                        foreach (var item in q)
                        {
                            Source.Add(new PersonalTableNew()
                            {
                                PERSONALID = item.PERSONALID.Value,
                                LEAVE_DATESTART = item.LEAVE_DATESTART,
                                LOAN_ID = item.ID,
                                LEAVE_DATEEND = item.LEAVE_DATEEND,
                                LEAVE_STIME = item.LEAVE_STIME,
                                LEAVE_ETIME = item.LEAVE_ETIME,
                                LEAVE_TYPELEAVE = item.LEAVE_TYPELEAVE,
                                LEAVE_FULLTIME = item.LEAVE_FULLTIME,
                                PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = item.PERSONAL_NAME,
                                PERSONAL_FAMILY = item.PERSONAL_FAMILY
                            });
                        }
                    }
                    // Private and public shifts are read in full for the copy loop. Q4 here is the
                    // field, refilled on each run.
                    List<PayRollSetShiftPrivate> Q33 = new List<PayRollSetShiftPrivate>();
                    Q33 = dbGartevel1.PayRollSetShiftPrivates.ToList();

                    Q4 = new List<PayRollSetShiftPublic>();
                    Q4 = dbGartevel1.PayRollSetShiftPublics.ToList();
                    // The first unrecycled public legal status is the fallback entitlement rate
                    // for employees without a private one.
                    var legalstatuspublic = dbGartevel1.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).FirstOrDefault();
                    var legalstatusprivate = dbGartevel1.PayRollLegalStatusPrivates.Where(w =>
                    w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null).ToList();
                    {
                        // For every employee and each Source row of that employee, the employee
                        // fields are copied again. The shift comes from the employee's first
                        // private shift row, or else the first public row, and the rate from the
                        // private legal status, or else the public one. All rows of one employee
                        // thus carry the same values, so the grouping below can read them from the
                        // first row.
                        for (int i = 0; i < Q2.Count(); i++)
                        {
                            for (int i1 = 0; i1 < Source.Count(); i1++)
                            {
                                if (Q2[i].PERSONALID == Source[i1].PERSONALID)
                                {
                                    Source[i1].PERSONALID = Q2[i].PERSONALID;
                                    Source[i1].PERSONAL_NPERSSONAL = Q2[i].PERSONAL_NPERSSONAL;
                                    Source[i1].PERSONAL_A1NUMBER = Q2[i].PERSONAL_A1NUMBER;
                                    Source[i1].PERSONAL_A2NUMBER = Q2[i].PERSONAL_A2NUMBER;
                                    Source[i1].PERSONAL_INSNUMBER = Q2[i].PERSONAL_INSNUMBER;
                                    Source[i1].PERSONAL_JOB = Q2[i].PERSONAL_JOB;
                                    Source[i1].PERSONAL_GNAME = Q2[i].PERSONAL_GNAME;
                                    Source[i1].PERSONAL_ENTERPRISE = Q2[i].PERSONAL_ENTERPRISE;
                                    Source[i1].PERSONAL_AMOUNTWHPM = Q2[i].PERSONAL_AMOUNTWHPM;
                                    Source[i1].PERSONAL_TINSURANCE = Q2[i].PERSONAL_TINSURANCE;
                                    Source[i1].PERSONAL_TTAX = Q2[i].PERSONAL_TTAX;
                                    Source[i1].PERSONAL_WORKHOUSE = Q2[i].PERSONAL_WORKHOUSE;
                                    Source[i1].PERSONAL_PPAYMENT = Q2[i].PERSONAL_PPAYMENT;
                                    Source[i1].PERSONAL_TCOOPERATION = Q2[i].PERSONAL_TCOOPERATION;
                                    Source[i1].PERSONAL_WBDATE = Q2[i].PERSONAL_WBDATE;
                                    Source[i1].PERSONAL_NAME = Q2[i].PERSONAL_NAME;
                                    Source[i1].PERSONAL_FAMILY = Q2[i].PERSONAL_FAMILY;


                                    // All 28 in and out times, four per weekday, come from this
                                    // private row, or from Q4[0] when the employee has none.
                                    var tempQ = Q33.Where(w => w.PERSONALID == Q2[i].PERSONALID).FirstOrDefault();
                                    if (tempQ != null)
                                    {
                                        Source[i1].SETSHIFTPRIVATE_INSAT1 = tempQ.SETSHIFTPRIVATE_INSAT1;
                                        Source[i1].SETSHIFTPRIVATE_INSAT2 = tempQ.SETSHIFTPRIVATE_INSAT2;
                                        Source[i1].SETSHIFTPRIVATE_OUTSAT1 = tempQ.SETSHIFTPRIVATE_OUTSAT1;
                                        Source[i1].SETSHIFTPRIVATE_OUTSAT2 = tempQ.SETSHIFTPRIVATE_OUTSAT2;

                                        Source[i1].SETSHIFTPRIVATE_INSUN1 = tempQ.SETSHIFTPRIVATE_INSUN1;
                                        Source[i1].SETSHIFTPRIVATE_INSUN2 = tempQ.SETSHIFTPRIVATE_INSUN2;
                                        Source[i1].SETSHIFTPRIVATE_OUTSUN1 = tempQ.SETSHIFTPRIVATE_OUTSUN1;
                                        Source[i1].SETSHIFTPRIVATE_OUTSUN2 = tempQ.SETSHIFTPRIVATE_OUTSUN2;

                                        Source[i1].SETSHIFTPRIVATE_INMON1 = tempQ.SETSHIFTPRIVATE_INMON1;
                                        Source[i1].SETSHIFTPRIVATE_INMON2 = tempQ.SETSHIFTPRIVATE_INMON2;
                                        Source[i1].SETSHIFTPRIVATE_OUTMON1 = tempQ.SETSHIFTPRIVATE_OUTMON1;
                                        Source[i1].SETSHIFTPRIVATE_OUTMON2 = tempQ.SETSHIFTPRIVATE_OUTMON2;

                                        Source[i1].SETSHIFTPRIVATE_INTUE1 = tempQ.SETSHIFTPRIVATE_INTUE1;
                                        Source[i1].SETSHIFTPRIVATE_INTUE2 = tempQ.SETSHIFTPRIVATE_INTUE2;
                                        Source[i1].SETSHIFTPRIVATE_OUTTUE1 = tempQ.SETSHIFTPRIVATE_OUTTUE1;
                                        Source[i1].SETSHIFTPRIVATE_OUTTUE2 = tempQ.SETSHIFTPRIVATE_OUTTUE2;

                                        Source[i1].SETSHIFTPRIVATE_INTHUR1 = tempQ.SETSHIFTPRIVATE_INTHUR1;
                                        Source[i1].SETSHIFTPRIVATE_INTHUR2 = tempQ.SETSHIFTPRIVATE_INTHUR2;
                                        Source[i1].SETSHIFTPRIVATE_OUTTHUR1 = tempQ.SETSHIFTPRIVATE_OUTTHUR1;
                                        Source[i1].SETSHIFTPRIVATE_OUTTHUR2 = tempQ.SETSHIFTPRIVATE_OUTTHUR2;

                                        Source[i1].SETSHIFTPRIVATE_INWEN1 = tempQ.SETSHIFTPRIVATE_INWEN1;
                                        Source[i1].SETSHIFTPRIVATE_INWEN2 = tempQ.SETSHIFTPRIVATE_INWEN2;
                                        Source[i1].SETSHIFTPRIVATE_OUTWEN1 = tempQ.SETSHIFTPRIVATE_OUTWEN1;
                                        Source[i1].SETSHIFTPRIVATE_OUTWEN2 = tempQ.SETSHIFTPRIVATE_OUTWEN2;

                                        Source[i1].SETSHIFTPRIVATE_INFRI1 = tempQ.SETSHIFTPRIVATE_INFRI1;
                                        Source[i1].SETSHIFTPRIVATE_INFRI2 = tempQ.SETSHIFTPRIVATE_INFRI2;
                                        Source[i1].SETSHIFTPRIVATE_OUTFRI1 = tempQ.SETSHIFTPRIVATE_OUTFRI1;
                                        Source[i1].SETSHIFTPRIVATE_OUTFRI2 = tempQ.SETSHIFTPRIVATE_OUTFRI2;
                                    }
                                    else
                                    {
                                        Source[i1].SETSHIFTPRIVATE_INSAT1 = Q4[0].SETSHIFTPUBLIC_INSAT1;
                                        Source[i1].SETSHIFTPRIVATE_INSAT2 = Q4[0].SETSHIFTPUBLIC_INSAT2;
                                        Source[i1].SETSHIFTPRIVATE_OUTSAT1 = Q4[0].SETSHIFTPUBLIC_OUTSAT1;
                                        Source[i1].SETSHIFTPRIVATE_OUTSAT2 = Q4[0].SETSHIFTPUBLIC_OUTSAT2;

                                        Source[i1].SETSHIFTPRIVATE_INSUN1 = Q4[0].SETSHIFTPUBLIC_INSUN1;
                                        Source[i1].SETSHIFTPRIVATE_INSUN2 = Q4[0].SETSHIFTPUBLIC_INSUN2;
                                        Source[i1].SETSHIFTPRIVATE_OUTSUN1 = Q4[0].SETSHIFTPUBLIC_OUTSUN1;
                                        Source[i1].SETSHIFTPRIVATE_OUTSUN2 = Q4[0].SETSHIFTPUBLIC_OUTSUN2;

                                        Source[i1].SETSHIFTPRIVATE_INMON1 = Q4[0].SETSHIFTPUBLIC_INMON1;
                                        Source[i1].SETSHIFTPRIVATE_INMON2 = Q4[0].SETSHIFTPUBLIC_INMON2;
                                        Source[i1].SETSHIFTPRIVATE_OUTMON1 = Q4[0].SETSHIFTPUBLIC_OUTMON1;
                                        Source[i1].SETSHIFTPRIVATE_OUTMON2 = Q4[0].SETSHIFTPUBLIC_OUTMON2;

                                        Source[i1].SETSHIFTPRIVATE_INTUE1 = Q4[0].SETSHIFTPUBLIC_INTUE1;
                                        Source[i1].SETSHIFTPRIVATE_INTUE2 = Q4[0].SETSHIFTPUBLIC_INTUE2;
                                        Source[i1].SETSHIFTPRIVATE_OUTTUE1 = Q4[0].SETSHIFTPUBLIC_OUTTUE1;
                                        Source[i1].SETSHIFTPRIVATE_OUTTUE2 = Q4[0].SETSHIFTPUBLIC_OUTTUE2;

                                        Source[i1].SETSHIFTPRIVATE_INTHUR1 = Q4[0].SETSHIFTPUBLIC_INTHUR1;
                                        Source[i1].SETSHIFTPRIVATE_INTHUR2 = Q4[0].SETSHIFTPUBLIC_INTHUR2;
                                        Source[i1].SETSHIFTPRIVATE_OUTTHUR1 = Q4[0].SETSHIFTPUBLIC_OUTTHUR1;
                                        Source[i1].SETSHIFTPRIVATE_OUTTHUR2 = Q4[0].SETSHIFTPUBLIC_OUTTHUR2;

                                        Source[i1].SETSHIFTPRIVATE_INWEN1 = Q4[0].SETSHIFTPUBLIC_INWEN1;
                                        Source[i1].SETSHIFTPRIVATE_INWEN2 = Q4[0].SETSHIFTPUBLIC_INWEN2;
                                        Source[i1].SETSHIFTPRIVATE_OUTWEN1 = Q4[0].SETSHIFTPUBLIC_OUTWEN1;
                                        Source[i1].SETSHIFTPRIVATE_OUTWEN2 = Q4[0].SETSHIFTPUBLIC_OUTWEN2;

                                        Source[i1].SETSHIFTPRIVATE_INFRI1 = Q4[0].SETSHIFTPUBLIC_INFRI1;
                                        Source[i1].SETSHIFTPRIVATE_INFRI2 = Q4[0].SETSHIFTPUBLIC_INFRI2;
                                        Source[i1].SETSHIFTPRIVATE_OUTFRI1 = Q4[0].SETSHIFTPUBLIC_OUTFRI1;
                                        Source[i1].SETSHIFTPRIVATE_OUTFRI2 = Q4[0].SETSHIFTPUBLIC_OUTFRI2;
                                    }
                                    var tempLegalstatus = legalstatusprivate.Where(w => w.PERSONALID == Source[i1].PERSONALID).FirstOrDefault();
                                    if (tempLegalstatus != null)
                                        Source[i1].LEGALSTATUSPRIVATE_APLEAVE = tempLegalstatus.LEGALSTATUSPRIVATE_APLEAVE;
                                    else
                                        Source[i1].LEGALSTATUSPRIVATE_APLEAVE = legalstatuspublic.LEGALSTATUSPUBLIC_APLEAVE;

                                }
                            }
                        }

                        // Opening balance: the employee's first document with hours supplies the
                        // starting leave hours and the negative flag that PrintSet reads. Rows
                        // without such a document keep both fields null.
                        for (int i = 0; i < Source.Count; i++)
                        {

                            var tempfirstDD = Q3.Where(w => w.PERSONALID == Source[i].PERSONALID &&
                           w.FIRSTDOCUMENT_HOURS.HasValue).FirstOrDefault();

                            if (tempfirstDD != null)
                            {
                                Source[i].FIRSTDOCUMENT_FIRSTLEAVHOURS = tempfirstDD.FIRSTDOCUMENT_HOURS;
                                Source[i].FIRSTDOCUMENT_NEGATIV = tempfirstDD.FIRSTDOCUMENT_NEGATIVE;
                            }
                        }
                    }
                    // This local hides the field of the same name; each daily leave resets it
                    // below.
                    double sumWorkinginmonth = 0;

                    // QLeave is reloaded with every unrecycled leave, so each employee's leavpr
                    // rows cover all of their leaves, not only those in the range. The employees
                    // themselves still come only from Source.
                    QLeave = dbGartevel1.PayRollLeaves.Where(w =>
                  (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();

                    // One pass per employee. temp, the first Source row of that employee, supplies
                    // name, hire date, entitlement rate and shift times for all of their leaves.
                    var Q7 = Source.GroupBy(p => p.PERSONALID).ToList();
                    {
                        for (int i2 = 0; i2 < Q7.Count(); i2++)
                        {
                            var temp = Source.Where(w => w.PERSONALID == Q7.ElementAt(i2).Key).FirstOrDefault();
                            int sum = 0;

                            // Accrued entitlement in minutes. The rate times 100, 60 and divided
                            // by 100 is the rate times 60; it is scaled by the days counted,
                            // inclusive, divided by 30. With the flowYearLeavAndYears flag on,
                            // counting starts at the later of the hire date and the year start
                            // from Getyearstarts, otherwise at the hire date. Example: rate 2 and
                            // 89 days between start and today give (89 + 1) / 30 = 3, times 120,
                            // so 360 minutes.
                            if (setsystem != null && setsystem.SETTINGSYSTEM_FLAG == true)
                            {
                                var tsd1 = convert.Getyearstarts(DateTime.Now);
                                if (temp.PERSONAL_WBDATE.Value.Date < tsd1)
                                {
                                    sum = int.Parse(Math.Round(((DateTime.Now.Date - tsd1.Date).TotalDays + 1) / 30 *
                                   (temp.LEGALSTATUSPRIVATE_APLEAVE.Value * 100 * 60 / 100), 0).ToString());
                                }
                                else
                                {
                                    sum = int.Parse(Math.Round(((DateTime.Now.Date - temp.PERSONAL_WBDATE.Value.Date).TotalDays + 1) / 30 *
                                   (temp.LEGALSTATUSPRIVATE_APLEAVE.Value * 100 * 60 / 100), 0).ToString());
                                }

                            }
                            else
                            {
                                sum = int.Parse(Math.Round(((DateTime.Now.Date - temp.PERSONAL_WBDATE.Value.Date).TotalDays + 1) / 30 *
                             (temp.LEGALSTATUSPRIVATE_APLEAVE.Value * 100 * 60 / 100), 0).ToString());
                            }


                            // Whole hours and leftover minutes of the entitlement, for
                            // allLeaveTimespan: 360 gives 6 and 0.
                            var Resther = sum / 60;
                            var houerVait = sum % 60;

                            // LEAVE_FULLTIME true selects daily leave, measured from shift times;
                            // false selects hourly leave, measured from STIME and ETIME. A null
                            // LEAVE_FULLTIME matches neither list, so that leave gets no leavpr
                            // row.
                            var tempTashviki = QLeave.Where(w => w.PERSONALID == Q7.ElementAt(i2).Key && w.LEAVE_FULLTIME == true).ToList();

                            var tempBedoneHoghogh = QLeave.Where(w => w.PERSONALID == Q7.ElementAt(i2).Key && w.LEAVE_FULLTIME == false).ToList();



                            for (int i1 = 0; i1 < tempBedoneHoghogh.Count(); i1++)
                            {
                                ClassLeavePrint LeavePr = new ClassLeavePrint();
                                LeavePr.dateEnter = tempBedoneHoghogh[i1].LEAVE_DATESTART;
                                LeavePr.dateExit = tempBedoneHoghogh[i1].LEAVE_DATEEND;
                                LeavePr.enter = tempBedoneHoghogh[i1].LEAVE_STIME;
                                LeavePr.exit = tempBedoneHoghogh[i1].LEAVE_ETIME;
                                LeavePr.leaveID = tempBedoneHoghogh[i1].ID;
                                LeavePr.PERSONALID = Q7.ElementAt(i2).Key;
                                // Hourly leave uses only the time-of-day values STIME and ETIME;
                                // an ETIME earlier than STIME is on the next day.
                                var qwe22 = int.Parse(System.Math.Round((tempBedoneHoghogh[i1].LEAVE_ETIME.Value - tempBedoneHoghogh[i1].LEAVE_STIME.Value + TimeSpan.FromDays(tempBedoneHoghogh[i1].LEAVE_ETIME.Value < tempBedoneHoghogh[i1].LEAVE_STIME.Value ? 1 : 0)).TotalMinutes).ToString());
                                // Example: STIME 22:00 and ETIME 01:30 give minus 20:30 plus one
                                // day, 210 minutes, so qwe2 is 3 and qwe3 is 30.
                                var qwe2 = qwe22 / 60;
                                var qwe3 = qwe22 % 60;
                                // SumLeaveHours holds minutes as hundredths, not as a fraction of
                                // an hour: 210 minutes become 3 + 30 / 100 = 3.30, read as 3 h 30
                                // min, while the TimeSpan holds the real 3:30. PrintSet formats
                                // its totals in the same hours.minutes form.
                                var qwe4 = (double.Parse(qwe22.ToString()) % 60) / 100.00;
                                LeavePr.SumLeaveHoursTimespan = new TimeSpan(qwe2, qwe3, 0);
                                LeavePr.SumLeaveHours = qwe2 + qwe4;
                                LeavePr.NameFamily = temp.PERSONAL_NAME + "  " + temp.PERSONAL_FAMILY;
                                LeavePr.allLeave = sum;
                                LeavePr.allLeaveTimespan = new TimeSpan(Resther, houerVait, 0);
                                LeavePr.Npersonal = temp.PERSONAL_NPERSSONAL;
                                LeavePr.TypeLe = tempBedoneHoghogh[i1].LEAVE_TYPELEAVE.Value;
                                // TypeLeave gets one of two fixed labels chosen by LEAVE_FULLTIME;
                                // in this loop the flag is always false.
                                LeavePr.TypeLeave = ((tempBedoneHoghogh[i1].LEAVE_FULLTIME == true) ? "روزانه" : "ساعتی");
                                leavpr.Add(LeavePr);
                            }
                            if (tempTashviki.Count > 0)
                            {
                                for (int i1 = 0; i1 < tempTashviki.Count(); i1++)
                                {
                                    // Reset for each leave so that only its own days are summed.
                                    sumWorkinginmonth = 0;
                                    DateTime counterday;
                                    counterday = tempTashviki[i1].LEAVE_DATESTART.Value.Date;
                                    // Days counted inclusive: a leave from Saturday to Monday
                                    // gives 2 + 1 = 3 passes.
                                    var sssd = (tempTashviki[i1].LEAVE_DATEEND.Value.Date - tempTashviki[i1].LEAVE_DATESTART.Value.Date).TotalDays + 1;
                                    for (int i22 = 0; i22 < sssd; i22++)
                                    {
                                        // A public holiday adds nothing; any other day adds the
                                        // employee's one or two shift blocks for that weekday.
                                        // Example: a Saturday to Monday leave with Sunday a
                                        // holiday, Saturday 08:00 to 12:00 and 13:00 to 16:00,
                                        // Monday 08:00 to 14:00, gives 240 + 180 + 360 = 780
                                        // minutes.
                                        var temproot = HolidayPublic.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == counterday.Date).FirstOrDefault();
                                        if (temproot == null)
                                        {
                                            if (counterday.DayOfWeek == DayOfWeek.Saturday)
                                            {
                                                // A block counts only when its out time is set; its
                                                // in time is then read with Value.
                                                if (temp.SETSHIFTPRIVATE_OUTSAT1.HasValue)
                                                {
                                                    sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTSAT1.Value - temp.SETSHIFTPRIVATE_INSAT1.Value).TotalMinutes;
                                                }

                                                if (temp.SETSHIFTPRIVATE_OUTSAT2.HasValue)
                                                {
                                                    sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTSAT2.Value - temp.SETSHIFTPRIVATE_INSAT2.Value).TotalMinutes;
                                                }
                                            }
                                            else if (counterday.DayOfWeek == DayOfWeek.Sunday)
                                            {
                                                if (temp.SETSHIFTPRIVATE_OUTSUN1.HasValue)
                                                {
                                                    sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTSUN1.Value - temp.SETSHIFTPRIVATE_INSUN1.Value).TotalMinutes;
                                                }

                                                if (temp.SETSHIFTPRIVATE_OUTSUN2.HasValue)
                                                {
                                                    sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTSUN2.Value - temp.SETSHIFTPRIVATE_INSUN2.Value).TotalMinutes;
                                                }
                                            }
                                            else if (counterday.DayOfWeek == DayOfWeek.Monday)
                                            {
                                                if (temp.SETSHIFTPRIVATE_OUTMON1.HasValue)
                                                {
                                                    sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTMON1.Value - temp.SETSHIFTPRIVATE_INMON1.Value).TotalMinutes;
                                                }

                                                if (temp.SETSHIFTPRIVATE_OUTMON2.HasValue)
                                                {
                                                    sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTMON2.Value - temp.SETSHIFTPRIVATE_INMON2.Value).TotalMinutes;
                                                }
                                            }
                                            else if (counterday.DayOfWeek == DayOfWeek.Tuesday)
                                            {
                                                if (temp.SETSHIFTPRIVATE_OUTTUE1.HasValue)
                                                {
                                                    sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTTUE1.Value - temp.SETSHIFTPRIVATE_INTUE1.Value).TotalMinutes;
                                                }

                                                if (temp.SETSHIFTPRIVATE_OUTTUE2.HasValue)
                                                {
                                                    sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTTUE2.Value - temp.SETSHIFTPRIVATE_INTUE2.Value).TotalMinutes;
                                                }
                                            }
                                            else if (counterday.DayOfWeek == DayOfWeek.Wednesday)
                                            {
                                                if (temp.SETSHIFTPRIVATE_OUTWEN1.HasValue)
                                                {
                                                    sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTWEN1.Value - temp.SETSHIFTPRIVATE_INWEN1.Value).TotalMinutes;
                                                }

                                                if (temp.SETSHIFTPRIVATE_OUTWEN2.HasValue)
                                                {
                                                    sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTWEN2.Value - temp.SETSHIFTPRIVATE_INWEN2.Value).TotalMinutes;
                                                }
                                            }
                                            else if (counterday.DayOfWeek == DayOfWeek.Thursday)
                                            {
                                                // Thursday reads this.setsystem, the
                                                // ThursdayWorkingMode setting. With its flag on,
                                                // SETTINGSYSTEM_SHARH is taken as hours from the
                                                // first two characters and minutes from the rest, so
                                                // "0430" adds 270 minutes; empty text adds
                                                // HoursPerDayMid instead. With the flag off or no
                                                // setting, Thursday uses its shift blocks like any
                                                // other day.
                                                if (this.setsystem != null && this.setsystem.SETTINGSYSTEM_FLAG == true)
                                                {
                                                    if (this.setsystem.SETTINGSYSTEM_SHARH != "")
                                                    {
                                                        sumWorkinginmonth = sumWorkinginmonth + new TimeSpan(int.Parse(this.setsystem.SETTINGSYSTEM_SHARH.Substring(0, 2)), int.Parse(this.setsystem.SETTINGSYSTEM_SHARH.Substring(2)), 0).TotalMinutes;
                                                    }
                                                    else
                                                    {
                                                        sumWorkinginmonth = sumWorkinginmonth + HoursPerDayMid.TotalMinutes;
                                                    }
                                                }
                                                else
                                                {
                                                    if (temp.SETSHIFTPRIVATE_OUTTHUR1.HasValue)
                                                    {
                                                        sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTTHUR1.Value - temp.SETSHIFTPRIVATE_INTHUR1.Value).TotalMinutes;
                                                    }

                                                    if (temp.SETSHIFTPRIVATE_OUTTHUR2.HasValue)
                                                    {
                                                        sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTTHUR2.Value - temp.SETSHIFTPRIVATE_INTHUR2.Value).TotalMinutes;
                                                    }
                                                }
                                            }
                                            else if (counterday.DayOfWeek == DayOfWeek.Friday)
                                            {
                                                if (temp.SETSHIFTPRIVATE_OUTFRI1.HasValue)
                                                {
                                                    sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTFRI1.Value - temp.SETSHIFTPRIVATE_INFRI1.Value).TotalMinutes;
                                                }

                                                if (temp.SETSHIFTPRIVATE_OUTFRI2.HasValue)
                                                {
                                                    sumWorkinginmonth = sumWorkinginmonth + (temp.SETSHIFTPRIVATE_OUTFRI2.Value - temp.SETSHIFTPRIVATE_INFRI2.Value).TotalMinutes;
                                                }
                                            }
                                        }

                                        // Moves to the next day; the holiday match and weekday
                                        // switch read only counterday.
                                        counterday = counterday.AddDays(1);
                                    }
                                    ClassLeavePrint Leavepr1 = new ClassLeavePrint();
                                    Leavepr1.dateEnter = tempTashviki[i1].LEAVE_DATESTART;
                                    Leavepr1.dateExit = tempTashviki[i1].LEAVE_DATEEND;
                                    Leavepr1.enter = tempTashviki[i1].LEAVE_STIME;
                                    Leavepr1.exit = tempTashviki[i1].LEAVE_ETIME;
                                    Leavepr1.PERSONALID = Q7.ElementAt(i2).Key;
                                    // The day total is split like hourly leave: 780 minutes give
                                    // 13 and 0, so SumLeaveHours is 13.00 and
                                    // SumLeaveHoursTimespan 13:00.
                                    var qwe = int.Parse(System.Math.Round(sumWorkinginmonth).ToString());
                                    var qwe1 = qwe / 60;
                                    var qwe2 = qwe % 60;
                                    var qwe3 = (double.Parse(qwe.ToString()) % 60) / 100.00;
                                    Leavepr1.SumLeaveHoursTimespan = new TimeSpan(qwe1, qwe2, 0);
                                    Leavepr1.SumLeaveHours = qwe1 + qwe3;
                                    Leavepr1.NameFamily = temp.PERSONAL_NAME + "  " + temp.PERSONAL_FAMILY;
                                    Leavepr1.allLeave = sum;
                                    // Built from sum directly; it equals the Resther and houerVait
                                    // pair used for hourly rows.
                                    Leavepr1.allLeaveTimespan = new TimeSpan(sum / 60, sum % 60, 0);
                                    Leavepr1.TypeLe = tempTashviki[i1].LEAVE_TYPELEAVE.Value;
                                    Leavepr1.leaveID = tempTashviki[i1].ID;
                                    Leavepr1.Npersonal = temp.PERSONAL_NPERSSONAL;
                                    Leavepr1.TypeLeave = ((tempTashviki[i1].LEAVE_FULLTIME == true) ? "روزانه" : "ساعتی");
                                    leavpr.Add(Leavepr1);
                                }
                            }
                        }
                    }
                    // Binding happens only after all rows are filled; Refresh makes the view
                    // rebuild from the new list.
                    lstPersonalList.ItemsSource = Source;
                    lstPersonalList.Items.Refresh();
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        #region ShowLeaveCycle     
        /// <summary>
        /// The load used by the constructor and by every filter and range control. It selects
        /// leaves whose LEAVE_DATEIN falls in the range, fills Source with leave, employee,
        /// hire-date and cycle fields plus the entitlement rate, and builds leavpr. Every leave,
        /// daily or hourly, is measured as LEAVE_DATEOUT minus LEAVE_DATEIN. No shift times or
        /// opening-balance fields are copied into Source here, so after this load PrintSet finds no
        /// opening balance.
        /// </summary>
        private void ShowAllLeavCycle()
        {
            try
            {
                using (Gartevel_dbGartevel7 dbGartevel1 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (!flag)
                        return;
                    ConvertorDateAndTime convert = new ConvertorDateAndTime();
                    var setsystem = dbGartevel1.PayRollSettingSystems.Where(w =>
                  w.SETTINGSYSTEM_ENGLISHNAME == "flowYearLeavAndYears"
                    && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    leavpr = new List<ClassLeavePrint>();
                    Source = new List<PersonalTableNew>();

                    // This local holds leave rows and hides the shift field of the same name for
                    // the whole method.
                    List<PayRollLeave> Q4 = new List<PayRollLeave>();
                    List<PayRollVacationsPublic> HolidayPublic = new List<PayRollVacationsPublic>();
                    List<PayRollFirstDocument> Q3 = new List<PayRollFirstDocument>();
                    Q3 = dbGartevel1.PayRollFirstDocuments.ToList();

                    if (RadioButtonCurrent.IsChecked.Value && !flagisForlag)
                    {
                        if (ComboBoxTypePrintDay.SelectedIndex == 0)
                        {
                            startdate = convert.GetFirstDateOfWeek(DateTime.Now, DayOfWeek.Saturday);
                            Enddate = convert.GetLastDateOfWeek(DateTime.Now, DayOfWeek.Friday);
                        }
                        else if (ComboBoxTypePrintDay.SelectedIndex == 1)
                        {
                            var o = convert.ConvertDateTimeEnglishToPersian(DateTime.Now);
                            Enddate = convert.GetLastDateOfmonth(o);
                            startdate = convert.GetfirstDateOfmonth(o);
                        }
                        else
                        {
                            var o = convert.ConvertDateTimeEnglishToPersian(DateTime.Now);
                            startdate = convert.Getyearstarts(o);
                            Enddate = convert.GetyearEnd(o);
                        }
                        // Unlike ShowLeave, a leave is chosen by its LEAVE_DATEIN date alone, both
                        // ends inclusive. With a range from the 12th to the 20th, a leave entered
                        // on the 20th is kept and one entered on the 11th is not, whatever its
                        // start and end dates.
                        Q4 = dbGartevel1.PayRollLeaves.Where(w => w.LEAVE_DATEIN.Value.Date <= Enddate.Date &&
                            w.LEAVE_DATEIN.Value.Date >= startdate.Date &&
                            (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();

                        HolidayPublic =
                           dbGartevel1.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= startdate.Date
                               && w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= Enddate.Date).ToList();
                    }
                    else
                    {
                        if (!flagisForlag)
                        {
                            startdate = DatePickerStart.SelectedDateTime.Value.Date;
                            Enddate = DatePickerEnd.SelectedDateTime.Value.Date;
                        }
                        else
                        {
                            DatePickerStart.SelectedDateTime = startdate;
                            DatePickerEnd.SelectedDateTime = Enddate;
                        }
                        Q4 = dbGartevel1.PayRollLeaves.Where(w => w.LEAVE_DATEIN.Value.Date <= Enddate.Date && w.LEAVE_DATEIN.Value.Date >= startdate.Date &&
                            (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();

                        HolidayPublic =
                          dbGartevel1.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= startdate.Date
                              && w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= Enddate.Date).ToList();
                    }

                    List<PayRollPersonal> Q2 = new List<PayRollPersonal>();


                    // Same filter assembly as in ShowLeave. Example: only the personnel number
                    // typed gives PERSONAL_NPERSSONAL.Contains(@0) with no joiners.
                    var a = AutoCompleteBoxPersonal.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                    var b = AutoCompleteBoxFamily.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                    var s = (a == string.Empty || b == string.Empty) ? "" : " && ";
                    var c = AutoCompleteBoxName.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                    var d = (a + s + b == string.Empty || c == string.Empty) ? "" : " && ";
                    var whereS = a + s + b + d + c;

                    if (whereS != string.Empty)
                    {
                        Q2 = dbGartevel1.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).AsQueryable()
                            .Where(whereS, AutoCompleteBoxPersonal.Text, AutoCompleteBoxFamily.Text, AutoCompleteBoxName.Text).ToList();

                        // Same inner join as in ShowLeave. It also carries LEAVE_DATEIN,
                        // LEAVE_DATEOUT and the hire date, which the entitlement below reads from
                        // each employee's first row.
                        var q = from one in Q4
                                from two in Q2
                                where
                                      two.PERSONALID == one.PERSONALID

                                select new
                                {

                                    one.LEAVE_FULLTIME,
                                    one.ID,
                                    one.LEAVE_DATESTART,
                                    one.LEAVE_DATEEND,
                                    one.LEAVE_ETIME,
                                    one.LEAVE_STIME,
                                    one.LEAVE_TYPELEAVE,
                                    one.PERSONALID,
                                    two.PERSONAL_NAME,
                                    two.PERSONAL_NPERSSONAL,
                                    two.PERSONAL_FAMILY,
                                    one.LEAVE_DATEIN,
                                    one.LEAVE_DATEOUT,
                                    two.PERSONAL_WBDATE
                                };
                        // The entry and exit timestamps go into the cycle columns next to the
                        // leave's own start and end fields.
                        foreach (var item in q)
                        {
                            Source.Add(new PersonalTableNew()
                            {
                                PERSONALID = item.PERSONALID.Value,
                                LOAN_ID = item.ID,
                                LEAVE_DATESTART = item.LEAVE_DATESTART,
                                LEAVE_DATEEND = item.LEAVE_DATEEND,
                                LEAVE_STIME = item.LEAVE_STIME,
                                LEAVE_ETIME = item.LEAVE_ETIME,
                                LEAVE_TYPELEAVE = item.LEAVE_TYPELEAVE,
                                LEAVE_FULLTIME = item.LEAVE_FULLTIME,
                                PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = item.PERSONAL_NAME,
                                PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                                PERSONAL_WBDATE = item.PERSONAL_WBDATE,
                                InCycle_DATETIME = item.LEAVE_DATEIN,
                                OutCycle_DATETIME = item.LEAVE_DATEOUT
                            });
                        }
                    }
                    else
                    {
                        Q2 = dbGartevel1.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();

                        var q = from one in Q4
                                from two in Q2
                                where
                                    two.PERSONALID == one.PERSONALID
                                select new
                                {

                                    one.LEAVE_FULLTIME,
                                    one.ID,
                                    one.LEAVE_DATESTART,
                                    one.LEAVE_DATEEND,
                                    one.LEAVE_ETIME,
                                    one.LEAVE_STIME,
                                    one.LEAVE_TYPELEAVE,
                                    one.PERSONALID,
                                    two.PERSONAL_NAME,
                                    two.PERSONAL_NPERSSONAL,
                                    two.PERSONAL_FAMILY,
                                    one.LEAVE_DATEIN,
                                    one.LEAVE_DATEOUT,
                                    two.PERSONAL_WBDATE
                                };
                        foreach (var item in q)
                        {
                            Source.Add(new PersonalTableNew()
                            {
                                PERSONALID = item.PERSONALID.Value,
                                LEAVE_DATESTART = item.LEAVE_DATESTART,
                                LOAN_ID = item.ID,
                                LEAVE_DATEEND = item.LEAVE_DATEEND,
                                LEAVE_STIME = item.LEAVE_STIME,
                                LEAVE_ETIME = item.LEAVE_ETIME,
                                LEAVE_TYPELEAVE = item.LEAVE_TYPELEAVE,
                                LEAVE_FULLTIME = item.LEAVE_FULLTIME,
                                PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                                PERSONAL_NAME = item.PERSONAL_NAME,
                                PERSONAL_FAMILY = item.PERSONAL_FAMILY,
                                PERSONAL_WBDATE = item.PERSONAL_WBDATE,
                                InCycle_DATETIME = item.LEAVE_DATEIN,
                                OutCycle_DATETIME = item.LEAVE_DATEOUT
                            });
                        }
                    }


                    // Private statuses are read as a list to match per employee; the public one is
                    // the single fallback.
                    var legalstatusprivate = dbGartevel1.PayRollLegalStatusPrivates.Where(w =>
                  w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null).ToList();
                    var legalstatuspublic = dbGartevel1.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).FirstOrDefault();

                    foreach (var item in Source)
                    {

                        // A personal legal status gives the entitlement. Without one, the single
                        // public status is used, as in ShowLeave.
                        var tempLegalstatus = legalstatusprivate.Where(w => w.PERSONALID == item.PERSONALID).FirstOrDefault();
                        if (tempLegalstatus != null)
                            item.LEGALSTATUSPRIVATE_APLEAVE = tempLegalstatus.LEGALSTATUSPRIVATE_APLEAVE;
                        else
                            item.LEGALSTATUSPRIVATE_APLEAVE = legalstatuspublic.LEGALSTATUSPUBLIC_APLEAVE;


                    }



                    // Reloaded with every unrecycled leave, so each employee's rows cover all of
                    // their leaves, not only those entered in the range.
                    Q4 = dbGartevel1.PayRollLeaves.Where(w =>
                  (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();


                    // One pass per employee. Their first Source row supplies name, hire date and
                    // entitlement rate.
                    var Q7 = Source.GroupBy(p => p.PERSONALID).ToList();

                    {
                        for (int i2 = 0; i2 < Q7.Count(); i2++)
                        {
                            var temp = Source.Where(w => w.PERSONALID == Q7.ElementAt(i2).Key).FirstOrDefault();
                            int sum = 0;

                            // Same entitlement formula as ShowLeave. Example: rate 3 and 59 days
                            // from the start to today give (59 + 1) / 30 = 2, times 180, so 360
                            // minutes, 6:00.
                            if (setsystem != null && setsystem.SETTINGSYSTEM_FLAG == true)
                            {
                                var tsd1 = convert.Getyearstarts(DateTime.Now);
                                if (temp.PERSONAL_WBDATE.Value.Date < tsd1)
                                {
                                    sum = int.Parse(Math.Round(((DateTime.Now.Date - tsd1.Date).TotalDays + 1) / 30 *
                                   (temp.LEGALSTATUSPRIVATE_APLEAVE.Value * 100 * 60 / 100), 0).ToString());
                                }
                                else
                                {
                                    sum = int.Parse(Math.Round(((DateTime.Now.Date - temp.PERSONAL_WBDATE.Value.Date).TotalDays + 1) / 30 *
                                   (temp.LEGALSTATUSPRIVATE_APLEAVE.Value * 100 * 60 / 100), 0).ToString());
                                }

                            }
                            else
                            {
                                sum = int.Parse(Math.Round(((DateTime.Now.Date - temp.PERSONAL_WBDATE.Value.Date).TotalDays + 1) / 30 *
                             (temp.LEGALSTATUSPRIVATE_APLEAVE.Value * 100 * 60/100), 0).ToString());
                            }


                            var Resther = sum / 60;
                            var houerVait = sum % 60;

                            var tempTashviki = Q4.Where(w => w.PERSONALID == Q7.ElementAt(i2).Key && w.LEAVE_FULLTIME == true).ToList();

                            var tempBedoneHoghogh = Q4.Where(w => w.PERSONALID == Q7.ElementAt(i2).Key && w.LEAVE_FULLTIME == false).ToList();
                    
                           
                          
                            // Hourly rows are measured from the stored entry and exit timestamps,
                            // so both date and time count. Example: 08:00 to 10:15 on the same day
                            // gives 135 minutes, 2.15 in SumLeaveHours and 2:15 in the TimeSpan.
                            for (int i1 = 0; i1 < tempBedoneHoghogh.Count(); i1++)
                            {
                                ClassLeavePrint Leavepr1 = new ClassLeavePrint();
                                Leavepr1.dateEnter = tempBedoneHoghogh[i1].LEAVE_DATEIN;
                                Leavepr1.dateExit = tempBedoneHoghogh[i1].LEAVE_DATEOUT;
                                Leavepr1.enter = tempBedoneHoghogh[i1].LEAVE_STIME;
                                Leavepr1.exit = tempBedoneHoghogh[i1].LEAVE_ETIME;
                                Leavepr1.leaveID = tempBedoneHoghogh[i1].ID;
                                Leavepr1.PERSONALID = Q7.ElementAt(i2).Key;
                                var qwe22 = int.Parse(System.Math.Round((tempBedoneHoghogh[i1].LEAVE_DATEOUT.Value - tempBedoneHoghogh[i1].LEAVE_DATEIN.Value).TotalMinutes).ToString());
                                var qwe2 = qwe22 / 60;
                                var qwe3 = qwe22 % 60;
                                var qwe4 = (double.Parse(qwe22.ToString()) % 60) / 100.00;
                                Leavepr1.SumLeaveHoursTimespan = new TimeSpan(qwe2, qwe3, 0);
                                Leavepr1.SumLeaveHours = qwe2 + qwe4;
                                Leavepr1.NameFamily = temp.PERSONAL_NAME + "  " + temp.PERSONAL_FAMILY;
                                Leavepr1.allLeave = sum;
                                Leavepr1.allLeaveTimespan = new TimeSpan(Resther, houerVait, 0);
                                Leavepr1.Npersonal = temp.PERSONAL_NPERSSONAL;
                                Leavepr1.TypeLe = tempBedoneHoghogh[i1].LEAVE_TYPELEAVE.Value;
                                Leavepr1.TypeLeave = ((tempBedoneHoghogh[i1].LEAVE_FULLTIME == true) ? "روزانه" : "ساعتی");
                                leavpr.Add(Leavepr1);
                            }
                            // Daily leave uses the same difference, not shift hours: a leave
                            // stored from 08:00 one day to 08:00 the next counts as 24 h.
                            for (int i1 = 0; i1 < tempTashviki.Count(); i1++)
                            {
                                ClassLeavePrint Leavepr1 = new ClassLeavePrint();
                                Leavepr1.dateEnter = tempTashviki[i1].LEAVE_DATEIN;
                                Leavepr1.dateExit = tempTashviki[i1].LEAVE_DATEOUT;
                                Leavepr1.enter = tempTashviki[i1].LEAVE_STIME;
                                Leavepr1.exit = tempTashviki[i1].LEAVE_ETIME;
                                Leavepr1.leaveID = tempTashviki[i1].ID;
                                Leavepr1.PERSONALID = Q7.ElementAt(i2).Key;
                                var qwe22 = int.Parse(System.Math.Round((tempTashviki[i1].LEAVE_DATEOUT.Value - tempTashviki[i1].LEAVE_DATEIN.Value).TotalMinutes).ToString());
                                var qwe2 = qwe22 / 60;
                                var qwe3 = qwe22 % 60;
                                var qwe4 = (double.Parse(qwe22.ToString()) % 60) / 100.00;
                                Leavepr1.SumLeaveHoursTimespan = new TimeSpan(qwe2, qwe3, 0);
                                Leavepr1.SumLeaveHours = qwe2 + qwe4;
                                Leavepr1.NameFamily = temp.PERSONAL_NAME + "  " + temp.PERSONAL_FAMILY;
                                Leavepr1.allLeave = sum;
                                Leavepr1.allLeaveTimespan = new TimeSpan(sum / 60, sum % 60, 0);
                                Leavepr1.Npersonal = temp.PERSONAL_NPERSSONAL;
                                Leavepr1.TypeLe = tempTashviki[i1].LEAVE_TYPELEAVE.Value;
                                Leavepr1.TypeLeave = ((tempTashviki[i1].LEAVE_FULLTIME == true) ? "روزانه" : "ساعتی");
                                leavpr.Add(Leavepr1);

                            }
                        }
                    }
                    // Binding happens only after all rows are filled; Refresh makes the view
                    // rebuild from the new list.
                    lstPersonalList.ItemsSource = Source;
                    lstPersonalList.Items.Refresh();
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion
        #region StartDayWeek
        /// <summary>
        /// Splits the month into fixed blocks by today's day number: 1 to 7, 8 to 14, 15 to 21, and
        /// 22 to 31. The last block always ends at 31, even in shorter months. Day 23 gives {22,
        /// 31}.
        /// </summary>
        private int[] StartDayWeek()
        {
            if (DateTime.Now.Day >= 1 && DateTime.Now.Day <= 7)
                return new int[] { 1, 7 };
            else if (DateTime.Now.Day >= 8 && DateTime.Now.Day <= 14)
                return new int[] { 8, 14 };
            else if (DateTime.Now.Day >= 15 && DateTime.Now.Day <= 21)
                return new int[] { 15, 21 };
            else
                return new int[] { 22, 31 };
        }
        #endregion

        #region ButtonObject_Click
        /// <summary>
        /// Offers 21 selectable columns. Each slot holds the display header, the property path
        /// BindGridView binds, and whether a grid column with that exact header exists now, so the
        /// dialog opens with the current columns ticked. The dialog receives this control and the
        /// array.
        /// </summary>
        private void ButtonObject_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A header counts as present only when exactly one column carries it.
                objectlistbox[1] = new ObjectListBox("شماره پرسنلی", "PERSONAL_NPERSSONAL", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره پرسنلی").Count() == 1 ? true : false);
                objectlistbox[2] = new ObjectListBox("نام", "PERSONAL_NAME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نام").Count() == 1 ? true : false);
                objectlistbox[3] = new ObjectListBox("نام خانوادگی", "PERSONAL_FAMILY", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نام خانوادگی").Count() == 1 ? true : false);
                objectlistbox[4] = new ObjectListBox("شماره حساب 1", "PERSONAL_A1NUMBER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره حساب 1").Count() == 1 ? true : false);
                objectlistbox[5] = new ObjectListBox("شماره حساب 2", "PERSONAL_A2NUMBER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره حساب 2").Count() == 1 ? true : false);
                objectlistbox[6] = new ObjectListBox("شماره بیمه", "PERSONAL_INSNUMBER", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شماره بیمه").Count() == 1 ? true : false);
                objectlistbox[7] = new ObjectListBox("شغل", "PERSONAL_JOB", grdPersonalList.Columns.Where(n => n.Header.ToString() == "شغل").Count() == 1 ? true : false);
                objectlistbox[8] = new ObjectListBox("گروه بندی", "PERSONAL_GNAME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "گروه بندی").Count() == 1 ? true : false);
                objectlistbox[9] = new ObjectListBox("رده سازمانی", "PERSONAL_ENTERPRISE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "رده سازمانی").Count() == 1 ? true : false);

                // Slot 10 is the only one BindGridView formats as a number; slots 15 to 17 are
                // formatted as dates and 18 and 19 as times.
                objectlistbox[10] = new ObjectListBox("حقوق پایه", "PERSONAL_BPAYMENT", grdPersonalList.Columns.Where(n => n.Header.ToString() == "حقوق پایه").Count() == 1 ? true : false);
                objectlistbox[11] = new ObjectListBox("نوع بیمه", "PERSONAL_TINSURANCE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نوع بیمه").Count() == 1 ? true : false);
                objectlistbox[12] = new ObjectListBox("محل کار", "PERSONAL_WORKHOUSE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "محل کار").Count() == 1 ? true : false);
                objectlistbox[13] = new ObjectListBox("محل پرداخت حقوق", "PERSONAL_PPAYMENT", grdPersonalList.Columns.Where(n => n.Header.ToString() == "محل پرداخت حقوق").Count() == 1 ? true : false);
                objectlistbox[14] = new ObjectListBox("نوع همکاری", "PERSONAL_TCOOPERATION", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نوع همکاری").Count() == 1 ? true : false);
                objectlistbox[15] = new ObjectListBox("تاریخ شروع کار", "PERSONAL_WBDATE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تاریخ شروع کار").Count() == 1 ? true : false);

                objectlistbox[16] = new ObjectListBox("تاریخ شروع", "LEAVE_DATESTART", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تاریخ شروع").Count() == 1 ? true : false);
                objectlistbox[17] = new ObjectListBox("تاریخ پایان", "LEAVE_DATEEND", grdPersonalList.Columns.Where(n => n.Header.ToString() == "تاریخ پایان").Count() == 1 ? true : false);
                objectlistbox[18] = new ObjectListBox("ساعت شروع", "LEAVE_STIME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعت شروع").Count() == 1 ? true : false);
                objectlistbox[19] = new ObjectListBox("ساعت پایان", "LEAVE_ETIME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعت پایان").Count() == 1 ? true : false);
                objectlistbox[20] = new ObjectListBox("نوع مرخصی", "LEAVE_TYPELEAVE", grdPersonalList.Columns.Where(n => n.Header.ToString() == "نوع مرخصی").Count() == 1 ? true : false);
                objectlistbox[21] = new ObjectListBox("ساعتی/روزانه", "LEAVE_FULLTIME", grdPersonalList.Columns.Where(n => n.Header.ToString() == "ساعتی/روزانه").Count() == 1 ? true : false);

                // ShowDialog blocks until the dialog closes.
                ObjectList ss = new Report.FolderReportUserControls.ObjectList(this, "Leave", objectlistbox);
                ss.ShowDialog();

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        #region BindGridView
        /// <summary>
        /// Rebuilds the grid from objectlistbox: the row-index column first, then one column per
        /// flagged slot from 1 to 21 in slot order, each formatted by its property path. The sort
        /// combo box is refilled from the new headers, so its index 0 is always the row-index
        /// column.
        /// </summary>
        public void BindGridView()
        {
            try
            {
                grdPersonalList.Columns.Clear();

                GridViewColumn grdcolumn1 = new GridViewColumn();
                grdcolumn1.Header = "ردیف";
                // The row-index column binds to its ListViewItem and lets RowToIndexConverter
                // produce the number, so it has no property path; the sort handlers skip it by
                // index 0 or by its header.
                Binding rowIndex = new Binding()
                {
                    RelativeSource = new RelativeSource() { AncestorType = typeof(ListViewItem) },
                    Converter = new RowToIndexConverter(),

                };
                grdcolumn1.DisplayMemberBinding = rowIndex;
                grdPersonalList.Columns.Add(grdcolumn1);

                // Every slot from 1 to 21 must be filled before this runs. A null slot throws, and
                // the catch leaves only the columns added so far.
                for (int i = 1; i < 22; i++)
                {
                    if (objectlistbox[i].flag == true)
                    {
                        if (objectlistbox[i].textblock.Text == "LEAVE_DATESTART" ||
                           objectlistbox[i].textblock.Text == "LEAVE_DATEEND" ||
                           objectlistbox[i].textblock.Text == "PERSONAL_WBDATE")
                        {
                            // Dates are formatted yyyy/MM/dd through the PersianCulture converter
                            // culture.
                            Binding myBindStringPropertyDate1 = new Binding(objectlistbox[i].textblock.Text);
                            myBindStringPropertyDate1.StringFormat = "yyyy/MM/dd";
                            myBindStringPropertyDate1.ConverterCulture = new PersianCulture();
                            GridViewColumn column1 = new GridViewColumn();
                            column1.Header = objectlistbox[i].checkbox.Content;
                            column1.DisplayMemberBinding = myBindStringPropertyDate1;
                            grdPersonalList.Columns.Add(column1);
                        }
                        else if (objectlistbox[i].textblock.Text == "PERSONAL_BPAYMENT")
                        {
                            Binding myBindStringPropertyDouble = new Binding(objectlistbox[i].textblock.Text);
                            // n0 under fa-IR shows a grouped whole number with no decimals.
                            CultureInfo culture = new CultureInfo("fa-IR");
                            myBindStringPropertyDouble.ConverterCulture = culture;
                            myBindStringPropertyDouble.StringFormat = "n0";  
                            GridViewColumn column1 = new GridViewColumn();
                            column1.Header = objectlistbox[i].checkbox.Content;
                            column1.DisplayMemberBinding = myBindStringPropertyDouble;
                            grdPersonalList.Columns.Add(column1);
                        }
                        else if (objectlistbox[i].textblock.Text == "LEAVE_STIME" || objectlistbox[i].textblock.Text == "LEAVE_ETIME")
                        {
                            Binding myBindStringPropertyTime = new Binding(objectlistbox[i].textblock.Text);
                            // The escaped colon is a literal separator between hours and minutes
                            // in the format string.
                            myBindStringPropertyTime.StringFormat = "hh\\:mm";

                            GridViewColumn column1 = new GridViewColumn();
                            column1.Header = objectlistbox[i].checkbox.Content;
                            column1.DisplayMemberBinding = myBindStringPropertyTime;
                            grdPersonalList.Columns.Add(column1);
                        }
                        else if (objectlistbox[i].textblock.Text == "LEAVE_TYPELEAVE")
                        {
                            // The leave-type value is shown as text through BindBoolToString5.
                            Binding MyBindBool = new Binding(objectlistbox[i].textblock.Text);
                            MyBindBool.Converter = new Class.BindBoolToString5();

                            GridViewColumn column1 = new GridViewColumn();
                            column1.Header = objectlistbox[i].checkbox.Content;
                            column1.DisplayMemberBinding = MyBindBool;

                            grdPersonalList.Columns.Add(column1);
                        }
                        else if (objectlistbox[i].textblock.Text == "LEAVE_FULLTIME")
                        {
                            // The daily or hourly flag is shown as text through BindBoolToString4.
                            Binding MyBindBool = new Binding(objectlistbox[i].textblock.Text);
                            MyBindBool.Converter = new Class.BindBoolToString4();

                            GridViewColumn column1 = new GridViewColumn();
                            column1.Header = objectlistbox[i].checkbox.Content;
                            column1.DisplayMemberBinding = MyBindBool;

                            grdPersonalList.Columns.Add(column1);
                        }
                        else if (objectlistbox[i].textblock.Text == "PICTURE_PICTURE")
                        {
                            // The picture column uses a cell template holding an Image 100 wide
                            // instead of DisplayMemberBinding. The sort handlers therefore find no
                            // binding for it and return.
                            Binding binding3 = new Binding(objectlistbox[i].textblock.Text);
                            binding3.Converter = new ClassPicture();
                            FrameworkElementFactory Picture3Factory = new FrameworkElementFactory(typeof(Image));
                            Picture3Factory.SetBinding(Image.SourceProperty, binding3);
                            Picture3Factory.SetValue(WidthProperty, (double)100);
                            DataTemplate cellTemplate3 = new DataTemplate();
                            cellTemplate3.VisualTree = Picture3Factory;
                            GridViewColumn column = new GridViewColumn();
                            column.CellTemplate = cellTemplate3;
                            column.Header = objectlistbox[i].checkbox.Content;

                            grdPersonalList.Columns.Add(column);
                        }
                        else
                        {
                            GridViewColumn column1 = new GridViewColumn();
                            column1.Header = objectlistbox[i].checkbox.Content;
                            column1.DisplayMemberBinding = new Binding(objectlistbox[i].textblock.Text);
                            grdPersonalList.Columns.Add(column1);
                        }
                    }
                }

                // The sort box is refilled so its entries match the new columns in order.
                cmbSort1.Items.Clear();
                foreach (var item in grdPersonalList.Columns)
                    cmbSort1.Items.Add(item.Header);
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        #region cmbSort1_SelectionChanged
        /// <summary>
        /// Sorts the list by the column whose header is chosen in the combo box. Each sort flips
        /// orderType, so choosing again reverses the order.
        /// </summary>
        private void cmbSort1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {

                if (cmbSort1.SelectedIndex != -1)
                {
                    // Index 0 is the row-index column, which has no property to sort by.
                    if (cmbSort1.SelectedIndex > 0)
                    {
                        // The chosen column's binding path becomes the dynamic OrderBy text.
                        // Example: "PERSONAL_FAMILY desc " on the first sort and "PERSONAL_FAMILY
                        // " on the next.
                        var order = grdPersonalList.Columns.Where(c => c.Header.ToString() == cmbSort1.SelectedValue.ToString()).FirstOrDefault().DisplayMemberBinding;
                        // A template column has no DisplayMemberBinding, so nothing is sorted.
                        if (order == null) return;
                        string OrderByText = ((Binding)order).Path.Path;
                        // desc means Order By Descending
                        string OrderByDescendingText = orderType ? " desc " : " ";

                        // The sorted query replaces ItemsSource. Source keeps its load order,
                        // which PrintSet follows, while PrintL reads Items in the sorted order.
                        lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable().OrderBy(OrderByText + OrderByDescendingText);
                        lstPersonalList.Items.Refresh();
                        orderType = !orderType;
                    }
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        #region AutoCompleteBoxPersonal_TextChanged
        /// <summary>
        /// Each text change reloads from the database with the new filter.
        /// </summary>
        private void AutoCompleteBoxPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            ShowAllLeavCycle();
        }
        #endregion

        #region AutoCompleteBoxName_TextChanged
        private void AutoCompleteBoxName_TextChanged(object sender, RoutedEventArgs e)
        {
            ShowAllLeavCycle();
        }
        #endregion

        #region AutoCompleteBoxFamily_TextChanged
        private void AutoCompleteBoxFamily_TextChanged(object sender, RoutedEventArgs e)
        {
            ShowAllLeavCycle();
        }
        #endregion

        #region Labeldefinationfill
        /// <summary>
        /// Sets the title label. For a chosen range it shows both picker dates through
        /// ToShortDateString; for the current period it shows the text of the selected period item.
        /// Each text part comes from ChangLanguage with a key and a fallback text.
        /// </summary>
        private void Labeldefinationfill()
        {
            try
            {
                if (!flag)
                    return;

                if (RadioButtonChoosen.IsChecked == true)
                {
                    Labeldefination.Content = lang.ChangLanguage("General.Leave list personnel", " لیست مرخصی پرسنل در ") + "           " + lang.ChangLanguage(" General.AsDate", " از تاریخ :  ") + ":" + DatePickerStart.SelectedDateTime.Value.Date.ToShortDateString() + "  " + lang.ChangLanguage(" General.ToDate", "  تا تاریخ :   ") + ":" + DatePickerEnd.SelectedDateTime.Value.Date.ToShortDateString();
                }
                else
                {
                    // SelectedItem must be a ComboBoxItem. Any other item gives null, and reading
                    // Content then throws into the catch.
                    Labeldefination.Content = lang.ChangLanguage("General.Leave list personnel", " لیست مرخصی پرسنل در ") + "    " + (ComboBoxTypePrintDay.SelectedItem as ComboBoxItem).Content + "       " + lang.ChangLanguage(" General.Ready", "جاری ") + " ";
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        #region ComboBoxTypePrintDay_SelectionChanged
        /// <summary>
        /// Changing the period reloads and then retitles, so the label follows the range just
        /// loaded.
        /// </summary>
        private void ComboBoxTypePrintDay_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            ShowAllLeavCycle();
            Labeldefinationfill();
        }
        #endregion

        #region lstPersonalList_Click_1
        /// <summary>
        /// Sorts by a clicked column header in the same way as the combo box, sharing orderType
        /// with it. Clicks that do not come from a column header return.
        /// </summary>
        private void lstPersonalList_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(e.OriginalSource is GridViewColumnHeader headerClicked))
                    return;
                var header = headerClicked.Column.Header.ToString();
                // The row-index header is skipped, since it has no property path.
                if (header != "ردیف")
                {
                    var order = grdPersonalList.Columns.Where(c => c.Header.ToString() == header).FirstOrDefault().DisplayMemberBinding;
                    if (order == null) return;
                    string OrderByText = ((Binding)order).Path.Path;
                    string OrderByDescendingText = orderType ? " desc " : " ";


                    lstPersonalList.ItemsSource = lstPersonalList.ItemsSource.AsQueryable().OrderBy(OrderByText + OrderByDescendingText);
                    lstPersonalList.Items.Refresh();
                    orderType = !orderType;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        #region RadioButtonCurrent_Checked
        /// <summary>
        /// Switching to the current period disables the pickers. Setting SelectedIndex to 0 raises
        /// ComboBoxTypePrintDay_SelectionChanged when the index changes, which reloads as well, so
        /// the list may load twice.
        /// </summary>
        private void RadioButtonCurrent_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                DatePickerEnd.IsEnabled = DatePickerStart.IsEnabled = false;
                ComboBoxTypePrintDay.IsEnabled = true;
                ComboBoxTypePrintDay.SelectedIndex = 0;
                ShowAllLeavCycle();
                Labeldefinationfill();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        #region RadioButtonChoosen_Checked
        /// <summary>
        /// Switching to a chosen range enables the pickers and resets both to today before
        /// reloading, so the list starts with today's leaves.
        /// </summary>
        private void RadioButtonChoosen_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                DatePickerEnd.IsEnabled = DatePickerStart.IsEnabled = true;
                ComboBoxTypePrintDay.IsEnabled = false;
                DatePickerStart.SelectedDateTime = DatePickerEnd.SelectedDateTime = DateTime.Now;
                ShowAllLeavCycle();
                Labeldefinationfill();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        #region PrintSet
        /// <summary>
        /// Builds one report row per Source row of the printed employees and shows the
        /// PrintLeavR.mrt Stimulsoft report. Each row carries the employee's totals per leave type,
        /// the entitlement with or without the opening balance, and the remaining balance, all in
        /// hours.minutes form, plus the leave's own dates and length from leavpr.
        /// </summary>
        public void PrintSet()
        {
            try
            {
                // Print-all applies only when no caller employee is set. Otherwise a selected row
                // is required, and idEdite, when above zero, decides whose leaves print.
                if (RadioButtonPrintAll.IsChecked == true && idEdite == 0)
                {

                    List<ClassLeavePrint> QP = new List<ClassLeavePrint>();
                    List<PersonProfileClassPrint> Q2 = new List<PersonProfileClassPrint>();
                    foreach (var item in Source)
                    {
                        // Each total sums the real TimeSpan minutes of one leave type, then
                        // formats them as hours plus minutes / 100: 135 minutes of type 0 give 2 +
                        // 15 / 100 = 2.15. Types 0 to 3 feed SumTashvighi, allLeavePerson,
                        // SumEstelagi and SumBedoneHoghogh.
                        var aaa = int.Parse(Math.Round(leavpr.Where(w => w.PERSONALID == item.PERSONALID && w.TypeLe == 0).Sum(p => p.SumLeaveHoursTimespan.Value.TotalMinutes)).ToString());
                        var qwe2 = aaa / 60;
                        var qwe4 = (double.Parse(aaa.ToString()) % 60) / 100.00;
                        var qwe3 = qwe2 + qwe4;

                        // Type 1 minutes, bbb, are also subtracted from the balance in RemindLeav.
                        var bbb = int.Parse(Math.Round(leavpr.Where(w => w.PERSONALID == item.PERSONALID && w.TypeLe == 1).Sum(p => p.SumLeaveHoursTimespan.Value.TotalMinutes)).ToString());
                        var qwe22 = bbb / 60;
                        var qwe5 = (double.Parse(bbb.ToString()) % 60) / 100.00;
                        var qwe52 = qwe22 + qwe5;

                        var ccc = int.Parse(Math.Round(leavpr.Where(w => w.PERSONALID == item.PERSONALID && w.TypeLe == 2).Sum(p => p.SumLeaveHoursTimespan.Value.TotalMinutes)).ToString());
                        var qwe7 = ccc / 60;
                        var qwe6 = (double.Parse(ccc.ToString()) % 60) / 100.00;
                        var qwe8 = qwe7 + qwe6;

                        var ddd = int.Parse(Math.Round(leavpr.Where(w => w.PERSONALID == item.PERSONALID && w.TypeLe == 3).Sum(p => p.SumLeaveHoursTimespan.Value.TotalMinutes)).ToString());
                        var qweqwe2 = ddd / 60;
                        var qweqwe3 = (double.Parse(ddd.ToString()) % 60) / 100.00;
                        var qweqwe4 = qweqwe2 + qweqwe3;

                        var rrAll = leavpr.Where(w => w.PERSONALID == item.PERSONALID).ToList();
                        var tt = rrAll.Count;
                        var sumAllKarkard = leavpr.Where(w => w.PERSONALID == item.PERSONALID && w.TypeLe == 1).Sum(p => p.SumLeaveHours);
                        // The entitlement in minutes is read from the employee's first leavpr row;
                        // every row of one employee holds the same sum.
                        var sumAllKarkardLeavMosbat = int.Parse(Math.Round(leavpr.Where(w => w.PERSONALID == item.PERSONALID).Select(p => p.allLeave).FirstOrDefault().Value).ToString());

                        var wwwwwH = sumAllKarkardLeavMosbat / 60;
                        // The division is on a double, so the minutes stay as hundredths: 390
                        // minutes give 6 and 0.30.
                        var wwwwwM = (double.Parse(sumAllKarkardLeavMosbat.ToString()) % 60) / 100;

                        double gg = 0;
                        // Opening hours in minutes: times 100, times 60, divided by 100.0 is times
                        // 60, so 12 hours give 720. No opening document gives 0.
                        var tdf11 = int.Parse(Math.Round((item.FIRSTDOCUMENT_FIRSTLEAVHOURS.HasValue ? item.FIRSTDOCUMENT_FIRSTLEAVHOURS.Value * 100 * 60 : 0) / 100.0, 0).ToString());
                        // The opening minutes join the entitlement only when FIRSTDOCUMENT_NEGATIV
                        // is false; true or null shows the entitlement alone.
                        if (item.FIRSTDOCUMENT_NEGATIV != null)
                        {

                            if (item.FIRSTDOCUMENT_NEGATIV == true)
                            {
                                gg = wwwwwH + wwwwwM;
                            }
                            else
                            {
                                // Example: 360 + 720 = 1080 minutes give 18 + 0 / 100 = 18.00.
                                gg = ((sumAllKarkardLeavMosbat + tdf11) / 60) + double.Parse(((sumAllKarkardLeavMosbat + tdf11) % 60).ToString()) / 100.00;
                            }

                        }
                        else
                        {
                            gg = wwwwwH + wwwwwM;
                        }

                        // LOAN_ID holds the leave ID, so this finds the leavpr row of the same
                        // leave for its dates, times, name and length.
                        var ssdd = leavpr.Where(w => w.leaveID == item.LOAN_ID).FirstOrDefault();
                        // RemindLeav is entitlement plus opening minutes minus type 1 minutes,
                        // whatever FIRSTDOCUMENT_NEGATIV holds: 360 + 720 - 150 = 930 gives 15.30.
                        // A negative result keeps the sign in both parts, since C# % takes the
                        // dividend's sign: -90 gives -1 + -30 / 100 = -1.30.
                        ClassLeavePrint QP2 = new ClassLeavePrint()
                        {
                            leaveID = ssdd.leaveID,
                            NameFamily = ssdd.NameFamily,
                            allLeave = gg,
                            allLeavePerson = qwe52,
                            dateEnter = ssdd.dateEnter,
                            dateExit = ssdd.dateExit,
                            enter = ssdd.enter,
                            exit = ssdd.exit,
                            Npersonal = ssdd.Npersonal,
                            PERSONALID = ssdd.PERSONALID,
                            SumLeaveHours = ssdd.SumLeaveHours,
                            TypeLeave = ssdd.TypeLeave,


                            SumBedoneHoghogh = qweqwe4,
                            SumEstelagi = qwe8,
                            SumTashvighi = qwe3,
                            RemindLeav = (((sumAllKarkardLeavMosbat + tdf11 - bbb) / 60) + double.Parse(((sumAllKarkardLeavMosbat + tdf11 - bbb) % 60).ToString()) / 100.00)
                        };

                        QP.Add(QP2);
                 
                    }

                    // The report file is loaded from the PrintPayRoll folder under the current
                    // directory; without that folder nothing is shown or logged. The rows are
                    // registered as business object LeavePrintP sorted by employee ID, then
                    // compiled and shown.
                    StiReport stiR = new StiReport();
                    if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                    {
                        stiR.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\PrintLeavR.mrt");
                        stiR.RegBusinessObject("LeavePrintP", QP.OrderBy(p => p.PERSONALID).ToList());
                        stiR.Compile();
                        stiR.Show();
                        if (!flagisForlag)
                        {
                            DataBase.ClassSettings classsetting = new DataBase.ClassSettings();
                            // A print-all is logged with employee 0, unless in caller-date mode.
                            classsetting.SaveLog((int)ListEvent09.چاپ_مرخصی_پرسنلی, 0, null, 0, startdate, Enddate, null);

                        }

                    }
                }
                else
                {
                    if (lstPersonalList.SelectedIndex != -1)
                    {
                        int idpersonal = 0;
                        if (idEdite > 0)
                            idpersonal = idEdite;
                        else
                            idpersonal = (lstPersonalList.SelectedItem as PersonalTableNew).PERSONALID;
                        // Every Source row of that employee becomes a report row, one per leave,
                        // each with the same totals.
                        var sourcesP = Source.Where(w => w.PERSONALID == idpersonal).ToList();

                        List<ClassLeavePrint> QP = new List<ClassLeavePrint>();
                        foreach (var item in sourcesP)
                        {
                            // Type 0 is summed here from the TimeSpan minutes, as the other
                            // types are.
                            var aaa = int.Parse(Math.Round(leavpr.Where(w => w.PERSONALID == item.PERSONALID && w.TypeLe == 0).Sum(p => p.SumLeaveHoursTimespan.Value.TotalMinutes)).ToString());
                            var qwe2 = aaa / 60;
                            var qwe4 = (double.Parse(aaa.ToString()) % 60) / 100.00;
                            var qwe3 = qwe2 + qwe4;

                            var bbb = leavpr.Where(w => w.PERSONALID == item.PERSONALID && w.TypeLe == 1).Select(p => p.SumLeaveHours.Value).ToList();
                            var bbb1 = bbb;

                            // Type 1 minutes here are bbb2; they fill allLeavePerson and
                            // RemindLeav the way bbb does in the print-all branch.
                            var bbb2 = int.Parse(Math.Round(leavpr.Where(w => w.PERSONALID == item.PERSONALID && w.TypeLe == 1).Sum(p => p.SumLeaveHoursTimespan.Value.TotalMinutes)).ToString());
                            var qwe22 = bbb2 / 60;
                            var qwe5 = (double.Parse(bbb2.ToString()) % 60) / 100.00;
                            var qwe52 = qwe22 + qwe5;

                            var ccc = int.Parse(Math.Round(leavpr.Where(w => w.PERSONALID == item.PERSONALID && w.TypeLe == 2).Sum(p => p.SumLeaveHoursTimespan.Value.TotalMinutes)).ToString());
                            var qwe7 = ccc / 60;
                            var qwe6 = (double.Parse(ccc.ToString()) % 60) / 100.00;
                            var qwe8 = qwe7 + qwe6;

                            var ddd = int.Parse(Math.Round(leavpr.Where(w => w.PERSONALID == item.PERSONALID && w.TypeLe == 3).Sum(p => p.SumLeaveHoursTimespan.Value.TotalMinutes)).ToString());
                            var qweqwe2 = ddd / 60;
                            var qweqwe3 = (double.Parse(ddd.ToString()) % 60) / 100.00;
                            var qweqwe4 = qweqwe2 + qweqwe3;

                            var rrAll = leavpr.Where(w => w.PERSONALID == item.PERSONALID).ToList();
                            var tt = rrAll.Count;
                            var sumAllKarkard = leavpr.Where(w => w.PERSONALID == item.PERSONALID && w.TypeLe == 1).Sum(p => p.SumLeaveHours);
                            // As in print-all, the entitlement is read from the employee's first
                            // leavpr row.
                            var sumAllKarkardLeavMosbat = int.Parse(Math.Round(leavpr.Where(w => w.PERSONALID == item.PERSONALID).Select(p => p.allLeave).FirstOrDefault().Value).ToString());

                            var wwwwwH = sumAllKarkardLeavMosbat / 60;
                            var wwwwwM = (double.Parse(sumAllKarkardLeavMosbat.ToString()) % 60) / 100;

                            double gg = 0;
                            var tdf11 = int.Parse(Math.Round((item.FIRSTDOCUMENT_FIRSTLEAVHOURS.HasValue ? item.FIRSTDOCUMENT_FIRSTLEAVHOURS.Value * 100 * 60 : 0) / 100.0, 0).ToString());
                            if (item.FIRSTDOCUMENT_NEGATIV != null)
                            {

                                if (item.FIRSTDOCUMENT_NEGATIV == true)
                                {
                                    gg = wwwwwH + wwwwwM;
                                }
                                else
                                {
                                    gg = ((sumAllKarkardLeavMosbat + tdf11) / 60) + double.Parse(((sumAllKarkardLeavMosbat + tdf11) % 60).ToString()) / 100.00;
                                }

                            }
                            else
                            {
                                gg = wwwwwH + wwwwwM;
                            }

                            // LOAN_ID holds the leave ID, so this finds the leavpr row of the same
                            // leave.
                            var ssdd = leavpr.Where(w => w.leaveID == item.LOAN_ID).FirstOrDefault();
                            ClassLeavePrint QP2 = new ClassLeavePrint()
                            {
                                leaveID = ssdd.leaveID,
                                NameFamily = ssdd.NameFamily,
                                allLeave = gg,
                                allLeavePerson = qwe52,
                                dateEnter = ssdd.dateEnter,
                                dateExit = ssdd.dateExit,
                                enter = ssdd.enter,
                                exit = ssdd.exit,
                                Npersonal = ssdd.Npersonal,
                                PERSONALID = ssdd.PERSONALID,
                                SumLeaveHours = ssdd.SumLeaveHours,
                                TypeLeave = ssdd.TypeLeave,


                                SumBedoneHoghogh = qweqwe4,
                                SumEstelagi = qwe8,
                                SumTashvighi = qwe3,
                                RemindLeav = (((sumAllKarkardLeavMosbat + tdf11 - bbb2) / 60) + double.Parse(((sumAllKarkardLeavMosbat + tdf11 - bbb2) % 60).ToString()) / 100.00)
                            };

                            QP.Add(QP2);
                        }

                        // The report is shown only when the PrintPayRoll folder exists, with the
                        // rows sorted by employee ID.
                        StiReport stiR = new StiReport();
                        if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                        {
                            stiR.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\PrintLeavR.mrt");

                            stiR.RegBusinessObject("LeavePrintP", QP.OrderBy(p => p.PERSONALID).ToList());
                            stiR.Compile();
                            stiR.Show();
                            if (!flagisForlag)
                            {
                                DataBase.ClassSettings classsetting = new DataBase.ClassSettings();
                                // The log records the printed employee's ID.
                                classsetting.SaveLog((int)ListEvent09.چاپ_مرخصی_پرسنلی, idpersonal, null, 0, startdate, Enddate, null);

                            }

                        }
                    }
                }

                
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }


        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PrintSet();
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }


        }


        #endregion

        #region lstPersonalList_MouseDoubleClick
        private void lstPersonalList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }
        #endregion



        #region PrintL
        /// <summary>
        /// Exports the grid as a generic table through ClassMakeReport. Columns become
        /// header-and-path pairs in grid order, and rows are the selected items or all items in
        /// their current view order. With print-choose and no selection it returns before anything
        /// is built.
        /// </summary>
        public void PrintL()
        {
            if (RadioButtonPrintChoose.IsChecked == true && lstPersonalList.SelectedItems.Count == 0)
                return;
            try
            {
                List<PersonalTableNew> Q1 = new List<PersonalTableNew>();
                List<HeaderAndPathClass> Q2 = new List<HeaderAndPathClass>();
                foreach (GridViewColumn col in grdPersonalList.Columns)
                {
                    // Columns with these three headers get fixed property paths instead of the
                    // DisplayMemberBinding cast used for the rest. A template column, such as
                    // BindGridView's picture column, has no DisplayMemberBinding; the row-index
                    // column is left out.
                    if (col.Header.ToString() == "عکس")
                    {
                        Q2.Add(new HeaderAndPathClass()
                        {
                            Header = col.Header.ToString(),
                            Binding = "PICTURE_PICTURE"
                        });
                    }
                    else if (col.Header.ToString() == "شماره موبایل")
                    {
                        Q2.Add(new HeaderAndPathClass()
                        {
                            Header = col.Header.ToString(),
                            Binding = "MOBILE_MOBILE"
                        });
                    }
                    else if (col.Header.ToString() == "تلفن")
                    {
                        Q2.Add(new HeaderAndPathClass()
                        {
                            Header = col.Header.ToString(),
                            Binding = "TELL_TELL"
                        });
                    }
                    else if (col.Header.ToString() == "ردیف")
                    {
                        continue;
                    }
                    else
                    {
                        Q2.Add(new HeaderAndPathClass()
                        {
                            Header = col.Header.ToString(),
                            Binding = (((Binding)(col.DisplayMemberBinding)).Path.Path).ToString()
                        });
                    }
                }
                // With more than ten columns the ChoosenTitle dialog picks which to keep, and
                // nothing prints when its Flag is false. Kept pairs stay in grid order, not in the
                // order picked, because the outer loop runs over Q2.
                if (Q2.Count > 10)
                {
                    ChoosenTitle cT = new Report.FolderReportUserControls.ChoosenTitle(grdPersonalList.Columns);
                    cT.ShowDialog();
                    if (!cT.Flag)
                        return;
                    List<HeaderAndPathClass> Q2s = new List<HeaderAndPathClass>();
                    foreach (var item in Q2)
                    {
                        foreach (var item1 in cT.NameHeader)
                        {
                            if (item.Header == item1.ToString())
                            {
                                Q2s.Add(item);
                                break;
                            }
                        }
                    }
                    // Q2 is refilled in place from the kept pairs.
                    Q2.Clear();
                    foreach (var item in Q2s)
                    {
                        Q2.Add(item);
                    }
                }
                if (RadioButtonPrintChoose.IsChecked == true)
                {
                    foreach (var item in lstPersonalList.SelectedItems)
                        Q1.Add(item as PersonalTableNew);
                }
                else
                {
                    // Items follows the current sort, so the printed rows keep the order shown on
                    // screen.
                    foreach (var item in lstPersonalList.Items)
                        Q1.Add(item as PersonalTableNew);
                }
                // The rows, the column pairs and a fixed report type text are handed to Report_1.
                classMakeReport = new Report.Class.ClassMakeReport();
                classMakeReport.PersonalTableNewReport = Q1;
                classMakeReport.HeaderAndPath = Q2;
                classMakeReport.TypeReportString = "مرخصی پرسنل";
                classMakeReport.Report_1();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        #region AutoCompleteBoxPersonal_PreviewTextInput
        /// <summary>
        /// Accepts only text that Convert.ToInt32 can parse. A digit passes; a letter throws, and
        /// setting Handled drops the input, so the personnel-number box takes digits.
        /// </summary>
        private void AutoCompleteBoxPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int a = Convert.ToInt32(e.Text);
            }
            catch { e.Handled = true; }
        }
        #endregion

        #region CalcWeeklyWork
        /// <summary>
        /// Averages the public weekly schedule over six days. All shift blocks of the first Q4 row
        /// are summed in minutes, divided by 6 and rounded, and stored in HoursPerDayMid. Example:
        /// 44 h a week, 2640 minutes, gives 440 minutes, 7:20. First throws when Q4 is empty.
        /// </summary>
        private void CalcWeeklyWork()
        {
            sumWorkinginmonth = 0;
            var Temp = Q4.First();
            if (Temp.SETSHIFTPUBLIC_OUTSAT1.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTSAT1.Value - Temp.SETSHIFTPUBLIC_INSAT1.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTSAT2.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTSAT2.Value - Temp.SETSHIFTPUBLIC_INSAT2.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTSUN1.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTSUN1.Value - Temp.SETSHIFTPUBLIC_INSUN1.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTSUN2.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTSUN2.Value - Temp.SETSHIFTPUBLIC_INSUN2.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTMON1.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTMON1.Value - Temp.SETSHIFTPUBLIC_INMON1.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTMON2.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTMON2.Value - Temp.SETSHIFTPUBLIC_INMON2.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTTUE1.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTTUE1.Value - Temp.SETSHIFTPUBLIC_INTUE1.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTTUE2.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTTUE2.Value - Temp.SETSHIFTPUBLIC_INTUE2.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTWEN1.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTWEN1.Value - Temp.SETSHIFTPUBLIC_INWEN1.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTWEN2.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTWEN2.Value - Temp.SETSHIFTPUBLIC_INWEN2.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTTHUR1.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTTHUR1.Value - Temp.SETSHIFTPUBLIC_INTHUR1.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTTHUR2.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTTHUR2.Value - Temp.SETSHIFTPUBLIC_INTHUR2.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTFRI1.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTFRI1.Value - Temp.SETSHIFTPUBLIC_INFRI1.Value).TotalMinutes; }
            if (Temp.SETSHIFTPUBLIC_OUTFRI2.HasValue) { sumWorkinginmonth = sumWorkinginmonth + (Temp.SETSHIFTPUBLIC_OUTFRI2.Value - Temp.SETSHIFTPUBLIC_INFRI2.Value).TotalMinutes; }
            // Math.Round rounds a .5 to the even neighbour: 2643 / 6 = 440.5 gives 440.
            var Tempsss = int.Parse((Math.Round(sumWorkinginmonth / 6, 0).ToString()));
            var a1 = Tempsss / 60;
            var a2 = Tempsss % 60;
            HoursPerDayMid = new TimeSpan(a1, a2, 0);

        }
        #endregion

        #region DatePickerStart_DropDownClosed
        /// <summary>
        /// Closing the start picker's drop-down reloads the list and then retitles it.
        /// </summary>
        private void DatePickerStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                ShowAllLeavCycle();
                Labeldefinationfill();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion
    }
}
