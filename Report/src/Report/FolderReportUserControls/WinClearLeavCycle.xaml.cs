/*
 * Shows and records a leave settlement (clear-cycle type 3) for one employee. On load, the window
 * picks the period's start from a stored-procedure date or the current year's start, lists the
 * employee's earlier type-3 settlements, and calls CalcCyclicLeavCleatCycle when an end date is
 * set. That method reads the employee's remaining leave in minutes for the period, adds or
 * subtracts a leave record from PayRollFirstDocuments, and fills the hour, minute, fee and amount
 * boxes. The key handlers re-price the amount when the user edits hours, minutes or fee. The
 * fields hourlyfee and allampuntset carry the rate and the last amount between these handlers and
 * PrintLeavClear, and btnSave_Click stores the boxes' values as a new settlement row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DataBase;
using ReportPayroll.Class;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Report.Class;
using System.Windows.Media.Effects;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinClearLeavCycle.xaml
    /// </summary>
    public partial class WinClearLeavCycle : Window
    {
        private ConvertorDateAndTime DTconvert = new ConvertorDateAndTime();
        /// <summary>
        /// Amount last priced by CalcCyclicLeavCleatCycle or a key handler, with its sign kept.
        /// PrintLeavClear prints this value rather than the text in txtAllAmount.
        /// </summary>
        private double allampuntset=0;
        /// <summary>
        /// Leave balance in minutes for the selected period. Set only when the employee has a
        /// private legal-status row.
        /// </summary>
        private double leavo =0;

        private csLanguageManage Lang = new csLanguageManage();
        private PayRollPersonal personal = new PayRollPersonal();
        private List<PayRollClearCycle> clearcycle = new List<PayRollClearCycle>();
        private PayRollFirstDocument firstdocleave = new PayRollFirstDocument();

        /// <summary>
        /// Employee whose leave is settled. Every query in this window filters on it, so it must be
        /// set before the window loads.
        /// </summary>
        private int personalId = 0;

        DateTime start;
        DateTime end;

        private string definate = "";
        /// <summary>
        /// Priced as a rate per hour. Filled from the legal-status fee, or from the fee box when
        /// the user types there.
        /// </summary>
        private double Dyleworkbill = 0;

        double dayinyaers = 0;
        double sumleavhours = 0;
        double leavinmonth;
        double monypermonth = 0;
        double hourlyfee = 0;
        double DaaylyHours = 0;
        double masmolLeav = 0;
        PayRollSetShiftPrivate SetShiftPrivate = new PayRollSetShiftPrivate();
        PayRollSetShiftPublic SetShiftPublic = new PayRollSetShiftPublic();

        double sumWorkinginmonth = 0;

        /// <summary>
        /// Only stores the employee id and translates the window. Data loading and the first
        /// calculation wait for Window_Loaded.
        /// </summary>
        public WinClearLeavCycle(int _personalid)
        {
            personalId = _personalid;
            InitializeComponent();
            csLanguageManage Lang = new csLanguageManage();
            Lang.ConvertLanguage(this, 2);
        }

        /// <summary>
        /// Computes the remaining leave for the period between the two pickers and prices it. Both
        /// pickers must hold dates, otherwise the .Value reads throw and the exception is logged.
        /// When the employee has no private legal-status row, nothing on screen changes.
        /// </summary>
        public void CalcCyclicLeavCleatCycle()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    List<PayRollLeave> ListLeav = (from w in db.PayRollLeaves
                                                   where w.PERSONALID == personalId
                                                   && w.LEAVE_TYPELEAVE == 1
                                                   && w.LEAVE_DATEIN.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date
                                                   && w.LEAVE_DATEIN.Value.Date >= DatePickerStart.SelectedDateTime.Value.Date
                                                   && (w.LEAVE_Recycle == null || w.LEAVE_Recycle == false)
                                                   select w).ToList();

                    // Cleared at every run so a recalculation after a date change does not reuse
                    // values from the previous period.
                    hourlyfee = 0;
                    definate = "";
                    Dyleworkbill = 0;
                    dayinyaers = 0;
                    monypermonth = 0;
                    DaaylyHours = 0;
                    sumleavhours = 0;
                    masmolLeav = 0;
                    //خواندن تنظیمات سیستم
                    PayRollSettingSystem PayRollSettingSystem1 = (from w in db.PayRollSettingSystems
                                                                  where w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode"
                                                                  && (w.SETTINGSYSTEM_Recycle == null || w.SETTINGSYSTEM_Recycle == false)
                                                                  select w).FirstOrDefault();

                    //خواندن  تنطیمات وضعیت حقوقی خصوصی
                    PayRollLegalStatusPrivate PayRollLegalStatusPrivate1 = (from w in db.PayRollLegalStatusPrivates
                                                                            where w.PERSONALID == personalId
                                                                            && (w.LEGALSTATUSPRIVATE_Recycle == null || w.LEGALSTATUSPRIVATE_Recycle == false)
                                                                            select w).FirstOrDefault();

                    //پیدا کردن دقیقه موجودی مرخصی تایید شده
                    ReportPayroll.Class.ClassFillMyFormSp.ClassSp ss = new ReportPayroll.Class.ClassFillMyFormSp.ClassSp();
                    // The summary is requested for the whole period without an employee filter. An
                    // empty end picker falls back to now.
                    List<ReportPayroll.Class.ClassParoll.LeaveSummary> leavesummary = ss.Getleavesummary(DatePickerStart.SelectedDateTime, DatePickerEnd.SelectedDateTime ?? DateTime.Now, false, false);

                    // Takes this employee's row. A missing row leaves leavo at zero minutes.
                    ReportPayroll.Class.ClassParoll.LeaveSummary LeavSumHours = leavesummary.Where(w => w.PersonalID == this.personalId).FirstOrDefault();
                    if (PayRollLegalStatusPrivate1 != null)
                    {
                        // A null fee makes .Value throw, so the run stops here and only the logged
                        // exception remains.
                        hourlyfee = PayRollLegalStatusPrivate1.LEGALSTATUSPRIVATE_DaylyFee.Value;

                        txtdaylyFee.Text = hourlyfee.ToString("n0");
                        leavo = LeavSumHours?.Real_Talab_Morkhasi_in_min ?? 0;

                        // The record matches if its type is the translated "leave" name and it
                        // has an hours value. The first such record is used.
                        PayRollFirstDocument FirstDocumentLeave = (from w in db.PayRollFirstDocuments
                                                                   where w.PERSONALID == personalId
                                                                   && (w.FIRSTDOCUMENT_TYPE == Lang.ChangLanguage("General.Leave", "مرخصی") && w.FIRSTDOCUMENT_HOURS != null)

                                                                   select w).FirstOrDefault();

                        if (FirstDocumentLeave != null)
                        {
                            // Converts the record's hours to minutes, rounded to two decimals. For
                            // example, 1.5 hours gives Math.Round(1.5*100*60) = 9000, and 9000/100
                            // = 90 minutes.
                            double FirstDocumentLeaveHours = double.Parse((Math.Round(FirstDocumentLeave.FIRSTDOCUMENT_HOURS.Value * 100 * 60, 0) / 100).ToString());
                            // A non-negative record adds to the balance. A negative one subtracts
                            // from it.
                            if (FirstDocumentLeave.FIRSTDOCUMENT_NEGATIVE == false)
                            {
                                leavo = leavo + FirstDocumentLeaveHours;
                            }
                            else
                            {
                                leavo = leavo - FirstDocumentLeaveHours;
                            }
                        }

                        // With a balance of exactly zero, neither branch runs and the boxes keep
                        // whatever they showed before.
                        if (leavo > 0)
                        {

                            // Splits the rounded minutes into hours and minutes. For example, 130
                            // minutes gives 130/60 = 2 hours and 130 % 60 = 10 minutes.
                            int leavedaye = int.Parse(Math.Round(leavo, 0).ToString());
                            int leavemin = leavedaye % 60;
                            int leavehour = leavedaye / 60;
                            txtMashmolDay.Text = leavehour.ToString();
                            txtMashmolmin.Text = leavemin.ToString();
                            // Prices the balance as minutes / 60. For 130 minutes that is
                            // 130/60 = 2.1667 hours, multiplied by the hourly fee.
                            double leavHourMinute = leavo / 60;

                            txtAllAmount.Text = (leavHourMinute * hourlyfee).ToString("n0");
                            allampuntset = leavHourMinute * hourlyfee;

                        }
                        else if (leavo < 0)
                        {
                            // Integer division and remainder keep the minus sign, which the * -1
                            // removes. For example, -130 gives -130/60 = -2 and -130 % 60 = -10,
                            // so the boxes show 2 and 10 with no sign. Only the amount stays
                            // negative.
                            int firstdocumentdayehours = int.Parse(Math.Round(leavo, 0).ToString());
                            int leavemina = firstdocumentdayehours % 60 * -1;
                            int leavehoura = firstdocumentdayehours / 60 * -1;
                            txtMashmolDay.Text = leavehoura.ToString();
                            txtMashmolmin.Text = leavemina.ToString();

                            // As in the positive branch, a negative balance is priced as plain
                            // minutes / 60. The amount stays negative, for example -90 minutes at
                            // 1000 gives -1,500.
                            double leavtotall = leavo / 60;
                            txtAllAmount.Text = (leavtotall * hourlyfee).ToString("n0");
                            allampuntset = (leavtotall * hourlyfee);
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
        /// Recalculates when the end date is on or after the start. Otherwise it warns and moves
        /// the end date back to the start date.
        /// </summary>
        private void DatePickerEnd_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DatePickerStart.SelectedDateTime.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date)
                {
                    CalcCyclicLeavCleatCycle();
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.JustSelectTheEndDate", "تاریخ پایان را درست انتخاب کنید"), "", MessageBoxButton.OK);
                    DatePickerEnd.SelectedDateTime = DatePickerStart.SelectedDateTime.Value.Date;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Chooses the settlement period and loads the employee's data. It then runs the first
        /// calculation only when an end date could be set.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // This is the date leave counting begins for this employee. Without one, the
                    // current year's start is used.
                    DateTime? OpenDate = SharedDLL.SharedClassStatic.gartevel_dbGartevel7_Shared.usp_beginig_calc_date_of_leave_sanavat_eidi(null, 3, personalId).ToList().FirstOrDefault()?.bigining_Date_for_calculate;
                    // The "flowYearLeavAndYears" setting picks between two ways to choose the
                    // start. Its flag must be present and false for the first way.
                    PayRollSettingSystem pp = (from w in db.PayRollSettingSystems where w.SETTINGSYSTEM_ENGLISHNAME == "flowYearLeavAndYears" && (w.SETTINGSYSTEM_Recycle == null || w.SETTINGSYSTEM_Recycle == false) select w).FirstOrDefault();
                    // In this branch the start is OpenDate as it is, even when it falls before the
                    // current year. Without an OpenDate, the current year's start is used.
                    if (pp != null && pp.SETTINGSYSTEM_FLAG == false)
                    {
                        firstdocleave = (from w in db.PayRollFirstDocuments
                                         where w.PERSONALID == personalId
                                         select w).FirstOrDefault();
                        SetShiftPrivate = (from w in db.PayRollSetShiftPrivates
                                           where w.PERSONALID == personalId
                                           select w).FirstOrDefault();

                        SetShiftPublic = (from w in db.PayRollSetShiftPublics
                                          select w).FirstOrDefault();
                        // Earlier leave settlements of type 3 that are not marked recycled. They
                        // are shown in the grid.
                        clearcycle = (from w in db.PayRollClearCycles
                                      where w.PERSONALID == personalId
                                      && (w.CLEARCYCLE_Recycle == null || w.CLEARCYCLE_Recycle == false)
                                      && w.CLEARCYCLE_TYPE == 3
                                      select w).ToList();
                        dtgClearcyclelist.ItemsSource = clearcycle;
                        personal = (from w in db.PayRollPersonals
                                    where w.PERSONALID == personalId
                                    select w).FirstOrDefault();
                        if (clearcycle.Count > 0)
                        {
                            // In this branch every case sets the start to OpenDate, or to the
                            // current year's start when OpenDate is missing.
                            start = OpenDate ?? DTconvert.Getyearstarts(DateTime.Now);
                            DatePickerStart.SelectedDateTime = start;
                            // The end must fall at least one day after the start.
                            DatePickerEnd.MinDate = start.Date.AddDays(1);

                            // When today is after the start, today becomes the end. Otherwise the
                            // end stays empty and the calculation below is skipped.
                            if (DateTime.Now.Date > start.Date)
                            {
                                DatePickerEnd.SelectedDateTime = DateTime.Now;
                            }
                            else
                            {
                                DatePickerEnd.SelectedDateTime = null;
                            }
                        }
                        else
                        {
                            DateTime yearstatus = DTconvert.Getyearstarts(DateTime.Now);
                            // Both sides of this test set the same start and end, so the outcome
                            // does not depend on the hire date here.
                            if (personal.PERSONAL_WBDATE.Value.Date < yearstatus.Date && pp.SETTINGSYSTEM_FLAG == true)
                            {
                                start = OpenDate ?? yearstatus;
                                DatePickerStart.SelectedDateTime = start;
                                DatePickerEnd.MinDate = start.Date.AddDays(1);

                                if (DateTime.Now.Date > start.Date)
                                {
                                    DatePickerEnd.SelectedDateTime = DateTime.Now;
                                }
                                else
                                {
                                    DatePickerEnd.SelectedDateTime = null;
                                }
                            }
                            else
                            {
                                start = OpenDate ?? yearstatus;
                                DatePickerStart.SelectedDateTime = start;
                                DatePickerEnd.MinDate = start.Date.AddDays(1);

                                if (DateTime.Now.Date > start.Date)
                                {
                                    DatePickerEnd.SelectedDateTime = DateTime.Now;
                                }
                                else
                                {
                                    DatePickerEnd.SelectedDateTime = null;
                                }
                            }
                        }
                        // Runs the calculation only when an end date was set above.
                        if (DatePickerEnd.SelectedDateTime != null)
                        {
                            CalcCyclicLeavCleatCycle();
                        }
                    }
                    else
                    {
                        // Reached when the setting is missing or its flag is not false. Here the
                        // start is never earlier than the current year's start.
                        firstdocleave = (from w in db.PayRollFirstDocuments
                                         where w.PERSONALID == personalId
                                         select w).FirstOrDefault();
                        SetShiftPrivate = (from w in db.PayRollSetShiftPrivates
                                           where w.PERSONALID == personalId
                                           select w).FirstOrDefault();

                        SetShiftPublic = (from w in db.PayRollSetShiftPublics
                                          select w).FirstOrDefault();
                        clearcycle = (from w in db.PayRollClearCycles
                                      where w.PERSONALID == personalId
                                      && (w.CLEARCYCLE_Recycle == null || w.CLEARCYCLE_Recycle == false)
                                      && w.CLEARCYCLE_TYPE == 3
                                      select w).ToList();
                        dtgClearcyclelist.ItemsSource = clearcycle;
                        personal = (from w in db.PayRollPersonals
                                    where w.PERSONALID == personalId
                                    select w).FirstOrDefault();

                        if (clearcycle.Count > 0)
                        {

                            DateTime yearstatus = DTconvert.Getyearstarts(DateTime.Now);

                            // Clamps an older OpenDate to the year start. For example, an OpenDate
                            // in the previous year becomes this year's first day, while a later
                            // OpenDate is kept.
                            if (OpenDate != null && OpenDate < yearstatus)
                                start = yearstatus;
                            else
                                start = OpenDate ?? yearstatus;

                            DatePickerStart.SelectedDateTime = start;
                            DatePickerEnd.MinDate = start.Date.AddDays(1);

                            if (DateTime.Now.Date > start.Date)
                            {
                                DatePickerEnd.SelectedDateTime = DateTime.Now;
                            }
                            else
                            {
                                DatePickerEnd.SelectedDateTime = null;
                            }
                        }
                        else
                        {
                            DateTime yearstatus = DTconvert.Getyearstarts(DateTime.Now);

                            if (OpenDate != null && OpenDate < yearstatus)
                                start = yearstatus;
                            else
                                start = OpenDate ?? yearstatus;
                            DatePickerStart.SelectedDateTime = start;
                            DatePickerEnd.MinDate = start.Date.AddDays(1);

                            if (DateTime.Now.Date > start.Date)
                            {
                                DatePickerEnd.SelectedDateTime = DateTime.Now;
                            }
                            else
                            {
                                DatePickerEnd.SelectedDateTime = null;
                            }
                        }
                        if (DatePickerEnd.SelectedDateTime != null)
                        {
                            CalcCyclicLeavCleatCycle();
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
        /// Returns one more than the highest AccountingDocument_IDCode, or 1 when there are none.
        /// If the read fails, the exception is logged and the value is still 1.
        /// </summary>
        private decimal GetIDCode()
        {
            decimal rValue = 1;
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {

                    // Loads every code into memory and takes the largest there.
                    List<decimal?> list = db.AccountingDocuments.Select(s => s.AccountingDocument_IDCode).ToList();
                    if (list.Count > 0)
                    {
                        rValue = list.OrderByDescending(o => o.Value).First().Value;
                        rValue = rValue + 1;
                    }
                    else
                        rValue = 1;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return rValue;
        }

        /// <summary>
        /// Stores the leave settlement shown (type 3): the period from the two pickers, the
        /// settled leave as hours (the hour box plus the minute box over 60), the hourly fee, the
        /// amount and the description. The list of earlier leave settlements is reloaded and the
        /// window closes.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The period must have both dates, and the end must not come before the start.
                if (DatePickerStart.SelectedDateTime == null || DatePickerEnd.SelectedDateTime == null || DatePickerEnd.SelectedDateTime.Value.Date < DatePickerStart.SelectedDateTime.Value.Date)
                {
                    MessageBox.Show("تاریخ پایان را درست انتخاب کنید");
                    return;
                }
                double hours;
                double minutes;
                double fee;
                double amount;
                // Commas are stripped because fee and amount are shown with "n0" grouping, so
                // "1,500" is read as 1500. Text that cannot be parsed is saved as 0.
                double.TryParse((txtMashmolDay.Text ?? "").Replace(",", ""), out hours);
                double.TryParse((txtMashmolmin.Text ?? "").Replace(",", ""), out minutes);
                double.TryParse((txtdaylyFee.Text ?? "").Replace(",", ""), out fee);
                double.TryParse((txtAllAmount.Text ?? "").Replace(",", ""), out amount);
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollClearCycle row = new PayRollClearCycle();
                    row.PERSONALID = personalId;
                    row.CLEARCYCLE_DATESTART = DatePickerStart.SelectedDateTime.Value.Date;
                    row.CLEARCYCLE_DATEEND = DatePickerEnd.SelectedDateTime.Value.Date;
                    // Stores the hour box plus the minute box over 60, with the minutes taking the
                    // sign of the hours. For example, 2 and 30 give 2.5, and -2 and 30 give -2.5.
                    row.CLEARCYCLE_DAYMASHMOL = hours < 0 ? hours - minutes / 60 : hours + minutes / 60;
                    row.CLEARCYCLE_DAYLYFEE = fee;
                    row.CLEARCYCLE_ALLAMOUNT = amount;
                    row.CLEARCYCLE_DEFINATION = txtDefination.Text;
                    row.CLEARCYCLE_TYPE = 3;
                    row.CLEARCYCLE_Recycle = false;
                    row.DATESET = DateTime.Now;
                    // Records the current user's id and the time the settlement was made.
                    row.USID = ClassDataBaseGartevel7.USID.ToString();
                    db.PayRollClearCycles.InsertOnSubmit(row);
                    db.SubmitChanges();
                    // Reloads the grid from the database after the insert, just before the window
                    // closes.
                    clearcycle = (from w in db.PayRollClearCycles
                                  where w.PERSONALID == personalId
                                  && (w.CLEARCYCLE_Recycle == null || w.CLEARCYCLE_Recycle == false)
                                  && w.CLEARCYCLE_TYPE == 3
                                  select w).ToList();
                    dtgClearcyclelist.ItemsSource = clearcycle;
                }
                this.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills two print objects and shows the Stimulsoft report. It depends on the personal
        /// field loaded in Window_Loaded, and on the priced values already held in allampuntset and
        /// hourlyfee.
        /// </summary>
        private void PrintLeavClear()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // A missing person row makes the reads of its codes below throw. The exception
                    // is logged and nothing is printed.
                    PayRollPerson person = db.PayRollPersons.Where(w => w.PERSONALID == personalId).FirstOrDefault();
                    PayRollCompany company = db.PayRollCompanies.FirstOrDefault();
                    PersonProfileClassPrint ds = new PersonProfileClassPrint();
                    ds.PERSONALID = personal.PERSONALID;
                    ds.PersonFamily = personal.PERSONAL_NAME + "  " + personal.PERSONAL_FAMILY;
                    ds.PrintDate = System.DateTime.Now;
                    ds.string1 = personal.PERSONAL_NPERSSONAL;
                    ds.string2 = person.PERSON_NCODE;
                    ds.string3 = person.PERSON_IDNUM;
                    if (company != null)
                    {
                        ds.PersonName = company.COMPANY_CNAMEPERSIAN;
                    }

                    //چاپ گزارش
                    ClassPrintClearingCycle _classPrintClearingCycle = new ClassPrintClearingCycle();
                    _classPrintClearingCycle.AllAmount = allampuntset;
                    // Leave minutes are printed as hours:minutes with no zero padding. For
                    // example, 125 minutes prints "2:5". With zero minutes the field is left
                    // unset.
                    if (sumleavhours > 0)
                    {
                        int lea = int.Parse(Math.Round(sumleavhours, 0).ToString());
                        int lemin = lea % 60;
                        int lehour = lea / 60;
                        _classPrintClearingCycle.AllLeavUse = lehour + ":" + lemin;
                    }
                    if (masmolLeav > 0)
                    {
                        int leav = int.Parse(Math.Round(masmolLeav, 0).ToString());
                        int levmin = leav % 60;
                        int levhour = leav / 60;
                        _classPrintClearingCycle.AllLeav = levhour + ":" + levmin;
                    }
                    _classPrintClearingCycle.Daylyfee = hourlyfee;
                    _classPrintClearingCycle.dateEnter = DatePickerStart.SelectedDateTime.Value.Date;
                    _classPrintClearingCycle.dateExit = DatePickerEnd.SelectedDateTime.Value.Date;
                    // Prints the hour and minute boxes exactly as they read, not the computed
                    // balance.
                    _classPrintClearingCycle.countentst = txtMashmolDay.Text + ":" + txtMashmolmin.Text;
                    _classPrintClearingCycle.dscript = txtDefination.Text;

                    StiReport report = new StiReport();
                    // The report template is read from the PrintPayRoll folder under the current
                    // directory. If that folder is missing, nothing is shown and no message
                    // appears.
                    if (System.IO.Directory.Exists(Environment.CurrentDirectory + @"\PrintPayRoll"))
                    {
                        report.Load(Environment.CurrentDirectory + @"\PrintPayRoll\ReportClearingCycleLeave.mrt");
                        report.RegBusinessObject("PersonDefinat", ds);
                        report.RegBusinessObject("LeavClearprint", _classPrintClearingCycle);
                        report.Compile();
                        report.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Re-prices the amount from the hour and minute boxes at the current hourlyfee. An empty
        /// box is written back as "0". Outside the minus-sign path, the boxes are read with
        /// double.Parse, so they must hold numbers.
        /// </summary>
        private void txtMashmolDay_KeyUp(object sender, KeyEventArgs e)
        {
            //کسر تسویه مرخصی
            if (txtMashmolDay.Text != "")
            {
                // A minus sign anywhere in the hour box makes the whole amount negative. The sign
                // is stripped before parsing, and the minutes add to the size of the amount.
                if (txtMashmolDay.Text.Contains("-"))
                {
                    double _mashmolHour;
                    double.TryParse(txtMashmolDay.Text.Replace("-", ""), out _mashmolHour);
                    if (txtMashmolmin.Text != "")
                    {
                        // For example, "-2" and 30 minutes at 1000 give ((2*60+30)/60)*1000 =
                        // 2,500, shown as "-2,500".
                        txtAllAmount.Text ="-" +((((_mashmolHour * 60) + double.Parse(txtMashmolmin.Text)) / 60) * hourlyfee).ToString("n0");
                        // The =- is assignment of the negated product, so allampuntset holds
                        // -2,500 in the example above.
                        allampuntset =- (((_mashmolHour * 60) + double.Parse(txtMashmolmin.Text)) / 60) * hourlyfee;
                    }
                    else
                    {
                        txtAllAmount.Text = "-" + (_mashmolHour * hourlyfee).ToString("n0");
                        allampuntset = -(_mashmolHour * hourlyfee);
                        txtMashmolmin.Text = "0";
                    }
                }
                else
                {
                    if (txtMashmolmin.Text != "")
                    {
                        // For example, 2 hours and 30 minutes give (2*60+30)/60 = 2.5 hours. At a
                        // fee of 1000 that prices as 2,500.
                        int _mashmoldakh = int.Parse(Math.Round((double.Parse(txtMashmolDay.Text) * 60) + double.Parse(txtMashmolmin.Text), 0).ToString());
                        txtMashmolDay.Text = txtMashmolDay.Text;
                        txtAllAmount.Text = (((double.Parse(txtMashmolDay.Text) * 60) + double.Parse(txtMashmolmin.Text)) / 60 * hourlyfee).ToString("n0");
                        allampuntset = (((double.Parse(txtMashmolDay.Text) * 60) + double.Parse(txtMashmolmin.Text)) / 60 * hourlyfee);
                    }
                    else
                    {
                        int _mashmoldakh = int.Parse(Math.Round((double.Parse(txtMashmolDay.Text) * 60), 0).ToString());
                        txtMashmolDay.Text = txtMashmolDay.Text;
                        txtAllAmount.Text = (double.Parse(txtMashmolDay.Text) * hourlyfee).ToString("n0");
                        allampuntset = double.Parse(txtMashmolDay.Text) * hourlyfee;
                        txtMashmolmin.Text = "0";
                    }
                }
            }
            else
            {

                // With no hours entered, the minutes alone are priced. For example, 90 minutes at
                // 1000 gives 90/60*1000 = 1,500.
                if (txtMashmolmin.Text != "")
                {
                    int _mashmoldakh = int.Parse(Math.Round((double.Parse(txtMashmolmin.Text)), 0).ToString());
                    txtMashmolDay.Text = "0";
                    txtAllAmount.Text = (double.Parse(txtMashmolmin.Text) / 60 * hourlyfee).ToString("n0");
                    allampuntset = double.Parse(txtMashmolmin.Text) / 60 * hourlyfee;
                }
                else
                {
                    txtMashmolDay.Text = "0";
                    txtAllAmount.Text = "0";
                    allampuntset = 0;
                    txtMashmolmin.Text = "0";
                }
            }
        }



        /// <summary>
        /// Takes the typed fee as the new hourly rate and re-prices the current hour and minute
        /// boxes. Both boxes must hold numbers, because double.Parse reads them without a fallback.
        /// </summary>
        private void txtdaylyFee_KeyUp(object sender, KeyEventArgs e)
        {
            if (txtdaylyFee.Text != "")
            {
                hourlyfee = double.Parse(txtdaylyFee.Text);
                int _mashmoldakh = int.Parse(Math.Round((double.Parse(txtMashmolDay.Text) * 60) + double.Parse(txtMashmolmin.Text), 0).ToString());
                txtAllAmount.Text = (((double.Parse(txtMashmolDay.Text) * 60) + double.Parse(txtMashmolmin.Text)) / 60 * hourlyfee).ToString("n0");
                allampuntset = (((double.Parse(txtMashmolDay.Text) * 60) + double.Parse(txtMashmolmin.Text)) / 60 * hourlyfee);

            }
            else
            {
                // Clearing the fee box zeroes the rate and the amount, but leaves the hour and
                // minute boxes as they are.
                hourlyfee = 0;
                txtAllAmount.Text = "0";
                allampuntset = 0;

            }
        }
    }

}
