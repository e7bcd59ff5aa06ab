/*
 * Computes the time totals and fills the grids of a cyclic-shift pay bill window. dayofmissioncal
 * adds mission, leave and presence time to the class-level mission and karkard totals. The three
 * night methods measure in minutes how much an interval overlaps a night window, and the same
 * window one day earlier, and add to or subtract from the night totals. CalcWeeklyWork sums
 * scheduled shift minutes on non-holiday days into AllShifthoursinmonth, and none of these methods
 * resets a total before changing it. On load, a bill in state 1 goes through Sadershodeh, and the
 * last two methods read encouragement/rebuke and loan records for personalID between startDate and
 * enddate and bind them to grids.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using Report.Class;
using SharedDLL.TranslateLanguage.Classes;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinCyclicShiftBill.xaml
    /// </summary>
    public partial class WinCyclicShiftBill : Window
    {
        /// <summary>
        /// Adds one day's missions and leaves to mission (time away) and karkard (time counted as
        /// worked), using the day's shift bounds; _HaveShift says whether a shift exists that day,
        /// and _Vacation marks a vacation day.
        /// </summary>
        private void dayofmissioncal(List<PayRollMission> _Mission, DateTime _ShiftIn, DateTime _ShiftOut, int _haveinOut, bool _HaveShift, bool _Vacation = false)
        {
            try
            {
                // Items are handled in order; if one throws, for example on a null date through
                // .Value, the rest of the list is skipped but earlier additions stay in the
                // totals.
                foreach (PayRollMission item in _Mission)
                {
                    if (item.MISSION_TYPE == 0) //ماموریت
                    {
                        // On a vacation day a type 0 mission adds nothing to either total.
                        if (_Vacation == true)
                        {
                        }
                        else
                        {
                            // The full mission length goes to mission even when part of it lies
                            // outside the shift; only the overlap below reaches karkard.
                            mission += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value;
                            // Two intervals overlap when each starts before the other ends.
                            // Example: shift 08:00–16:00 and mission 14:00–18:00 give mission +=
                            // 4h, and since the mission starts inside the shift and ends after it,
                            // karkard += 16:00 − 14:00 = 2h.
                            if (item.MISSION_INDATETIME.Value < _ShiftOut && item.MISSION_OUTDATETIME.Value > _ShiftIn) //مامورت در زمان مشخص شده در شیفت فرد
                            {
                                // The four branches clip the mission to the shift: the later of
                                // the two starts up to the earlier of the two ends.
                                if (item.MISSION_INDATETIME.Value >= _ShiftIn)
                                {
                                    if (item.MISSION_OUTDATETIME.Value >= _ShiftOut)
                                    {
                                        karkard += _ShiftOut - item.MISSION_INDATETIME.Value; //از زمان شروع مامورت تا پایان شیفت
                                    }
                                    else
                                    {
                                        karkard += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value; //زمان مامورتی که در شیفت است
                                    }
                                }
                                else
                                {
                                    if (item.MISSION_OUTDATETIME.Value >= _ShiftOut)
                                    {
                                        karkard += _ShiftOut - _ShiftIn; //کل زمان شیفت
                                    }
                                    else
                                    {
                                        karkard += item.MISSION_OUTDATETIME.Value - _ShiftIn;//از شروع شیفت تا پایان ماموریت
                                    }
                                }
                            }
                        }
                    }
                    else if (item.MISSION_TYPE == 1) //مرخصی ساعتی ویا مرخصی روز
                    {
                        // On a vacation day a leave counts as one average working day of mission
                        // time, whatever its real length.
                        if (_Vacation == true)
                        {
                            mission += AvregeOneDayHours;
                        }
                        else
                        {

                            // With a shift, the whole shift counts as worked, and the leave time
                            // added to mission depends on the Thursday rule below.
                            if (_HaveShift == true)
                            {
                                karkard += _ShiftOut - _ShiftIn; //کلی زمان شیفت
                                /////در صورتی که پنجشنبه ها مامده باشد و در تنظیمات هر ۴ کم شود
                                if (_ShiftIn.DayOfWeek == DayOfWeek.Thursday)
                                {
                                    // Only the first setting named ThursdayWorkingMode in
                                    // settingsystemR is used.
                                    PayRollSettingSystem settingsystemlocal = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode").FirstOrDefault();
                                    if (settingsystemlocal != null)
                                    {
                                        if (settingsystemlocal.SETTINGSYSTEM_FLAG == true)
                                        {
                                            if (settingsystemlocal.SETTINGSYSTEM_SHARH != "")
                                            {
                                                // SETTINGSYSTEM_SHARH is read as hours then minutes:
                                                // the first two characters are the hours and the
                                                // rest are the minutes, so "0630" gives 6h30m. Text
                                                // that is shorter or not numeric throws and is
                                                // caught below.
                                                TimeSpan AverageWorkTime = new TimeSpan(int.Parse(settingsystemlocal.SETTINGSYSTEM_SHARH.Substring(0, 2)), int.Parse(settingsystemlocal.SETTINGSYSTEM_SHARH.Substring(2)), 0);
                                                //مرخصی
                                                mission += AverageWorkTime; //مرخصی روزانه
                                            }
                                            else
                                            {
                                                //مرخصی
                                                mission += AvregeOneDayHours; //مرخصی روزانه
                                            }
                                        }
                                        else
                                        {
                                            // With the Thursday mode switched off, the leave
                                            // counts as the full shift length, the same as on any
                                            // other day.
                                            mission += _ShiftOut - _ShiftIn;
                                        }
                                    }
                                    else
                                    {
                                        //مرخصی
                                        mission += _ShiftOut - _ShiftIn;
                                    }
                                }
                                else
                                {
                                    //مرخصی
                                    mission += _ShiftOut - _ShiftIn;
                                }
                            }
                            else
                            {
                                //مرخصی
                                mission += AvregeOneDayHours; //مرخصی روزانه
                            }
                        }
                    }
                    else if (item.MISSION_TYPE == 2) //نمی داند و مطمئن نبود که هست یا خیر
                    {
                        // Type 2 adds a full 24 hours to mission on every day, whatever the values
                        // of _Vacation or _HaveShift.
                        mission += new TimeSpan(24, 0, 0);
                    }
                }
            }
            catch (Exception ex)
            {

                // The exception goes to the shared handler instead of reaching the caller, so the
                // totals may be left partly updated.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Adds to NightTimeHourOnEzafe the overtime minutes from _In to _Out that fall inside the
        /// night window, counting both the given window and the same window one day earlier.
        /// </summary>
        private void NightOnEzafekari(DateTime _In, DateTime _Out, DateTime _NightStart, DateTime _NightEnd)
        {
            try
            {
                // Overlap with the given window. Example: night 22:00 to 06:00 the next day and an
                // interval 20:00 to 02:00: _In is before the window start and _Out is before its
                // end, so the result is 02:00 − 22:00 = 240 minutes.
                if (_Out > _NightStart && _In < _NightEnd) //تاریخ ورود باید از آخر شیمت کوچکتر باشد (در صورت که شیفت شب باشد)
                {
                    if (_In >= _NightStart)
                    {
                        if (_Out >= _NightEnd)
                        {
                            NightTimeHourOnEzafe += (_NightEnd - _In).TotalMinutes;
                        }
                        else
                        {
                            NightTimeHourOnEzafe += (_Out - _In).TotalMinutes;
                        }
                    }
                    else
                    {
                        if (_Out >= _NightEnd)
                        {
                            NightTimeHourOnEzafe += (_NightEnd - _NightStart).TotalMinutes;
                        }
                        else
                        {
                            NightTimeHourOnEzafe += (_Out - _NightStart).TotalMinutes;
                        }

                    }
                }
                // The window moved back one day catches early-morning work that belongs to the
                // previous night. Example: window D 22:00 to D+1 06:00 becomes D−1 22:00 to D
                // 06:00.
                DateTime test = new DateTime();
                DateTime test2 = new DateTime();
                test = _NightStart;
                test2 = _NightEnd;
                test = test.AddDays(-1);
                test2 = test2.AddDays(-1);
                // Example: an interval from D 04:00 to D 08:00 misses the first window, but here
                // _In is after test and _Out is after test2, so it adds 06:00 − 04:00 = 120
                // minutes.
                if (_Out > test && _In < test2) //تاریخ ورود باید از آخر شیمت کوچکتر باشد (در صورت که شیفت شب باشد)
                {
                    if (_In >= test)
                    {
                        if (_Out >= test2)
                        {
                            NightTimeHourOnEzafe += (test2 - _In).TotalMinutes;
                        }
                        else
                        {
                            NightTimeHourOnEzafe += (_Out - _In).TotalMinutes;
                        }
                    }
                    else
                    {
                        if (_Out >= test2)
                        {
                            NightTimeHourOnEzafe += (test2 - test).TotalMinutes;
                        }
                        else
                        {
                            NightTimeHourOnEzafe += (_Out - test).TotalMinutes;
                        }

                    }
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same two-window overlap as NightOnEzafekari, but the minutes are subtracted from
        /// NightTimeWorkingHour, so a leave inside night hours lowers the night working total.
        /// </summary>
        private void NightDecreaseLeave(DateTime _In, DateTime _Out, DateTime _NightStart, DateTime _NightEnd)
        {
            try
            {
                // For each window, the minutes removed equal the minutes NightAndNobatKari would
                // add for the same interval.
                if (_Out > _NightStart && _In < _NightEnd)
                {
                    if (_In >= _NightStart)
                    {
                        if (_Out >= _NightEnd)
                        {
                            NightTimeWorkingHour -= (_NightEnd - _In).TotalMinutes;
                        }
                        else
                        {
                            NightTimeWorkingHour -= (_Out - _In).TotalMinutes;
                        }
                    }
                    else
                    {
                        if (_Out >= _NightEnd)
                        {
                            NightTimeWorkingHour -= (_NightEnd - _NightStart).TotalMinutes;
                        }
                        else
                        {
                            NightTimeWorkingHour -= (_Out - _NightStart).TotalMinutes;
                        }

                    }
                }
                DateTime test = new DateTime();
                DateTime test2 = new DateTime();
                test = _NightStart;
                test2 = _NightEnd;
                test = test.AddDays(-1);
                test2 = test2.AddDays(-1);
                if (_Out > test && _In < test2)
                {
                    if (_In >= test)
                    {
                        if (_Out >= test2)
                        {
                            NightTimeWorkingHour -= (test2 - _In).TotalMinutes;
                        }
                        else
                        {
                            NightTimeWorkingHour -= (_Out - _In).TotalMinutes;
                        }
                    }
                    else
                    {
                        if (_Out >= test2)
                        {
                            NightTimeWorkingHour -= (test2 - test).TotalMinutes;
                        }
                        else
                        {
                            NightTimeWorkingHour -= (_Out - test).TotalMinutes;
                        }

                    }
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same two-window overlap, added to NightTimeWorkingHour for time worked on a shift.
        /// </summary>
        private void NightAndNobatKari(DateTime _In, DateTime _Out, DateTime _NightStart, DateTime _NightEnd)
        {
            try
            {
                if (_Out > _NightStart && _In < _NightEnd)
                {
                    if (_In >= _NightStart)
                    {
                        if (_Out >= _NightEnd)
                        {
                            NightTimeWorkingHour += (_NightEnd - _In).TotalMinutes;
                        }
                        else
                        {
                            NightTimeWorkingHour += (_Out - _In).TotalMinutes;
                        }
                    }
                    else
                    {
                        if (_Out >= _NightEnd)
                        {
                            NightTimeWorkingHour += (_NightEnd - _NightStart).TotalMinutes;
                        }
                        else
                        {
                            NightTimeWorkingHour += (_Out - _NightStart).TotalMinutes;
                        }

                    }
                }
                DateTime test = new DateTime();
                DateTime test2 = new DateTime();
                test = _NightStart;
                test2 = _NightEnd;
                test = test.AddDays(-1);
                test2 = test2.AddDays(-1);
                // A window whose shifted copy lies wholly before _In adds nothing here.
                if (_Out > test && _In < test2)
                {
                    if (_In >= test)
                    {
                        if (_Out >= test2)
                        {
                            NightTimeWorkingHour += (test2 - _In).TotalMinutes;
                        }
                        else
                        {
                            NightTimeWorkingHour += (_Out - _In).TotalMinutes;
                        }
                    }
                    else
                    {
                        if (_Out >= test2)
                        {
                            NightTimeWorkingHour += (test2 - test).TotalMinutes;
                        }
                        else
                        {
                            NightTimeWorkingHour += (_Out - test).TotalMinutes;
                        }

                    }
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Adds the scheduled minutes of each shift day in the bill period to AllShifthoursinmonth,
        /// skipping public holidays.
        /// </summary>
        private void CalcWeeklyWork()
        {
            // Only rows with a positive shift number whose start date lies between startDate and
            // enddate, by date only, are kept.
            List<PayRollSetShiftCyclic> tblst = shiftContent.Where(w => w.SETSHIFTCICLIC_NubmerOfShift > 0 && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date >= startDate.Date && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date <= enddate.Date).ToList();
            foreach (PayRollSetShiftCyclic item in tblst)
            {
                if (item.SETSHIFTCICLIC_NubmerOfShift > 0)
                {
                    // A shift day counts as a holiday when any public-holiday entry in vac has the
                    // same calendar date as the shift start.
                    PayRollVacationsPublic _vacation = vac.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == item.SETSHIFTCICLIC_DATETIMEIN.Value.Date).FirstOrDefault();
                    if (_vacation == null)
                    {
                        // Example: a shift from 08:00 to 16:00 adds 480 minutes.
                        AllShifthoursinmonth += (item.SETSHIFTCICLIC_DATETIMEOUT.Value - item.SETSHIFTCICLIC_DATETIMEIN.Value).TotalMinutes; //کل ساعت ها
                    }
                }
            }
        }
        private void btnSavePrint_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
        /// <summary>
        /// Only bills in state 1 are filled on load; in any other state the window shows without
        /// this step.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (billState == 1)
                {
                    Sadershodeh();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void dtgRebukpersuadeSaderShode()
        {
            try
            {
                // The database context is disposed at the end of the block, so every query that
                // uses it must finish inside it.
                using (Gartevel_dbGartevel7 dbdornelia1 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Settings marked as recycled, with true, are ignored; false or null both
                    // count as active.
                    PayRollSettingSystem tblSettingSystem = dbdornelia1.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "RebukAndPersuadeDetailInbill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();

                    // Loads this person's encouragement and reprimand records dated within the
                    // bill period, compared by date only.
                    List<PayRollEncourageAndRebuke> tbl = dbdornelia1.PayRollEncourageAndRebukes.Where(w => w.PERSONALID == personalID && w.ENCOURAGEANDREBUKE_DATE.Value.Date >= startDate.Date && w.ENCOURAGEANDREBUKE_DATE.Value.Date <= enddate.Date).ToList();
                    if (tbl.Count > 0)
                    {
                        // The print list is rebuilt only when records exist; with no records it
                        // keeps whatever value it held before.
                        listrebukApersuadPrint = new List<ClassRebukPersuadePrintcs>();
                        foreach (PayRollEncourageAndRebuke itemTabel in tbl)
                        {
                            ClassRebukPersuadePrintcs _rebukPersuade = new ClassRebukPersuadePrintcs();

                            _rebukPersuade.PERSONALID = itemTabel.PERSONALID.Value;
                            _rebukPersuade.IDRebAndPers = itemTabel.ID;
                            _rebukPersuade.Sharh = itemTabel.ENCOURAGEANDREBUKE_DESCRIPTION;
                            _rebukPersuade.Datetrandp = itemTabel.ENCOURAGEANDREBUKE_DATE.Value.Date;
                            // A true type means encouragement and false means reprimand; each
                            // label is fetched by its language key, with the Persian text as the
                            // default.
                            if (itemTabel.ENCOURAGEANDREBUKE_TYPE.Value)
                            {
                                _rebukPersuade.TypeR = Lang.ChangLanguage("General.Encouragement", "تشویق");
                            }
                            else
                            {
                                _rebukPersuade.TypeR = Lang.ChangLanguage("General.Reprimand", "توبیخ");
                            }
                            _rebukPersuade.Amount = itemTabel.ENCOURAGEANDREBUKE_AMOUNT.Value;

                            listrebukApersuadPrint.Add(_rebukPersuade);
                        }
                        // The grid is bound to the database rows, while listrebukApersuadPrint
                        // holds the translated copies.
                        dtgRebukAndPersuade.ItemsSource = tbl;
                    }
                    else
                    {
                        dtgRebukAndPersuade.Visibility = Visibility.Collapsed;
                    }
                    // The grid stays visible only when records exist and the active setting is
                    // present with its flag not false.
                    if (tblSettingSystem != null)
                    {
                        if (tblSettingSystem.SETTINGSYSTEM_FLAG == false)
                        {
                            dtgRebukAndPersuade.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        dtgRebukAndPersuade.Visibility = Visibility.Collapsed;
                    }

                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fills dtgloan with the loans that have a payment in bill _billId, setting for each one
        /// its payment in this bill and the balance that remains after it.
        /// </summary>
        private void LoanFill(int _billId)
        {
            try
            {
                using (Gartevel_dbGartevel7 dbdornelia1 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Loans whose installments start after the end of the bill period are left
                    // out.
                    List<PayRollLoan> loanlist = dbdornelia1.PayRollLoans.Where(w => w.PERSONALID == personalID && w.LOAN_INSBDATE.Value.Date <= enddate.Date).ToList();
                    List<PayRollLoanName> loanName = dbdornelia1.PayRollLoanNames.ToList();
                    // The join with the loan names is deferred and runs against the open context
                    // when the loop below reads it, so it has to be read inside the using block.
                    IEnumerable<ClassLoan> dtgsource0 = loanlist.Join(dbdornelia1.PayRollLoanNames, one => one.LOAN_NAMEID, n => n.LOAN_NAME_ID, (one, n) => new ClassLoan(one.PERSONALID.Value, (double)one.LOAN_INSAMOUNT.Value, one.LOAN_INSANUMBER.Value, one.LOAN_INSBDATE.Value, (double)one.LOAN_LAMOUNT.Value, one.LOAN_LRDATE.Value, one.LOAN_NAMEID.Value, one.ID, n.LOAN_NAME, one.LOAN_CodingID));

                    // Payments recorded in this bill; a loan without one here is not shown.
                    List<PayRollPayLoan> PayLoanList = dbdornelia1.PayRollPayLoans.Where(w => w.PAYLOAN_BILL_ID == _billId).ToList();

                    foreach (ClassLoan item in dtgsource0)
                    {
                        // Only the first payment row for a loan is looked at.
                        PayRollPayLoan payLoan = PayLoanList.Where(w => w.PAYLOAN_LOAN_ID == item.ID).FirstOrDefault();
                        if (payLoan != null)
                        {
                            // Each matching loan is added to dtgsource, which is not cleared here,
                            // so calling this again adds the rows a second time.
                            dtgsource.Add(new ClassLoan() { PERSONALID = item.PERSONALID, LOAN_INSAMOUNT = item.LOAN_INSAMOUNT, LOAN_INSANUMBER = item.LOAN_INSANUMBER, LOAN_INSBDATE = item.LOAN_INSBDATE, LOAN_LAMOUNT = item.LOAN_LAMOUNT, LOAN_LRDATE = item.LOAN_LRDATE, LOAN_NAMEID = item.LOAN_NAMEID, ID = item.ID, LOAN_NAME = item.LOAN_NAME, LOAN_Remind = item.LOAN_Remind });
                        }
                    }
                    double LoantoPay = 0;
                    int pay = 0;
                    List<PayRollPayLoan> asas = new List<PayRollPayLoan>();
                    foreach (ClassLoan item in dtgsource)
                    {
                        // Earlier payments are those for this person and loan dated before the
                        // start of the bill period; one query runs per loan.
                        List<PayRollPayLoan> payloanold = dbdornelia1.PayRollPayLoans.Where(w => w.PERSONALID == personalID && w.PAYLOAN_LOAN_ID == item.ID && w.PAYLOAN_DATEMONTH.Value.Date < startDate.Date).ToList();
                        double totalloanOld = 0;
                        if (payloanold.Count > 0)
                        {
                            totalloanOld = payloanold.Sum(p => p.PAYLOAN_AMOUNT.Value);
                        }
                        pay = 0;
                        LoantoPay = 0;

                        // LOAN_INSAMOUNT is replaced by the amount paid in this bill.
                        item.LOAN_INSAMOUNT = PayLoanList.Where(w => w.PAYLOAN_LOAN_ID == item.ID).FirstOrDefault().PAYLOAN_AMOUNT.Value;
                        // Remaining balance = loan amount − earlier payments − this payment.
                        // Example: 10,000,000 − 3,000,000 − 1,000,000 = 6,000,000.
                        item.LOAN_Remind = item.LOAN_LAMOUNT - totalloanOld - item.LOAN_INSAMOUNT;
                    }


                    double LoanPayed = 0;//برداشت وام

                    // Sums the amounts paid in this bill across all listed loans.
                    foreach (ClassLoan item in dtgsource)
                    {
                        LoanPayed += item.LOAN_INSAMOUNT;
                    }

                    // The grid shows the loan list with each loan's payment in this bill and its
                    // remaining balance.
                    dtgloan.ItemsSource = dtgsource;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
