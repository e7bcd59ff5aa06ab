/*
 * Builds a payroll worked-time report. SearchBill reads unrecycled payroll bills for either a
 * Persian month or a date range and joins them with active personnel, optionally narrowed by the
 * personnel number, family and name boxes. It turns the hour fields into hour:minute text and
 * binds the resulting ClassBillSTimul rows to lstPersonalList. Every filter control's event reruns
 * SearchBill, which rebuilds STimul, Q1 and the START/END period from scratch. ButtonPrint_Click_1
 * passes STimul, or one person's rows, plus a header built from START, END, the month name and the
 * year text to a Stimulsoft template, so printing depends on a prior search.
 */
namespace ReportPayroll
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Controls;

    using System.Windows.Controls.Primitives;
    using DataBase;
    using DataBase.Class;
    using Stimulsoft.Base;
    using Stimulsoft.Report;
    using System.Globalization;
    using ReportPayroll.Class;
    using Report.Class;
    using SharedDLL.TranslateLanguage.Classes;


    /// <summary>
    /// Interaction logic for ReportDetialkarkard.xaml
    /// </summary>
    public partial class ReportDetialkarkard : UserControl
    {
        #region Defenition
        public int smin = 0;
        private bool orderType = true;
        /// <summary>
        /// When false, each print that reaches the template writes a log entry with code 1563 and
        /// the current period.
        /// </summary>
        private bool flagisForlag = false;

        private bool flagTypeEdite = false;


        /// <summary>
        /// Personnel id chosen by the caller. When above zero it blocks the print-all path and
        /// decides whose rows are printed, though a grid row must still be selected.
        /// </summary>
        public int idEdit = 0;
        /// <summary>
        /// Active personnel (PERSONAL_STATE false), filled by the parameterless constructor after
        /// its first search.
        /// </summary>
        public List<PayRollPersonal> Q2;
        private List<Report.Class.PersonalTableNew> source = new List<Report.Class.PersonalTableNew>();
        private List<PayRollBill> Bill = new List<PayRollBill>();
        /// <summary>
        /// Bills of the current period. It is reset on each search and, in date-range mode,
        /// replaced by one summed bill per person.
        /// </summary>
        public List<PayRollBill> Q1;
        /// <summary>
        /// Report rows built by the last SearchBill. The grid is bound to this list and the print
        /// template is given it, so a search must refresh it before printing.
        /// </summary>
        private List<ClassBillSTimul> STimul = new List<ClassBillSTimul>();

        /// <summary>
        /// Reads the current Persian year and builds the first day of the chosen Persian month.
        /// </summary>
        private PersianCalendar ptc = new PersianCalendar();

        private ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
        /// <summary>
        /// Period bounds set by SearchBill and printed in the report header and passed to the log.
        /// In month mode they come from the chosen month, and in range mode from the pickers.
        /// </summary>
        private DateTime START;
        private DateTime END;
        IEnumerable<dynamic> lstBill;

        csLanguageManage Lang = new csLanguageManage();



        #endregion

        /// <summary>
        /// Clears the shared autocomplete texts in ClassDataBaseAsan7, stores the edit id and
        /// flags, and runs an initial search. Of the arguments, only _idEdit, _flagisForlag and
        /// _flagTypeEdite are read.
        /// </summary>
        public ReportDetialkarkard(string DataSource, bool _flagisForlag, bool _flagTypeEdite, string ConnectionMain, int _idEdit, string ConnectionM, string ConnectionS)
        {
            InitializeComponent();
            DataBase.ClassDataBaseAsan7.AutoPersonal = "";
            DataBase.ClassDataBaseAsan7.AutoName = "";
            DataBase.ClassDataBaseAsan7.AutoFamily = "";

            idEdit = _idEdit;
            flagisForlag = _flagisForlag;
            flagTypeEdite = _flagTypeEdite;
            // Replaces the stored argument with true, so prints started from this instance skip
            // the log entry.
            flagisForlag = true;
            SearchBill();

        }
        /// <summary>
        /// Builds the UI, runs an initial search, then loads active personnel into Q2. The context
        /// is disposed only after ToList has materialized Q2.
        /// </summary>
        public ReportDetialkarkard()
        {
            using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
            {
                InitializeComponent();
                SearchBill();
                Q2 = db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
            }
        }

        /// <summary>
        /// Recomputes the report rows from the current control values and rebinds the grid. Any
        /// exception goes to the shared handler. A failed search leaves the grid on its previous
        /// ItemsSource, while STimul and Q1 already hold the new, possibly partial lists.
        /// </summary>
        private void SearchBill()
        {
            try
            {

                // One-based counter shared by both result branches, numbering rows in output
                // order.
                int row = 1;
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    List<PayRollPersonal> personalList = new List<PayRollPersonal>();
                    STimul = new List<ClassBillSTimul>();
                    Q1 = new List<PayRollBill>();
                    // An empty year box falls back to the current Persian year. Non-numeric text
                    // makes int.Parse throw, and the search ends in the catch.
                    int year = txtyears.Text == "" ? ptc.GetYear(DateTime.Now) : int.Parse(txtyears.Text);

                    // Builds the first day of the chosen month in the Persian calendar. With no
                    // combo selection SelectedIndex is -1, the month becomes 0, and the
                    // constructor throws into the catch.
                    DateTime date = new DateTime(year, ComboBoxTypePrintDay.SelectedIndex + 1, 1, 0, 0, 0, ptc);

                    // The box is set to the year used after the date has been built. A typed year
                    // therefore stays for later searches and the printed header, and an empty box
                    // shows the current year.
                    txtyears.Text = year.ToString();

                    // The period branches run only when the year text has exactly four characters.
                    // Because line 185 has just set the box, this holds whenever the year used
                    // has four digits.
                    if (txtyears.Text.Trim() != "" && txtyears.Text.Length == 4)
                    {
                        // Month mode matches bills by BILL_MONTHNUM alone, so the year does not
                        // narrow the bills; START and END computed here only reach the print
                        // header and the log. A person with several bills in that month gets one
                        // row per bill.
                        if (rdbSelectMounth.IsChecked == true)
                        {
                            int monthnum = ComboBoxTypePrintDay.SelectedIndex + 1;
                            START = this.convertDT.GetfirstDateOfmonth(date);
                            END = this.convertDT.GetLastDateOfmonth(date);
                            // A null BILL_Recycle counts as not recycled, the same as false.
                            Q1 = (from bill in db.PayRollBills where bill.BILL_MONTHNUM == monthnum && (bill.BILL_Recycle == false || bill.BILL_Recycle == null) select bill).ToList();
                            personalList = (from PER in db.PayRollPersonals
                                            where PER.PERSONAL_STATE == false
                                            select PER).ToList();

                        }

                        // Range mode: a missing picker or an empty selection falls back to the
                        // current moment.
                        if (rdbSelectDate.IsChecked == true)
                        {

                            this.START = dtpStart?.SelectedDateTime ?? DateTime.Now;
                            this.END = dtpEnd?.SelectedDateTime ?? DateTime.Now;

                            // Both bounds are inclusive and compared against BILL_MONTH.
                            Q1 = (
                                 from bill in db.PayRollBills
                                 where bill.BILL_MONTH >= this.START &&
                                       bill.BILL_MONTH <= this.END &&
                                       (bill.BILL_Recycle == false || bill.BILL_Recycle == null)
                                 select bill
                            ).ToList();

                            // Collapses the range into one new bill per person, treating null hour
                            // fields as 0. For example, bills with 2.5 and 1.25 overtime hours
                            // yield 3.75. Fields not listed here, such as BILL_MONTHNUM and
                            // BILL_MISSIONHOURS1, are not carried over.
                            Q1 = Q1.GroupBy(q => q.PERSONALID).Select(gj => new PayRollBill()
                            {
                                PERSONALID = gj.Key,
                                BILL_OVERTIMEHOURS = gj.Sum(p => p.BILL_OVERTIMEHOURS ?? 0),
                                BILL_OFRIDAYHOURS = gj.Sum(p => p.BILL_OFRIDAYHOURS ?? 0),
                                BILL_NUMBERDAYWORK = gj.Sum(p => p.BILL_NUMBERDAYWORK ?? 0),
                                BILL_NOVERTIMEHOURS = gj.Sum(p => p.BILL_NOVERTIMEHOURS ?? 0),
                                BILL_MISSIONHOURS = gj.Sum(p => p.BILL_MISSIONHOURS ?? 0),
                                BILL_ABSENCEHOURS = gj.Sum(p => p.BILL_ABSENCEHOURS ?? 0),
                                BILL_DIRKARDHOURS = gj.Sum(p => p.BILL_DIRKARDHOURS ?? 0)
                            }).ToList();
                            personalList = (from PER in db.PayRollPersonals
                                            where PER.PERSONAL_STATE == false
                                            select PER).ToList();

                        }
                    }
                    // Builds a Dynamic LINQ predicate from whichever boxes have text. Placeholders
                    // keep fixed positions (@0 personnel number, @1 family, @2 name), and all
                    // three texts are always passed, so unused ones do no harm. With the number
                    // and name filled and family empty, the result is
                    // "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_NAME.Contains(@2)".
                    string personalSearch =
                         this.AutoCompleteBoxPersonal.Text == String.Empty ?
                         "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                    string familySearch = this.AutoCompleteBoxFamily.Text ==
                                          String.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                    string secondAnd = personalSearch == String.Empty ||
                                                     familySearch == String.Empty ? "" : " && ";
                    string nameSearch =
                        this.AutoCompleteBoxName.Text == String.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                    // thirdAnd adds a joiner only when some earlier part exists and the name part
                    // is present. secondAnd does the same for the number and family pair.
                    string thirdAnd = ((personalSearch + secondAnd + familySearch) == String.Empty ||
                                                 nameSearch == String.Empty) ? "" : " && ";
                    string finalSearch = personalSearch + secondAnd + familySearch + thirdAnd + nameSearch;

                    // With any filter text, the personnel list is re-queried with the predicate,
                    // replacing the list from the period branch. Without text, the branch's
                    // unfiltered active list is used, which stays empty if no period branch ran.
                    if (finalSearch != String.Empty)
                    {
                        personalList = (from PER in db.PayRollPersonals
                                        where PER.PERSONAL_STATE == false
                                        select PER).AsQueryable().Where(finalSearch,
                                            this.AutoCompleteBoxPersonal.Text,
                                            this.AutoCompleteBoxFamily.Text,
                                            this.AutoCompleteBoxName.Text).ToList();
                        List<PayRollPersonal> DDD = personalList.Where(w => w.PERSONAL_STATE == false).ToList();
                        // Pairs every bill with every person and keeps pairs with equal
                        // PERSONALID. This gives one output row per bill whose person is active
                        // and passed the filters.
                        var zz = from joinTable in (from P in Q1
                                                    from D in DDD
                                                    select new { P, D })
                                 where joinTable.P.PERSONALID == joinTable.D.PERSONALID
                                 select new
                                 {
                                     PERSONALID = joinTable.D.PERSONALID,
                                     PERSONAL_NAME = joinTable.D.PERSONAL_NAME,
                                     PERSONAL_FAMILY = joinTable.D.PERSONAL_FAMILY,
                                     PERSONAL_NPERSSONAL = joinTable.D.PERSONAL_NPERSSONAL,
                                     BILL_MISSIONHOURS = joinTable.P.BILL_MISSIONHOURS,
                                     BILL_NOVERTIMEHOURS = joinTable.P.BILL_NOVERTIMEHOURS,
                                     BILL_NUMBERDAYWORK = joinTable.P.BILL_NUMBERDAYWORK,
                                     BILL_OFRIDAYHOURS = joinTable.P.BILL_OFRIDAYHOURS,
                                     BILL_OVERTIMEHOURS = joinTable.P.BILL_OVERTIMEHOURS,
                                     BILL_ABSENCEHOURS = joinTable.P.BILL_ABSENCEHOURS,
                                     PERSONAL_TCOOPERATION = joinTable.D.PERSONAL_TCOOPERATION,
                                     BILL_MONTHNUM = joinTable.P.BILL_MONTHNUM,
                                 };
                        foreach (var item in zz)
                        {
                            // Each hour figure becomes whole minutes: hours times 60, rounded with
                            // Math.Round's default to-even rule. For example, 1.75 hours gives 105
                            // minutes, shown below as "1:45 ". A null hour field makes the double
                            // cast throw and aborts the search; range mode avoids this by summing
                            // nulls as 0.
                            int BILL_OVERTIME = int.Parse(Math.Round((double)(item.BILL_OVERTIMEHOURS * 60), 0).ToString());
                            int BILL_NOVERTIMEHOURS = int.Parse(Math.Round((double)(item.BILL_NOVERTIMEHOURS * 60), 0).ToString());
                            int BILL_MISSIONHOURS = int.Parse(Math.Round((double)(item.BILL_MISSIONHOURS * 60), 0).ToString());
                            int BILL_ABSENCEHOURS = int.Parse(Math.Round((double)(item.BILL_ABSENCEHOURS * 60), 0).ToString());
                            int BILL_OFRIDAYHOURS = int.Parse(Math.Round((double)(item.BILL_OFRIDAYHOURS * 60), 0).ToString());
                            string BILL_NUMBERDAYWORK = "0";
                            // When the cooperation type contains ساعت, the day-work value is split
                            // minutes first, then hours, so 125 becomes "5 : 2". Otherwise the raw
                            // value is shown. A null day-work value or cooperation type throws
                            // here.
                            if (item.PERSONAL_TCOOPERATION.Contains("ساعت")) { 
                                    BILL_NUMBERDAYWORK = (int)(item.BILL_NUMBERDAYWORK.Value % 60) + " : " + (int)(item.BILL_NUMBERDAYWORK.Value / 60);
                                }
                            else
                                BILL_NUMBERDAYWORK = item.BILL_NUMBERDAYWORK.Value.ToString();
                            // Text fields use hours:minutes without zero padding, so 66 minutes
                            // shows as "1:6 ". The Saat and Minutes fields carry the same split as
                            // numbers. This branch does not set BILL_SaatDAYWORK or
                            // BILL_MinutesDAYWORK.
                            STimul.Add(new ClassBillSTimul()
                            {
                                BILL_OVERTIMEHOURS = BILL_OVERTIME / 60 + ":" + BILL_OVERTIME % 60 + " ",
                                BILL_OFRIDAY = BILL_OFRIDAYHOURS / 60 + ":" + BILL_OFRIDAYHOURS % 60 + " ",
                                BILL_NUMBERDAYWORK = BILL_NUMBERDAYWORK,
                                BILL_NOVERTIME = BILL_NOVERTIMEHOURS / 60 + ":" + BILL_NOVERTIMEHOURS % 60 + " ",
                                BILL_MISSION = BILL_MISSIONHOURS / 60 + ":" + BILL_MISSIONHOURS % 60 + " ",
                                BILL_ABSENCE = BILL_ABSENCEHOURS / 60 + ":" + BILL_ABSENCEHOURS % 60 + " ",
                                PERSONALID = item.PERSONALID,
                                PERSONAL_NPERSONAL = item.PERSONAL_NPERSSONAL,
                                PERSONAL_NAMEFAMILY = item.PERSONAL_NAME + " " + item.PERSONAL_FAMILY,
                                BILL_OVERTIMESaat = BILL_OVERTIME / 60,
                                BILL_OVERTIMEminutes = BILL_OVERTIME % 60,
                                BILL_OvertimeHolidaySaat = BILL_OFRIDAYHOURS / 60,
                                BILL_OvertimeHolidayMinutes = BILL_OFRIDAYHOURS % 60,
                                BILL_OvertimeNightSaat = BILL_NOVERTIMEHOURS / 60,
                                BILL_OvertimeNightMinutes = BILL_NOVERTIMEHOURS % 60,
                                BILL_MIssionSaat = BILL_MISSIONHOURS / 60,
                                BILL_MIssionMinutes = BILL_MISSIONHOURS % 60,
                                BILL_AbsenceSaat = BILL_ABSENCEHOURS / 60,
                                BILL_AbsenceMinutes = BILL_ABSENCEHOURS % 60,
                                PERSONAL_PersonalPositionType = item.PERSONAL_TCOOPERATION,
                                Row = row++

                            });
                        }
                    }
                    else
                    {
                        // Same join as the filtered branch, but over the period's active personnel
                        // without a text predicate. The row shape also carries BILL_MISSIONHOURS1.
                        List<PayRollPersonal> DDD = personalList.Where(w => w.PERSONAL_STATE == false).ToList();
                        var query = from joinTable in (from P in Q1
                                                       from D in DDD
                                                       select new { P, D })
                                    where joinTable.P.PERSONALID == joinTable.D.PERSONALID
                                    select new
                                    {
                                        PERSONALID = joinTable.D.PERSONALID,
                                        PERSONAL_NAME = joinTable.D.PERSONAL_NAME,
                                        PERSONAL_FAMILY = joinTable.D.PERSONAL_FAMILY,
                                        PERSONAL_NPERSSONAL = joinTable.D.PERSONAL_NPERSSONAL,
                                        BILL_MISSIONHOURS = joinTable.P.BILL_MISSIONHOURS,
                                        BILL_NOVERTIMEHOURS = joinTable.P.BILL_NOVERTIMEHOURS,
                                        BILL_NUMBERDAYWORK = joinTable.P.BILL_NUMBERDAYWORK,
                                        BILL_OFRIDAYHOURS = joinTable.P.BILL_OFRIDAYHOURS,
                                        BILL_OVERTIMEHOURS = joinTable.P.BILL_OVERTIMEHOURS,
                                        BILL_ABSENCEHOURS = joinTable.P.BILL_ABSENCEHOURS,
                                        BILL_MISSIONHOURS1=joinTable.P.BILL_MISSIONHOURS1,
                                        PERSONAL_TCOOPERATION = joinTable.D.PERSONAL_TCOOPERATION,
                                        BILL_MONTHNUM = joinTable.P.BILL_MONTHNUM,
                                    };
                        foreach (var item in query)
                        {
                            int BILL_OVERTIME = int.Parse(Math.Round((double)(item.BILL_OVERTIMEHOURS * 60), 0).ToString());
                            int BILL_NOVERTIMEHOURS = int.Parse(Math.Round((double)(item.BILL_NOVERTIMEHOURS * 60), 0).ToString());
                            int BILL_MISSIONHOURS = int.Parse(Math.Round((double)(item.BILL_MISSIONHOURS * 60), 0).ToString());
                            int BILL_ABSENCEHOURS = int.Parse(Math.Round((double)(item.BILL_ABSENCEHOURS * 60), 0).ToString());
                            int BILL_OFRIDAYHOURS = int.Parse(Math.Round((double)(item.BILL_OFRIDAYHOURS * 60), 0).ToString());
                            int BILL_MISSIONHOURS1 = int.Parse(Math.Round((double)(item.BILL_MISSIONHOURS * 60), 0).ToString());
                            string BILL_NUMBERDAYWORK = "0";
                            string BILL_NUMBERDAYWORK_minute = "0";
                            string BILL_NUMBERDAYWORK_hour = "0";
                            // This branch also keeps the hour and minute parts of the day-work
                            // value separately. For other cooperation types both stay "0".
                            if (item.PERSONAL_TCOOPERATION.Contains("ساعت"))
                            {
                                BILL_NUMBERDAYWORK = (int)(item.BILL_NUMBERDAYWORK.Value % 60) + " : " + (int)(item.BILL_NUMBERDAYWORK.Value / 60);
                                BILL_NUMBERDAYWORK_minute= (int)(item.BILL_NUMBERDAYWORK.Value % 60) + "";
                                BILL_NUMBERDAYWORK_hour = (int)(item.BILL_NUMBERDAYWORK.Value / 60) + ""; 
                            }
                            else
                                BILL_NUMBERDAYWORK = item.BILL_NUMBERDAYWORK.Value.ToString();
                            // Same row layout as the filtered branch, plus the separate day-work
                            // hour and minute strings.
                            STimul.Add(new ClassBillSTimul()
                            {
                                BILL_OVERTIMEHOURS = BILL_OVERTIME / 60 + ":" + BILL_OVERTIME % 60 + " ",
                                BILL_OFRIDAY = BILL_OFRIDAYHOURS / 60 + ":" + BILL_OFRIDAYHOURS % 60 + " ",
                                BILL_NUMBERDAYWORK = BILL_NUMBERDAYWORK,
                                BILL_NOVERTIME = BILL_NOVERTIMEHOURS / 60 + ":" + BILL_NOVERTIMEHOURS % 60 + " ",
                                BILL_MISSION = BILL_MISSIONHOURS / 60 + ":" + BILL_MISSIONHOURS % 60 + " ",
                                BILL_ABSENCE = BILL_ABSENCEHOURS / 60 + ":" + BILL_ABSENCEHOURS % 60 + " ",
                                PERSONALID = item.PERSONALID,
                                PERSONAL_NPERSONAL = item.PERSONAL_NPERSSONAL,
                                PERSONAL_NAMEFAMILY = item.PERSONAL_NAME + " " + item.PERSONAL_FAMILY,
                                BILL_OVERTIMESaat = BILL_OVERTIME / 60,
                                BILL_OVERTIMEminutes = BILL_OVERTIME % 60,
                                BILL_OvertimeHolidaySaat = BILL_OFRIDAYHOURS / 60,
                                BILL_OvertimeHolidayMinutes = BILL_OFRIDAYHOURS % 60,
                                BILL_OvertimeNightSaat = BILL_NOVERTIMEHOURS / 60,
                                BILL_OvertimeNightMinutes = BILL_NOVERTIMEHOURS % 60,
                                BILL_MIssionSaat = BILL_MISSIONHOURS / 60,
                                BILL_MIssionMinutes = BILL_MISSIONHOURS % 60,
                                BILL_AbsenceSaat = BILL_ABSENCEHOURS / 60,
                                BILL_AbsenceMinutes = BILL_ABSENCEHOURS % 60,
                                PERSONAL_PersonalPositionType = item.PERSONAL_TCOOPERATION,
                                Row = row++,
                                BILL_SaatDAYWORK= BILL_NUMBERDAYWORK_hour,
                                BILL_MinutesDAYWORK = BILL_NUMBERDAYWORK_minute
                            });
                        }
                    }
                    // Assigned only after every row is built. Since each search creates a fresh
                    // list, the new assignment makes the binding refresh.
                    this.lstPersonalList.ItemsSource = STimul;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, " ");
            }
        }

        #region Event
        /// <summary>
        /// Changing the month reruns the search. SearchBill catches its own exceptions, so this
        /// catch covers only failures outside it.
        /// </summary>
        private void ComboBoxTypePrintDay_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                this.SearchBill();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Every key release reruns the full database search, so the filter is live while typing.
        /// </summary>
        private void AutoCompleteBoxPersonal_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {


                SearchBill();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Lets a typed character through only if Convert.ToInt32 accepts it. Anything else throws,
        /// and marking the event handled drops the character, which keeps typed input in the
        /// personnel number box numeric.
        /// </summary>
        private void AutoCompleteBoxPersonal_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int c = Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Same live search as the personnel number box, driven by the name box.
        /// </summary>
        private void AutoCompleteBoxName_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                this.SearchBill();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same live search, driven by the family box.
        /// </summary>
        private void AutoCompleteBoxFamily_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {

                this.SearchBill();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// Prints either all current rows or one person's rows through the same template. Print-all
        /// needs RadioButtonPrintAll checked and idEdit at zero. Otherwise a selected grid row is
        /// required, and with no selection nothing is printed.
        /// </summary>
        private void ButtonPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassBillSTimul c = new ClassBillSTimul();
                List<ClassBillSTimul> p = new List<ClassBillSTimul>();
                List<ClassBillProfile> bpc = new List<ClassBillProfile>();
                if (RadioButtonPrintAll.IsChecked == true && idEdit == 0)
                {
                    string month = "";

                    // Combo positions 1 to 11 map to their month names. Any other value, including
                    // 0 from an empty selection, falls to the last name in the chain.
                    int mont = ComboBoxTypePrintDay.SelectedIndex + 1;
                    if (mont == 1) { month = "فروردین"; }
                    else if (mont == 2) { month = "اردیبهشت"; }
                    else if (mont == 3) { month = "خرداد"; }
                    else if (mont == 4) { month = "تیر"; }
                    else if (mont == 5) { month = "مرداد"; }
                    else if (mont == 6) { month = "شهریور"; }
                    else if (mont == 7) { month = "مهر"; }
                    else if (mont == 8) { month = "ابان"; }
                    else if (mont == 9) { month = "اذر"; }
                    else if (mont == 10) { month = "دی"; }
                    else if (mont == 11) { month = "بهمن"; }
                    else { month = "اسفند"; }
                    // Header data: period bounds from the last search, print time, month name, and
                    // the raw year text.
                    ClassBillProfile Total = new ClassBillProfile()
                    {
                        FromDate = START,
                        Todate = END,
                        PrintDate = DateTime.Now,
                        string5 = month,
                        string4 = txtyears.Text
                    };

                    StiReport s = new StiReport();
                    // If the PrintPayRoll folder is missing under the current directory, the click
                    // does nothing. A missing template file inside it makes Load throw into the
                    // catch.
                    if (System.IO.Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                    {
                        s.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\printBillReport.mrt");
                        // The names BillSTI and BillProfile are the keys under which the template
                        // receives its rows and header.
                        s.RegBusinessObject("BillSTI", STimul);
                        s.RegBusinessObject("BillProfile", Total);
                        s.Compile();
                        s.Show();
                        // The log entry uses code 1563, the same code the grid print and Excel
                        // export pass, together with START and END of the last search.
                        if (!flagisForlag)
                        {
                            new DataBase.ClassSettings().SaveLog(1563, 0, null, 0, this.START, this.END);
                        }
                    }

                }
                else
                {
                    if (this.lstPersonalList.SelectedItem != null)
                    {
                        int idpersonal;
                        // An idEdit above zero overrides the selected row's person, so the
                        // selection only gates the print.
                        if (idEdit > 0)
                            idpersonal = idEdit;
                        else
                            idpersonal = (lstPersonalList.SelectedItem as ClassBillSTimul).PERSONALID;

                        // In month mode this can yield several rows for the person. If the id
                        // matches no row, the report prints with no rows.
                        List<ClassBillSTimul> B = STimul.Where(w => w.PERSONALID == idpersonal).ToList();
                        string month = "";

                        int mont = ComboBoxTypePrintDay.SelectedIndex + 1;
                        if (mont == 1) { month = "فروردین"; }
                        else if (mont == 2) { month = "اردیبهشت"; }
                        else if (mont == 3) { month = "خرداد"; }
                        else if (mont == 4) { month = "تیر"; }
                        else if (mont == 5) { month = "مرداد"; }
                        else if (mont == 6) { month = "شهریور"; }
                        else if (mont == 7) { month = "مهر"; }
                        else if (mont == 8) { month = "ابان"; }
                        else if (mont == 9) { month = "اذر"; }
                        else if (mont == 10) { month = "دی"; }
                        else if (mont == 11) { month = "بهمن"; }
                        else { month = "اسفند"; }
                        ClassBillProfile Total = new ClassBillProfile()
                        {
                            FromDate = START,
                            Todate = END,
                            PrintDate = DateTime.Now,
                            string5 = month,
                            string4 = txtyears.Text
                        };

                        // Same template loading and registration as print-all, but with only the
                        // chosen person's rows.
                        StiReport s = new StiReport();
                        if (System.IO.Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                        {
                            s.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\printBillReport.mrt");
                            s.RegBusinessObject("BillSTI", B);
                            s.RegBusinessObject("BillProfile", Total);
                            s.Compile();
                            s.Show();
                            if (!flagisForlag)
                            {
                                new DataBase.ClassSettings().SaveLog(1563, 0, null, 0, this.START, this.END);
                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Buttom in

        /// <summary>
        /// Refreshes the report from the current controls on request.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.SearchBill();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The Checked event can fire while InitializeComponent is still building the tree, before
        /// stpSelectDate exists. The guard skips that early call, and both constructors run their
        /// own search afterwards.
        /// </summary>
        private void rdbSelectMounth_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.stpSelectDate == null)
                    return;
                // Enables only the month inputs, matching the mode SearchBill will read.
                this.stpSelectDate.IsEnabled = false;
                this.stpSelectMounth.IsEnabled = true;

                this.SearchBill();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Acts only while this radio is checked: it enables the date pickers, disables the month
        /// inputs, then searches.
        /// </summary>
        private void rdbSelectDate_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.rdbSelectDate.IsChecked == true)
                {
                    this.stpSelectDate.IsEnabled = true;
                    this.stpSelectMounth.IsEnabled = false;

                    this.SearchBill();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        #endregion

        #region export
        /// <summary>
        /// Prints the grid as shown through the shared document engine, using viewdev and report
        /// code 1563.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(this.lstPersonalList, this.viewdev, 1563);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Exports the grid's current rows to Excel under the report title, with the same report
        /// code.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(this.lstPersonalList, "گزارش کارکرد پرسنل", 1563);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
