/*
 * Works out and records one employee's end-of-service settlement in four parts: years of service,
 * festive pay, leave balance and loan remainder. When the control loads, it reads the person,
 * their legal-status pay figures, the loans and payments, the customer coding balance and any
 * non-recycled PayRollClearing row. A part already stored in that row is shown with its saved
 * values, its button is disabled and a Clear*flag stops calcall from overwriting it. Every other
 * part gets default bases and date ranges and is computed by calcall and CalcLeavCycleAll. Each
 * settle button writes its part to the clearing row, adds a PayRollAdvanced entry and tells the
 * parent UCClearing to reload. The print button sends the stored amounts to a Stimulsoft report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using DevExpress.Xpf.Bars;
using System.Data;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System.Data.Linq;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;

namespace Report
{
    /// <summary>
    /// Interaction logic for ReportTarkKar.xaml
    /// </summary>
    public partial class ReportTarkKar : UserControl
    {
        #region var
        public bool FlagLoad = false;
        /// <summary>
        /// Despite its name, this holds minutes: CalcLeavCycleAll sets it to the TotalMinutes of
        /// all leave durations in the selected range.
        /// </summary>
        double sumleavhours = 0;
        double sumleavhoursIndouration = 0;
        double sumWorkinginmonth = 0;
        /// <summary>
        /// Monthly leave allowance, taken from the APLEAVE value of whichever legal-status record
        /// applies.
        /// </summary>
        double leavinmonth = 0;
        /// <summary>
        /// Set to true in the Loaded handler when the years part is already stored. calcall then
        /// leaves the stored days and amount untouched.
        /// </summary>
        private bool ClearYearflag = false;
        /// <summary>
        /// True once the leave part is stored. calcall then skips both CalcLeavCycleAll and the
        /// zeroing of the leave fields.
        /// </summary>
        private bool ClearLeaveflag = false;
        /// <summary>
        /// True once the festive part is stored, so calcall keeps the stored festive figures.
        /// </summary>
        private bool ClearFestiveflag = false;
        private bool ClearLaonflag = false;
        bool haveprivate = false;
        double bill = 0;
        /// <summary>
        /// Running account balance. It starts from the coding's Coding_Remained and is then moved
        /// by each stored settlement amount. A positive value shows the owed label, and zero or
        /// negative shows the creditor label. ButtonPrint_Click reads it for the final row, as it
        /// stood after loading.
        /// </summary>
        double amountAdvanced = 0;
        #endregion

        /// <summary>
        /// Rebuilt from scratch on every dtgloanfill call and bound to dtgLoan. Each item carries
        /// its computed remaining amount in LOAN_Remind.
        /// </summary>
        List<Report.FolderReportUserControls.ClassLoan> dtgsource = new List<Report.FolderReportUserControls.ClassLoan>();//کلاس فرد کاری
        /// <summary>
        /// Replaced in the Loaded handler by the person's row, or by null if none exists. Its
        /// end-of-employment date and work-begin date drive every default date range and the print
        /// header.
        /// </summary>
        PayRollPersonal Personalt = new PayRollPersonal();//شخص مورد نظر
        /// <summary>
        /// In the Loaded handler this becomes the person's first non-recycled private status, or
        /// null. Null sends the Loaded handler to the public status instead and makes
        /// CalcLeavCycleAll take its public branch.
        /// </summary>
        PayRollLegalStatusPrivate legalStatusPrivate = new PayRollLegalStatusPrivate();//کلاس اطلاعات حقوق دریافتی بخش خصوصی
        /// <summary>
        /// Filled only when there is no private status. The queries that fill it take the first
        /// non-recycled public status row without filtering by person.
        /// </summary>
        PayRollLegalStatusPublic legalStatusPublic = new PayRollLegalStatusPublic();//کلاس اطلاعات حقوق دریافتی بخش دولتی
        /// <summary>
        /// The person's non-recycled shift cycles. If they have none, it falls back to the rows
        /// stored under PERSONALID 0.
        /// </summary>
        List<PayRollSetShiftCyclic> SetShiftcycle = new List<PayRollSetShiftCyclic>();//چرخه کاری
        /// <summary>
        /// Its Getyearstarts result for the end-of-employment date is used as the default start of
        /// the festive and leave ranges.
        /// </summary>
        Class.ConvertorDateAndTime convertDT = new Class.ConvertorDateAndTime();
        /// <summary>
        /// ChangLanguage is called with a key and a fallback text for every label and description
        /// set from code.
        /// </summary>
        csLanguageManage lang = new csLanguageManage();
        /// <summary>
        /// Parent control. loadfirst is called on it after each successful save.
        /// </summary>
        UCClearing clearingu;

        /// <summary>
        /// Primary key of the person whose settlement is shown. Every query in this control filters
        /// on it.
        /// </summary>
        int personalID;
       
        DateTime StartDate;//تاریخ شروع
        DateTime EndDate;//تاریخ پایان
        /// <summary>
        /// Stores the parent and the person id before InitializeComponent. Data is not loaded here;
        /// that happens in the Loaded handler.
        /// </summary>
        public ReportTarkKar(UCClearing _clearingu, int _personalId)
        {
            clearingu = _clearingu;
            personalID = _personalId;
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
        }
        //---------------------------------------------------------------------------
        public void Dictionary(string Name)
        {
        }
        /// <summary>
        /// محاسبه مرخصی
        /// </summary>
        public void CalcLeavCycleAll()
        {
            try
            {
                // Each call opens its own data context, which is disposed when the block ends.
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Reset so that a repeated call does not add to a previous total.
                    sumleavhours = 0;
                    List<PayRollSetShiftCyclic> AllofCycleat = db.PayRollSetShiftCyclics.Where(w => (w.RECYCLED == false || w.RECYCLED == null) && w.PERSONALID == personalID).ToList();
                    // Non-recycled leave rows whose start date falls inside the leave pickers'
                    // range, both ends included. The pickers must both hold a value. calcall
                    // checks this, and the Loaded handler sets them just before calling this
                    // method.
                    List<PayRollLeave> leav = db.PayRollLeaves.Where(w => w.LEAVE_DATEIN.Value.Date <= DatePickerEndLeav.SelectedDateTime.Value.Date && w.LEAVE_DATEIN.Value.Date >= DatePickerStartLeav.SelectedDateTime.Value.Date && w.PERSONALID == personalID && (w.LEAVE_Recycle==false || w.LEAVE_Recycle == null)).ToList();
                    List<PayRollVacationsPublic> ConstVac = db.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= DatePickerEndLeav.SelectedDateTime.Value.Date && w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= DatePickerStartLeav.SelectedDateTime.Value.Date).ToList();
                    TimeSpan TS = new TimeSpan(0, 0, 0);


                    // Adds the full end-minus-start duration of every matching leave. A leave that
                    // starts inside the range but ends after it still counts completely. For
                    // example, a leave from 08:00 to 12:00 adds 4 hours.
                    foreach (PayRollLeave i in leav)
                    {
                        TS += i.LEAVE_DATEEND.Value - i.LEAVE_DATEIN.Value;
                    }
                    double dly = 0;

                    // Inclusive day count. A range whose start and end are the same day gives 1,
                    // and 45 consecutive days give 45.
                    var allday = (DatePickerEndLeav.SelectedDateTime.Value.Date - DatePickerStartLeav.SelectedDateTime.Value.Date).TotalDays + 1;
                    double currentmount = 0;
                    // Private path: the allowance is pro-rated over the range and priced with the
                    // daily fee. On the public path only leavinmonth is set, so currentmount and
                    // dly both stay 0.
                    if (legalStatusPrivate != null)
                    {
                        // Throws when APLEAVE is null. The outer catch then leaves the leave
                        // fields as they were.
                        leavinmonth = legalStatusPrivate.LEGALSTATUSPRIVATE_APLEAVE.Value;
                        // The daily fee is used only when present and positive. Otherwise dly
                        // stays 0 and the amount is computed from a zero fee.
                        if (legalStatusPrivate.LEGALSTATUSPRIVATE_DaylyFee != null && legalStatusPrivate.LEGALSTATUSPRIVATE_DaylyFee > 0)
                        {
                            dly = legalStatusPrivate.LEGALSTATUSPRIVATE_DaylyFee.Value;

                        }
                        // Pro-rates the monthly allowance by 30-day months. For example, 45 days
                        // with an allowance of 2.5 gives 45 / 30 × 2.5 = 3.75.
                        currentmount = (allday / 30) * leavinmonth;

                    }
                    else
                    {
                        leavinmonth = legalStatusPublic.LEGALSTATUSPUBLIC_APLEAVE.Value;
                    }
                    // Keeps the total in minutes. The next line divides it by 60 to get hours
                    // before subtracting.
                    sumleavhours = TS.TotalMinutes;

                    // Balance is the accrued allowance minus the hours used, rounded with
                    // Math.Round's default mode, which rounds halves to even. For example, 3.75 −
                    // 120 / 60 = 1.75, which rounds to 2. A value of 2.5 would round to 2.
                    double currentmountHour = Math.Round(currentmount - (sumleavhours / 60), 0);
                    // Shows the same rounded balance that currentmountHour holds.
                    txtDaysLeav.Text = Math.Round(currentmount - (sumleavhours / 60), 0).ToString();
                    // A negative balance means more leave was taken than accrued. The amount box
                    // is then tinted pink.
                    if (currentmountHour < 0)
                    {
                        txtAmountLeav.Background = new System.Windows.Media.SolidColorBrush(Colors.Pink);
                    }
                    // Amount is the daily fee times the rounded balance, formatted with group
                    // separators and no decimals. For example, a fee of 100,000 and a balance of 2
                    // gives 200,000. A negative balance yields a leading minus sign, which
                    // btnLeavClear_Click handles when it parses this text.
                    txtAmountLeav.Text = (dly * currentmountHour).ToString("n0");

                }


            }
            catch (Exception ex)
            {
                // Any failure, such as a null picker value or a null APLEAVE, is passed to
                // ClassExceptions.exeption. The leave fields then keep their earlier text.
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// پر کردن جدول بدهی
        /// </summary>
        public void dtgloanfill()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    #region fname and laname
                    // A fresh list, so repeated loads do not duplicate rows in the grid.
                    dtgsource = new List<Report.FolderReportUserControls.ClassLoan>();

                    List<PayRollLoan> loans = db.PayRollLoans.Where(w => w.PERSONALID == personalID).ToList();
                    List<PayRollLoanName> loannames = db.PayRollLoanNames.ToList();
                    // Pairs each of the person's loans with its name row by LOAN_NAMEID. This is
                    // an inner join, so a loan whose name id has no matching row is dropped. The
                    // .Value reads throw if any of those loan columns are null.
                    var query = from one in loans
                                join n in db.PayRollLoanNames on one.LOAN_NAMEID equals n.LOAN_NAME_ID
                                select new Report.FolderReportUserControls.ClassLoan(one.PERSONALID.Value, (double)one.LOAN_INSAMOUNT.Value, one.LOAN_INSANUMBER.Value, one.LOAN_INSBDATE.Value, (double)one.LOAN_LAMOUNT.Value, one.LOAN_LRDATE.Value, one.LOAN_NAMEID.Value, one.ID, n.LOAN_NAME, one.LOAN_CodingID);

                    // Copies each joined result into a new ClassLoan through property setters.
                    // LOAN_Remind is copied here but is overwritten in the loop below.
                    foreach (var item in query)
                    {
                        dtgsource.Add(new Report.FolderReportUserControls.ClassLoan()
                        {
                            PERSONALID = item.PERSONALID,
                            LOAN_INSAMOUNT = item.LOAN_INSAMOUNT,
                            LOAN_INSANUMBER = item.LOAN_INSANUMBER,
                            LOAN_INSBDATE = item.LOAN_INSBDATE,
                            LOAN_LAMOUNT = item.LOAN_LAMOUNT,
                            LOAN_LRDATE = item.LOAN_LRDATE,
                            LOAN_NAMEID = item.LOAN_NAMEID,
                            ID = item.ID,
                            LOAN_NAME = item.LOAN_NAME,
                            LOAN_Remind = item.LOAN_Remind
                        });
                    }
                    #endregion

                    double remains = 0;
                    int count = 0;
                    List<PayRollPayLoan> payloanes = new List<PayRollPayLoan>();
                    // All repayments recorded for the person. Each one is matched to its loan
                    // below by PAYLOAN_LOAN_ID.
                    payloanes = db.PayRollPayLoans.Where(w => w.PERSONALID == personalID).ToList();
                    // For each loan, adds up the payments whose PAYLOAN_LOAN_ID equals the loan's
                    // ID and subtracts that sum from the loan amount. For example, a loan of
                    // 10,000,000 with payments of 2,000,000 and 3,000,000 leaves 5,000,000. A loan
                    // with no payments keeps its full amount.
                    foreach (var item in dtgsource)
                    {
                        count = 0;
                        remains = 0;
                        foreach (var item1 in payloanes)
                        {
                            if (item.ID == item1.PAYLOAN_LOAN_ID && item1.PAYLOAN_LOAN_ID!=null)
                            {
                                // Throws if a matching payment has a null amount. The catch below
                                // then shows the message and skips the grid binding.
                                remains += item1.PAYLOAN_AMOUNT.Value;
                                count++;
                            }
                        }
                        item.LOAN_Remind = item.LOAN_LAMOUNT - remains;
                    }
                    double allamount1 = 0;
                    double allremain = 0;
                    foreach (var item in dtgsource)
                    {
                        allamount1 += item.LOAN_INSAMOUNT;
                        // The sum of remaining amounts over all loans becomes the figure the loan
                        // settle button saves.
                        allremain += item.LOAN_Remind;
                    }
                    dtgLoan.ItemsSource = dtgsource;
                    // Written with group separators. btnLoanClearing_Click reads it back with
                    // double.Parse, whose default style accepts thousands separators.
                    txtRemindLoan.Text = allremain.ToString("n0");
                }


            }
            catch (Exception ex)
            {
                // Unlike the other methods, errors here are shown directly in a message box with
                // the exception text.
                MessageBox.Show(ex.Message??"");
            }
        }



        private void calcleav()
        {


        }
        /// <summary>
        /// محاسبات عیدی و سنوات و مرخصی
        /// </summary>
        private void calcall()
        {
            try
            {
                // The years part is recalculated only when both of its pickers have a date and it
                // has not been stored yet.
                if (DatePickerEndYear.SelectedDateTime != null && DatePickerStartYear.SelectedDateTime != null && ClearYearflag == false)
                {
                    // Inclusive number of days between the years pickers.
                    var alldayofcalcleyear = (DatePickerEndYear.SelectedDateTime.Value.Date - DatePickerStartYear.SelectedDateTime.Value.Date).TotalDays + 1;
                    // Scales the entitled days per year by the fraction of a 365-day year worked.
                    // For example, 730 days at 30 days per year gives 730 / 365 × 30 = 60 days.
                    var dayofyears = Math.Round(alldayofcalcleyear, 0) / 365 * double.Parse(txtDayPeryear.Text);
                    txtDaysYear.Text = Math.Round(dayofyears, 0).ToString();
                    // Amount is the base wage divided by 30, times the rounded days. For example,
                    // a base of 9,000,000 and 60 days gives 300,000 × 60 = 18,000,000. A blank or
                    // non-numeric base or days-per-year box throws here. The catch then skips the
                    // festive and leave sections as well.
                    txtAmountYear.Text = (double.Parse(txtBaseYear.Text) / 30 * Math.Round(dayofyears, 0)).ToString("n0");


                }
                else if (ClearYearflag == false)
                {
                    txtAmountYear.Text = "0";
                    txtDaysYear.Text = "0";
                }

                if (DatePickerEndFestiv.SelectedDateTime != null && DatePickerStartFestiv.SelectedDateTime != null && ClearFestiveflag == false)
                {
                    // The days box shows the inclusive calendar day count itself, not a scaled
                    // entitlement.
                    var FestivYearsDay = (DatePickerEndFestiv.SelectedDateTime.Value.Date - DatePickerStartFestiv.SelectedDateTime.Value.Date).TotalDays + 1;
                    txtDaysFestiv.Text = (Math.Round(FestivYearsDay, 0)).ToString();
                    // Festive amount is days / 365 × base × the value in the percent box. For
                    // example, 365 days, a base of 9,000,000 and a percent value of 2 give
                    // 18,000,000.
                    var resfestiverText = Math.Round(FestivYearsDay, 0) / 365 * (double.Parse(txtbaseFestiv.Text) * double.Parse(txtFestivPercent.Text));
                    txtAmountFestiv.Text = Math.Round(resfestiverText, 0).ToString("n0");

                }
                else if (ClearFestiveflag == false)
                {
                    txtAmountFestiv.Text = "0";
                    txtDaysFestiv.Text = "0";
                }
                if (DatePickerEndLeav.SelectedDateTime != null && DatePickerStartLeav.SelectedDateTime != null && ClearLeaveflag == false)
                {

                    // The leave figures come from the leave records rather than from the text
                    // boxes, so this part is delegated to CalcLeavCycleAll.
                    CalcLeavCycleAll();

                }
                else if (ClearLeaveflag == false)
                {
                    txtAmountLeav.Text = "0";
                    txtDaysLeav.Text = "0";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        #region ******** control ********


        #region other controls
        /// <summary>
        /// Runs all the loading. It fills the person, status and shift fields, builds the loan
        /// grid, sets the account balance, and then fills each of the four parts from the clearing
        /// row or from defaults. It finishes by running calcall. The whole body is one try block,
        /// so a null record at any step stops every later step.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Null when the person is missing. The Customer_ID read a few lines later then
                    // throws, and nothing further is loaded.
                    Personalt = (from w in db.PayRollPersonals where w.PERSONALID == personalID select w).FirstOrDefault();

                    legalStatusPrivate = (from w in db.PayRollLegalStatusPrivates where w.PERSONALID == personalID && (w.LEGALSTATUSPRIVATE_Recycle == null || w.LEGALSTATUSPRIVATE_Recycle == false) select w).FirstOrDefault();
                    SetShiftcycle = (from w in db.PayRollSetShiftCyclics where w.PERSONALID == personalID && (w.RECYCLED == false || w.RECYCLED == null) select w).ToList();
                    if (SetShiftcycle.Count == 0)
                    {
                        SetShiftcycle = (from w in db.PayRollSetShiftCyclics where w.PERSONALID == 0 && (w.RECYCLED == false || w.RECYCLED == null) select w).ToList();

                    }
                    // Loads the loan grid through its own data context. It sets txtRemindLoan,
                    // which the stored-loan branch below may overwrite.
                    dtgloanfill();

                    Customer personalcu = (from w in db.Customers where w.Customer_ID == Personalt.Customer_ID && (w.Customer_Recycle == false || w.Customer_Recycle == null) select w).FirstOrDefault();
                    // personalcu must be non-null, because its coding is read while this query is
                    // built. Unlike the other filters, this one matches only Coding_Recycle equal
                    // to false, not null.
                    Coding coding = (from w in db.Codings where w.Coding_Coding == personalcu.Customer_Coding && w.Coding_Recycle == false select w).FirstOrDefault();


                    if (coding != null)
                    {
                        // A null remainder counts as 0. The value goes through ToString and
                        // double.Parse to become the starting balance.
                        amountAdvanced = double.Parse((coding.Coding_Remained ?? 0).ToString());
                        txtAdvancedAmount.Text = amountAdvanced.ToString("n0");
                        if (amountAdvanced > 0)
                        {
                            txbDefAdvanced.Text = lang.ChangLanguage(" Fixed.IsOwed", "بدهکار می باشد ");
                        }
                        else
                        {
                            txbDefAdvanced.Text = lang.ChangLanguage(" Fixed.CreditorIs", "بستانکار می باشد");
                        }
                    }


                    // The first non-recycled clearing row for the person. When it exists, each
                    // part is judged stored or not by its own flag column. When it is missing, the
                    // else branch below fills every part from defaults.
                    PayRollClearing clear = (from w in db.PayRollClearings where w.PERSONALID == personalID && (w.CLEARING_ISRECYCLED == false || w.CLEARING_ISRECYCLED == null) select w).FirstOrDefault();
                    if (clear != null)
                    {
                        //کلیرینگ عیدی
                        if (clear.CLEARING_ISFESTIVECLEAR != null && clear.CLEARING_ISFESTIVECLEAR == true)
                        {
                            // Festive part already stored: lock its button, set its flag and show
                            // the saved figures so calcall leaves them alone.
                            btnfestiv.IsEnabled = false;
                            btnfestiv.Content = lang.ChangLanguage(" PayRoll.SettlementIs", "تسویه گردیده");
                            ClearFestiveflag = true;
                            txtDaysFestiv.Text = clear.CLEARING_SUMFESTIVEDAY.ToString();
                            txtAmountFestiv.Text = clear.CLEARING_FASTIVE.ToString();
                            txtbaseFestiv.Text = clear.CLEARING_BASEFESTIVE.ToString();
                            txtFestivPercent.Text = clear.CLEARING_PERCENTFECTIV.ToString();
                            DatePickerStartFestiv.SelectedDateTime = clear.CLEARING_SDATE;
                            DatePickerEndFestiv.SelectedDateTime = clear.CLEARING_EDATE;
                            // Adds the stored festive amount to the balance. This throws if
                            // CLEARING_FASTIVE is null.
                            amountAdvanced += clear.CLEARING_FASTIVE.Value;
                            txtAdvancedAmount.Text = amountAdvanced.ToString("n0");
                            if (amountAdvanced > 0)
                            {
                                txbDefAdvanced.Text = lang.ChangLanguage(" Fixed.IsOwed", "بدهکار می باشد ");
                            }
                            else
                            {
                                txbDefAdvanced.Text = lang.ChangLanguage(" Fixed.CreditorIs", "بستانکار می باشد");
                            }
                        }
                        else
                        {
                            if (legalStatusPrivate != null)
                            {
                                haveprivate = true;
                                // Festive base comes from the private BRWORKRS. The percent box
                                // gets the FESTIVE_DAY value.
                                txtbaseFestiv.Text = legalStatusPrivate.LEGALSTATUSPRIVATE_BRWORKRS.Value.ToString("n0");
                                txtFestivPercent.Text = legalStatusPrivate.LEGALSTATUSPRIVATE_FESTIVE_DAY.ToString();
                            }
                            else
                            {
                                legalStatusPublic = (from w in db.PayRollLegalStatusPublics where w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null select w).FirstOrDefault();
                                txtbaseFestiv.Text = legalStatusPublic.LEGALSTATUSPUBLIC_BRWORKRS.Value.ToString("n0");
                                txtFestivPercent.Text = legalStatusPublic.LEGALSTATUSPUBLIC_FESTIVE_DAY.ToString();
                            }
                            // The default festive range runs from Getyearstarts' value for the
                            // end-of-employment date up to that end date. The start is moved later
                            // if the person began work after it. Both dates must be non-null here.
                            DateTime startfestive = convertDT.Getyearstarts(Personalt.PERSONAL_DATEENDEMPLOY.Value.Date);

                            DatePickerStartFestiv.SelectedDateTime = startfestive;
                            DatePickerEndFestiv.SelectedDateTime = Personalt.PERSONAL_DATEENDEMPLOY.Value.Date;
                            // Keeps whichever start is later, so the range never begins before the
                            // work-begin date.
                            if (Personalt.PERSONAL_WBDATE.Value.Date > startfestive.Date)
                            {
                                DatePickerStartFestiv.SelectedDateTime = Personalt.PERSONAL_WBDATE.Value.Date;
                            }
                        }
                        //کلیرینگ مرخصی

                        if (clear.CLEARING_ISLEAVCLEAR != null && clear.CLEARING_ISLEAVCLEAR == true)
                        {
                            // Leave part already stored: the button is disabled and the leave
                            // boxes and pickers are made read-only, so the saved figures cannot be
                            // edited.
                            btnLeavClear.IsEnabled = false;
                            btnLeavClear.Content = lang.ChangLanguage(" PayRoll.SettlementIs", "تسویه گردیده");
                            ClearLeaveflag = true;
                            txtAmountLeav.Text = clear.CLEARING_LEAVE.ToString();
                            txtbaseLeav.Text = clear.CLEARING_BASELEAVE.ToString();
                            txtDaysLeav.Text = clear.CLEARING_SUMLEAVEDAY.ToString();
                            txtbaseLeav.IsReadOnly = true;
                            txtDaysLeav.IsReadOnly = true;
                            txtAmountLeav.IsReadOnly = true;
                            DatePickerStartLeav.SelectedDateTime = clear.CLEARING_SLEAVDATE;
                            DatePickerStartLeav.IsReadOnly = true;
                            DatePickerEndLeav.SelectedDateTime = clear.CLEARING_ELEAVEDATE;
                            DatePickerEndLeav.IsReadOnly = true;
                            // The stored amount is added with its sign. For example,
                            // +500 adds 500 and -500 takes 500 away.
                            amountAdvanced += clear.CLEARING_LEAVE.Value;
                            txtAdvancedAmount.Text = amountAdvanced.ToString("n0");
                            if (amountAdvanced > 0)
                            {
                                txbDefAdvanced.Text = lang.ChangLanguage(" Fixed.IsOwed", "بدهکار می باشد ");
                            }
                            else
                            {
                                txbDefAdvanced.Text = lang.ChangLanguage(" Fixed.CreditorIs", "بستانکار می باشد");
                            }
                        }
                        else
                        {
                            if (legalStatusPrivate != null)
                            {

                                // Only the base is filled from the status record. The leave days
                                // and amount come from CalcLeavCycleAll a few lines below.
                                haveprivate = true;
                                txtbaseLeav.Text = legalStatusPrivate.LEGALSTATUSPRIVATE_BRWORKRS.Value.ToString("n0");

                            }
                            else
                            {
                                legalStatusPublic = (from w in db.PayRollLegalStatusPublics where w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null select w).FirstOrDefault();
                                txtbaseLeav.Text = legalStatusPublic.LEGALSTATUSPUBLIC_BRWORKRS.Value.ToString("n0");
                            }
                            // Same default range as the festive part: from Getyearstarts' value
                            // for the end date, or from the work-begin date if that is later, up
                            // to the end date.
                            DateTime startleav = convertDT.Getyearstarts(Personalt.PERSONAL_DATEENDEMPLOY.Value.Date);

                            DatePickerStartLeav.SelectedDateTime = startleav;
                            DatePickerEndLeav.SelectedDateTime = Personalt.PERSONAL_DATEENDEMPLOY.Value.Date;
                            if (Personalt.PERSONAL_WBDATE.Value.Date > startleav.Date)
                                DatePickerStartLeav.SelectedDateTime = Personalt.PERSONAL_WBDATE.Value.Date;
                            // Computes the leave figures at once. calcall at the end of this
                            // branch runs CalcLeavCycleAll a second time, because ClearLeaveflag
                            // is still false.
                            CalcLeavCycleAll();
                        }
                        //کلیرینگ بدهی وام
                        if (clear.CLEARING_ISLOANCLEAR != null && clear.CLEARING_ISLOANCLEAR == true)
                        {
                            // Loan part already stored. There is no flag for it, because calcall
                            // does not compute loans.
                            btnLoanClearing.IsEnabled = false;
                            btnLoanClearing.Content = lang.ChangLanguage(" PayRoll.SettlementIs", "تسویه گردیده");
                            // Replaces the grid total set by dtgloanfill with the stored amount.
                            // When the loan part is not stored, the grid total stays.
                            txtRemindLoan.Text = clear.CLEARING_LOAN.ToString();
                            txtRemindLoan.IsReadOnly = true;
                            // A loan amount is subtracted from the balance, while the stored
                            // festive, leave and years amounts are added.
                            amountAdvanced -= clear.CLEARING_LOAN.Value;
                            txtAdvancedAmount.Text = amountAdvanced.ToString("n0");
                            if (amountAdvanced > 0)
                            {
                                txbDefAdvanced.Text = lang.ChangLanguage(" Fixed.IsOwed", "بدهکار می باشد ");
                            }
                            else
                            {
                                txbDefAdvanced.Text = lang.ChangLanguage(" Fixed.CreditorIs", "بستانکار می باشد");
                            }
                        }
                        //کلیرینگ سنوات 
                        if (clear.CLEARING_ISYEARSCLEAR != null && clear.CLEARING_ISYEARSCLEAR == true)
                        {
                            btnYearsClear.IsEnabled = false;
                            btnYearsClear.Content = lang.ChangLanguage(" PayRoll.SettlementIs", "تسویه گردیده");
                            // Years part already stored: its flag keeps calcall from recomputing
                            // days and amount from the pickers.
                            ClearYearflag = true;
                            txtDaysYear.Text = clear.CLEARING_SUMYARSDAY.ToString();
                            txtAmountYear.Text = clear.CLEARING_YEARS.ToString();
                            txtBaseYear.Text = clear.CLEARING_BASEFEEYEARS.ToString();
                            txtDayPeryear.Text = clear.CLEARING_DAYINYEAR.ToString();
                            DatePickerStartYear.SelectedDateTime = clear.CLEARING_SDATE;
                            DatePickerEndYear.SelectedDateTime = clear.CLEARING_EDATE;
                            amountAdvanced += clear.CLEARING_YEARS.Value;
                            txtAdvancedAmount.Text = amountAdvanced.ToString("n0");
                            if (amountAdvanced > 0)
                            {
                                txbDefAdvanced.Text = lang.ChangLanguage(" Fixed.IsOwed", "بدهکار می باشد ");
                            }
                            else
                            {
                                txbDefAdvanced.Text = lang.ChangLanguage(" Fixed.CreditorIs", "بستانکار می باشد");
                            }
                        }
                        else
                        {
                            if (legalStatusPrivate != null)
                            {
                                haveprivate = true;
                                txtBaseYear.Text = legalStatusPrivate.LEGALSTATUSPRIVATE_BRWORKRS.Value.ToString("n0");
                                txtDayPeryear.Text = legalStatusPrivate.LEGALSTATUSPRIVATE_YEARS_DAY.Value.ToString();
                            }
                            else
                            {
                                legalStatusPublic = (from w in db.PayRollLegalStatusPublics where w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null select w).FirstOrDefault();
                                txtBaseYear.Text = legalStatusPublic.LEGALSTATUSPUBLIC_BRWORKRS.Value.ToString("n0");
                                txtDayPeryear.Text = legalStatusPublic.LEGALSTATUSPUBLIC_YEARS_DAY.Value.ToString();
                            }
                            DateTime startyear = convertDT.Getyearstarts(Personalt.PERSONAL_DATEENDEMPLOY.Value.Date);
                            // The default years range covers the whole employment, from the
                            // work-begin date to the end date, with no year-start clamp.
                            DatePickerStartYear.SelectedDateTime = Personalt.PERSONAL_WBDATE.Value.Date;
                            DatePickerEndYear.SelectedDateTime = Personalt.PERSONAL_DATEENDEMPLOY.Value.Date;
                        }
                        // Computes every part that is not stored. Parts whose flag was set above
                        // keep their stored values.
                        calcall();
                    }
                    else
                    {
                        // No clearing row yet: every base, the days per year and the festive
                        // percent are taken from the same status record.
                        if (legalStatusPrivate != null)
                        {
                            haveprivate = true;
                            txtbaseFestiv.Text = legalStatusPrivate.LEGALSTATUSPRIVATE_BRWORKRS.Value.ToString("n0");
                            txtbaseLeav.Text = legalStatusPrivate.LEGALSTATUSPRIVATE_BRWORKRS.Value.ToString("n0");
                            txtBaseYear.Text = legalStatusPrivate.LEGALSTATUSPRIVATE_BRWORKRS.Value.ToString("n0");
                            txtDayPeryear.Text = legalStatusPrivate.LEGALSTATUSPRIVATE_YEARS_DAY.Value.ToString();
                            txtFestivPercent.Text = legalStatusPrivate.LEGALSTATUSPRIVATE_FESTIVE_DAY.ToString();

                        }
                        else
                        {
                            legalStatusPublic = (from w in db.PayRollLegalStatusPublics where w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null select w).FirstOrDefault();
                            txtbaseFestiv.Text = legalStatusPublic.LEGALSTATUSPUBLIC_BRWORKRS.Value.ToString("n0");
                            txtbaseLeav.Text = legalStatusPublic.LEGALSTATUSPUBLIC_BRWORKRS.Value.ToString("n0");
                            txtBaseYear.Text = legalStatusPublic.LEGALSTATUSPUBLIC_BRWORKRS.Value.ToString("n0");
                            txtDayPeryear.Text = legalStatusPublic.LEGALSTATUSPUBLIC_YEARS_DAY.Value.ToString();
                            txtFestivPercent.Text = legalStatusPublic.LEGALSTATUSPUBLIC_FESTIVE_DAY.ToString();

                        }
                        // Default ranges are set only when an end-of-employment date exists.
                        // Without it the pickers stay empty, and calcall writes zeros for those
                        // parts.
                        if (Personalt.PERSONAL_DATEENDEMPLOY != null)
                        {
                            DateTime startcalc = convertDT.Getyearstarts(Personalt.PERSONAL_DATEENDEMPLOY.Value.Date);

                            DatePickerStartFestiv.SelectedDateTime = startcalc;
                            DatePickerStartLeav.SelectedDateTime = startcalc;
                            DatePickerStartYear.SelectedDateTime = Personalt.PERSONAL_WBDATE.Value.Date;
                            DatePickerEndFestiv.SelectedDateTime = Personalt.PERSONAL_DATEENDEMPLOY.Value.Date;
                            DatePickerEndLeav.SelectedDateTime = Personalt.PERSONAL_DATEENDEMPLOY.Value.Date;
                            DatePickerEndYear.SelectedDateTime = Personalt.PERSONAL_DATEENDEMPLOY.Value.Date;
                            // Festive and leave start at Getyearstarts' value for the end date, or
                            // at the work-begin date if it is later. Years always start at the
                            // work-begin date.
                            if (Personalt.PERSONAL_WBDATE.Value.Date > startcalc.Date)
                            {
                                DatePickerStartFestiv.SelectedDateTime = Personalt.PERSONAL_WBDATE.Value.Date;
                                DatePickerStartLeav.SelectedDateTime = Personalt.PERSONAL_WBDATE.Value.Date;
                            }


                        }
                        CalcWeeklyWork();
                        // Fills in the festive, years and leave figures from the defaults just
                        // set.
                        calcall();
                    }



                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }


        }

        /// <summary>
        /// Recomputes every part that is not stored, whenever this handler fires.
        /// </summary>
        private void DatePickerStartLeav_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                calcall();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Also recomputes every part that is not stored. Edited bases, rates or days per year
        /// therefore reach the amounts once the box loses focus.
        /// </summary>
        private void Lostfocus(object sender, RoutedEventArgs e)
        {
            try
            {
                calcall();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the loan part. It marks the existing clearing row, or creates one, with the
        /// current loan remainder, and records the remainder as an amount with ADVANCED_STATE
        /// false. amountAdvanced and its text are not changed here.
        /// </summary>
        private void btnLoanClearing_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The same lookup as in the Loaded handler. Whether a row exists decides
                    // between updating it and inserting a new one.
                    var clear = (from w in db.PayRollClearings
                                 where w.PERSONALID == personalID && (w.CLEARING_ISRECYCLED == false || w.CLEARING_ISRECYCLED == null)
                                 select w).FirstOrDefault();
                    if (clear != null)
                    {
                        clear.CLEARING_ISLOANCLEAR = true;
                        // Parsed from the formatted text; group separators are accepted. A blank
                        // or non-numeric value throws before anything is saved, and the catch
                        // below handles it.
                        clear.CLEARING_LOAN = double.Parse(txtRemindLoan.Text);
                        PayRollAdvanced advam = new PayRollAdvanced();
                        advam.ADVANCED_DATE = DateTime.Now;
                        advam.ADVANCED_DATESET = DateTime.Now;
                        advam.USERID = ClassDataBaseGartevel7.USID.ToString();
                        advam.PERSONALID = personalID;
                        advam.ADVANCED_RECIVEAMOUNT = 0;
                        advam.ADVANCED_AMONT = double.Parse(txtRemindLoan.Text);
                        advam.ADVANCED_DESCRIPTION = " تسویه وام";
                        advam.ADVANCED_STATE = false;//پس گیری
                        db.PayRollAdvanceds.InsertOnSubmit(advam);
                        // The advance entry and the change to the clearing row go to the database
                        // in one SubmitChanges call.
                        db.SubmitChanges();
                        btnLoanClearing.IsEnabled = false;
                        btnLoanClearing.Content = lang.ChangLanguage(" General.Clearing", "تسویه شده");
                        // Calls loadfirst on the parent control received in the constructor.
                        clearingu.loadfirst();

                    }
                    else
                    {
                        // No clearing row yet: a new row is created holding only the loan part.
                        // The settle buttons for the other parts will then find and update it.
                        PayRollClearing newclear = new PayRollClearing();
                        newclear.CLEARING_ISLOANCLEAR = true;
                        newclear.CLEARING_LOAN = double.Parse(txtRemindLoan.Text);
                        newclear.PERSONALID = personalID;
                        PayRollAdvanced advam = new PayRollAdvanced();
                        advam.ADVANCED_DATE = DateTime.Now;
                        advam.ADVANCED_DATESET = DateTime.Now;
                        advam.USERID = ClassDataBaseGartevel7.USID.ToString();
                        advam.PERSONALID = personalID;
                        advam.ADVANCED_RECIVEAMOUNT = 0;
                        advam.ADVANCED_AMONT = double.Parse(txtRemindLoan.Text);
                        advam.ADVANCED_DESCRIPTION = "بابت تسویه وام";
                        advam.ADVANCED_STATE = false;//پس گیری
                        db.PayRollAdvanceds.InsertOnSubmit(advam);
                        // Both new rows are submitted together by the SubmitChanges call below.
                        db.PayRollClearings.InsertOnSubmit(newclear);
                        db.SubmitChanges();
                        btnLoanClearing.IsEnabled = false;
                        btnLoanClearing.Content = lang.ChangLanguage(" General.Clearing", "تسویه شده");
                        clearingu.loadfirst();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the years part: days, amount, date range, base and days per year go into the
        /// clearing row. The amount is recorded as a received amount with ADVANCED_STATE true.
        /// </summary>
        private void btnYearsClear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    var clear = (from w in db.PayRollClearings
                                 where w.PERSONALID == personalID && (w.CLEARING_ISRECYCLED == false || w.CLEARING_ISRECYCLED == null)
                                 select w).FirstOrDefault();
                    if (clear != null)
                    {
                        clear.CLEARING_ISYEARSCLEAR = true;
                        clear.CLEARING_SUMYARSDAY = double.Parse(txtDaysYear.Text);
                        // txtAmountYear holds group-separated text from calcall or from the stored
                        // value. double.Parse reads it back with separators allowed.
                        clear.CLEARING_YEARS = double.Parse(txtAmountYear.Text);
                        // The years range is written into CLEARING_SDATE and CLEARING_EDATE. The
                        // Loaded handler reads these to restore a stored years part.
                        clear.CLEARING_SDATE = DatePickerStartYear.SelectedDateTime;
                        clear.CLEARING_EDATE = DatePickerEndYear.SelectedDateTime;
                        clear.CLEARING_BASEFEEYEARS = double.Parse(txtBaseYear.Text);
                        clear.CLEARING_DAYINYEAR = double.Parse(txtDayPeryear.Text);
                        PayRollAdvanced advam = new PayRollAdvanced();
                        advam.ADVANCED_DATE = DateTime.Now;
                        advam.ADVANCED_DATESET = DateTime.Now;
                        advam.USERID = ClassDataBaseGartevel7.USID.ToString();
                        advam.PERSONALID = personalID;
                        advam.ADVANCED_RECIVEAMOUNT = double.Parse(txtAmountYear.Text);//پس گیری
                        advam.ADVANCED_AMONT = 0;
                        advam.ADVANCED_DESCRIPTION = lang.ChangLanguage(" DataBase.SettlementYears", " تسویه سنوات");
                        // Marked true with the amount in ADVANCED_RECIVEAMOUNT, the reverse of the
                        // loan entry, which is false with the amount in ADVANCED_AMONT.
                        advam.ADVANCED_STATE = true;//پس گیری

                        db.PayRollAdvanceds.InsertOnSubmit(advam);
                        db.SubmitChanges();
                        btnYearsClear.IsEnabled = false;
                        btnYearsClear.Content = lang.ChangLanguage(" General.Clearing", "تسویه شده");
                        clearingu.loadfirst();

                    }
                    else
                    {
                        // No clearing row yet: a new row carries only the years part.
                        PayRollClearing newclear = new PayRollClearing();
                        newclear.CLEARING_ISYEARSCLEAR = true;
                        newclear.CLEARING_SUMYARSDAY = double.Parse(txtDaysYear.Text);
                        newclear.CLEARING_YEARS = double.Parse(txtAmountYear.Text);
                        newclear.CLEARING_SDATE = DatePickerStartYear.SelectedDateTime;
                        newclear.CLEARING_EDATE = DatePickerEndYear.SelectedDateTime;
                        newclear.CLEARING_BASEFEEYEARS = double.Parse(txtBaseYear.Text);
                        newclear.CLEARING_DAYINYEAR = double.Parse(txtDayPeryear.Text);
                        newclear.PERSONALID = personalID;
                        PayRollAdvanced advam = new PayRollAdvanced();
                        advam.ADVANCED_DATE = DateTime.Now;
                        advam.ADVANCED_DATESET = DateTime.Now;
                        advam.USERID = ClassDataBaseGartevel7.USID.ToString();
                        advam.PERSONALID = personalID;
                        advam.ADVANCED_RECIVEAMOUNT = double.Parse(txtAmountYear.Text);//پس گیری
                        advam.ADVANCED_AMONT = 0;
                        advam.ADVANCED_DESCRIPTION = lang.ChangLanguage(" DataBase.SettlementYears", " تسویه سنوات");
                        advam.ADVANCED_STATE = true;//پس گیری

                        db.PayRollAdvanceds.InsertOnSubmit(advam);
                        db.PayRollClearings.InsertOnSubmit(newclear);
                        db.SubmitChanges();
                        btnYearsClear.IsEnabled = false;
                        btnYearsClear.Content = lang.ChangLanguage(" General.Clearing", "تسویه شده");
                        clearingu.loadfirst();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the festive part the same way as the years part. Its range goes into
        /// CLEARING_SFESTIVEDATE and CLEARING_EFASTIVEDATE.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    var clear = (from w in db.PayRollClearings where w.PERSONALID == personalID && (w.CLEARING_ISRECYCLED == false || w.CLEARING_ISRECYCLED == null) select w).FirstOrDefault();
                    if (clear != null)
                    {
                        clear.CLEARING_ISFESTIVECLEAR = true;
                        clear.CLEARING_SUMFESTIVEDAY = double.Parse(txtDaysFestiv.Text);
                        // Parses the group-separated festive amount. An empty box throws and
                        // nothing is saved.
                        clear.CLEARING_FASTIVE = double.Parse(txtAmountFestiv.Text);
                        clear.CLEARING_SFESTIVEDATE = DatePickerStartFestiv.SelectedDateTime;
                        clear.CLEARING_EFASTIVEDATE = DatePickerEndFestiv.SelectedDateTime;
                        clear.CLEARING_BASEFESTIVE = double.Parse(txtbaseFestiv.Text);
                        clear.CLEARING_PERCENTFECTIV = double.Parse(txtFestivPercent.Text);
                        PayRollAdvanced advam = new PayRollAdvanced();
                        advam.ADVANCED_DATE = DateTime.Now;
                        advam.ADVANCED_DATESET = DateTime.Now;
                        advam.USERID = ClassDataBaseGartevel7.USID.ToString();
                        advam.PERSONALID = personalID;
                        advam.ADVANCED_AMONT = 0;
                        advam.ADVANCED_DESCRIPTION = lang.ChangLanguage(" DataBase.IdiSettlement", " تسویه عیدی");
                        advam.ADVANCED_STATE = true;//پس گیری
                        // The whole festive amount is recorded as received, with ADVANCED_AMONT at
                        // 0.
                        advam.ADVANCED_RECIVEAMOUNT = double.Parse(txtAmountFestiv.Text);

                        db.PayRollAdvanceds.InsertOnSubmit(advam);
                        db.SubmitChanges();
                        btnfestiv.IsEnabled = false;
                        btnfestiv.Content = lang.ChangLanguage(" General.Clearing", "تسویه شده");
                        clearingu.loadfirst();
                    }
                    else
                    {
                        // No clearing row yet: a new row carries only the festive part.
                        PayRollClearing newclear = new PayRollClearing();
                        newclear.CLEARING_ISFESTIVECLEAR = true;
                        newclear.CLEARING_SUMFESTIVEDAY = double.Parse(txtDaysFestiv.Text);
                        newclear.CLEARING_FASTIVE = double.Parse(txtAmountFestiv.Text);
                        newclear.CLEARING_SFESTIVEDATE = DatePickerStartFestiv.SelectedDateTime;
                        newclear.CLEARING_EFASTIVEDATE = DatePickerEndFestiv.SelectedDateTime;
                        newclear.CLEARING_BASEFESTIVE = double.Parse(txtbaseFestiv.Text);
                        newclear.CLEARING_PERCENTFECTIV = double.Parse(txtFestivPercent.Text);
                        newclear.PERSONALID = personalID;
                        PayRollAdvanced advam = new PayRollAdvanced();
                        advam.ADVANCED_DATE = DateTime.Now;
                        advam.ADVANCED_DATESET = DateTime.Now;
                        advam.USERID = ClassDataBaseGartevel7.USID.ToString();
                        advam.PERSONALID = personalID;
                        advam.ADVANCED_AMONT = 0;
                        advam.ADVANCED_DESCRIPTION = lang.ChangLanguage(" DataBase.IdiSettlement", " تسویه عیدی");
                        advam.ADVANCED_STATE = true;//پس گیری
                        advam.ADVANCED_RECIVEAMOUNT = double.Parse(txtAmountFestiv.Text);

                        db.PayRollAdvanceds.InsertOnSubmit(advam);
                        db.PayRollClearings.InsertOnSubmit(newclear);
                        db.SubmitChanges();
                        btnfestiv.IsEnabled = false;
                        btnfestiv.Content = lang.ChangLanguage(" General.Clearing", "تسویه شده");
                        clearingu.loadfirst();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Saves the leave part. The sign of the amount decides the advance entry: a positive
        /// amount is recorded as received with state true; zero or negative is recorded as an
        /// amount with state false.
        /// </summary>
        private void btnLeavClear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Like the other buttons, this query skips rows marked CLEARING_ISRECYCLED.
                    var clear = (from w in db.PayRollClearings where w.PERSONALID == personalID && (w.CLEARING_ISRECYCLED == false || w.CLEARING_ISRECYCLED == null) select w).FirstOrDefault();
                    if (clear != null)
                    {
                        clear.CLEARING_ISLEAVCLEAR = true;
                        clear.CLEARING_SUMLEAVEDAY = double.Parse(txtDaysLeav.Text);
                        // Any minus sign is stripped before parsing and the result is negated. For
                        // example, "-200,000" becomes -200000, while "200,000" parses as 200000.
                        if (txtAmountLeav.Text.Contains("-"))
                        {
                            clear.CLEARING_LEAVE = -double.Parse((txtAmountLeav.Text).Replace("-", ""));
                        }
                        else
                        {
                            clear.CLEARING_LEAVE = double.Parse(txtAmountLeav.Text);
                        }

                        clear.CLEARING_SLEAVDATE =

                           DatePickerStartLeav.SelectedDateTime;
                        clear.CLEARING_ELEAVEDATE = DatePickerEndLeav.SelectedDateTime;
                        clear.CLEARING_ELEAVEDATE = DatePickerEndLeav.SelectedDateTime;
                        clear.CLEARING_BASELEAVE = double.Parse(txtbaseLeav.Text);
                        PayRollAdvanced advam = new PayRollAdvanced();
                        advam.ADVANCED_DATE = DateTime.Now;
                        advam.ADVANCED_DATESET = DateTime.Now;
                        advam.USERID = ClassDataBaseGartevel7.USID.ToString();
                        advam.PERSONALID = personalID;
                        // A positive amount goes into ADVANCED_RECIVEAMOUNT. For example, 200000
                        // gives a received amount of 200000.
                        if (clear.CLEARING_LEAVE > 0)//برداشت
                        {
                            advam.ADVANCED_AMONT = 0;
                            advam.ADVANCED_DESCRIPTION = lang.ChangLanguage(" PayRoll.LeaveSettlement", " تسویه مرخصی");
                            advam.ADVANCED_STATE = true;//پس گیری
                            advam.ADVANCED_RECIVEAMOUNT = clear.CLEARING_LEAVE;
                        }
                        else//واریز نقد
                        {
                            // Zero or negative: the amount is negated into ADVANCED_AMONT, so
                            // -200000 is stored as 200000 with state false.
                            advam.ADVANCED_RECIVEAMOUNT = 0;
                            advam.ADVANCED_DESCRIPTION = lang.ChangLanguage(" PayRoll.LeaveSettlement", " تسویه مرخصی");
                            advam.ADVANCED_AMONT = -clear.CLEARING_LEAVE;
                            advam.ADVANCED_STATE = false;//پس گیری
                        }
                        db.PayRollAdvanceds.InsertOnSubmit(advam);
                        db.SubmitChanges();
                        btnLeavClear.IsEnabled = false;
                        btnLeavClear.Content = lang.ChangLanguage(" General.Clearing", "تسویه شده");
                        clearingu.loadfirst();
                    }
                    else
                    {
                        // No clearing row yet: a new row carries only the leave part, with the
                        // same sign rule for the advance entry.
                        PayRollAdvanced advam = new PayRollAdvanced();
                        PayRollClearing newclear = new PayRollClearing();
                        newclear.CLEARING_ISLEAVCLEAR = true;
                        newclear.CLEARING_SUMLEAVEDAY = double.Parse(txtDaysLeav.Text);
                        if (txtAmountLeav.Text.Contains("-"))
                        {
                            newclear.CLEARING_LEAVE = -double.Parse((txtAmountLeav.Text).Replace("-", ""));
                        }
                        else
                        {
                            newclear.CLEARING_LEAVE = double.Parse(txtAmountLeav.Text);
                        }

                        newclear.CLEARING_SLEAVDATE = DatePickerStartLeav.SelectedDateTime;
                        newclear.CLEARING_ELEAVEDATE = DatePickerEndLeav.SelectedDateTime;
                        newclear.CLEARING_BASELEAVE = double.Parse(txtbaseLeav.Text);
                        newclear.PERSONALID = personalID;
                        advam.ADVANCED_DATE = DateTime.Now;
                        advam.ADVANCED_DATESET = DateTime.Now;
                        advam.USERID = ClassDataBaseGartevel7.USID.ToString();
                        advam.PERSONALID = personalID;
                        // Same sign rule as above, applied to the new row's amount.
                        if (newclear.CLEARING_LEAVE > 0)
                        {
                            advam.ADVANCED_AMONT = 0;
                            advam.ADVANCED_DESCRIPTION = lang.ChangLanguage(" PayRoll.LeaveSettlement", " تسویه مرخصی");
                            advam.ADVANCED_STATE = true;//پس گیری
                            advam.ADVANCED_RECIVEAMOUNT = newclear.CLEARING_LEAVE;
                        }
                        else
                        {
                            advam.ADVANCED_RECIVEAMOUNT = 0;
                            advam.ADVANCED_DESCRIPTION = lang.ChangLanguage(" PayRoll.LeaveSettlement", " تسویه مرخصی");
                            advam.ADVANCED_AMONT = -newclear.CLEARING_LEAVE;
                            advam.ADVANCED_STATE = false;//پس گیری
                        }
                        db.PayRollAdvanceds.InsertOnSubmit(advam);
                        db.PayRollClearings.InsertOnSubmit(newclear);
                        db.SubmitChanges();
                        btnLeavClear.IsEnabled = false;
                        btnLeavClear.Content = lang.ChangLanguage(" General.Clearing", "تسویه شده");
                        clearingu.loadfirst();
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        #endregion

      


        #endregion

        private void CalcWeeklyWork()
        {
        }

        /// <summary>
        /// Lets a typed piece through only if it parses as an int or is "/" or ".". Anything else,
        /// such as letters, a comma or a minus sign, is marked handled and never reaches the box.
        /// </summary>
        private void txtbaseLeav_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int veirfynum;
                if (!(int.TryParse(e.Text, out veirfynum))
                    && !(e.Text == "/")
                    && !(e.Text == ".")
                    )

                { e.Handled = true; }
            }
            catch { }
        }
        /// <summary>
        /// Builds the print form. A header object describes the person and company, and five rows
        /// hold the years, festive, leave, loan and balance amounts. Both are registered under the
        /// names the report file uses, and the compiled report is shown.
        /// </summary>
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The first company row supplies the title text and address.
                    var Boss = (from w in db.PayRollCompanies
                                select w).FirstOrDefault();
                    // The PayRollPersons row supplies the national code. It and the company row
                    // must exist, or the property reads below throw.
                    var Personals = (from w in db.PayRollPersons
                                     where w.PERSONALID == personalID
                                     select w).FirstOrDefault();
                    string name = "  فرم تسویه حساب پرسنل  " + Boss.COMPANY_CNAMEPERSIAN;
                    string Address = Boss.COMPANY_OADDRESS;

                    Report.Class.PersonProfileClassPrint classPerson = new Class.PersonProfileClassPrint();
                    classPerson.PERSONALID = personalID;
                    classPerson.PersonFamily = Personalt.PERSONAL_NAME + "  " + Personalt.PERSONAL_FAMILY;
                    classPerson.PrintDate = System.DateTime.Now;
                    classPerson.string1 = Personalt.PERSONAL_JOB;
                    classPerson.string2 = Personalt.PERSONAL_INSNUMBER;
                    classPerson.Todate = Personalt.PERSONAL_DATEENDEMPLOY.Value.Date;
                    classPerson.FromDate = Personalt.PERSONAL_WBDATE.Value.Date;
                    classPerson.string3 = Personals.PERSON_NCODE;
                    classPerson.PersonName = name;


                    // The clearing row must exist, and its loan, years, leave and festive amounts
                    // must all be non-null. Otherwise a .Value read throws, the catch takes over
                    // and no report is shown.
                    PayRollClearing clear = (from w in db.PayRollClearings where w.PERSONALID == personalID && (w.CLEARING_ISRECYCLED == false || w.CLEARING_ISRECYCLED == null) select w).FirstOrDefault();
                    List<Class.ClassPrintClearing> PrintClears = new List<Class.ClassPrintClearing>();
                    Class.ClassPrintClearing Leav = new Class.ClassPrintClearing();
                    Class.ClassPrintClearing Loan = new Class.ClassPrintClearing();
                    Class.ClassPrintClearing Year = new Class.ClassPrintClearing();
                    Class.ClassPrintClearing Festive = new Class.ClassPrintClearing();
                    Class.ClassPrintClearing Merg = new Class.ClassPrintClearing();
                    Loan.Bedehkar = (double)clear.CLEARING_LOAN.Value;
                    Loan.NameOfAction = "کسر وام";
                    Year.bestankar = (double)clear.CLEARING_YEARS.Value;
                    Year.NameOfAction = "سنوات پایان کار";
                    // A positive leave amount is printed as bestankar. Zero or negative is printed
                    // as Bedehkar with its sign kept, so -200000 appears as -200000.
                    if (clear.CLEARING_LEAVE.Value > 0)
                    {
                        Leav.bestankar = (double)clear.CLEARING_LEAVE.Value;
                    }
                    else
                    {
                        Leav.Bedehkar = (double)clear.CLEARING_LEAVE.Value;
                    }

                    Leav.NameOfAction = "مرخصی پایان کار";
                    Festive.bestankar = (double)clear.CLEARING_FASTIVE.Value;
                    Festive.NameOfAction = "عیدی پایان کار";
                    Merg.NameOfAction = "مانده حساب شخص";
                    // The balance row uses the amountAdvanced computed at load. A positive value
                    // goes to Bedehkar; zero or negative goes to bestankar with its sign kept.
                    if (amountAdvanced > 0)
                    {
                        Merg.Bedehkar = amountAdvanced;
                    }
                    else
                    {
                        Merg.bestankar = amountAdvanced;
                    }

                    // Rows are added in this order: years, festive, leave, loan, balance.
                    PrintClears.Add(Year);
                    PrintClears.Add(Festive);
                    PrintClears.Add(Leav);
                    PrintClears.Add(Loan);
                    PrintClears.Add(Merg);
                    Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                    // The report layout is loaded from ClearingListPrint.mrt in the process's
                    // current directory.
                    report.Load(Environment.CurrentDirectory + "\\ClearingListPrint.mrt");
                    // The two registration names must match the business objects defined in the
                    // report file, or its fields are not bound.
                    report.RegBusinessObject("ClearingListPr", PrintClears);
                    report.RegBusinessObject("ClearingListPersonal", classPerson);
                    // The report is compiled before Show.
                    report.Compile();
                    report.Show();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }



        }
    }
}
