/*
 * Computes, saves, prints or deletes one employee's payslip for a date range in a WPF window. In
 * compute mode, LoadBill reads the person's shift, legal-status, insurance, timing and loan rules,
 * adds up scheduled time day by day, fills the loan grid and runs the totals through
 * GetSumtxt_in_Form. The chosen rule rows, the hourly rate, the coefficients and the time totals
 * live in fields, and textchangebill and the KeyUp handlers turn them into amounts. Saving inserts
 * the bill and its loan payments, then passes the figures to a Stimulsoft report. In issued mode
 * the same action deletes the bill instead.
 */
using DataBase;
using Report.Class;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SmarterDB.CodeProject.DataEntry;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinBillManually.xaml
    /// </summary>
    public partial class WinBillManually : Window
    {
        #region VarriableDefine

        /// <summary>
        /// StartDate and EndDate bound the pay period. Every date query in this window compares
        /// only the .Date part and includes both ends of the range.
        /// </summary>
        DateTime StartDate;
        DateTime EndDate;

        /// <summary>
        /// convertDT turns EndDate into the Persian month text stored on a saved bill, and turns
        /// today's date into the Persian date string printed on the slip.
        /// </summary>
        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();

        string Namemonth;
        string jobnam = "";
        /// <summary>
        /// advancedSum is the balance before this bill. GetSumtxt_in_Form shows it and derives
        /// advancedSumAfterBill from it. Both are forced to zero when flagisExeptDateBill is set.
        /// </summary>
        double advancedSum = 0;

        /// <summary>
        /// advancedSumAfterBill equals advancedSum minus net pay. A positive value means the person
        /// still owes and a negative value means they are in credit. Example: an advance of
        /// 5,000,000 and net pay of 3,000,000 leave 2,000,000 owed.
        /// </summary>
        double advancedSumAfterBill = 0;
        /// <summary>
        /// hoghogh_per_hour copies HourlyPrice each time textchangebill runs. Until then it is 0,
        /// so every KeyUp price handler that multiplies by it also yields 0.
        /// </summary>
        double hoghogh_per_hour;
        /// <summary>
        /// personalID filters every per-person query here: loans, loan payments, shifts, legal
        /// status, insurance, timing, tax brackets, pictures and bills.
        /// </summary>
        int personalID = 0;

        /// <summary>
        /// Each of these coefficients multiplies hoghogh_per_hour in a KeyUp handler. GeybatZarib
        /// is used for absence hours, OverTimeZarib for overtime, MissionZarib for mission,
        /// NightOverZarib for night work and OfridayZarib for holiday hours. They start at 0, and
        /// while a coefficient is 0 its price is 0 as well.
        /// </summary>
        double DirKardZarib = 0;
        double GeybatZarib = 0;
        double OverTimeZarib = 0;
        double MissionZarib = 0;
        double NightOverZarib = 0;
        double OfridayZarib = 0;

        /// <summary>
        /// flaghavtiming is set when the person has no private timing rows at all, so the public
        /// timing rows for the period are used. flaghavtimingPrivate is set when private rows
        /// exist. LoadBill's day loop reads both flags to choose where each day's hours come from.
        /// </summary>
        bool flaghavtiming = false;
        bool flaghavtimingPrivate = false;

        /// <summary>
        /// These hourly rates are saved on the bill as the BILL_HOURLY* columns. HOvertimePrice
        /// also gates txbezafekari_KeyUp, which leaves the overtime price untouched while
        /// HOvertimePrice is 0.
        /// </summary>
        double HOvertimePrice = 0;
        double HWanghtPrice = 0;
        double HMissionPrice = 0;
        double HAbsentPrice = 0;
        double HOfraidayPrice = 0;
        double HourlyPrice = 0;

        /// <summary>
        /// printBill saves holydayOvertime in hours as BILL_OFRIDAYHOURS, using TotalMinutes / 60.
        /// For example, 90 minutes are stored as 1.5.
        /// </summary>
        TimeSpan holydayOvertime = new TimeSpan();

        //شیفت شخصی
        PayRollSetShiftPrivate shiftPrivate = new PayRollSetShiftPrivate();
        //شیفت عمومی
        PayRollSetShiftPublic shiftpublic = new PayRollSetShiftPublic();

        //قوانین شخصی
        PayRollLegalStatusPrivate leagalprivate = new PayRollLegalStatusPrivate();
        //قوانین عمومی
        PayRollLegalStatusPublic leagalpublic = new PayRollLegalStatusPublic();

        TimeSpan Overtime1 = new TimeSpan();
        TimeSpan Overtime2 = new TimeSpan();
        /// <summary>
        /// OvertimeManal holds the total minutes of manually entered overtime in the period and is
        /// filled by OvertimeManualCalc. It keeps its previous value when no row matches.
        /// </summary>
        double OvertimeManal = 0;
        /// <summary>
        /// flagBimeh is cleared by chkBimehSet_Checked. While it is false, GetSumtxt_in_Form does
        /// not recompute txtBime, so the "0" written by the checkbox handler stays.
        /// </summary>
        bool flagBimeh = true;

        //محاسبه مالیات کارگر
        bool checkTaxOrNot = true;
        TimeSpan nightstart = new TimeSpan();
        TimeSpan nightend = new TimeSpan();


        /// <summary>
        /// percalander gives the Persian month number of StartDate, from 1 to 12, which is stored
        /// as BILL_MONTHNUM.
        /// </summary>
        System.Globalization.PersianCalendar percalander = new System.Globalization.PersianCalendar();
        //ره تعداد کار ساعتی که باید هر کارگر انجام دهد در یک ماه
        double WorkingTimeInmonth = 0;

        /// <summary>
        /// ClassBillSub collects the rates, times and fees that the report receives as
        /// ClassBillSubRep. textchangebill, the KeyUp handlers and printBillp update it as values
        /// change.
        /// </summary>
        ClassBillSub ClassBillSub = new ClassBillSub();

        /// <summary>
        /// billState 0 means a fresh bill is being computed and can be saved. billState 1 means an
        /// issued bill is shown, and printBill then deletes the bill instead of saving it. A
        /// successful save switches the value from 0 to 1.
        /// </summary>
        int billState = 0;
        int monindex = 0;


        TimeSpan SumLate = new TimeSpan();
        TimeSpan SumRegularOverTime = new TimeSpan();
        TimeSpan SumNightTime = new TimeSpan();
        TimeSpan absentdaytime = new TimeSpan();
        TimeSpan OverTime = new TimeSpan();
        TimeSpan AbsentTime = new TimeSpan();
        TimeSpan holydeyovertime = new TimeSpan();
        TimeSpan sumdaymission = new TimeSpan();
        TimeSpan SumdayRegular = new TimeSpan();
        TimeSpan SumdayEstehghaghi = new TimeSpan();
        TimeSpan SumdayEstelagi = new TimeSpan();
        TimeSpan SumdayBedoonHoghogh = new TimeSpan();
        DateTime DateTimeAbsent = new DateTime();
        /// <summary>
        /// billIdDel is set only when the window opens with billState 1. It holds the id of the
        /// bill row that printBill deletes.
        /// </summary>
        int billIdDel = 0;
        /// <summary>
        /// The SumTime* values are passed to new TimeSpan(long), which reads a long as ticks of 100
        /// nanoseconds. They must therefore be kept in ticks, not in minutes or seconds.
        /// </summary>
        long SumTimeRegular = 0;
        long SumTimeEstehghaghi = 0;
        long SumTimeEstelagi = 0;
        long SumTimeBedoonHoghogh = 0;
        /// <summary>
        /// nightshiftover is the night-work time that textchangebill prices as hours × legal night
        /// coefficient × hourly rate.
        /// </summary>
        TimeSpan nightshiftover = new TimeSpan();

        /// <summary>
        /// SumMissionHour is added to sumdaymission to give the total mission time that
        /// textchangebill prices.
        /// </summary>
        TimeSpan SumMissionHour = new TimeSpan();
        /// <summary>
        /// When flagisExeptDateBill is true, GetSumtxt_in_Form shows zero advance balances and
        /// resets advancedSum and advancedSumAfterBill to 0.
        /// </summary>
        bool flagisExeptDateBill = false;


        #endregion

        #region Translate

        /// <summary>
        /// Lang translates text by key and falls back to the Persian text given.
        /// dtgloan_CellEditEnding compares a column header with its result, so that header must
        /// equal the translated text exactly.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_PERSONALID">شماره پرسنلی</param>
        /// <param name="_firstDateOfmonth">تاریخ شروع بازه</param>
        /// <param name="_LastDateOfmonth">تاریخ پایان بازه</param>
        /// <param name="_namemonth">اسم ماه که برای نمایش استفاده می شود  </param>
        /// <param name="_billState">يک چون نمایش فیش است و صفر چون محاسبه استه</param>
        public WinBillManually(int _PERSONALID, DateTime _firstDateOfmonth, DateTime _LastDateOfmonth, string _namemonth, int _billState, int _monindex, int _billIddel)
        {
            // InitializeComponent must run before any control is touched, because btnprint is
            // disabled a few lines below.
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            personalID = _PERSONALID;
            StartDate = _firstDateOfmonth;
            EndDate = _LastDateOfmonth;
            Namemonth = _namemonth;
            billState = _billState;
            monindex = _monindex;
            // In issued mode the bill id is kept for a later delete. In compute mode the print
            // button stays disabled until printBill saves the bill and enables it again.
            if (_billState == 1)
            {
                billIdDel = _billIddel;
            }
            else
            {
                btnprint.IsEnabled = false;
            }
        }

        #region Calculate By Hour

        //محاسبه میزان کارساعتی لحظه
        public TimeSpan Calculateworkingtime(int _personalID, DateTime _dateTime)
        {
            // Returns the scheduled time for _dateTime's weekday as (out1 − in1) + (out2 − in2).
            // It uses the person's shift when LoadBill found one and the general shift otherwise,
            // and any missing time counts as zero. Example: 08:00–12:00 plus 13:00–17:00 gives 8
            // hours.
            TimeSpan fromTwoTime = new TimeSpan();
            TimeSpan _zero = new TimeSpan(0, 0, 0);

            // shiftPrivate becomes null in LoadBill when the person has no private shift row. That
            // null is what selects the general shift in the else branch.
            if (shiftPrivate != null)
            {
                PayRollSetShiftPrivate s = shiftPrivate;
                if (_dateTime.DayOfWeek == DayOfWeek.Saturday)
                {
                    // If only one time of a session is set, the other is read as 00:00. For
                    // example, a start of 08:00 with no end adds −8 hours to the result.
                    TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INSAT1.HasValue ? _zero : s.SETSHIFTPRIVATE_INSAT1.Value;
                    TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTSAT1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTSAT1.Value;

                    TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INSAT2.HasValue ? _zero : s.SETSHIFTPRIVATE_INSAT2.Value;
                    TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTSAT2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTSAT2.Value;

                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    // Saturday returns here. The other weekdays fall through to the shared return
                    // at the end and give the same kind of result.
                    return fromTwoTime;
                }
                else if (_dateTime.DayOfWeek == DayOfWeek.Sunday)
                {
                    TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INSUN1.HasValue ? _zero : s.SETSHIFTPRIVATE_INSUN1.Value;
                    TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTSUN1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTSUN1.Value;

                    TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INSUN2.HasValue ? _zero : s.SETSHIFTPRIVATE_INSUN2.Value;
                    TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTSUN2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTSUN2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
                else if (_dateTime.DayOfWeek == DayOfWeek.Monday)
                {
                    TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INMON1.HasValue ? _zero : s.SETSHIFTPRIVATE_INMON1.Value;
                    TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTMON1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTMON1.Value;

                    TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INMON2.HasValue ? _zero : s.SETSHIFTPRIVATE_INMON2.Value;
                    TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTMON2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTMON2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
                else if (_dateTime.DayOfWeek == DayOfWeek.Tuesday)
                {
                    TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INTUE1.HasValue ? _zero : s.SETSHIFTPRIVATE_INTUE1.Value;
                    TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTTUE1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTTUE1.Value;

                    TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INTUE2.HasValue ? _zero : s.SETSHIFTPRIVATE_INTUE2.Value;
                    TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTTUE2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTTUE2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
                else if (_dateTime.DayOfWeek == DayOfWeek.Wednesday)
                {
                    TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INWEN1.HasValue ? _zero : s.SETSHIFTPRIVATE_INWEN1.Value;
                    TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTWEN1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTWEN1.Value;

                    TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INWEN2.HasValue ? _zero : s.SETSHIFTPRIVATE_INWEN2.Value;
                    TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTWEN2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTWEN2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
                else if (_dateTime.DayOfWeek == DayOfWeek.Thursday)
                {
                    TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INTHUR1.HasValue ? _zero : s.SETSHIFTPRIVATE_INTHUR1.Value;
                    TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTTHUR1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTTHUR1.Value;

                    TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INTHUR2.HasValue ? _zero : s.SETSHIFTPRIVATE_INTHUR2.Value;
                    TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTTHUR2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTTHUR2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
                else if (_dateTime.DayOfWeek == DayOfWeek.Friday)
                {
                    TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INFRI1.HasValue ? _zero : s.SETSHIFTPRIVATE_INFRI1.Value;
                    TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTFRI1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTFRI1.Value;

                    TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INFRI2.HasValue ? _zero : s.SETSHIFTPRIVATE_INFRI2.Value;
                    TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTFRI2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTFRI2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
            }
            else
            {
                // shiftpublic is the first general shift row that LoadBill read. If that table has
                // no rows, it is null and the property reads below throw.
                PayRollSetShiftPublic st = shiftpublic;
                if (_dateTime.DayOfWeek == DayOfWeek.Saturday)
                {
                    TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INSAT1.HasValue ? _zero : st.SETSHIFTPUBLIC_INSAT1.Value;
                    TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTSAT1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTSAT1.Value;

                    TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INSAT2.HasValue ? _zero : st.SETSHIFTPUBLIC_INSAT2.Value;
                    TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTSAT2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTSAT2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
                else if (_dateTime.DayOfWeek == DayOfWeek.Sunday)
                {
                    TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INSUN1.HasValue ? _zero : st.SETSHIFTPUBLIC_INSUN1.Value;
                    TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTSUN1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTSUN1.Value;

                    TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INSUN2.HasValue ? _zero : st.SETSHIFTPUBLIC_INSUN2.Value;
                    TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTSUN2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTSUN2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
                else if (_dateTime.DayOfWeek == DayOfWeek.Monday)
                {
                    TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INMON1.HasValue ? _zero : st.SETSHIFTPUBLIC_INMON1.Value;
                    TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTMON1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTMON1.Value;

                    TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INMON2.HasValue ? _zero : st.SETSHIFTPUBLIC_INMON2.Value;
                    TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTMON2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTMON2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
                else if (_dateTime.DayOfWeek == DayOfWeek.Tuesday)
                {
                    TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INTUE1.HasValue ? _zero : st.SETSHIFTPUBLIC_INTUE1.Value;
                    TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTTUE1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTTUE1.Value;

                    TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INTUE2.HasValue ? _zero : st.SETSHIFTPUBLIC_INTUE2.Value;
                    TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTTUE2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTTUE2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
                else if (_dateTime.DayOfWeek == DayOfWeek.Wednesday)
                {
                    TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INWEN1.HasValue ? _zero : st.SETSHIFTPUBLIC_INWEN1.Value;
                    TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTWEN1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTWEN1.Value;

                    TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INWEN2.HasValue ? _zero : st.SETSHIFTPUBLIC_INWEN2.Value;
                    TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTWEN2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTWEN2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
                else if (_dateTime.DayOfWeek == DayOfWeek.Thursday)
                {
                    TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INTHUR1.HasValue ? _zero : st.SETSHIFTPUBLIC_INTHUR1.Value;
                    TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTTHUR1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTTHUR1.Value;

                    TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INTHUR2.HasValue ? _zero : st.SETSHIFTPUBLIC_INTHUR2.Value;
                    TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTTHUR2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTTHUR2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
                else if (_dateTime.DayOfWeek == DayOfWeek.Friday)
                {
                    TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INFRI1.HasValue ? _zero : st.SETSHIFTPUBLIC_INFRI1.Value;
                    TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTFRI1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTFRI1.Value;

                    TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INFRI2.HasValue ? _zero : st.SETSHIFTPUBLIC_INFRI2.Value;
                    TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTFRI2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTFRI2.Value;
                    fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                }
            }
            return fromTwoTime;
        }

        //محاسبه حقوق
        private void textchangebill()
        {
            // Recomputes the hourly rate from txtBasepayment and the weekly shift minutes. It then
            // fills the leave, fee, unpaid-leave, night-work, mission, absence and insurance
            // boxes, with tooltips that spell out each formula. The person's own legal status is
            // used when it exists, otherwise the general one. When both are null, nothing changes.
            // Nullable coefficients are read with .Value, so a null coefficient throws into the
            // caller's catch.
            if (leagalprivate != null)
            {
                PayRollLegalStatusPrivate legalstatus = leagalprivate;

                // sumWorkinginmonth holds one week of scheduled minutes, so /60 gives weekly
                // hours, /7 gives the daily average and ×30 gives a 30-day month. Example: 2,640
                // minutes (44 h) give 188.57 h, and a base of 18,857,000 gives about 100,000 per
                // hour. If no shift times are set the divisor is 0, and double division gives
                // infinity or NaN instead of throwing.
                HourlyPrice = Double.Parse(txtBasepayment.Text) / ((sumWorkinginmonth / 60 / 7) * 30);
                hoghogh_per_hour = HourlyPrice;

                double pricebed = hoghogh_per_hour * SumLate.TotalHours * legalstatus.LEGALSTATUSPRIVATE_ABSENTPERCENT.Value;

                // Estelagi leave hours are the day-based TimeSpan plus the tick-based
                // SumTimeEstelagi, times the hourly rate, formatted with no decimals. Example: 16
                // hours at 100,000 gives 1,600,000.
                txtbMorakhasiEstelagi.Text = ((SumdayEstelagi + new TimeSpan(SumTimeEstelagi)).TotalHours * hoghogh_per_hour).ToString("n0");
                // The tooltip shows the hours, the formula labels, then "hours * rate = amount" so
                // the user can check the figure.
                txtbMorakhasiEstelagi.ToolTip = (SumdayEstelagi + new TimeSpan(SumTimeEstelagi)).TotalHours.ToString("0.00") + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n  " + Lang.ChangLanguage("General.Hour", "ساعت") + " × " + Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") + " \n" + (SumdayEstelagi + new TimeSpan(SumTimeEstelagi)).TotalHours + "  *  " + hoghogh_per_hour.ToString("N0") + "= " + ((SumdayEstelagi + new TimeSpan(SumTimeEstelagi)).TotalHours * hoghogh_per_hour).ToString("n0");

                // These fee boxes hold a per-hour price, hourly rate × legal coefficient. Example:
                // 100,000 × 1.4 gives 140,000. ClassBillSub reads the values back a few lines
                // below.
                txbEzafekarFee.Text = (hoghogh_per_hour * legalstatus.LEGALSTATUSPRIVATE_NAOVERTIME.Value).ToString("n0");
                txbGaybatFee.Text = (hoghogh_per_hour * legalstatus.LEGALSTATUSPRIVATE_MEABSENTEEISM.Value).ToString("n0");
                // Unpaid leave (BedoonHoghogh) is priced with the same pattern as Estelagi leave:
                // day-based plus tick-based time, times the hourly rate, with no coefficient.
                txtleavebedoonHoghoghPrice.Text = ((SumdayBedoonHoghogh + new TimeSpan(SumTimeBedoonHoghogh)).TotalHours * hoghogh_per_hour).ToString("N0");
                txtleavebedoonHoghoghPrice.ToolTip = (SumdayBedoonHoghogh + new TimeSpan(SumTimeBedoonHoghogh)).TotalHours.ToString("0.00") + "   ساعت   \n  " + Lang.ChangLanguage("General.Hour", "ساعت") + " × " + Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") + "\n" + (SumdayBedoonHoghogh + new TimeSpan(SumTimeBedoonHoghogh)).TotalHours.ToString("F2") + "  *  " + hoghogh_per_hour.ToString("N0") + "= " + (SumdayBedoonHoghogh + new TimeSpan(SumTimeBedoonHoghogh)).TotalHours + "  *  " + hoghogh_per_hour.ToString("N0");
                // Night work costs night hours × legal night coefficient × hourly rate. Example:
                // 10 h × 0.35 × 100,000 gives 350,000.
                txtNightWorkingPrice.Text = (nightshiftover.TotalHours * legalstatus.LEGALSTATUSPRIVATE_ANWORK.Value * hoghogh_per_hour).ToString("N0");
                txtNightWorkingPrice.ToolTip = nightshiftover.TotalHours.ToString("0.00") + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n" + Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") + " × " + Lang.ChangLanguage("PayRoll.Coefficient", "ضریب") + " × " + Lang.ChangLanguage("General.Hour", "ساعت") + "\n" + (nightshiftover.TotalHours * legalstatus.LEGALSTATUSPRIVATE_ANWORK.Value * hoghogh_per_hour).ToString("N0") + "= " + nightshiftover.TotalHours.ToString("F2") + "  *  " + legalstatus.LEGALSTATUSPRIVATE_ANWORK.Value.ToString() + "  *  " + hoghogh_per_hour.ToString("N0");




                // Mission pay costs the day-based plus hour-based mission time × legal mission
                // coefficient × hourly rate.
                txtMissionPrice.Text = ((sumdaymission + SumMissionHour).TotalHours * legalstatus.LEGALSTATUSPRIVATE_AMISSION.Value * hoghogh_per_hour).ToString("N0");
                txtMissionPrice.ToolTip = (sumdaymission + SumMissionHour).TotalHours.ToString("0.00") + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n" + Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") + " × " + Lang.ChangLanguage("PayRoll.Coefficient", "ضریب") + " × " + Lang.ChangLanguage("General.Hour", "ساعت") + "\n" + (sumdaymission + SumMissionHour).TotalHours.ToString("F2") + "  *  " + legalstatus.LEGALSTATUSPRIVATE_AMISSION.Value + "  *  " + hoghogh_per_hour.ToString("N0") + "= " + ((sumdaymission + SumMissionHour).TotalHours * legalstatus.LEGALSTATUSPRIVATE_AMISSION.Value * hoghogh_per_hour).ToString("N0");


                // At this point insurance is 7 per 100 of the base payment, so 15,000,000 gives
                // 1,050,000. While flagBimeh is set, GetSumtxt_in_Form later replaces it with 7
                // per 100 of the included items.
                txtBime.Text = ((Double.Parse(txtBasepayment.Text) / 100) * 7).ToString("n0");
                // txbgaybat must hold a number here, because Double.Parse throws on empty text.
                // The result is absence hours × hourly rate × GeybatZarib, rounded to whole units.
                txtAbsentDaysPrice.Text = Math.Round((Double.Parse(txbgaybat.Text) * hoghogh_per_hour) * GeybatZarib, 0).ToString("n0");
                // The fee boxes were formatted with thousands separators and are parsed back into
                // ClassBillSub. An empty box counts as 0.
                ClassBillSub.AbsentFee = (txbGaybatFee.Text == "" ? 0 : Double.Parse(txbGaybatFee.Text));
                ClassBillSub.MissionFee = legalstatus.LEGALSTATUSPRIVATE_AMISSION.Value * hoghogh_per_hour;
                ClassBillSub.EzafeKariFee = (txbEzafekarFee.Text == "" ? 0 : Double.Parse(txbEzafekarFee.Text));
            }
            else
            {
                if (leagalpublic != null)
                {
                    PayRollLegalStatusPublic legalstatus = leagalpublic;


                    // This is the same hourly-rate formula as in the private branch, using the
                    // general legal status for the coefficients below.
                    HourlyPrice = Double.Parse(txtBasepayment.Text) / ((sumWorkinginmonth / 60 / 7) * 30);
                    hoghogh_per_hour = HourlyPrice;
                    double pricehoghghM = hoghogh_per_hour;
                    double pricebed = hoghogh_per_hour * SumLate.TotalHours * legalstatus.LEGALSTATUSPUBLIC_ABSENTPERCENT.Value;

                    txtbMorakhasiEstelagi.Text = ((SumdayEstelagi + new TimeSpan(SumTimeEstelagi)).TotalHours * hoghogh_per_hour).ToString("n0");
                    txtbMorakhasiEstelagi.ToolTip = (SumdayEstelagi + new TimeSpan(SumTimeEstelagi)).TotalHours.ToString("0.00") + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n  " + Lang.ChangLanguage("General.Hour", "ساعت") + " × " + Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") + " \n" + (SumdayEstelagi + new TimeSpan(SumTimeEstelagi)).TotalHours + "  *  " + hoghogh_per_hour.ToString("N0") + "= " + ((SumdayEstelagi + new TimeSpan(SumTimeEstelagi)).TotalHours * hoghogh_per_hour).ToString("n0");

                    txbEzafekarFee.Text = (hoghogh_per_hour * legalstatus.LEGALSTATUSPUBLIC_NAOVERTIME.Value).ToString("n0");
                    txbGaybatFee.Text = (hoghogh_per_hour * legalstatus.LEGALSTATUSPUBLIC_MEABSENTEEISM.Value).ToString("n0");
                    txtleavebedoonHoghoghPrice.Text = ((SumdayBedoonHoghogh + new TimeSpan(SumTimeBedoonHoghogh)).TotalHours * hoghogh_per_hour).ToString("N0");
                    txtleavebedoonHoghoghPrice.ToolTip = (SumdayBedoonHoghogh + new TimeSpan(SumTimeBedoonHoghogh)).TotalHours.ToString("0.00") + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n  " + Lang.ChangLanguage("General.Hour", "ساعت") + " × " + Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") + "\n" + (SumdayBedoonHoghogh + new TimeSpan(SumTimeBedoonHoghogh)).TotalHours.ToString("F2") + "  *  " + hoghogh_per_hour.ToString("N0") + "= " + (SumdayBedoonHoghogh + new TimeSpan(SumTimeBedoonHoghogh)).TotalHours + "  *  " + hoghogh_per_hour.ToString("N0");
                    txtNightWorkingPrice.Text = (nightshiftover.TotalHours * legalstatus.LEGALSTATUSPUBLIC_ANWORK.Value * hoghogh_per_hour).ToString("N0");
                    txtNightWorkingPrice.ToolTip = nightshiftover.TotalHours.ToString("0.00") + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n" + Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") + " × " + Lang.ChangLanguage("PayRoll.Coefficient", "ضریب") + " × " + Lang.ChangLanguage("General.Hour", "ساعت") + "\n" + (nightshiftover.TotalHours * legalstatus.LEGALSTATUSPUBLIC_ANWORK.Value * hoghogh_per_hour).ToString("N0") + "= " + nightshiftover.TotalHours.ToString("F2") + "  *  " + legalstatus.LEGALSTATUSPUBLIC_ANWORK.ToString() + "  *  " + hoghogh_per_hour.ToString("N0");

                    txtMissionPrice.Text = ((sumdaymission + SumMissionHour).TotalHours * legalstatus.LEGALSTATUSPUBLIC_AMISSION.Value * hoghogh_per_hour).ToString("N0");
                    txtMissionPrice.ToolTip = (sumdaymission + SumMissionHour).TotalHours.ToString("0.00") + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n" + Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") + " × " + Lang.ChangLanguage("PayRoll.Coefficient", "ضریب") + " × " + Lang.ChangLanguage("General.Hour", "ساعت") + "\n" + (sumdaymission + SumMissionHour).TotalHours.ToString("F2") + "  *  " + legalstatus.LEGALSTATUSPUBLIC_AMISSION + "  *  " + hoghogh_per_hour.ToString("N0") + "= " + ((sumdaymission + SumMissionHour).TotalHours * legalstatus.LEGALSTATUSPUBLIC_AMISSION.Value * hoghogh_per_hour).ToString("N0");


                    // Absence pricing here matches the private branch and needs a numeric
                    // txbgaybat.
                    txtAbsentDaysPrice.Text = Math.Round((Double.Parse(txbgaybat.Text) * hoghogh_per_hour) * GeybatZarib, 0).ToString("n0");
                    txtBime.Text = ((Double.Parse(txtBasepayment.Text) / 100) * 7).ToString("n0");
                    ClassBillSub.AbsentFee = (txbGaybatFee.Text == "" ? 0 : Double.Parse(txbGaybatFee.Text));
                    ClassBillSub.MissionFee = legalstatus.LEGALSTATUSPUBLIC_AMISSION.Value * hoghogh_per_hour;
                    ClassBillSub.EzafeKariFee = (txbEzafekarFee.Text == "" ? 0 : Double.Parse(txbEzafekarFee.Text));
                    // Only this general-status branch also sets DaylyFee from txtdastmozd and sets
                    // NightFee to the hourly rate × NightOverZarib, rounded.
                    ClassBillSub.DaylyFee = (txtdastmozd.Text == "" ? 0 : Double.Parse(txtdastmozd.Text));
                    ClassBillSub.NightFee = (Math.Round((hoghogh_per_hour * NightOverZarib), 0));
                }
            }
        }

        #endregion

        #region FillLoan

        /// <summary>
        /// Builds the loan grid for a fresh bill. It lists loans whose instalment start date falls
        /// on or before EndDate, each with its name, this month's instalment and the balance left
        /// after it. Paid-off loans are dropped, and the instalment total goes to txtVam. Rows are
        /// appended to dtgsource, which also becomes the grid's ItemsSource. Any exception is shown
        /// in a message box.
        /// </summary>
        public void dtgloanfill()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Only loans that have started by the end of the period are taken.
                    // LOAN_INSBDATE is read with .Value, so a row without that date throws.
                    List<PayRollLoan> templist = db.PayRollLoans.Where(w => w.PERSONALID == personalID && w.LOAN_INSBDATE.Value.Date <= EndDate.Date).ToList();
                    List<PayRollPersonal> tempworker = db.PayRollPersonals.Where(w => w.PERSONALID == personalID && w.PERSONAL_STATE == false).ToList();
                    List<PayRollLoanName> temploanename = db.PayRollLoanNames.ToList();
                    // The in-memory join attaches each loan's name, so a loan whose name id has no
                    // matching name row is left out.
                    IEnumerable<ClassLoan> _loannameid = from one in templist
                                                         join n in db.PayRollLoanNames on one.LOAN_NAMEID equals n.LOAN_NAME_ID
                                                         select new ClassLoan(one.PERSONALID.Value, (double)one.LOAN_INSAMOUNT.Value, one.LOAN_INSANUMBER.Value, one.LOAN_INSBDATE.Value, (double)one.LOAN_LAMOUNT.Value, one.LOAN_LRDATE.Value,
                                                             one.LOAN_NAMEID.Value, one.ID, n.LOAN_NAME, one.LOAN_CodingID == null ? (long?)null : (long)one.LOAN_CodingID);

                    // Copies the rows into dtgsource so their instalment and balance can be edited
                    // below and in the grid.
                    foreach (var items in _loannameid)
                    {
                        dtgsource.Add(new ClassLoan
                        {
                            PERSONALID = items.PERSONALID,
                            LOAN_INSAMOUNT = items.LOAN_INSAMOUNT,
                            LOAN_INSANUMBER = items.LOAN_INSANUMBER,
                            LOAN_INSBDATE = items.LOAN_INSBDATE,
                            LOAN_LAMOUNT = items.LOAN_LAMOUNT,
                            LOAN_LRDATE = items.LOAN_LRDATE,
                            LOAN_NAMEID = items.LOAN_NAMEID,
                            ID = items.ID,
                            LOAN_NAME = items.LOAN_NAME,
                            LOAN_Remind = items.LOAN_Remind
                        });
                    }

                    double sumapyed = 0;
                    int count = 0;

                    List<PayRollPayLoan> templistpay = new List<PayRollPayLoan>();
                    // All of the person's loan payments are loaded once and filtered per loan in
                    // memory.
                    templistpay = db.PayRollPayLoans.Where(w => w.PERSONALID == personalID).ToList();


                    List<ClassLoan> tempdtgsource = new List<ClassLoan>();

                    foreach (var loanitem in dtgsource)
                    {
                        count = 0;
                        sumapyed = 0;
                        double sump = 0;
                        // Payments that belong to the current loan decide whether it is paid off
                        // or how much of it is left.
                        List<PayRollPayLoan> listp = templistpay.Where(w => w.PAYLOAN_LOAN_ID == loanitem.ID).ToList();
                        if (listp.Count > 0)
                        {
                            // The paid total is compared for exact equality with the loan amount.
                            // A loan that is paid off is removed from dtgsource after this loop.
                            sump = listp.Sum(p => p.PAYLOAN_AMOUNT).Value;
                            if (sump == loanitem.LOAN_LAMOUNT)
                            {
                                tempdtgsource.Add(loanitem);
                            }
                            else
                            {
                                foreach (var items in templistpay)
                                {
                                    if (loanitem.ID == items.PAYLOAN_LOAN_ID)
                                    {
                                        sumapyed += items.PAYLOAN_AMOUNT.Value;
                                        count++;
                                    }
                                }
                                // Instalment cap: when the amount left is smaller than the regular
                                // instalment, the instalment becomes the amount left and the
                                // balance becomes 0. Example: a 10,000,000 loan with 9,000,000
                                // paid and a 2,000,000 instalment gets a 1,000,000 instalment.
                                // With 4,000,000 paid instead, the instalment stays at 2,000,000
                                // and 4,000,000 remain.
                                if (loanitem.LOAN_LAMOUNT - sumapyed < loanitem.LOAN_INSAMOUNT)
                                {
                                    loanitem.LOAN_INSAMOUNT = loanitem.LOAN_LAMOUNT - sumapyed;
                                    loanitem.LOAN_Remind = (loanitem.LOAN_LAMOUNT - sumapyed) - loanitem.LOAN_INSAMOUNT;
                                }
                                else
                                {
                                    loanitem.LOAN_Remind = (loanitem.LOAN_LAMOUNT - sumapyed) - loanitem.LOAN_INSAMOUNT;
                                }

                            }
                        }
                        else
                        {
                            // With no payments for this loan, sumapyed stays 0, so the cap
                            // compares the full loan amount with the instalment.
                            foreach (var items in templistpay)
                            {
                                if (loanitem.ID == items.PAYLOAN_LOAN_ID)
                                {
                                    sumapyed += items.PAYLOAN_AMOUNT.Value;
                                    count++;
                                }
                            }
                            if (loanitem.LOAN_LAMOUNT - sumapyed < loanitem.LOAN_INSAMOUNT)
                            {
                                loanitem.LOAN_INSAMOUNT = loanitem.LOAN_LAMOUNT - sumapyed;
                                loanitem.LOAN_Remind = (loanitem.LOAN_LAMOUNT - sumapyed) - loanitem.LOAN_INSAMOUNT;
                            }
                            else
                            {
                                loanitem.LOAN_Remind = (loanitem.LOAN_LAMOUNT - sumapyed) - loanitem.LOAN_INSAMOUNT;
                            }
                        }
                    }
                    // Paid-off loans are removed after the loop, because removing from dtgsource
                    // inside the foreach above would throw.
                    dtgsource.RemoveAll(w => tempdtgsource.Contains(w));


                    double dtgloansum = 0;
                    foreach (ClassLoan p in dtgsource)
                    {
                        // txtVam receives the plain sum of the instalments that remain, which
                        // GetSumtxt_in_Form counts as a deduction.
                        dtgloansum += p.LOAN_INSAMOUNT;
                    }
                    dtgloan.ItemsSource = dtgsource;
                    txtVam.Text = dtgloansum.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message ?? "");
            }
        }

        #endregion

        #region Change by text bill

        // شروع محاسبه فیش
        private void AllTextFocusLost(object sender, RoutedEventArgs e)
        {
            // Any bound field losing focus recomputes additions, deductions, tax, insurance and
            // net pay.
            GetSumtxt_in_Form();
        }

        /// <summary>
        /// علاماتی مثل - یا ویرگول را جدا می کند و به دبیل تبدیل می کند
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private double Valu_e(string text)
        {
            NumericConverter t = new NumericConverter();
            object temp = t.ConvertBack(text, typeof(double), null, CultureInfo.CurrentCulture);
            // A null result from the converter counts as 0, so totals built with Valu_e treat such
            // a box as zero.
            return temp == null ? 0 : (double)temp;
        }

        /// <summary>
        /// محاسبه مجموع مقدار مابه ازای داده های فرم
        /// </summary>
        private void GetSumtxt_in_Form()
        {

            // The additions are every earning box, base payment included, read through Valu_e. An
            // empty or null-converting box adds 0 instead of throwing.
            double ezafat = Valu_e(txtRegularOverTimePrice.Text) + Valu_e(txtHolidayOverTimePrice.Text)
                + Valu_e(txtNightWorkingPrice.Text) + Valu_e(txtMissionPrice.Text) + Valu_e(txtEIDI.Text) + Valu_e(txtReward.Text)
                + Valu_e(txtSayer.Text) + Valu_e(txtSanavat.Text) + Valu_e(txtJazb.Text) + Valu_e(txtMaskan.Text) + Valu_e(txtKharbar.Text)
                + Valu_e(txtBon.Text) + Valu_e(txtAyabZahab.Text) + Valu_e(txtNahar.Text) + Valu_e(txtChildrenRight.Text) + Valu_e(txtBasepayment.Text)
                + Valu_e(txtFamilyFavorites.Text) + Valu_e(txtPersuetive1.Text) + Valu_e(txtPercent.Text);

            // Bimeh and TAX receive exactly the same additions, so the insurance line (from TAX)
            // and the tax base (from Bimeh) both rest on the same included-item total. Included
            // boxes are read with Double.Parse, so a box whose flag is true must not be empty.
            double Bimeh = 0;
            double TAX = 0;
            double TAX_all = 0;
            double taxpercnt = 0;
            string Tooltipslabtax = "";
            double tax_sum = 0;

            // Which items count toward insurance and tax follows the person's own insurance
            // settings when they exist, otherwise the general ones. qbimehPublic is loaded
            // whenever there are no private insurance settings.
            if (qbimehPrivate != null)
            {
                //کارسعات
                if (qbimehPrivate.BIMEHPRIVATE_BRWORKRS == true)
                {
                    // Each flag that is true adds that item's box to both totals. A false or null
                    // flag leaves the item out.
                    Bimeh = Bimeh + Double.Parse(txtBasepayment.Text);
                    TAX = TAX + Double.Parse(txtBasepayment.Text);
                }
                //اضافه کاری عادی
                if (qbimehPrivate.BIMEHPRIVATE_NAOVERTIME == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtRegularOverTimePrice.Text);
                    TAX = TAX + Double.Parse(txtRegularOverTimePrice.Text);
                }
                //اضافه کاری تعطیل
                if (qbimehPrivate.BIMEHPRIVATE_FAOVERTIME == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtHolidayOverTimePrice.Text);
                    TAX = TAX + Double.Parse(txtHolidayOverTimePrice.Text);
                }
                //شب کاری
                if (qbimehPrivate.BIMEHPRIVATE_ANWORK == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtNightWorkingPrice.Text);
                    TAX = TAX + Double.Parse(txtNightWorkingPrice.Text);
                }
                //پاداش
                if (qbimehPrivate.BIMEHPRIVATE_MREWARD == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtReward.Text);
                    TAX = TAX + Double.Parse(txtReward.Text);
                }
                //مسکن
                if (qbimehPrivate.BIMEHPRIVATE_AHOUSING == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtMaskan.Text);
                    TAX = TAX + Double.Parse(txtMaskan.Text);
                }
                //خواروبار
                if (qbimehPrivate.BIMEHPRIVATE_AFOOD == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtKharbar.Text);
                    TAX = TAX + Double.Parse(txtKharbar.Text);
                }
                //نهار
                if (qbimehPrivate.BIMEHPRIVATE_ALUNCH == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtNahar.Text);
                    TAX = TAX + Double.Parse(txtNahar.Text);
                }
                //مازاد تشویقی
                if (qbimehPrivate.BIMEHPRIVATE_PERSUASIVE == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtPersuetive1.Text);
                    TAX = TAX + Double.Parse(txtPersuetive1.Text);
                }
                //بن
                if (qbimehPrivate.BIMEHPRIVATE_BON == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtBon.Text);
                    TAX = TAX + Double.Parse(txtBon.Text);
                }
                //ایاب و ذهاب
                if (qbimehPrivate.BIMEHPRIVATE_TRANSPORTATION == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtAyabZahab.Text);
                    TAX = TAX + Double.Parse(txtAyabZahab.Text);
                }
                //عائله مندی
                if (qbimehPrivate.BIMEHPRIVATE_FAMILYFAVORATES == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtFamilyFavorites.Text);
                    TAX = TAX + Double.Parse(txtFamilyFavorites.Text);
                }
                //دیگر مزایا
                if (qbimehPrivate.BIMEHPRIVATE_OTHERS == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtSayer.Text);
                    TAX = TAX + Double.Parse(txtSayer.Text);
                }
                //کارائی
                if (qbimehPrivate.BIMEHPRIVATE_EFFICIENCY == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtJazb.Text);
                    TAX = TAX + Double.Parse(txtJazb.Text);
                }
            }
            else
            {
                //کارسعات
                if (qbimehPublic.BIMEHPUBLIC_BRWORKRS == true)
                {
                    // The general insurance settings apply the same per-item inclusion rule when
                    // the person has no private settings.
                    Bimeh = Bimeh + Double.Parse(txtBasepayment.Text);
                    TAX = TAX + Double.Parse(txtBasepayment.Text);
                }
                //اضافه کاری عادی
                if (qbimehPublic.BIMEHPUBLIC_NAOVERTIME == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtRegularOverTimePrice.Text);
                    TAX = TAX + Double.Parse(txtRegularOverTimePrice.Text);
                }
                //اضافه کاری تعطیل
                if (qbimehPublic.BIMEHPUBLIC_FAOVERTIME == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtHolidayOverTimePrice.Text);
                    TAX = TAX + Double.Parse(txtHolidayOverTimePrice.Text);
                }
                //شب کاری
                if (qbimehPublic.BIMEHPUBLIC_ANWORK == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtNightWorkingPrice.Text);
                    TAX = TAX + Double.Parse(txtNightWorkingPrice.Text);
                }
                //پاداش
                if (qbimehPublic.BIMEHPUBLIC_MREWARD == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtReward.Text);
                    TAX = TAX + Double.Parse(txtReward.Text);
                }
                //مسکن
                if (qbimehPublic.BIMEHPUBLIC_AHOUSING == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtMaskan.Text);
                    TAX = TAX + Double.Parse(txtMaskan.Text);
                }
                //خواروبار
                if (qbimehPublic.BIMEHPUBLIC_AFOOD == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtKharbar.Text);
                    TAX = TAX + Double.Parse(txtKharbar.Text);
                }
                //نهار
                if (qbimehPublic.BIMEHPUBLIC_ALUNCH == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtNahar.Text);
                    TAX = TAX + Double.Parse(txtNahar.Text);
                }
                //مازاد تشویقی
                if (qbimehPublic.BIMEHPUBLIC_PERSUASIVE == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtPersuetive1.Text);
                    TAX = TAX + Double.Parse(txtPersuetive1.Text);
                }
                //بن
                if (qbimehPublic.BIMEHPUBLIC_BON == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtBon.Text);
                    TAX = TAX + Double.Parse(txtBon.Text);
                }
                //ایاب و ذهاب
                if (qbimehPublic.BIMEHPUBLIC_TRANSPORTATION == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtAyabZahab.Text);
                    TAX = TAX + Double.Parse(txtAyabZahab.Text);
                }
                //عائله مندی
                if (qbimehPublic.BIMEHPUBLIC_FAMILYFAVORATES == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtFamilyFavorites.Text);
                    TAX = TAX + Double.Parse(txtFamilyFavorites.Text);
                }
                //دیگر مزایا
                if (qbimehPublic.BIMEHPUBLIC_OTHERS == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtSayer.Text);
                    TAX = TAX + Double.Parse(txtSayer.Text);
                }
                //کارائی
                if (qbimehPublic.BIMEHPUBLIC_EFFICIENCY == true)
                {
                    Bimeh = Bimeh + Double.Parse(txtJazb.Text);
                    TAX = TAX + Double.Parse(txtJazb.Text);
                }
            }



            if (flagBimeh)
            {
                // Insurance is 7 per 100 of the included total. Example: 20,000,000 gives
                // 1,400,000. When flagBimeh is false, this step is skipped and txtBime keeps its
                // value.
                txtBime.Text = ((TAX * 7) / 100).ToString("n0");
            }
            //محاسبه مالیات
            if (checkTaxOrNot)
            {

                // Tax is worked out only while checkTaxOrNot is true. Otherwise taxpercnt stays 0
                // and txtTAX shows 0.
                try
                {
                    using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                    {

                        // The taxable amount is the included-item total. TAX_all keeps a copy of
                        // it.
                        double taxpr = TAX_all = Bimeh;

                        List<PayRollTax> taxdb = db.PayRollTaxes.ToList();
                        // When the person has any private tax brackets, those replace the general
                        // bracket table entirely.
                        List<PayRollTaxPrivate> taxprivate = db.PayRollTaxPrivates.Where(w => w.PERSONALID == personalID).ToList();


                        if (taxprivate.Count != 0)
                        {
                            foreach (PayRollTaxPrivate tax1 in taxprivate)
                            {
                                // Only brackets that start below the taxable amount count. A
                                // bracket that ends below the amount is taxed over its full width
                                // (to + 1 − from), while the bracket holding the amount, or an
                                // open-ended one, is taxed over (amount + 1 − from). Example: a
                                // bracket from 1,000,000 to 2,000,000 at 10% gives 50,000.1 for an
                                // amount of 1,500,000 and 100,000.1 for 3,000,000.
                                if (tax1.TAXPRIVATE_FROMAMOUNT.Value < taxpr)
                                {
                                    if (tax1.TAXPRIVATE_TOAMOUNT != null)
                                        if (tax1.TAXPRIVATE_TOAMOUNT.Value < taxpr)
                                        {

                                            taxpercnt += ((tax1.TAXPRIVATE_TOAMOUNT.Value + 1) - tax1.TAXPRIVATE_FROMAMOUNT.Value) * tax1.TAXPRIVATE_PERSENT.Value / 100;
                                            // Only brackets with a positive percent add a tooltip
                                            // line and add to tax_sum. A 0% bracket still passes
                                            // through the sum above but adds nothing.
                                            if (tax1.TAXPRIVATE_PERSENT.Value > 0)
                                            {
                                                tax_sum += tax1.TAXPRIVATE_TOAMOUNT.Value - tax1.TAXPRIVATE_FROMAMOUNT.Value + 1;
                                                Tooltipslabtax += "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " + (((tax1.TAXPRIVATE_TOAMOUNT.Value + 1) - tax1.TAXPRIVATE_FROMAMOUNT.Value) * tax1.TAXPRIVATE_PERSENT.Value / 100) + " \n";
                                            }

                                        }
                                        else
                                        {
                                            taxpercnt += ((taxpr + 1) - tax1.TAXPRIVATE_FROMAMOUNT.Value) * tax1.TAXPRIVATE_PERSENT.Value / 100;
                                            if (tax1.TAXPRIVATE_PERSENT.Value > 0)
                                            {
                                                tax_sum += taxpr - tax1.TAXPRIVATE_FROMAMOUNT.Value + 1;
                                                Tooltipslabtax += "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " + (((tax1.TAXPRIVATE_TOAMOUNT.Value + 1) - tax1.TAXPRIVATE_FROMAMOUNT.Value) * tax1.TAXPRIVATE_PERSENT.Value / 100) + " \n";
                                            }

                                        }
                                    else
                                    {
                                        taxpercnt += ((taxpr + 1) - tax1.TAXPRIVATE_FROMAMOUNT.Value) * tax1.TAXPRIVATE_PERSENT.Value / 100;
                                        if (tax1.TAXPRIVATE_PERSENT.Value > 0)
                                        {
                                            tax_sum += +taxpr - tax1.TAXPRIVATE_FROMAMOUNT.Value + 1;
                                            Tooltipslabtax += "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " + (((taxpr + 1) - tax1.TAXPRIVATE_FROMAMOUNT.Value) * tax1.TAXPRIVATE_PERSENT.Value / 100) + " \n";
                                        }

                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (PayRollTax tax1 in taxdb)
                            {
                                // The general bracket table follows the same rule as the private
                                // one, using the TAX_* columns.
                                if (tax1.TAX_FROMAMOUNT.Value < taxpr)
                                {
                                    if (tax1.TAX_TOAMOUNT != null)
                                        if (tax1.TAX_TOAMOUNT.Value < taxpr)
                                        {

                                            taxpercnt += ((tax1.TAX_TOAMOUNT.Value + 1) - tax1.TAX_FROMAMOUNT.Value) * tax1.TAX_PERCENT.Value / 100;
                                            if (tax1.TAX_PERCENT.Value > 0)
                                            {
                                                tax_sum += (tax1.TAX_TOAMOUNT.Value + 1) - tax1.TAX_FROMAMOUNT.Value;
                                                Tooltipslabtax += "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " + (((tax1.TAX_TOAMOUNT.Value + 1) - tax1.TAX_FROMAMOUNT.Value) * tax1.TAX_PERCENT.Value / 100) + " \n";
                                            }

                                        }
                                        else
                                        {
                                            taxpercnt += ((taxpr + 1) - tax1.TAX_FROMAMOUNT.Value) * tax1.TAX_PERCENT.Value / 100;
                                            if (tax1.TAX_PERCENT.Value > 0) { tax_sum += (taxpr + 1) - tax1.TAX_FROMAMOUNT.Value; Tooltipslabtax += "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " + (((tax1.TAX_TOAMOUNT.Value + 1) - tax1.TAX_FROMAMOUNT.Value) * tax1.TAX_PERCENT.Value / 100) + " \n"; }

                                        }
                                    else
                                    {
                                        taxpercnt += ((taxpr + 1) - tax1.TAX_FROMAMOUNT.Value) * tax1.TAX_PERCENT.Value / 100;
                                        if (tax1.TAX_PERCENT.Value > 0) { tax_sum += (taxpr + 1) - tax1.TAX_FROMAMOUNT.Value; Tooltipslabtax += "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "    " + (((taxpr + 1) - tax1.TAX_FROMAMOUNT.Value) * tax1.TAX_PERCENT.Value / 100) + " \n"; }

                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A database failure while reading brackets shows a message. The tax shown is
                    // then whatever had been summed before the failure.
                    MessageBox.Show(ex.Message ?? "");
                }
            }
            // The tax total is rounded for display with no decimals, and the per-bracket breakdown
            // is shown as the tooltip.
            txtTAX.Text = taxpercnt.ToString("n0");
            txtTAX.ToolTip = Tooltipslabtax;


            // Deductions are unpaid leave, absence, loan instalments, Estelagi leave, reprimand,
            // tax and insurance, each read through Valu_e.
            double shortages = Valu_e(txtleavebedoonHoghoghPrice.Text) + Valu_e(txtAbsentDaysPrice.Text) + Valu_e(txtVam.Text) + Valu_e(txtbMorakhasiEstelagi.Text) + Valu_e(txtReperimand.Text) +
                Valu_e(txtTAX.Text) + Valu_e(txtBime.Text);

            tbKosorat.Text = shortages.ToString("N0");
            tbEzafat.Text = ezafat.ToString("N0");
            // Net pay is additions minus deductions. printBill refuses to save when this value is
            // negative.
            tbNetPayment.Text = (ezafat - shortages).ToString("N0");

            if (!flagisExeptDateBill)
            {
                txtMosaedeh.Text = advancedSum.ToString("n0");

                // Example: advance 5,000,000 and net pay 8,000,000 give −3,000,000, which is shown
                // as a credit. Net pay of 3,000,000 gives 2,000,000 owed.
                advancedSumAfterBill = -(ezafat - shortages - advancedSum);

                txtMosaedehrem.Text = advancedSumAfterBill.ToString("n0");

                // The after-bill label reads owed for a positive balance, credit for a negative
                // one and blank for exactly zero.
                if (advancedSumAfterBill > 0)
                {
                    txbMobdeallAfter.Text = "  " + Lang.ChangLanguage("Fixed.IsOwed", "بدهکار می باشد") + " ";
                }
                else
                {
                    if (advancedSumAfterBill < 0)
                    {
                        txbMobdeallAfter.Text = "  " + Lang.ChangLanguage("Fixed.CreditorIs", "بستانکار می باشد") + " ";
                    }
                    else
                    {
                        txbMobdeallAfter.Text = "";
                    }
                }

                // The before-bill label follows the same sign rule, applied to advancedSum.
                if (advancedSum > 0)
                {
                    txbMandehBefore.Text = "  " + Lang.ChangLanguage("Fixed.IsOwed", "بدهکار می باشد") + " ";
                }
                else
                {
                    if (advancedSum < 0)
                    {
                        txbMandehBefore.Text = "  " + Lang.ChangLanguage("Fixed.CreditorIs", "بستانکار می باشد") + " ";
                    }
                    else
                    {
                        txbMandehBefore.Text = "";
                    }
                }
            }
            else
            {
                // For an excepted bill, the advance is not offset: both balances are shown as 0
                // and reset in the fields that printBillp reads.
                txtMosaedeh.Text = "0";
                txtMosaedehrem.Text = "0";
                advancedSum = 0;
                advancedSumAfterBill = 0;
            }
        }

        //لود کردن اقساط
        private void LoanFill(int _billId)
        {
            // Rebuilds the loan grid for an issued bill. Only loans with a payment row linked to
            // _billId are shown. Each takes that payment as its instalment, and its balance is
            // loan amount − payments dated before StartDate − this instalment. Example: loan
            // 10,000,000, earlier payments 4,000,000 and this bill's payment 2,000,000 leave
            // 4,000,000.
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    List<PayRollLoan> templist = db.PayRollLoans.Where(w => w.PERSONALID == personalID && w.LOAN_INSBDATE.Value.Date <= EndDate.Date).ToList();
                    List<PayRollLoanName> temploanename = db.PayRollLoanNames.ToList();
                    IEnumerable<ClassLoan> _loan = from one in templist
                                                   join n in db.PayRollLoanNames on one.LOAN_NAMEID equals n.LOAN_NAME_ID
                                                   select new ClassLoan(one.PERSONALID.Value, (double)one.LOAN_INSAMOUNT.Value, one.LOAN_INSANUMBER.Value, one.LOAN_INSBDATE.Value, (double)one.LOAN_LAMOUNT.Value, one.LOAN_LRDATE.Value,
                                                       one.LOAN_NAMEID.Value, one.ID, n.LOAN_NAME, one.LOAN_CodingID == null ? (long?)null : (long)one.LOAN_CodingID);

                    // These are the payments recorded with the given bill, which decide both the
                    // rows shown and their instalments.
                    List<PayRollPayLoan> templistpay = db.PayRollPayLoans.Where(w => w.PAYLOAN_BILL_ID == _billId).ToList();
                    foreach (ClassLoan item in _loan)
                    {
                        // A loan without a payment on this bill is skipped, so the grid matches
                        // what was saved.
                        PayRollPayLoan myItem = templistpay.Where(w => w.PAYLOAN_LOAN_ID == item.ID).FirstOrDefault();

                        if (myItem != null)
                        {
                            dtgsource.Add(new ClassLoan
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
                    }


                    double sumapyed = 0;
                    int count = 0;
                    List<PayRollPayLoan> templistpay1 = new List<PayRollPayLoan>();

                    foreach (var loanitem in dtgsource)
                    {

                        // Only payments dated before the period count as already paid, so this
                        // bill's own payment is not subtracted twice.
                        List<PayRollPayLoan> beforlastmonth = db.PayRollPayLoans.Where(w => w.PERSONALID == personalID && w.PAYLOAN_LOAN_ID == loanitem.ID && w.PAYLOAN_DATEMONTH.Value.Date < StartDate.Date).ToList();

                        double befor = 0;
                        if (beforlastmonth.Count > 0)
                        {
                            befor = beforlastmonth.Sum(p => p.PAYLOAN_AMOUNT.Value);
                        }

                        count = 0;
                        sumapyed = 0;

                        // FirstOrDefault finds a payment here, because only loans with a payment
                        // on this bill were added to dtgsource.
                        loanitem.LOAN_INSAMOUNT = templistpay.Where(w => w.PAYLOAN_LOAN_ID == loanitem.ID).FirstOrDefault().PAYLOAN_AMOUNT.Value;


                        loanitem.LOAN_Remind = (loanitem.LOAN_LAMOUNT - befor) - (loanitem.LOAN_INSAMOUNT);
                    }


                    double dtgloansum = 0;
                    foreach (ClassLoan p in dtgsource)
                    {
                        dtgloansum += p.LOAN_INSAMOUNT;
                    }
                    // The grid is rebound to dtgsource. txtVam is not updated by this method.
                    dtgloan.ItemsSource = dtgsource;
                }
            }
            catch (Exception R)
            {
                ClassExceptions.exeption(R, "");
            }
        }

        private void OvertimeManualCalc()
        {
            // Adds up the minutes of the person's manual overtime rows dated within the period,
            // both ends included, into OvertimeManal. Errors go to ClassExceptions.exeption.
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    List<PayRollovertimeManual> p = db.PayRollovertimeManuals.Where(w => w.PERSONALID == personalID && w.OVERTIME_DATE.Value.Date >= StartDate.Date && w.OVERTIME_DATE.Value.Date <= EndDate.Date).ToList();
                    if (p.Count > 0)
                    {
                        // OVERTIME_TIME is read with .Value, so a row without a time throws and
                        // the catch reports it.
                        OvertimeManal = p.Sum(w => w.OVERTIME_TIME.Value.TotalMinutes);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Click
        /// <summary>
        /// dtgsource backs the loan grid. It is a plain List, so edits only reach the grid when
        /// ItemsSource is reset.
        /// </summary>
        List<ClassLoan> dtgsource = new List<ClassLoan>();
        /// <summary>
        /// billSadershodeh is the bill that btnprint_Click reprints. printBill sets it after a
        /// successful save.
        /// </summary>
        AccountingDataContext.PayRollBill billSadershodeh = new PayRollBill();
        /// <summary>
        /// monthlytimehoyrs accumulates the scheduled time over every day of the period in
        /// LoadBill's loop.
        /// </summary>
        TimeSpan monthlytimehoyrs = new TimeSpan();
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            // All loading and the first calculation run once the window has loaded, so the
            // controls already exist.
            LoadBill();
        }

        /// <summary>
        /// These start as empty objects and are replaced in LoadBill. A null qbimehPrivate means
        /// the general insurance settings are used.
        /// </summary>
        PayRollBIMEHPRIVATE qbimehPrivate = new PayRollBIMEHPRIVATE();
        PayRollBIMEHPUBLIC qbimehPublic = new PayRollBIMEHPUBLIC();

        /// <summary>
        /// These lists hold the timing rows for the period that CalculateworkingtimeMonth looks up
        /// by date.
        /// </summary>
        List<PayRollTimingPrivate> qTimingPrivate = new List<PayRollTimingPrivate>();
        List<PayRollTimingPublic> qTimingPublic = new List<PayRollTimingPublic>();



        /// <summary>
        /// بارگذاری اطلاعات پرسنل و محاسبه فیش
        /// </summary>
        public void LoadBill()
        {
            // Loads every rule with one data context. In compute mode it adds up scheduled time
            // day by day and runs the calculation chain in a fixed order. In issued mode it hands
            // off to Sadershodeh. Any exception goes to ClassExceptions.exeption.
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    //خواندن مرخصی های پرسل برای انتقال به ماه بعد
                    List<PayRollClearCycle> payrollClearCycles = db.PayRollClearCycles.Where(w => w.PERSONALID == personalID).ToList();
                    // SumCycleClear adds up every clear-cycle amount of the person, with no date
                    // filter, and is 0 when there are none.
                    if (payrollClearCycles.Count > 0)
                    {
                        SumCycleClear = payrollClearCycles.Sum(w => w.CLEARCYCLE_ALLAMOUNT.Value);
                    }
                    else
                    {
                        SumCycleClear = 0;
                    }

                    // OvertimeManualCalc opens its own data context and fills OvertimeManal before
                    // the rest is computed.
                    OvertimeManualCalc();
                    // A null result here means the person has no private insurance settings, which
                    // makes GetSumtxt_in_Form use qbimehPublic.
                    qbimehPrivate = db.PayRollBIMEHPRIVATEs.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                    //بدست اوردن قوانین استخدامی پرسنل
                    shiftPrivate = db.PayRollSetShiftPrivates.Where(w => w.PERSONALID == personalID).FirstOrDefault();//قوانین استخدامی برای پرسنل
                    if (shiftPrivate == null)//بررسی رعایت قانون عمومی در غیر این صورت قانون استخدامی
                    {
                        shiftpublic = db.PayRollSetShiftPublics.FirstOrDefault();//قانون استخدامی عمومی
                    }
                    //بدست اوردن قوانین استخدامی پرسنل
                    leagalprivate = db.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == personalID).FirstOrDefault();//قوانین استخدامی شخصی اضافه کاری و استهلاکی
                    // The general legal status is needed only when the person has no private legal
                    // status. The general insurance settings are needed only when the person has
                    // no private insurance settings.
                    if (leagalprivate == null)//بررسی رعایت قانون عمومی در غیر این صورت قانون استخدامی
                    {
                        leagalpublic = db.PayRollLegalStatusPublics.FirstOrDefault();//قانون استخدامی عمومی اضافه کاری و استهلاکی
                    }
                    if (qbimehPrivate == null)
                    {
                        qbimehPublic = db.PayRollBIMEHPUBLICs.FirstOrDefault();
                    }
                    // Only a fresh bill (state 0) is recomputed from rules and timing. An issued
                    // bill is shown from its saved data.
                    if (billState == 0)//بررسی اینکه فیش به روز حسابه یا فیش مربوط به ماه قبل است
                    {
                        List<PayRollTimingPrivate> TimingPrivatetemp = db.PayRollTimingPrivates.Where(w => w.PERSONALID == personalID).ToList();
                        // A person with no private timing rows at all uses public timing. A person
                        // with private rows, but none in this period, ends up with an empty list
                        // and falls back to the weekly shift.
                        if (TimingPrivatetemp.Count == 0)
                        {
                            //بررسی اینکه قانون ساعت کاری شخصی داشته یا خیر
                            flaghavtiming = true;
                            //TimingPublic
                            qTimingPublic = db.PayRollTimingPublics.Where(w => w.TIMINGPUBLIC_DATE.Value.Date >= StartDate.Date && w.TIMINGPUBLIC_DATE.Value.Date <= EndDate.Date).ToList();
                        }
                        else
                        {
                            //TimingPrivate
                            flaghavtimingPrivate = true;
                            qTimingPrivate = TimingPrivatetemp.Where(w => w.TIMINGPRIVATE_DATE.Value.Date >= StartDate.Date && w.TIMINGPRIVATE_DATE.Value.Date <= EndDate.Date).ToList();
                        }
                        // The day count includes both ends, so a period from the 1st to the 30th
                        // gives 30 iterations. Both values are midnights, so TotalDays is a whole
                        // number and int.Parse accepts its text.
                        int count = int.Parse((EndDate.Date - StartDate.Date).TotalDays.ToString()) + 1;


                        DateTime plusdate = StartDate;
                        for (int i = 0; i < count; i++)
                        {
                            // For each day, a private timing row takes precedence over a public
                            // one, and the weekly shift applies when neither exists for that date.
                            bool flagpublic = false;
                            bool flagprivate = false;
                            if (flaghavtiming)
                            {
                                PayRollTimingPublic tempday = qTimingPublic.Where(w => w.TIMINGPUBLIC_DATE.Value.Date == plusdate.Date).FirstOrDefault();
                                if (tempday != null)
                                    flagpublic = true;
                            }
                            if (flaghavtimingPrivate)
                            {
                                PayRollTimingPrivate tempday = qTimingPrivate.Where(w => w.TIMINGPRIVATE_DATE.Value.Date == plusdate.Date).FirstOrDefault();
                                if (tempday != null)
                                    flagprivate = true;
                            }
                            if (flagprivate)
                            {
                                monthlytimehoyrs += CalculateworkingtimeMonth(plusdate, 2);
                            }
                            else if (flagpublic)
                            {
                                monthlytimehoyrs += CalculateworkingtimeMonth(plusdate, 1);
                            }
                            else
                            {
                                monthlytimehoyrs += CalculateworkingtimeMonth(plusdate, 0);
                            }
                            plusdate = plusdate.AddDays(1);
                        }


                        // CalcWeeklyWork sets sumWorkinginmonth, which textchangebill divides by
                        // to get the hourly rate, so it must run before any recalculation that
                        // reaches textchangebill.
                        CalcWeeklyWork();


                        // The loan grid must be filled before GetSumtxt_in_Form, which reads the
                        // instalment total from txtVam as a deduction.
                        dtgloanfill();



                        personBillCalculate();



                        GetSumtxt_in_Form();

                    }
                    else
                    {
                        // For an issued bill the calculation chain above is skipped, and
                        // Sadershodeh takes over loading.
                        Sadershodeh();
                    }

                }
            }
            catch (Exception t)
            {
                ClassExceptions.exeption(t, "");
            }
        }
        /// <summary>
        /// SumCycleClear holds the clear-cycle total read in LoadBill.
        /// </summary>
        double SumCycleClear = 0;
        /// <summary>
        /// Despite its name, sumWorkinginmonth holds the scheduled minutes of one week, as summed
        /// by CalcWeeklyWork.
        /// </summary>
        double sumWorkinginmonth = 0;

        private void CalcWeeklyWork()
        {
            // Resets the value, then adds up both sessions of every weekday from the private
            // shift, or from the general one when there is none. A session counts only when its
            // end time is set, and its start is then read with .Value, so an end without a start
            // throws. Example: five days of 08:00–16:00 plus one of 08:00–12:00 give 2,640
            // minutes.
            sumWorkinginmonth = 0;
            if (shiftPrivate != null)
            {
                if (shiftPrivate.SETSHIFTPRIVATE_OUTSAT1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTSAT1.Value - shiftPrivate.SETSHIFTPRIVATE_INSAT1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTSAT2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTSAT2.Value - shiftPrivate.SETSHIFTPRIVATE_INSAT2.Value).TotalMinutes;

                if (shiftPrivate.SETSHIFTPRIVATE_OUTSUN1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTSUN1.Value - shiftPrivate.SETSHIFTPRIVATE_INSUN1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTSUN2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTSUN2.Value - shiftPrivate.SETSHIFTPRIVATE_INSUN2.Value).TotalMinutes;

                if (shiftPrivate.SETSHIFTPRIVATE_OUTMON1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTMON1.Value - shiftPrivate.SETSHIFTPRIVATE_INMON1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTMON2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTMON2.Value - shiftPrivate.SETSHIFTPRIVATE_INMON2.Value).TotalMinutes;

                if (shiftPrivate.SETSHIFTPRIVATE_OUTTUE1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTTUE1.Value - shiftPrivate.SETSHIFTPRIVATE_INTUE1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTTUE2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTTUE2.Value - shiftPrivate.SETSHIFTPRIVATE_INTUE2.Value).TotalMinutes;

                if (shiftPrivate.SETSHIFTPRIVATE_OUTWEN1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTWEN1.Value - shiftPrivate.SETSHIFTPRIVATE_INWEN1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTWEN2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTWEN2.Value - shiftPrivate.SETSHIFTPRIVATE_INWEN2.Value).TotalMinutes;

                if (shiftPrivate.SETSHIFTPRIVATE_OUTTHUR1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTTHUR1.Value - shiftPrivate.SETSHIFTPRIVATE_INTHUR1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTTHUR2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTTHUR2.Value - shiftPrivate.SETSHIFTPRIVATE_INTHUR2.Value).TotalMinutes;

                if (shiftPrivate.SETSHIFTPRIVATE_OUTFRI1.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTFRI1.Value - shiftPrivate.SETSHIFTPRIVATE_INFRI1.Value).TotalMinutes;
                if (shiftPrivate.SETSHIFTPRIVATE_OUTFRI2.HasValue)
                    sumWorkinginmonth += (shiftPrivate.SETSHIFTPRIVATE_OUTFRI2.Value - shiftPrivate.SETSHIFTPRIVATE_INFRI2.Value).TotalMinutes;
            }
            else
            {
                // The general shift is used when the person has none. It must be non-null here, or
                // the first property read throws.
                if (shiftpublic.SETSHIFTPUBLIC_OUTSAT1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTSAT1.Value - shiftpublic.SETSHIFTPUBLIC_INSAT1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTSAT2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTSAT2.Value - shiftpublic.SETSHIFTPUBLIC_INSAT2.Value).TotalMinutes;

                if (shiftpublic.SETSHIFTPUBLIC_OUTSUN1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTSUN1.Value - shiftpublic.SETSHIFTPUBLIC_INSUN1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTSUN2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTSUN2.Value - shiftpublic.SETSHIFTPUBLIC_INSUN2.Value).TotalMinutes;

                if (shiftpublic.SETSHIFTPUBLIC_OUTMON1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTMON1.Value - shiftpublic.SETSHIFTPUBLIC_INMON1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTMON2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTMON2.Value - shiftpublic.SETSHIFTPUBLIC_INMON2.Value).TotalMinutes;

                if (shiftpublic.SETSHIFTPUBLIC_OUTTUE1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTTUE1.Value - shiftpublic.SETSHIFTPUBLIC_INTUE1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTTUE2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTTUE2.Value - shiftpublic.SETSHIFTPUBLIC_INTUE2.Value).TotalMinutes;

                if (shiftpublic.SETSHIFTPUBLIC_OUTWEN1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTWEN1.Value - shiftpublic.SETSHIFTPUBLIC_INWEN1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTWEN2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTWEN2.Value - shiftpublic.SETSHIFTPUBLIC_INWEN2.Value).TotalMinutes;

                if (shiftpublic.SETSHIFTPUBLIC_OUTTHUR1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTTHUR1.Value - shiftpublic.SETSHIFTPUBLIC_INTHUR1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTTHUR2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTTHUR2.Value - shiftpublic.SETSHIFTPUBLIC_INTHUR2.Value).TotalMinutes;

                if (shiftpublic.SETSHIFTPUBLIC_OUTFRI1.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTFRI1.Value - shiftpublic.SETSHIFTPUBLIC_INFRI1.Value).TotalMinutes;
                if (shiftpublic.SETSHIFTPUBLIC_OUTFRI2.HasValue)
                    sumWorkinginmonth += (shiftpublic.SETSHIFTPUBLIC_OUTFRI2.Value - shiftpublic.SETSHIFTPUBLIC_INFRI2.Value).TotalMinutes;
            }
        }

        /// <summary>
        /// dtgloanInsAmont keeps the instalment of the selected loan as it was before the current
        /// edit, so the balance can be adjusted by the difference.
        /// </summary>
        double dtgloanInsAmont = 0;

        private void dtgloan_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // This captures the old instalment when an edit starts. The grid's selected item is
            // assumed to be the row being edited.
            dtgloanInsAmont = (dtgloan.SelectedItem as ClassLoan).LOAN_INSAMOUNT;
        }
        private void dtgloan_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // Only a committed edit in the instalment column changes the loan. The header is
                // matched against its translated text.
                if (e.EditAction == DataGridEditAction.Commit && e.Column.Header.ToString() == Lang.ChangLanguage("General.InstalmentAmount", "مبلغ قسط"))
                {
                    double dtgloansum = 0;

                    // The grid's items are the objects in dtgsource, so this lookup returns the
                    // same object as e.Row.Item.
                    ClassLoan tempitem = dtgsource.Where(w => w.ID == (e.Row.Item as ClassLoan).ID).FirstOrDefault();

                    tempitem.LOAN_INSAMOUNT = Valu_e((e.EditingElement as TextBox).Text);
                    // The balance changes by the difference between the new and old instalment.
                    // Example: balance 4,000,000 and instalment 2,000,000 changed to 3,000,000
                    // give a balance of 3,000,000.
                    tempitem.LOAN_Remind = ((e.Row.Item as ClassLoan).LOAN_Remind) - ((e.Row.Item as ClassLoan).LOAN_INSAMOUNT - dtgloanInsAmont);

                    // The instalment total is recomputed from every grid row, and
                    // GetSumtxt_in_Form then counts it as a deduction.
                    for (int i = 0; i < dtgloan.Items.Count; i++)
                    {
                        dtgloansum += (dtgloan.Items[i] as ClassLoan).LOAN_INSAMOUNT;
                    }
                    txtVam.Text = dtgloansum.ToString();
                }
                // Totals are recomputed after every edit end, including cancelled edits and other
                // columns.
                GetSumtxt_in_Form();

                // ItemsSource is reset at Background priority, so the grid shows the changed
                // values after the current edit transaction has finished rather than during it.
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
                {
                    dtgloan.ItemsSource = null;
                    dtgloan.ItemsSource = dtgsource;
                }));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// billsave is the bill built and inserted by printBill. btnprint_DropDownClosed prints
        /// from it.
        /// </summary>
        AccountingDataContext.PayRollBill billsave = new PayRollBill();



        /// <summary>
        /// چاپ و ذخیره کردن فیش حقوقی
        /// </summary>
        /// <param name="printChoose">برای ذخیره کردن - برای چاپ داخلی -  برایچاپ توسط آفیس  3  و   2  و  1 </param>
        public void printBill(int printChoose, bool DirectPrint = false)
        {

            // In state 0, saves the bill and the grid's loan payments, then prints. In state 1,
            // after confirmation, deletes the issued bill and its loan payments. Any exception
            // goes to ClassExceptions.exeption.
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // A negative net pay stops the method before anything is written, and the user
                    // sees a message.
                    if (Valu_e(tbNetPayment.Text) < 0)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.DearUserRotRegistered", "کاربر گرامی ثبت انجام نشد") + "\n " + Lang.ChangLanguage("PayRoll.TheNetAmountReceivedIsNegative", "مبلغ خالص دریافتی منفی می باشد") + " \n " + Lang.ChangLanguage("PayRoll.PleaseCheck", "لطفا بررسی کنید"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    if (billState == 0)
                    {
                        ClassBillReport myclassReport = new ClassBillReport();

                        List<PayRollBill> itemsbill = new List<PayRollBill>();
                        int MYNUMBER_BILL_MONTH = EndDate.Date.Month;

                        if (billState == 0)
                        {

                            double nulling = 0;
                            // A new bill object is created on each save, so an earlier save's
                            // object is never reused.
                            billsave = new PayRollBill();

                            billsave.PERSONALID = personalID;
                            // Each box gives 0 when empty and Double.Parse otherwise. A
                            // non-numeric box throws here, before anything is inserted, so nothing
                            // is saved.
                            billsave.BILL_OTHERMAZAYA = (this.txtSayer.Text == "") ? nulling : Double.Parse(this.txtSayer.Text);
                            billsave.BILL_DESCENDANTS = (this.txtChildrenRight.Text == "") ? nulling : Double.Parse(this.txtChildrenRight.Text);
                            billsave.BILL_LUNCH = (this.txtNahar.Text == "") ? nulling : Double.Parse(this.txtNahar.Text);
                            billsave.BILL_TRANSPORTATION = (this.txtAyabZahab.Text == "") ? nulling : Double.Parse(this.txtAyabZahab.Text);
                            billsave.BILL_BEN = (this.txtBon.Text == "") ? nulling : Double.Parse(this.txtBon.Text);
                            billsave.BILL_GROCERY = (this.txtKharbar.Text == "") ? nulling : Double.Parse(this.txtKharbar.Text);
                            billsave.BILL_HOUSING = (this.txtMaskan.Text == "") ? nulling : Double.Parse(this.txtMaskan.Text);
                            billsave.BILL_EFFICIENCY = (this.txtJazb.Text == "") ? nulling : Double.Parse(this.txtJazb.Text);
                            billsave.BILL_YEARS = (this.txtSanavat.Text == "") ? nulling : Double.Parse(this.txtSanavat.Text);
                            billsave.BILL_REWARD = (this.txtReward.Text == "") ? nulling : Double.Parse(this.txtReward.Text);
                            billsave.BILL_FESTIVE = (
                                this.txtEIDI.Text == "") ? nulling : Double.Parse(this.txtEIDI.Text);
                            billsave.BILL_MISSION = (this.txtMissionPrice.Text == "") ? nulling : Double.Parse(this.txtMissionPrice.Text);
                            billsave.BILL_DAYLIFEE = (this.txtdastmozd.Text == "") ? nulling : Double.Parse(this.txtdastmozd.Text);
                            billsave.BILL_WANIGHT = (this.txtNightWorkingPrice.Text == "") ? nulling : Double.Parse(this.txtNightWorkingPrice.Text);
                            billsave.BILL_OFRIDAY = (this.txtHolidayOverTimePrice.Text == "") ? nulling : Double.Parse(this.txtHolidayOverTimePrice.Text);
                            billsave.BILL_NOVERTIME = (this.txtRegularOverTimePrice.Text == "") ? nulling : Double.Parse(this.txtRegularOverTimePrice.Text);
                            billsave.BILL_SICK = (this.txtbMorakhasiEstelagi.Text == "") ? nulling : Double.Parse(this.txtbMorakhasiEstelagi.Text);
                            billsave.BILL_TAX = (this.txtTAX.Text == "") ? nulling : Double.Parse(this.txtTAX.Text);
                            billsave.BILL_SPINSURNCE = (this.txtBime.Text == "") ? nulling : Double.Parse(this.txtBime.Text);
                            billsave.BILL_INSLOANS = (this.txtVam.Text == "") ? nulling : Double.Parse(this.txtVam.Text);
                            billsave.BILL_ABSENCE = (this.txtAbsentDaysPrice.Text == "") ? nulling : Double.Parse(this.txtAbsentDaysPrice.Text);
                            billsave.BILL_REBUK = (this.txtReperimand.Text == "") ? nulling : Double.Parse(this.txtReperimand.Text);
                            billsave.BILL_PERSUADE = (this.txtPersuetive1.Text == "") ? nulling : Double.Parse(this.txtPersuetive1.Text);
                            billsave.BILL_NOPAYMENT = (this.txtleavebedoonHoghoghPrice.Text == "") ? 0 : Double.Parse(this.txtleavebedoonHoghoghPrice.Text);
                            billsave.BILL_DEDUCTIONS = (this.tbKosorat.Text == "") ? nulling : Double.Parse(this.tbKosorat.Text);
                            billsave.BILL_NOMOUNTH = (this.tbEzafat.Text == "") ? nulling : Double.Parse(this.tbEzafat.Text);
                            billsave.BILL_NPAYMENT = (this.tbNetPayment.Text == "") ? nulling : Double.Parse(this.tbNetPayment.Text);
                            // The stored month text comes from EndDate, while BILL_MONTHNUM below
                            // uses StartDate.
                            billsave.BILL_MONTH = convertDT.ConvertDateTimeEnglishToPersian(EndDate);
                            billsave.BILL_FAMILYRIGHT = (this.txtFamilyFavorites.Text == "") ? nulling : Double.Parse(this.txtFamilyFavorites.Text);
                            billsave.BILL_DATESET = DateTime.Now.Date;
                            billsave.BILL_BPAYMENT = (this.txtBasepayment.Text == "") ? nulling : Double.Parse(this.txtBasepayment.Text);
                            // BILL_STATE 1 marks the row as an issued bill.
                            billsave.BILL_STATE = 1;

                            billsave.BILL_HOURLYABCENTPRICE= HAbsentPrice ;
                            billsave.BILL_HOURLYMISSIONPRICE= HMissionPrice ;
                            billsave.BILL_HOURLYOFRIDAYPRICE= HOfraidayPrice ;
                            billsave.BILL_HOURLYOVERTIMEPRICE= HOvertimePrice ;
                            billsave.BILL_HOURLYPRICE=HourlyPrice ;
                            billsave.BILL_HOURLYWANIGHTPRICE= HWanghtPrice ;
                            // The hour columns are saved as numbers: holiday time converted from
                            // minutes, and the rest parsed from the hour boxes.
                            billsave.BILL_OFRIDAYHOURS= holydayOvertime.TotalMinutes / 60;
                            billsave.BILL_MISSIONHOURS = (this.txbmission.Text == "") ? nulling : Double.Parse(this.txbmission.Text);
                            billsave.BILL_OVERTIMEHOURS = (this.txbezafekari.Text == "") ? nulling : Double.Parse(this.txbezafekari.Text);
                            billsave.BILL_LEAVEHOURS = (this.txbmorkhasi.Text == "") ?  nulling : Double.Parse(this.txbmorkhasi.Text);
                            billsave.BILL_ABSENCEHOURS = (this.txbgaybat.Text == "") ?  nulling : Double.Parse(this.txbgaybat.Text); 
                            billsave.BILL_NOVERTIMEHOURS = (this.txbNightWork.Text == "") ? nulling : Double.Parse(this.txbNightWork.Text);
                            billsave.BILL_DAYLIFEE = (this.txtdastmozd.Text == "") ? nulling : Double.Parse(this.txtdastmozd.Text) ; 
                            billsave.BILL_NUMBERDAYWORK = (this.txtrozkarkard.Text == "") ? nulling : Double.Parse(this.txtrozkarkard.Text);
                            // BILL_MONTHNUM is the Persian month, from 1 to 12, that contains
                            // StartDate.
                            billsave.BILL_MONTHNUM = percalander.GetMonth(StartDate);
                            billsave.USID = ClassDataBaseGartevel7.USID.ToString();

                            db.PayRollBills.InsertOnSubmit(billsave);
                            // The bill is committed first, so it has a database id before any loan
                            // payment refers to it.
                            db.SubmitChanges();


                            // The person's bill with the highest id is treated as the one just
                            // inserted and gives the id for the loan payments.
                            List<PayRollBill> tempItem = db.PayRollBills.Where(w => w.PERSONALID == personalID).OrderByDescending(w => w.ID).ToList();



                            List<ClassLoan> itemMany = new List<ClassLoan>();
                            // Each grid row becomes one payment row with its current instalment,
                            // dated at EndDate and linked to the new bill.
                            if (dtgloan.Items.Count != 0)
                            {
                                for (int i = 0; i < dtgloan.Items.Count; i++)
                                {
                                    PayRollPayLoan tempPayloan = new PayRollPayLoan();

                                    tempPayloan.PAYLOAN_LOAN_ID = ((ClassLoan)dtgloan.Items[i]).ID;
                                    tempPayloan.PAYLOAN_AMOUNT = ((ClassLoan)dtgloan.Items[i]).LOAN_INSAMOUNT;
                                    tempPayloan.PAYLOAN_DATESET = DateTime.Now.Date;
                                    tempPayloan.PERSONALID = personalID;
                                    tempPayloan.USID = ClassDataBaseGartevel7.USID.ToString();
                                    tempPayloan.PAYLOAN_DATEMONTH = EndDate.Date;
                                    tempPayloan.PAYLOAN_BILL_ID = (tempItem.First()).ID;
                                    db.PayRollPayLoans.InsertOnSubmit(tempPayloan);

                                    itemMany.Add(((ClassLoan)dtgloan.Items[i]));
                                }
                                // All loan payments are committed together. The bill itself was
                                // already committed by the earlier SubmitChanges.
                                db.SubmitChanges();

                            }


                            // After saving, reprinting is allowed, and the personal header for the
                            // slip is built from the form's fields.
                            btnprint.IsEnabled = true;
                            pdper = new PersonalDefinition();
                            pdper.AccountNumber1 = txtAccountNumber1.Text;
                            pdper.AccountNumber2 = txtAccountNumber2.Text;
                            pdper.Family = txtPersonalName.Text;
                            pdper.PERSONAL_NPERSSONAL = txtPersonalCode.Text;
                            pdper.PERSONALID = personalID;
                            pdper.stringPerson1 = jobnam;
                            pdper.DateString = convertDT.ConvertDateTimeEnglishToStringPersian(DateTime.Now);


                            // Prints the bill just saved, with the exact grid rows that were
                            // stored as payments.
                            printBillp(ClassBillSub, itemMany, pdper, billsave, DirectPrint);

                            btnSavePrint.IsEnabled = false;
                            // Switching to state 1 makes btnSavePrint_DropDownClosed ignore
                            // further saves and makes printBill delete rather than insert.
                            billState = 1;
                            billSadershodeh = billsave;
                        }
                    }
                    else
                    {
                        // Issued mode asks for confirmation first. Deletion cannot be undone.
                        MessageBoxResult resultdel = SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.AreYouSureYouWantRemovePersonJack", "آیا از حذف فیش این شخص اطمینان کامل دارید") + "  \n " + Lang.ChangLanguage("PayRoll.IfRemovalIsIrrecoverable", "در صورت حذف غیر قابل بازیابی می باشد"), "توجه.", MessageBoxButton.YesNo, MessageBoxImage.Asterisk);

                        if (resultdel == MessageBoxResult.Yes)
                        {
                            PayRollBill billdel = db.PayRollBills.Where(w => w.ID == billIdDel).FirstOrDefault();
                            if (billdel != null)
                            {
                                // The bill's loan payments are queued for deletion together with
                                // the bill, so the single SubmitChanges removes both.
                                IQueryable<PayRollPayLoan> q = db.PayRollPayLoans.Where(w => w.PAYLOAN_BILL_ID == billdel.ID);
                                if (q != null)
                                {
                                    db.PayRollPayLoans.DeleteAllOnSubmit(q);
                                }

                                db.PayRollBills.DeleteOnSubmit(billdel);
                                db.SubmitChanges();

                            }
                        }
                    }
                }
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }


        /// <summary>
        /// pdper holds the personal header that printBill fills on save and btnprint_Click reuses.
        /// </summary>
        PersonalDefinition pdper = new PersonalDefinition();
        PayRollSetShiftPrivate prLeagal = new PayRollSetShiftPrivate();
        PayRollSetShiftPublic pubLeagal = new PayRollSetShiftPublic();
        private void txbdirkard_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {

            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }

        }

        private void txbdirkard_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int counter;
            // e.Text carries the typed characters. Anything other than a digit or "/" is blocked.
            if (!(int.TryParse(e.Text, out counter) || e.Text == "/")) e.Handled = true;
        }


        private void txbgaybat_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (txbgaybat.Text != "")
                {
                    // Absence price is hours × hourly rate × GeybatZarib. Example: 5 × 100,000 × 1
                    // gives 500,000. An empty box resets the price to 0.
                    txtAbsentDaysPrice.Text = (Double.Parse(txbgaybat.Text) * (hoghogh_per_hour * GeybatZarib)).ToString("n0");
                    ClassBillSub.AbsentTime = txbgaybat.Text;
                }
                else
                {
                    txtAbsentDaysPrice.Text = "0";
                    ClassBillSub.AbsentTime = txbgaybat.Text;
                }
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void txbezafekari_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (txbezafekari.Text != "")
                {
                    // While HOvertimePrice is 0, typing in the overtime box leaves the price
                    // unchanged.
                    if (HOvertimePrice != 0)
                    {
                        double tempkar = OverTimeZarib;
                        if (true)
                        {
                            if (OverTimeZarib != 0)
                            {
                                // With a coefficient, overtime price is hours × hourly rate ×
                                // OverTimeZarib. Example: 10 × 100,000 × 1.4 gives 1,400,000.
                                // Without one, hours × HOvertimePrice is used.
                                txtRegularOverTimePrice.Text = Math.Round((Double.Parse(txbezafekari.Text) * hoghogh_per_hour) * OverTimeZarib, 0).ToString("n0");
                                ClassBillSub.EzafeKatiTime = txbezafekari.Text;

                            }
                            else
                            {
                                txtRegularOverTimePrice.Text = Math.Round((Double.Parse(txbezafekari.Text) * HOvertimePrice), 0).ToString("n0");
                                ClassBillSub.EzafeKatiTime = txbezafekari.Text;
                            }
                        }
                        else
                        {
                            txtRegularOverTimePrice.Text = Math.Round((Double.Parse(txbezafekari.Text) * HOvertimePrice), 0).ToString("n0");
                            ClassBillSub.EzafeKatiTime = txbezafekari.Text;
                        }
                    }
                }
                else
                {
                    txtRegularOverTimePrice.Text = "0";
                    ClassBillSub.EzafeKatiTime = txbezafekari.Text;
                }
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void txbmission_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (txbmission.Text != "")
                {
                    // Mission price is hours × hourly rate × MissionZarib, rounded to whole units.
                    // An empty box gives 0.
                    txtMissionPrice.Text = Math.Round((Double.Parse(txbmission.Text) * hoghogh_per_hour) * MissionZarib, 0).ToString("n0");
                    ClassBillSub.MissionTime = txbmission.Text;

                }
                else
                {
                    txtMissionPrice.Text = "0";
                    ClassBillSub.MissionTime = txbmission.Text;
                }
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void txbNightWork_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (txbNightWork.Text != "")
                {
                    // Night-work price is hours × hourly rate × NightOverZarib, rounded. The
                    // parsed hours also go to ClassBillSub.NightTimeOver.
                    txtNightWorkingPrice.Text = Math.Round((Double.Parse(txbNightWork.Text) * hoghogh_per_hour) * NightOverZarib, 0).ToString("n0");
                    ClassBillSub.NightTimeOver = Double.Parse(txbNightWork.Text);

                   
                }
                else
                {
                    txtNightWorkingPrice.Text = "0";
                    ClassBillSub.NightTimeOver = 0;
                }
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        /// <summary>
        /// ارسال اطلاعات جهت ساخت فیش
        /// </summary>
        /// <param name="ps"></param>
        /// <param name="pl"></param>
        /// <param name="pd"></param>
        /// <param name="_bil"></param>
        public void printBillp(ClassBillSub ps, List<ClassLoan> pl, PersonalDefinition pd, PayRollBill _bil, bool DirectPrint = false)
        {
            // Copies the saved bill into a ClassBill, with nullable amounts becoming 0. It adds
            // the balance lines, company logo and personal picture, then loads the Stimulsoft
            // template, registers the data objects, compiles, and either previews or prints.
            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {

                ClassBill reportClassBill = new ClassBill();
                reportClassBill.BILL_DEDUCTIONS = _bil.BILL_DEDUCTIONS.HasValue ? _bil.BILL_DEDUCTIONS.Value : 0;
                reportClassBill.BILL_NOMOUNTH = _bil.BILL_NOMOUNTH.HasValue ? _bil.BILL_NOMOUNTH.Value : 0;
                reportClassBill.BILL_NPAYMENT = _bil.BILL_NPAYMENT.HasValue ? _bil.BILL_NPAYMENT.Value : 0;
                reportClassBill.BILL_EFFICIENCY = _bil.BILL_EFFICIENCY.HasValue ? _bil.BILL_EFFICIENCY.Value : 0;
                reportClassBill.BILL_FESTIVE = _bil.BILL_FESTIVE.HasValue ? _bil.BILL_FESTIVE.Value : 0;
                reportClassBill.BILL_INSLOANS = _bil.BILL_INSLOANS.HasValue ? _bil.BILL_INSLOANS.Value : 0;
                reportClassBill.BILL_ADVANCE = _bil.BILL_ADVANCE.HasValue ? _bil.BILL_ADVANCE.Value : 0;
                reportClassBill.BILL_SPINSURNCE = _bil.BILL_SPINSURNCE.HasValue ? _bil.BILL_SPINSURNCE.Value : 0;
                reportClassBill.BILL_DESCENDANTS = _bil.BILL_DESCENDANTS.HasValue ? _bil.BILL_DESCENDANTS.Value : 0;
                reportClassBill.BILL_NOVERTIME = _bil.BILL_NOVERTIME.HasValue ? _bil.BILL_NOVERTIME.Value : 0;
                reportClassBill.BILL_RBPAYMENT = _bil.BILL_RBPAYMENT.HasValue ? _bil.BILL_RBPAYMENT.Value : 0;
                reportClassBill.BILL_LUNCH = _bil.BILL_LUNCH.HasValue ? _bil.BILL_LUNCH.Value : 0;
                reportClassBill.BILL_TRANSPORTATION = _bil.BILL_TRANSPORTATION.HasValue ? _bil.BILL_TRANSPORTATION.Value : 0;
                reportClassBill.BILL_BEN = _bil.BILL_BEN.HasValue ? _bil.BILL_BEN.Value : 0;
                reportClassBill.BILL_SLEAVE = _bil.BILL_SLEAVE.HasValue ? _bil.BILL_SLEAVE.Value : 0;
                reportClassBill.BILL_GROCERY = _bil.BILL_GROCERY.HasValue ? _bil.BILL_GROCERY.Value : 0;
                reportClassBill.BILL_YEARS = _bil.BILL_YEARS.HasValue ? _bil.BILL_YEARS.Value : 0;
                reportClassBill.BILL_FEE = _bil.BILL_FEE.HasValue ? _bil.BILL_FEE.Value : 0;
                reportClassBill.BILL_REWARD = _bil.BILL_REWARD.HasValue ? _bil.BILL_REWARD.Value : 0;
                reportClassBill.BILL_ABSENCE = _bil.BILL_ABSENCE.HasValue ? _bil.BILL_ABSENCE.Value : 0;
                reportClassBill.BILL_NOPAYMENT = _bil.BILL_NOPAYMENT.HasValue ? _bil.BILL_NOPAYMENT.Value : 0;
                reportClassBill.BILL_SICK = _bil.BILL_SICK.HasValue ? _bil.BILL_SICK.Value : 0;
                reportClassBill.BILL_ENTITLEMENT = _bil.BILL_ENTITLEMENT.HasValue ? _bil.BILL_ENTITLEMENT.Value : 0;
                reportClassBill.BILL_MISSION = _bil.BILL_MISSION.HasValue ? _bil.BILL_MISSION.Value : 0;
                reportClassBill.BILL_WANIGHT = _bil.BILL_WANIGHT.HasValue ? _bil.BILL_WANIGHT.Value : 0;
                // BILL_NUMBERDAYWORK is read with .Value, so it must be set. printBill always sets
                // it when saving.
                reportClassBill.BILL_NUMBERDAYWORK = _bil.BILL_NUMBERDAYWORK.Value;
                reportClassBill.BILL_NOVERTIMEHOURS = _bil.BILL_NOVERTIMEHOURS.HasValue ? _bil.BILL_NOVERTIMEHOURS.Value : 0;
                reportClassBill.BILL_MISSIONHOURS = _bil.BILL_MISSIONHOURS.HasValue ? _bil.BILL_MISSIONHOURS.Value : 0;
                reportClassBill.BILL_ABSENCEHOURS = _bil.BILL_ABSENCEHOURS.HasValue ? _bil.BILL_ABSENCEHOURS.Value : 0;
                reportClassBill.BILL_OVERTIMEHOURS = _bil.BILL_OVERTIMEHOURS.HasValue ? _bil.BILL_OVERTIMEHOURS.Value : 0;
                reportClassBill.BILL_LEAVEHOURS = _bil.BILL_LEAVEHOURS.HasValue ? _bil.BILL_LEAVEHOURS.Value : 0;
                reportClassBill.BILL_DIRKARDHOURS = _bil.BILL_DIRKARDHOURS.HasValue ? _bil.BILL_DIRKARDHOURS.Value : 0;
                reportClassBill.BILL_DIRKARD = _bil.BILL_DIRKARD.HasValue ? _bil.BILL_DIRKARD.Value : 0;
                reportClassBill.BILL_OTHERMAZAYA = _bil.BILL_OTHERMAZAYA.HasValue ? _bil.BILL_OTHERMAZAYA.Value : 0;
                reportClassBill.BILL_BPAYMENT = _bil.BILL_BPAYMENT.HasValue ? _bil.BILL_BPAYMENT.Value : 0;
                reportClassBill.BILL_HOUSING = _bil.BILL_HOUSING.HasValue ? _bil.BILL_HOUSING.Value : 0;
                reportClassBill.BILL_FAMILYRIGHT = _bil.BILL_FAMILYRIGHT.HasValue ? _bil.BILL_FAMILYRIGHT.Value : 0;
                reportClassBill.BILL_PERSUADE = _bil.BILL_PERSUADE.HasValue ? _bil.BILL_PERSUADE.Value : 0;
                reportClassBill.BILL_REBUK = _bil.BILL_REBUK.HasValue ? _bil.BILL_REBUK.Value : 0;
                reportClassBill.BILL_TAX = _bil.BILL_TAX.HasValue ? _bil.BILL_TAX.Value : 0;
                // The slip number is parsed from txtNumber, which must hold an integer, or the
                // method throws.
                reportClassBill.Bill_Id = int.Parse(txtNumber.Text);
                ClassBillSub.DaylyFee = _bil.BILL_DAYLIFEE.HasValue ? _bil.BILL_DAYLIFEE.Value : 0;
                ClassBillSub.NumberOfDayWork = _bil.BILL_NUMBERDAYWORK.HasValue ? _bil.BILL_NUMBERDAYWORK.Value : 0;
                // The before and after balance lines appear only when there was an advance. They
                // use the owed or credit wording according to the sign of advancedSumAfterBill.
                if (advancedSum != 0)
                {
                    if (advancedSumAfterBill > 0)
                    {
                        reportClassBill.AmountMondep = "  " + Lang.ChangLanguage("PayRoll.LeftBeforeIssuingReceipt", "مانده قبل از صدور فیش") + " :  " + advancedSum.ToString("n0") + "  ریال ";
                        reportClassBill.AmountMondepAfterBill = " " + Lang.ChangLanguage("PayRoll.RemainingAfterIssuanceOfTheReceipt", "مانده بعداز صدور فیش") + " :  " + advancedSumAfterBill.ToString("n0") + "  " + Lang.ChangLanguage("Message.Rails", "ریال") + "   " + Lang.ChangLanguage("Fixed.IsOwed", "بدهکار می باشد") + "  ";
                    }
                    else
                    {
                        reportClassBill.AmountMondep = "  " + Lang.ChangLanguage("PayRoll.LeftBeforeIssuingReceipt", "مانده قبل از صدور فیش") + " :  " + advancedSum.ToString("n0") + "  ریال ";
                        reportClassBill.AmountMondepAfterBill = "  " + Lang.ChangLanguage("PayRoll.RemainingAfterIssuanceOfTheReceipt", "مانده بعد از صدور فیش") + " :  " + advancedSumAfterBill.ToString("n0") + "  " + Lang.ChangLanguage("Message.Rails", "ریال") + "   " + Lang.ChangLanguage("Fixed.CreditorIs", "بستانکار می باشد");
                    }
                }
                // Only the first company row supplies the logo and the Persian company name.
                PayRollCompany company = db.PayRollCompanies.FirstOrDefault();
                if (company != null)
                {
                    reportClassBill.BrandCompany = LoadImage(company.COMPANY_BRAND);
                    reportClassBill.string1 = company.COMPANY_CNAMEPERSIAN;
                }
                PayRollPicture picture = db.PayRollPictures.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                if (picture != null)
                {
                    pd.PersonImage = LoadImage(picture.PICTURE_PICTURE);
                }

                StiReport r = new StiReport();

                // printchose 2 selects the full template and any other value selects the A5 one.
                // Only btnprint_DropDownClosed sets printchose, so a save-and-print uses its
                // current value, which is 0 at first and so A5.
                if (printchose == 2)
                {
                    // The template is found under the process's current directory, so the .mrt
                    // files must be in PrintPayRoll there.
                    r.Load(Environment.CurrentDirectory + @"\PrintPayRoll\BillReport.mrt");
                }
                else
                {
                    r.Load(Environment.CurrentDirectory + @"\PrintPayRoll\BillReportA5.mrt");
                }

                // These registration names must match the data source names used inside the .mrt
                // templates.
                r.RegBusinessObject("ClassLoanRep", pl);
                r.RegBusinessObject("PersonalDefinationRep", pd);
                r.RegBusinessObject("ClassBillSubRep", ps);
                r.RegBusinessObject("ClassBillRep", reportClassBill);


                // The report is compiled after its business objects are registered and before it
                // is shown or printed.
                r.Compile();

                if (!DirectPrint)
                {
                    r.Show();
                }
                else
                {
                    r.PrintWithWpf(false);
                }
            }
        }
        private System.Drawing.Image LoadImage(Binary image)
        {
            if (image != null)
            {
                byte[] buffer = image.ToArray();
                System.Drawing.Image imageConvirte;
                // The stream is not disposed, because GDI+ needs the source stream of an Image
                // from FromStream to stay open while the image is in use.
                MemoryStream memorystream = new MemoryStream();
                memorystream.Write(buffer, 0, buffer.Length);
                memorystream.Position = 0;
                imageConvirte = System.Drawing.Image.FromStream(memorystream);
                return imageConvirte;
            }
            else
                return null;
        }

        private void btnprint_Click(object sender, RoutedEventArgs e)
        {
            // Reprints the issued bill with the current grid rows and the header built at save
            // time.
            printBillp(ClassBillSub, dtgsource, pdper, billSadershodeh, false);
        }

        private void txtdastmozd_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (txtdastmozd.Text != "")
                {
                    if (txtrozkarkard.Text != "")
                    {
                        // Base payment is daily fee × days worked. Example: 500,000 × 30 gives
                        // 15,000,000 and insurance of 1,050,000. textchangebill then recomputes
                        // the hourly rate and the leave, night and mission prices from the new
                        // base.
                        double sum = Double.Parse(txtdastmozd.Text) * Double.Parse(txtrozkarkard.Text);
                        txtBasepayment.Text = sum.ToString("n0");
                        txtBime.Text = ((sum / 100) * 7).ToString("n0");
                        ClassBillSub.DaylyFee = txtdastmozd.Text == "" ? 0 : Double.Parse(txtdastmozd.Text);
                        ClassBillSub.NumberOfDayWork = txtrozkarkard.Text == "" ? 0 : Double.Parse(txtrozkarkard.Text);
                        textchangebill();
                    }
                    // The fee box is reformatted with fa-IR thousands separators, and the caret
                    // moves to the end so typing can go on.
                    if ((sender as TextBox).Text != "")
                    {
                        CultureInfo cul = new CultureInfo("fa-IR");
                        double datascharge = Double.Parse((sender as TextBox).Text, System.Globalization.NumberStyles.AllowThousands, cul);
                        (sender as TextBox).Text = String.Format(cul, "{0:N0}", datascharge);
                        (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                    }
                }
            }
            catch (Exception t)
            {
                ClassExceptions.exeption(t, "");
            }

        }
        /// <summary>
        /// محاسبه ساعت کاری ماه براساس مرخصی ها و ماموریت ها
        /// و نیز زمان بندی حضور وغیاب
        /// </summary>
        /// <param name="_dateTime">تاریخ مشخص</param>
        /// <returns></returns>
        public TimeSpan CalculateworkingtimeMonth(DateTime _dateTime, int _Timing)
        {
            // Returns one date's scheduled time. _Timing 2 reads the private timing row for that
            // date, 1 reads the public row, and 0 falls back to the weekly shift exactly as
            // Calculateworkingtime does. Both sessions are added and missing times count as zero.
            TimeSpan fromTwoTime = new TimeSpan();
            TimeSpan _zero = new TimeSpan(0, 0, 0);
            if (_Timing == 2)
            {
                // A row for this date must exist. LoadBill passes 2 or 1 only after finding one,
                // and otherwise s would be null and throw.
                PayRollTimingPrivate s = qTimingPrivate.Where(w => w.TIMINGPRIVATE_DATE.Value.Date == _dateTime.Date).FirstOrDefault();
                TimeSpan checkIn1 = !s.TIMINGPRIVATE_ENTER1.HasValue ? _zero : s.TIMINGPRIVATE_ENTER1.Value;
                TimeSpan checkOut1 = !s.TIMINGPRIVATE_EXIT1.HasValue ? _zero : s.TIMINGPRIVATE_EXIT1.Value;

                TimeSpan checkIn2 = !s.TIMINGPRIVATE_ENTER2.HasValue ? _zero : s.TIMINGPRIVATE_ENTER2.Value;
                TimeSpan checkOut2 = !s.TIMINGPRIVATE_EXIT2.HasValue ? _zero : s.TIMINGPRIVATE_EXIT2.Value;
                fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                return fromTwoTime;
            }
            else if (_Timing == 1)
            {
                PayRollTimingPublic s = qTimingPublic.Where(w => w.TIMINGPUBLIC_DATE.Value.Date == _dateTime.Date).FirstOrDefault();
                TimeSpan checkIn1 = !s.TIMINGPUBLIC_ENTER1.HasValue ? _zero : s.TIMINGPUBLIC_ENTER1.Value;
                TimeSpan checkOut1 = !s.TIMINGPUBLIC_EXIT1.HasValue ? _zero : s.TIMINGPUBLIC_EXIT1.Value;

                TimeSpan checkIn2 = !s.TIMINGPUBLIC_ENTER2.HasValue ? _zero : s.TIMINGPUBLIC_ENTER2.Value;
                TimeSpan checkOut2 = !s.TIMINGPUBLIC_EXIT2.HasValue ? _zero : s.TIMINGPUBLIC_EXIT2.Value;
                fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                return fromTwoTime;
            }
            else
            {
                // With no timing row for the day, the person's weekly shift is used when present,
                // otherwise the general shift.
                if (shiftPrivate != null)
                {
                    PayRollSetShiftPrivate s = shiftPrivate;
                    if (_dateTime.DayOfWeek == DayOfWeek.Saturday)
                    {
                        TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INSAT1.HasValue ? _zero : s.SETSHIFTPRIVATE_INSAT1.Value;
                        TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTSAT1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTSAT1.Value;

                        TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INSAT2.HasValue ? _zero : s.SETSHIFTPRIVATE_INSAT2.Value;
                        TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTSAT2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTSAT2.Value;

                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                        return fromTwoTime;
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Sunday)
                    {
                        TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INSUN1.HasValue ? _zero : s.SETSHIFTPRIVATE_INSUN1.Value;
                        TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTSUN1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTSUN1.Value;

                        TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INSUN2.HasValue ? _zero : s.SETSHIFTPRIVATE_INSUN2.Value;
                        TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTSUN2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTSUN2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Monday)
                    {
                        TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INMON1.HasValue ? _zero : s.SETSHIFTPRIVATE_INMON1.Value;
                        TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTMON1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTMON1.Value;

                        TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INMON2.HasValue ? _zero : s.SETSHIFTPRIVATE_INMON2.Value;
                        TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTMON2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTMON2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Tuesday)
                    {
                        TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INTUE1.HasValue ? _zero : s.SETSHIFTPRIVATE_INTUE1.Value;
                        TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTTUE1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTTUE1.Value;

                        TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INTUE2.HasValue ? _zero : s.SETSHIFTPRIVATE_INTUE2.Value;
                        TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTTUE2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTTUE2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Wednesday)
                    {
                        TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INWEN1.HasValue ? _zero : s.SETSHIFTPRIVATE_INWEN1.Value;
                        TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTWEN1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTWEN1.Value;

                        TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INWEN2.HasValue ? _zero : s.SETSHIFTPRIVATE_INWEN2.Value;
                        TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTWEN2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTWEN2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Thursday)
                    {
                        TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INTHUR1.HasValue ? _zero : s.SETSHIFTPRIVATE_INTHUR1.Value;
                        TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTTHUR1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTTHUR1.Value;

                        TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INTHUR2.HasValue ? _zero : s.SETSHIFTPRIVATE_INTHUR2.Value;
                        TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTTHUR2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTTHUR2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Friday)
                    {
                        TimeSpan checkIn1 = !s.SETSHIFTPRIVATE_INFRI1.HasValue ? _zero : s.SETSHIFTPRIVATE_INFRI1.Value;
                        TimeSpan checkOut1 = !s.SETSHIFTPRIVATE_OUTFRI1.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTFRI1.Value;

                        TimeSpan checkIn2 = !s.SETSHIFTPRIVATE_INFRI2.HasValue ? _zero : s.SETSHIFTPRIVATE_INFRI2.Value;
                        TimeSpan checkOut2 = !s.SETSHIFTPRIVATE_OUTFRI2.HasValue ? _zero : s.SETSHIFTPRIVATE_OUTFRI2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                }
                else
                {
                    PayRollSetShiftPublic st = shiftpublic;
                    if (_dateTime.DayOfWeek == DayOfWeek.Saturday)
                    {
                        TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INSAT1.HasValue ? _zero : st.SETSHIFTPUBLIC_INSAT1.Value;
                        TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTSAT1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTSAT1.Value;

                        TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INSAT2.HasValue ? _zero : st.SETSHIFTPUBLIC_INSAT2.Value;
                        TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTSAT2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTSAT2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Sunday)
                    {
                        TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INSUN1.HasValue ? _zero : st.SETSHIFTPUBLIC_INSUN1.Value;
                        TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTSUN1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTSUN1.Value;

                        TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INSUN2.HasValue ? _zero : st.SETSHIFTPUBLIC_INSUN2.Value;
                        TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTSUN2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTSUN2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Monday)
                    {
                        TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INMON1.HasValue ? _zero : st.SETSHIFTPUBLIC_INMON1.Value;
                        TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTMON1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTMON1.Value;

                        TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INMON2.HasValue ? _zero : st.SETSHIFTPUBLIC_INMON2.Value;
                        TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTMON2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTMON2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Tuesday)
                    {
                        TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INTUE1.HasValue ? _zero : st.SETSHIFTPUBLIC_INTUE1.Value;
                        TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTTUE1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTTUE1.Value;

                        TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INTUE2.HasValue ? _zero : st.SETSHIFTPUBLIC_INTUE2.Value;
                        TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTTUE2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTTUE2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Wednesday)
                    {
                        TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INWEN1.HasValue ? _zero : st.SETSHIFTPUBLIC_INWEN1.Value;
                        TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTWEN1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTWEN1.Value;

                        TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INWEN2.HasValue ? _zero : st.SETSHIFTPUBLIC_INWEN2.Value;
                        TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTWEN2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTWEN2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Thursday)
                    {
                        TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INTHUR1.HasValue ? _zero : st.SETSHIFTPUBLIC_INTHUR1.Value;
                        TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTTHUR1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTTHUR1.Value;

                        TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INTHUR2.HasValue ? _zero : st.SETSHIFTPUBLIC_INTHUR2.Value;
                        TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTTHUR2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTTHUR2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                    else if (_dateTime.DayOfWeek == DayOfWeek.Friday)
                    {
                        TimeSpan checkIn1 = !st.SETSHIFTPUBLIC_INFRI1.HasValue ? _zero : st.SETSHIFTPUBLIC_INFRI1.Value;
                        TimeSpan checkOut1 = !st.SETSHIFTPUBLIC_OUTFRI1.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTFRI1.Value;

                        TimeSpan checkIn2 = !st.SETSHIFTPUBLIC_INFRI2.HasValue ? _zero : st.SETSHIFTPUBLIC_INFRI2.Value;
                        TimeSpan checkOut2 = !st.SETSHIFTPUBLIC_OUTFRI2.HasValue ? _zero : st.SETSHIFTPUBLIC_OUTFRI2.Value;
                        fromTwoTime = (checkOut1 - checkIn1) + (checkOut2 - checkIn2);
                    }
                }
                // Every weekday except Saturday reaches this shared return. Saturday returned
                // early above.
                return fromTwoTime;
            }
        }

        private void txtDouble_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Reformats any numeric box with fa-IR thousands separators as the user types.
                // Text that will not parse shows a message.
                if ((sender as TextBox).Text != "")
                {
                    CultureInfo cul = new CultureInfo("fa-IR");
                    double datascharge = Double.Parse((sender as TextBox).Text, System.Globalization.NumberStyles.AllowThousands, cul);
                    (sender as TextBox).Text = String.Format(cul, "{0:N0}", datascharge);
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception r)
            {
                MessageBox.Show(r.Message + "string Format مشکل در ");
            }
        }

        private void chkTax_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Turning tax off shows 0 and clears checkTaxOrNot, so the recalculation skips the
                // bracket loop.
                txtTAX.Text = "0";
                checkTaxOrNot = false;
                GetSumtxt_in_Form();
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void chkTax_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Turning tax back on makes the next recalculation run the brackets again.
                checkTaxOrNot = true;
                GetSumtxt_in_Form();
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void chkBimehSet_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Turning insurance off shows 0. With flagBimeh false, the recalculation keeps
                // that 0 while deductions are summed.
                flagBimeh = false;
                txtBime.Text = "0";
                GetSumtxt_in_Form();
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void chkBimehSet_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Turning insurance back on restores 7 per 100 of the included items on the next
                // recalculation.
                flagBimeh = true;
                GetSumtxt_in_Form();
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void txtholidayhours_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (txtholidayhours.Text != "")
                {

                    double tempok1 = Double.Parse(txtholidayhours.Text);
                    // Holiday overtime price is hours × hourly rate × OfridayZarib. An empty box
                    // gives 0.
                    txtHolidayOverTimePrice.Text = (Double.Parse(txtholidayhours.Text) * (hoghogh_per_hour * OfridayZarib)).ToString("n0");
                }
                else
                {
                    txtHolidayOverTimePrice.Text = "0";
                }
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void btnSavePrint_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                int someValue = 0;
                // Saving is possible only for a fresh bill. The chosen menu item's index plus one
                // is passed to printBill as printChoose.
                if (billState == 0)
                {
                    someValue = btnSavePrint.SelectedIndex + 1;
                    printBill(someValue, false);
                }
            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }
        int printchose = 0;
        private void btnprint_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                printchose = 0;
                // The print menu's index plus one picks the template in printBillp, where 2 means
                // the full layout and anything else means A5.
                printchose = btnprint.SelectedIndex + 1;

                // Prints from billsave, the bill most recently built by printBill, together with
                // the current grid rows.
                printBillp(ClassBillSub, dtgsource, pdper, billsave, false);

            }
            catch (Exception r)
            {
                ClassExceptions.exeption(r, "");
            }
        }

        private void btnSavePrint_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (billState == 1)
            {
            }

        }
        #endregion
    }
}
