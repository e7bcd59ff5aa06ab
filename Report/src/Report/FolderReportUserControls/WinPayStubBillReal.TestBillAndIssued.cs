/*
 * Runs the payslip window's three paths. calculatetestbill computes a new slip day by day over
 * StartDate..EndDate: it sets the shared totals and per-hour fees, fills the amount and time
 * fields and copies them into ClassBillSub. Sadershodeh instead shows an issued bill by putting
 * its stored amounts and hours back into the same fields. clickprintsave passes the save
 * drop-down's choice to Button_Click_1. Both fill paths share the same fields and the txb...time
 * hour values, so the save code reads one layout whichever path filled it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using DataBase;

namespace Report.FolderReportUserControls
{
    public partial class WinPayStubBillReal
    {
        /// <summary>
        /// The save/print (or, for an issued slip, delete) action of the save drop-down: the work
        /// Button_Click_1 does.
        /// </summary>
        private void clickprintsave()
        {
            // Reuses the button handler with btnSavePrint as sender, so the drop-down and the
            // button share one code path.
            Button_Click_1(btnSavePrint, new RoutedEventArgs());
        }

        /// <summary>
        /// Shows an issued slip (billState 1): loads bill billIdDel, puts its stored amounts back
        /// in the fields Button_Click_1 saves them from, fills the loans paid on it and keeps it as
        /// billsave for printing.
        /// </summary>
        private void Sadershodeh()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    PayRollBill bill = db.PayRollBills.FirstOrDefault(w => w.ID == billIdDel);
                    // An unknown bill id leaves the window unchanged.
                    if (bill == null)
                        return;
                    billSadershodeh = bill;
                    billsave = bill;
                    // A bill with no person keeps the currently selected person.
                    personalID = bill.PERSONALID ?? personalID;

                    IssuedBill.ShowAmounts(bill, txtSayer, txtChildrenRight, txtNahar, txtAyabZahab, txtBon, txtKharbar, txtMaskan, txtJazb, txtSanavat, txtReward, txtEIDI, txtMissionPrice, txtTAX, txtBime, txtVam, txtReperimand, txtPersuetive1, txtFamilyFavorites, txtBasepayment, tbKosorat, tbEzafat, tbNetPayment);
                    IssuedBill.ShowTimeAmounts(bill, txtNightWorkingPrice, txtHolidayOverTimePrice, txtRegularOverTimePrice, txtbMorakhasiEstelagi, txtAbsentDaysPrice, txtleavebedoonHoghoghPrice);
                    IssuedBill.ShowShiftAmounts(bill, txtShiftPay, txtManegment, txtDorKari, txtRefahAndAngize, txtPercent);
                    // Worked days as plain text, with no thousands grouping.
                    txtrozkarkard.Text = (bill.BILL_NUMBERDAYWORK ?? 0).ToString();

                    // The stored hours go back into the time fields the save reads, so saving
                    // again writes the same hours.
                    txbmissiontime = bill.BILL_MISSIONHOURS ?? 0;
                    txbezafekaritime = bill.BILL_OVERTIMEHOURS ?? 0;
                    txbmorkhasitime = bill.BILL_LEAVEHOURS ?? 0;
                    txbgaybattime = bill.BILL_ABSENCEHOURS ?? 0;
                    txbNightWorktime = bill.BILL_NOVERTIMEHOURS ?? 0;
                    // Hours are turned into minutes for HoursAndMinutes: 2.5 stored hours shows
                    // "2:30".
                    txbmission.Text = HoursAndMinutes(txbmissiontime * 60);
                    txbezafekari.Text = HoursAndMinutes(txbezafekaritime * 60);
                    txbmorkhasi.Text = HoursAndMinutes(txbmorkhasitime * 60);
                    txbgaybat.Text = HoursAndMinutes(txbgaybattime * 60);
                    txbNightWork.Text = HoursAndMinutes(txbNightWorktime * 60);
                    // Holiday overtime is only shown; no field keeps it.
                    txbHolydayOvertime.Text = HoursAndMinutes((bill.BILL_OFRIDAYHOURS ?? 0) * 60);

                    // Starts the loan list empty before LoanFill.
                    dtgsource = new List<ClassLoan>();
                    LoanFill(bill.ID);

                    pdper = IssuedBill.Person(txtPersonalName.Text, txtPersonalCode.Text, personalID, convertDT.ConvertDateTimeEnglishToStringPersian(DateTime.Now), jobnam);
                    btnprint.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                // A failure is reported and the method returns with the fields filled so far.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Computes a new slip for StartDate..EndDate: walks the days with the person's shift or
        /// timing (ShiftCalDay), the clock punches, leaves, missions and public holidays, adding
        /// the day helpers' totals (worked time, overtime, night work, missions, lateness), then
        /// prices them and the monthly items with the legal status (private, else public) and
        /// shows them. GetSumtxt_in_Form then adds everything up.
        /// </summary>
        private void calculatetestbill()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // Every total below grows with +=, so they are cleared first; without this a
                    // second run would add onto the first.
                    Overtime1 = Zero;
                    Overtime2 = Zero;
                    NightTime = Zero;
                    summissioncal = Zero;
                    holydayOvertime = Zero;
                    SumdayEstehghaghi = Zero;
                    SumdayEstelagi = Zero;
                    SumdayBedoonHoghogh = Zero;
                    WorkingTimeInmonth = 0;
                    AbsentEffecencyTime = 0;
                    AllshiftWorkInmonth = 0;
                    AllShifthoursinmonth = 0;
                    AbsendDayscount = 0;

                    List<PayRollTimingPrivate> timingPrivate = db.PayRollTimingPrivates.Where(w => w.PERSONALID == personalID).ToList();
                    // A private timing row for the person, of any date, selects private timing,
                    // and only its rows inside the period are then kept. Otherwise the general
                    // timing rows of the period are used.
                    if (timingPrivate.Count > 0)
                    {
                        flaghavtimingPrivate = true;
                        qTimingPrivate = timingPrivate.Where(w => w.TIMINGPRIVATE_DATE.Value.Date >= StartDate.Date && w.TIMINGPRIVATE_DATE.Value.Date <= EndDate.Date).ToList();
                    }
                    else
                    {
                        flaghavtiming = true;
                        qTimingPublic = db.PayRollTimingPublics.Where(w => w.TIMINGPUBLIC_DATE.Value.Date >= StartDate.Date && w.TIMINGPUBLIC_DATE.Value.Date <= EndDate.Date).ToList();
                    }

                    // Punches, missions overlapping the period, the period's holidays and the
                    // overtime permissions are read once. Leaves are read for all dates and
                    // matched to each day in the loop.
                    List<PayRollTimeEntryAndExit> punches = db.PayRollTimeEntryAndExits.Where(w => w.PERSONALID == personalID && w.TIMEENTRYANDEXIT_DATE.Value.Date >= StartDate.Date && w.TIMEENTRYANDEXIT_DATE.Value.Date <= EndDate.Date && (w.TIMEENTRYANDEXIT_Recycle == false || w.TIMEENTRYANDEXIT_Recycle == null)).ToList();
                    List<PayRollLeave> leaves = db.PayRollLeaves.Where(w => w.PERSONALID == personalID && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null)).ToList();
                    List<PayRollMission> missions = db.PayRollMissions.Where(w => w.PERSONALID == personalID && (w.MISSION_Recycle == false || w.MISSION_Recycle == null) && w.MISSION_SDATE.Value.Date <= EndDate.Date && w.MISSION_EDATE.Value.Date >= StartDate.Date).ToList();
                    List<PayRollVacationsPublic> holidays = db.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= StartDate.Date && w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= EndDate.Date).ToList();
                    overtimepermiss = db.PayRollOverTimepermissions.Where(w => w.PERSONALID == personalID && w.OVERTIMEPERMISS_DATE.Value.Date >= StartDate.Date && w.OVERTIMEPERMISS_DATE.Value.Date <= EndDate.Date && (w.OVERTIMEPERMISS_RECYCLED == false || w.OVERTIMEPERMISS_RECYCLED == null)).ToList();

                    // Days are counted at both ends: a one-day period gives 1, and the 1st to the
                    // 31st gives 31.
                    int count = (int)(EndDate.Date - StartDate.Date).TotalDays + 1;
                    DateTime day = StartDate.Date;
                    for (int i = 0; i < count; i++, day = day.AddDays(1))
                    {
                        // Timing code for ShiftCalDay: 2 when the day has a private timing row, 1
                        // for a general one, 0 for none.
                        int timing = 0;
                        if (flaghavtimingPrivate && qTimingPrivate.Any(w => w.TIMINGPRIVATE_DATE.Value.Date == day))
                            timing = 2;
                        else if (flaghavtiming && qTimingPublic.Any(w => w.TIMINGPUBLIC_DATE.Value.Date == day))
                            timing = 1;
                        bool holiday = holidays.Any(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == day);

                        // Sets T10..T21 to the day's shift and adds its length to the month totals.
                        ShiftCalDay(day, !holiday, timing);
                        // The day's shift as two segments. For example, 08:00-12:00 and
                        // 13:00-17:00 give 8 hours; a day with no shift gives zero.
                        TimeSpan shiftLength = (T11 - T10) + (T21 - T20);

                        // Only the first punch row of the day is used.
                        PayRollTimeEntryAndExit punch = punches.FirstOrDefault(w => w.TIMEENTRYANDEXIT_DATE.Value.Date == day);
                        // A missing row or time counts as zero, so a pair with no exit never
                        // satisfies out > in.
                        TimeSpan in1 = punch == null ? Zero : punch.TIMEENTRYANDEXIT_ENTRYTIME_1 ?? Zero;
                        TimeSpan out1 = punch == null ? Zero : punch.TIMEENTRYANDEXIT_EXTIME_1 ?? Zero;
                        TimeSpan in2 = punch == null ? Zero : punch.TIMEENTRYANDEXIT_ENTRYTIME_2 ?? Zero;
                        TimeSpan out2 = punch == null ? Zero : punch.TIMEENTRYANDEXIT_EXTIME_2 ?? Zero;

                        // A full-day leave covers the whole shift of the day.
                        PayRollLeave fullLeave = leaves.FirstOrDefault(w => w.LEAVE_FULLTIME == true && w.LEAVE_DATESTART.HasValue && w.LEAVE_DATEEND.HasValue && w.LEAVE_DATESTART.Value.Date <= day && w.LEAVE_DATEEND.Value.Date >= day);
                        // A full-day leave on a working shift day books the whole shift as leave
                        // and skips punches, missions and absence for that day. Otherwise it falls
                        // through to the holiday or no-shift case.
                        if (fullLeave != null && !holiday && shiftLength > Zero)
                        {
                            AddLeave(fullLeave.LEAVE_TYPELEAVE, shiftLength);
                            continue;
                        }

                        // Work on a holiday or on a day without shift is holiday overtime.
                        if (holiday || shiftLength <= Zero)
                        {
                            // Each punched pair with exit after entry adds to holiday overtime;
                            // for example, 09:00-13:00 adds 4 hours.
                            if (out1 > in1)
                                holydayOvertime += out1 - in1;
                            if (out2 > in2)
                                holydayOvertime += out2 - in2;
                            // Punched holidays still go through dayofweekcal with the day's shift
                            // bounds.
                            if (punch != null)
                                dayofweekcal(in1, out1, in2, out2, T10, T11, T20, T21, TES, TEE);
                            continue;
                        }

                        List<PayRollMission> dayMissions = missions.Where(w => w.MISSION_SDATE.Value.Date <= day && w.MISSION_EDATE.Value.Date >= day).ToList();
                        // A shift day with no punch and no mission is an absent day and adds
                        // nothing else; the continue also skips that day's hourly leaves.
                        if (punch == null && dayMissions.Count == 0)
                        {
                            AbsendDayscount++;
                            continue;
                        }

                        if (punch != null)
                        {
                            // With a punch, the overtime-permission step runs before dayofweekcal,
                            // both on the same pairs and shift bounds.
                            OvertimePermissandOther(day, in1, out1, in2, out2, T10, T11, T20, T21, TES, TEE);
                            dayofweekcal(in1, out1, in2, out2, T10, T11, T20, T21, TES, TEE);
                        }
                        foreach (PayRollMission mission in dayMissions)
                        {
                            // A mission uses its recorded entry time only on its first day and its
                            // exit only on its last. Other days run from T10 to the end of the
                            // second segment, or of the first if there is none, so the middle day
                            // of a three-day mission spans the whole shift.
                            TimeSpan missionStart = mission.MISSION_SDATE.Value.Date == day && mission.MISSION_TENTRY.HasValue ? mission.MISSION_TENTRY.Value : T10;
                            TimeSpan missionEnd = mission.MISSION_EDATE.Value.Date == day && mission.MISSION_TEXIT.HasValue ? mission.MISSION_TEXIT.Value : (T21 != Zero ? T21 : T11);
                            // The last argument says whether the day was punched: 1 yes, 0 no.
                            dayofmissioncal(missionStart, missionEnd, T10, T11, T20, T21, in1, out1, in2, out2, punch == null ? 0 : 1);
                        }

                        // Hourly leaves of the day.
                        foreach (PayRollLeave hourLeave in leaves.Where(w => w.LEAVE_FULLTIME == false && w.LEAVE_DATESTART.HasValue && w.LEAVE_DATESTART.Value.Date == day && w.LEAVE_STIME.HasValue && w.LEAVE_ETIME.HasValue))
                        {
                            // An hourly leave ending before it starts is taken to cross midnight
                            // and gets a day added: 22:00 to 02:00 gives 4 hours.
                            AddLeave(hourLeave.LEAVE_TYPELEAVE, hourLeave.LEAVE_ETIME.Value - hourLeave.LEAVE_STIME.Value + TimeSpan.FromDays(hourLeave.LEAVE_ETIME.Value < hourLeave.LEAVE_STIME.Value ? 1 : 0));
                        }
                    }

                    // The legal status in force: the person's own, else the general one.
                    LegalStatusRates rates = LegalStatusRates.Of(leagalprivate, leagalpublic);
                    double baseMonthly = rates.BaseMonthly, housing = rates.Housing, food = rates.Food, bon = rates.Bon, transport = rates.Transport, lunch = rates.Lunch, childAmount = rates.ChildAmount;
                    double overtimeFactor = rates.OvertimeFactor, nightFactor = rates.NightFactor, missionFactor = rates.MissionFactor, absentFactor = rates.AbsentFactor, holidayFactor = rates.HolidayFactor;

                    // Worked days are calendar days less absent days, so holidays and leave days
                    // count as worked.
                    double workedDays = count - AbsendDayscount;
                    int children = db.PayRollDependences.Count(w => w.PERSONALID == personalID && w.DEPENDENCE_DEPEND == Lang.ChangLanguage("Fixed.Son", "فرزند"));

                    txtrozkarkard.Text = workedDays.ToString();
                    // Monthly items are prorated on a 30-day month; for example, a base of
                    // 30,000,000 with 28 worked days gives 28,000,000. Housing is shown in full,
                    // not prorated.
                    txtBasepayment.Text = (baseMonthly / 30 * workedDays).ToString("N0");
                    txtMaskan.Text = housing.ToString("N0");
                    txtKharbar.Text = (food / 30 * workedDays).ToString("N0");
                    txtBon.Text = (bon / 30 * workedDays).ToString("N0");
                    txtAyabZahab.Text = (transport / 30 * workedDays).ToString("N0");
                    txtNahar.Text = (lunch / 30 * workedDays).ToString("N0");
                    // Child allowance is the per-child amount times the number of children,
                    // prorated the same way.
                    txtChildrenRight.Text = (childAmount * children / 30 * workedDays).ToString("N0");

                    // Hourly price: the monthly base over a 30-day month of the weekly shift's
                    // average daily hours (sumWorkinginmonth is the weekly shift in minutes).
                    double monthHours = sumWorkinginmonth / 60 / 7 * 30;
                    // For example, a weekly shift of 2940 minutes is 49 hours, 7 a day and 210 a
                    // month, so a base of 21,000,000 gives 100,000 an hour. No shift hours give a
                    // price of 0.
                    HourlyPrice = monthHours > 0 ? baseMonthly / monthHours : 0;
                    // Each special rate is the hourly price times its legal-status factor.
                    HOvertimePrice = HourlyPrice * overtimeFactor;
                    HWanghtPrice = HourlyPrice * nightFactor;
                    HMissionPrice = HourlyPrice * missionFactor;
                    HAbsentPrice = HourlyPrice * absentFactor;
                    HOfraidayPrice = HourlyPrice * holidayFactor;

                    // Overtime minutes combine both computed overtime buckets with OvertimeManal.
                    double overtimeMinutes = (Overtime1 + Overtime2).TotalMinutes + OvertimeManal;
                    // Absence is whole absent days at HoursPerDayMid each, plus
                    // AbsentEffecencyTime minutes. For example, 2 days of 8 hours plus 30 gives
                    // 990 minutes, shown as "16:30".
                    double absentMinutes = AbsendDayscount * HoursPerDayMid.TotalMinutes + AbsentEffecencyTime;
                    // Only entitled leave is shown as leave time; sick and unpaid leave are priced
                    // separately below.
                    double leaveMinutes = SumdayEstehghaghi.TotalMinutes;

                    // These hour values are kept in fields; Sadershodeh fills the same ones from
                    // an issued bill.
                    txbezafekaritime = overtimeMinutes / 60;
                    txbNightWorktime = NightTime.TotalMinutes / 60;
                    txbmissiontime = summissioncal.TotalMinutes / 60;
                    txbgaybattime = absentMinutes / 60;
                    txbmorkhasitime = leaveMinutes / 60;
                    txbdirkardtime = AbsentEffecencyTime / 60;

                    txbWorkingHours.Text = HoursAndMinutes(WorkingTimeInmonth);
                    txbezafekari.Text = HoursAndMinutes(overtimeMinutes);
                    txbNightWork.Text = HoursAndMinutes(NightTime.TotalMinutes);
                    txbmission.Text = HoursAndMinutes(summissioncal.TotalMinutes);
                    txbgaybat.Text = HoursAndMinutes(absentMinutes);
                    txbmorkhasi.Text = HoursAndMinutes(leaveMinutes);
                    txbHolydayOvertime.Text = HoursAndMinutes(holydayOvertime.TotalMinutes);

                    txbhourlyprice.Text = HourlyPrice.ToString("N0");
                    txbEzafekarFee.Text = HOvertimePrice.ToString("N0");
                    txbwanight.Text = HWanghtPrice.ToString("N0");
                    txbMissionHourfee.Text = HMissionPrice.ToString("N0");
                    txbGaybatFee.Text = HAbsentPrice.ToString("N0");
                    txbhourlyHolyday.Text = HOfraidayPrice.ToString("N0");

                    // Each priced line is its hours times its per-hour fee; for example, 10
                    // overtime hours at 140,000 gives 1,400,000.
                    txtRegularOverTimePrice.Text = (txbezafekaritime * HOvertimePrice).ToString("N0");
                    txtNightWorkingPrice.Text = (txbNightWorktime * HWanghtPrice).ToString("N0");
                    txtMissionPrice.Text = (txbmissiontime * HMissionPrice).ToString("N0");
                    txtHolidayOverTimePrice.Text = (holydayOvertime.TotalHours * HOfraidayPrice).ToString("N0");
                    txtAbsentDaysPrice.Text = (txbgaybattime * HAbsentPrice).ToString("N0");
                    // Sick and unpaid leave are priced at the plain hourly price.
                    txtbMorakhasiEstelagi.Text = (SumdayEstelagi.TotalHours * HourlyPrice).ToString("N0");
                    txtleavebedoonHoghoghPrice.Text = (SumdayBedoonHoghogh.TotalHours * HourlyPrice).ToString("N0");
                    // Insurance is 7% of the prorated base: 28,000,000 gives 1,960,000.
                    txtBime.Text = ((baseMonthly / 30 * workedDays) / 100 * 7).ToString("N0");

                    // ClassBillSub receives the fees, counts and formatted times for the later
                    // save and print.
                    ClassBillSub.PERSONALID = personalID;
                    ClassBillSub.AbsentFee = HAbsentPrice;
                    ClassBillSub.MissionFee = HMissionPrice;
                    ClassBillSub.EzafeKariFee = HOvertimePrice;
                    ClassBillSub.NightFee = HWanghtPrice;
                    ClassBillSub.NightTimeOver = txbNightWorktime;
                    ClassBillSub.NumberOfDayWork = workedDays;
                    ClassBillSub.AbsentTime = txbgaybat.Text;
                    ClassBillSub.LeaveTime = txbmorkhasi.Text;
                    ClassBillSub.MissionTime = txbmission.Text;
                    ClassBillSub.EzafeKatiTime = txbezafekari.Text;
                    ClassBillSub.FridayTime = txbHolydayOvertime.Text;

                    // txbremindMorkhasi.Text is copied right after CalcLeaveRemind, so it holds
                    // whatever that call leaves there.
                    CalcLeaveRemind();
                    ClassBillSub.RemindLeaveTime = txbremindMorkhasi.Text;
                }
            }
            catch (Exception ex)
            {
                // A failure is reported and the fields stay as far as they were filled.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Adds leave time to its kind: 1 entitled leave, 2 sick leave, 3 unpaid leave.
        /// </summary>
        private void AddLeave(int? leaveType, TimeSpan length)
        {
            // Types 1, 2 and 3 each add to their own total; 0 or any other code adds to none.
            if (leaveType == 1)
                SumdayEstehghaghi += length;
            else if (leaveType == 2)
                SumdayEstelagi += length;
            else if (leaveType == 3)
                SumdayBedoonHoghogh += length;
        }

        /// <summary>
        /// Rounds to whole minutes and shows hours:minutes with no zero padding; for example, 125.4
        /// gives "2:5".
        /// </summary>
        private static string HoursAndMinutes(double minutes)
        {
            int total = (int)Math.Round(minutes, 0);
            return (total / 60) + ":" + (total % 60);
        }
    }
}
