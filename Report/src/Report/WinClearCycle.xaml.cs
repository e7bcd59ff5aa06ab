/*
 * Shows a window that works out one employee's sanavat settlement for a date range, so it can be
 * stored as a new type-1 PayRollClearCycle row. loadefirst reads two settings, the employee's
 * earlier settlements and a start date from a stored procedure, then sets the date pickers and
 * calls SearchAll. SearchAll subtracts the days already covered by monthly bills from the picked
 * range and turns the rest into counted days, a daily fee and a total, which it writes to the text
 * boxes. btnSave_Click parses those text boxes back into numbers and inserts the row, so SearchAll
 * must have run for the current dates before saving. The fields carry this state between the
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using System.Windows.Documents;

using System.Data;
using System.Data.SqlClient;
using Report.Class;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes ;
using DataBase;
using Stimulsoft.Report;
using Stimulsoft.Base;

using Stimulsoft.Report.Components;
namespace Report
{
    /// <summary>
    /// Interaction logic for WinClearCycle.xaml
    /// </summary>
    public partial class WinClearCycle : Window
    {
        #region Fields
        /// <summary>
        /// Converter used for year starts, month starts and Persian date text throughout the
        /// window.
        /// </summary>
        Class.ConvertorDateAndTime DTconvert = new Class.ConvertorDateAndTime();
        /// <summary>
        /// Stored from the constructors; nothing shown here reads it.
        /// </summary>
        bool flagIsLog = false;
        /// <summary>
        /// Set only by the second constructor.
        /// </summary>
        int idEdite = 0;
        /// <summary>
        /// Employee row loaded in loadefirst; SearchAll uses its PERSONAL_WBDATE when there are no
        /// earlier settlements.
        /// </summary>
        AccountingDataContext.PayRollPersonal personal = new AccountingDataContext.PayRollPersonal();
        /// <summary>
        /// Earlier non-recycled type-1 settlements of this employee; the latest CLEARCYCLE_DATEEND
        /// among them is where SearchAll starts counting bills.
        /// </summary>
        List<AccountingDataContext.PayRollClearCycle> clearcycle = new List<AccountingDataContext.PayRollClearCycle>();
        /// <summary>
        /// True when the SanavatRounding setting is on; SearchAll then rounds the counted days to a
        /// whole number.
        /// </summary>
        bool flagRoundDay = false;
        /// <summary>
        /// Stays 0 when the second constructor is used.
        /// </summary>
        int personalId = 0;
        DateTime start;
        DateTime end;
        /// <summary>
        /// Id of the row inserted by btnSave_Click, left for the caller to read after the window
        /// closes.
        /// </summary>
        public int ClearCycle_TasvieSanavatId;
        /// <summary>
        /// Persian dates of the counted bill months, joined with " , " and shown in txtDefination.
        /// </summary>
        string definate = "";
        /// <summary>
        /// Days already covered by bills, subtracted from the picked range in SearchAll.
        /// </summary>
        double Dyleworkbill = 0;
        /// <summary>
        /// Days-per-year value from the legal status row, saved with the settlement.
        /// </summary>
        double dayinyaers = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Loads everything at once for the given employee; _nameFamily is not used in the shown
        /// code.
        /// </summary>
        public WinClearCycle(int _personalid,string _nameFamily,bool _flagIsLog= false)
        {
            flagIsLog = _flagIsLog;
            personalId = _personalid;
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage languageManager = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            // Translates the window's texts right after InitializeComponent, so the controls must
            // exist first.
            languageManager.ConvertLanguage(this, 2);
            loadefirst();
        }
        /// <summary>
        /// This constructor loads no data: personalId stays 0 and loadefirst is not called.
        /// </summary>
        public WinClearCycle(bool _flagIsLog = false, int _idEdite = 0)
        {
            flagIsLog = _flagIsLog;
            idEdite = _idEdite;
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage languageManager = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            languageManager.ConvertLanguage(this, 2);
        }

        #endregion
        #region Events

        /// <summary>
        /// Recalculates when the end picker closes; if either picker is empty, the .Value access
        /// throws and the catch reports it.
        /// </summary>
        private void DatePickerEnd_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the date parts are compared, so picking the start day itself counts as
                // valid.
                if (DatePickerStart.SelectedDateTime.Value.Date <= DatePickerEnd.SelectedDateTime.Value.Date)
                {
                    SearchAll();
                }
                else
                {
                    MessageBox.Show("تاریخ پایان را درست انتخاب کنید");
                    // Resets an end date before the start to the start day; SearchAll is not run
                    // in this case.
                    this.DatePickerEnd.SelectedDateTime = DatePickerStart.SelectedDateTime.Value.Date;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }
       
        #endregion
        #region Methods
        /// <summary>
        /// Fills the grid and pickers and then runs SearchAll, in both branches of the
        /// flowYearLeavAndYears setting.
        /// </summary>
        public void loadefirst()
        {
           try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbAccounting =(new GetContaxt()).GetContaxta(1,"") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Only non-recycled setting rows count; if there is none, flagRoundDay keeps
                    // false.
                    var flagConig = dbAccounting.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "SanavatRounding"&& (w.SETTINGSYSTEM_Recycle ==false||w.SETTINGSYSTEM_Recycle==null)).FirstOrDefault();
                    if (flagConig != null)
                        flagRoundDay = flagConig.SETTINGSYSTEM_FLAG.Value;
                    var cal=dbAccounting.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "flowYearLeavAndYears"&& (w.SETTINGSYSTEM_Recycle ==false||w.SETTINGSYSTEM_Recycle==null)).FirstOrDefault();
                    // This is the start date returned by the stored procedure for this employee.
                    // Without one, the current year's start is used.
                    DateTime? bigining = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.usp_beginig_calc_date_of_leave_sanavat_eidi(null, 1, personalId).ToList().FirstOrDefault()?.bigining_Date_for_calculate;
                    // With the setting switched off, start is the procedure date even when it lies
                    // in an earlier year; every other case, including a missing setting row, goes
                    // to the else branch.
                    if (cal != null && cal.SETTINGSYSTEM_FLAG == false)
                    {
                        clearcycle = dbAccounting.PayRollClearCycles.Where(w => w.PERSONALID == personalId && (w.CLEARCYCLE_Recycle == false || w.CLEARCYCLE_Recycle == null) && w.CLEARCYCLE_TYPE == 1).ToList();
                        dtgClearcyclelist.ItemsSource = clearcycle;
                        personal = dbAccounting.PayRollPersonals.Where(w => w.PERSONALID == personalId).FirstOrDefault();
                        if (clearcycle.Count > 0)
                        {
                            // Falls back to the start of the current year, as DTconvert computes
                            // it, when the procedure returns no date.
                            start = bigining ?? DTconvert.Getyearstarts(DateTime.Now);
                            
                            DatePickerStart.SelectedDateTime = start.Date;
                            // The end picker cannot be set to the start day itself here.
                            DatePickerEnd.MinDate = start.Date.AddDays(1);
                           
                            // If start is today or later, the end is left empty and SearchAll
                            // fills no amounts.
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
                            DateTime yearstart = DTconvert.Getyearstarts(DateTime.Now);
                            // Both outcomes below set start from bigining or the year start.
                            if (personal.PERSONAL_WBDATE.Value.Date < yearstart.Date && cal != null && cal.SETTINGSYSTEM_FLAG == true)
                            {
                                start = bigining ?? yearstart;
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
                                start = bigining ?? yearstart;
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
                       
                        SearchAll();
                    }
                    else
                    {
                        // Same reload as in the first branch; only the choice of start differs.
                        clearcycle = dbAccounting.PayRollClearCycles.Where(w => w.PERSONALID == personalId && (w.CLEARCYCLE_Recycle == false || w.CLEARCYCLE_Recycle == null) && w.CLEARCYCLE_TYPE == 1).ToList();
                        dtgClearcyclelist.ItemsSource = clearcycle;
                        personal = dbAccounting.PayRollPersonals.Where(w => w.PERSONALID == personalId).FirstOrDefault();
                        if (clearcycle.Count > 0)
                        {
                            DateTime yearstart = DTconvert.Getyearstarts(DateTime.Now);
                            // Start is clamped to the current year: a procedure date in an earlier
                            // year is replaced by the year start, while a null date also ends up
                            // as the year start.
                            if (bigining < yearstart)
                                start = yearstart;
                            else
                                start = bigining ?? yearstart;
                            DatePickerStart.SelectedDateTime = start.Date;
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
                            DateTime yearstart = DTconvert.Getyearstarts(DateTime.Now);
                            if (bigining < yearstart)
                                start = yearstart;
                            else
                                start = bigining ?? yearstart;
                            DatePickerStart.SelectedDateTime = start;
                            // In this case the end picker's MinDate is the start day itself.
                            DatePickerEnd.MinDate = start.Date;
                            if (DateTime.Now.Date > start.Date)
                            {
                                DatePickerEnd.SelectedDateTime = DateTime.Now;
                            }
                            else
                            {
                                DatePickerEnd.SelectedDateTime = null;
                            }
                        }
                       
                        // Runs with the pickers just set, so the text boxes show figures for start
                        // through today.
                        SearchAll();
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {

            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }

        }
        /// <summary>
        /// Resets its totals on every call, so repeated calls do not add up.
        /// </summary>
        private void SearchAll()
        {
            try
            {
                // Reads through the Asan_dbAsan7 context, unlike loadefirst and btnSave_Click,
                // which use the accounting context.
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    definate = "";
                    Dyleworkbill = 0;
                    dayinyaers = 0;
                    //مشمول سوآت
                    AccountingDataContext.PayRollLegalStatusPrivate legalprivate = db.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == personalId && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();
                    // The first non-recycled public row is taken without an employee filter and is
                    // used only when the employee has no private row.
                    AccountingDataContext.PayRollLegalStatusPublic legalpublic = db.PayRollLegalStatusPublics.Where(w => (w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null)).FirstOrDefault();
                    List<AccountingDataContext.PayRollBill> Bills = db.PayRollBills.Where(w => w.PERSONALID == personalId && (w.BILL_Recycle == false || w.BILL_Recycle == null)).ToList();
                    // Bills are counted from the end of the last settlement when there is one, and
                    // otherwise from the employee's PERSONAL_WBDATE.
                    if (clearcycle.Count > 0)
                    {
                        DateTime clearlastdate = clearcycle.Max(w => w.CLEARCYCLE_DATEEND.Value.Date);
                        if (Bills.Count > 0)
                        {
                            // Bills whose month lies before the last settlement end are dropped.
                            Bills = Bills.Where(w => w.BILL_MONTH.Value.Date >= clearlastdate.Date).ToList();
                            if (Bills.Count > 0)
                            {
                                for (int i = 0; i < Bills.Count; i++)
                                {

                                    // Only bills with BILL_YEARS above zero count as covered days.
                                    if (Bills[i].BILL_YEARS.Value > 0)
                                    {
                                        
                                        DateTime monthfirst = DTconvert.GetfirstDateOfmonth(Bills[i].BILL_MONTH.Value.Date);
                                        // A month starting on or after the cut-off counts whole; a
                                        // month the cut-off falls into counts only the days after
                                        // it.
                                        if (monthfirst.Date >= clearlastdate.Date)
                                        {
                                            // Months 7 to 12 count as 30 days, months 1 to 6 as
                                            // 31.
                                            if (Bills[i].BILL_MONTHNUM.Value > 6)
                                            {
                                                Dyleworkbill += 30;
                                                definate += DTconvert.ConvertDateTimeEnglishToStringPersian(Bills[i].BILL_MONTH.Value.Date) + " , ";
                                            }
                                            else
                                            {
                                                Dyleworkbill += 31;
                                                definate += DTconvert.ConvertDateTimeEnglishToStringPersian(Bills[i].BILL_MONTH.Value.Date) + " , ";
                                            }

                                        }
                                        else
                                        {
                                            // Example: cut-off on day 10 and BILL_MONTH on day 20
                                            // of the same month, so 10 days are added.
                                            Dyleworkbill += (Bills[i].BILL_MONTH.Value.Date - clearlastdate.Date).TotalDays;
                                            definate += DTconvert.ConvertDateTimeEnglishToStringPersian(Bills[i].BILL_MONTH.Value.Date) + " , ";
                                        }

                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        if (Bills.Count > 0)
                        {

                            for (int i = 0; i < Bills.Count; i++)
                            {
                                
                                if (Bills[i].BILL_YEARS.Value > 0)
                                {
                                    // Same rule as above, with the employee's PERSONAL_WBDATE as
                                    // the cut-off.
                                    if (DTconvert.GetfirstDateOfmonth(Bills[i].BILL_MONTH.Value.Date).Date >= personal.PERSONAL_WBDATE.Value.Date)
                                    {
                                        if (Bills[i].BILL_MONTHNUM.Value > 6)
                                        {
                                            Dyleworkbill += 30;
                                            definate += DTconvert.ConvertDateTimeEnglishToStringPersian(Bills[i].BILL_MONTH.Value.Date) + " , ";
                                        }
                                        else
                                        {
                                            Dyleworkbill += 31;
                                            definate += DTconvert.ConvertDateTimeEnglishToStringPersian(Bills[i].BILL_MONTH.Value.Date) + " , ";
                                        }
                                    }
                                    else
                                    {
                                        Dyleworkbill += (Bills[i].BILL_MONTH.Value.Date - personal.PERSONAL_WBDATE.Value.Date).TotalDays;
                                        definate += DTconvert.ConvertDateTimeEnglishToStringPersian(Bills[i].BILL_MONTH.Value.Date) + " , ";
                                    }

                                }
                            }
                        }
                    }
                    // The employee's own private legal status, when present, decides the days per
                    // year and the base wage; otherwise the public row is used.
                    if (legalprivate != null)
                    {
                        // With no end date, the text boxes keep their earlier values.
                        if (DatePickerEnd.SelectedDateTime != null)
                        {

                            //مشمول ایام سنوات
                            double iyam = (Convert.ToDateTime(DatePickerEnd.SelectedDateTime).Date - DatePickerStart.SelectedDateTime.Value.Date).TotalDays + 1;
                            // Example: range 365 days and 61 days covered by bills gives 304 days.
                            double dayleworkday = iyam - Dyleworkbill;
                            // Example: 304 / 365 * 30 days per year = 24.99, shown as 25 after
                            // rounding when flagRoundDay is set.
                            double maslmoldaymonth = dayleworkday / 365 * legalprivate.LEGALSTATUSPRIVATE_YEARS_DAY.Value; //تعدادروز
                            if (flagRoundDay)
                            {
                                maslmoldaymonth = Math.Round(maslmoldaymonth, 0);
                            }
                            txtMashmolDay.Text = maslmoldaymonth.ToString("0.##");
                            // The daily fee is the BRWORKRS value divided by 30; example:
                            // 3,000,000 gives 100,000, and 25 days give an amount of 2,500,000.
                            txtdaylyFee.Text = (legalprivate.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30).ToString("#,##");
                            // With the "#,##" format a zero amount is shown as an empty text,
                            // which btnSave_Click reads back as 0.
                            txtAllAmount.Text = (maslmoldaymonth * (legalprivate.LEGALSTATUSPRIVATE_BRWORKRS.Value / 30)).ToString("#,##");
                            dayinyaers = legalprivate.LEGALSTATUSPRIVATE_YEARS_DAY.Value;
                        }
                    }
                    else
                    {
                        if (DatePickerEnd.SelectedDateTime != null)
                        {
                            // As in the private branch, this range includes the end day.
                            double _iyam = (Convert.ToDateTime(DatePickerEnd.SelectedDateTime).Date - DatePickerStart.SelectedDateTime.Value.Date).TotalDays + 1;
                            double dayleworkday = (_iyam - Dyleworkbill);
                            double maslmoldaymonth = dayleworkday / 365 * legalpublic.LEGALSTATUSPUBLIC_YEARS_DAY.Value;
                            if (flagRoundDay)
                            {
                                maslmoldaymonth = Math.Round(maslmoldaymonth, 0);
                            }
                            // This branch formats with "n0", so the counted days are always shown
                            // as a whole number.
                            txtMashmolDay.Text = maslmoldaymonth.ToString("n0");
                            txtdaylyFee.Text = (legalpublic.LEGALSTATUSPUBLIC_BRWORKRS.Value / 30).ToString("n0");
                            txtAllAmount.Text = (maslmoldaymonth * (legalpublic.LEGALSTATUSPUBLIC_BRWORKRS.Value / 30)).ToString("n0");
                            dayinyaers = legalpublic.LEGALSTATUSPUBLIC_YEARS_DAY.Value;
                        }

                    }
                    // When no bill days were counted, txtDefination keeps whatever text it already
                    // had.
                    if (Dyleworkbill > 0)
                    {
                        txtDefination.Text = "ماه  " + definate + "  سنوات ماهانه پرداخت شده است";
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
     
        /// <summary>
        /// Returns the highest AccountingDocument_IDCode plus 1, or 1 when the table is empty; any
        /// exception is reported and also leaves 1.
        /// </summary>
        private decimal GetIDCode()
        {
            decimal a = 1;
            try
            {
                using (Asan_dbAsan7 dbAsan = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    List<decimal?> prsCur = dbAsan.AccountingDocuments.Select(s => s.AccountingDocument_IDCode).ToList();
                    if (prsCur.Count > 0)
                    {
                        // Ordering by o.Value throws if any code is null, and the catch then
                        // returns the starting 1.
                        a = prsCur.OrderByDescending(o => o.Value).First().Value;
                        a += 1;
                    }
                    else
                        a = 1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return a;
        }

        

        /// <summary>
        /// Stores the sanavat settlement shown (type 1): the period from the two pickers, the
        /// counted days, the daily fee, the amount and the description, as SearchAll computed
        /// them. The id of the new row is kept in ClearCycle_TasvieSanavatId, the list of earlier
        /// settlements is reloaded and the window closes.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checks again here because the pickers can be emptied after SearchAll ran.
                if (DatePickerStart.SelectedDateTime == null || DatePickerEnd.SelectedDateTime == null || DatePickerEnd.SelectedDateTime.Value.Date < DatePickerStart.SelectedDateTime.Value.Date)
                {
                    MessageBox.Show("تاریخ پایان را درست انتخاب کنید");
                    return;
                }
                double mashmolDay;
                double daylyFee;
                double allAmount;
                // The figures are read back from the text boxes, so the saved numbers match what
                // is shown; a text that fails to parse is saved as 0.
                double.TryParse((txtMashmolDay.Text ?? "").Replace(",", ""), out mashmolDay);
                double.TryParse((txtdaylyFee.Text ?? "").Replace(",", ""), out daylyFee);
                double.TryParse((txtAllAmount.Text ?? "").Replace(",", ""), out allAmount);
                // Uses the same context factory as loadefirst.
                using (AccountingDataContext.AccountingDataContextDataContext dbAccounting = (new GetContaxt()).GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.PayRollClearCycle row = new AccountingDataContext.PayRollClearCycle();
                    row.PERSONALID = personalId;
                    row.CLEARCYCLE_DATESTART = DatePickerStart.SelectedDateTime.Value.Date;
                    row.CLEARCYCLE_DATEEND = DatePickerEnd.SelectedDateTime.Value.Date;
                    row.CLEARCYCLE_DAYINYEAR = dayinyaers;
                    row.CLEARCYCLE_DAYMASHMOL = mashmolDay;
                    row.CLEARCYCLE_DAYLYFEE = daylyFee;
                    row.CLEARCYCLE_ALLAMOUNT = allAmount;
                    row.CLEARCYCLE_DEFINATION = txtDefination.Text;
                    row.CLEARCYCLE_TYPE = 1;
                    row.CLEARCYCLE_Recycle = false;
                    row.DATESET = DateTime.Now;
                    row.USID = DataBase.ClassDataBaseAsan7.USID.ToString();
                    dbAccounting.PayRollClearCycles.InsertOnSubmit(row);
                    // After SubmitChanges, LINQ to SQL fills row.ID with the key the database
                    // generated.
                    dbAccounting.SubmitChanges();
                    ClearCycle_TasvieSanavatId = row.ID;
                    // Reloads the grid so it includes the row just saved, before the window
                    // closes.
                    clearcycle = dbAccounting.PayRollClearCycles.Where(w => w.PERSONALID == personalId && (w.CLEARCYCLE_Recycle == false || w.CLEARCYCLE_Recycle == null) && w.CLEARCYCLE_TYPE == 1).ToList();
                    dtgClearcyclelist.ItemsSource = clearcycle;
                }
                this.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Closes without saving; ClearCycle_TasvieSanavatId stays 0.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
      
        #endregion

     }
}
