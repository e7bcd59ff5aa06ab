/*
 * Computes one person's pay slip for the period from startDate to enddate and writes every figure
 * into the window's text boxes. It first sums advances and bill payments, then walks each calendar
 * day. For each day it matches the shift row, punches, holiday, leaves and missions, and adds to
 * TimeSpan and count fields that the class holds. After the loop, it turns those totals into hours
 * and prices them from hok, the pay terms, giving either pro-rata or full monthly amounts.
 * CalcWeeklyWork must run before the loop, and GetSumtxt_in_Form must run after every box is
 * filled. Any exception in between stops the rest of the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;
using Report.Class;
using DevExpress.Xpf.Grid;
using MoreLinq;
using Stimulsoft.Report;
using Microsoft.Win32;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinCyclicShiftBill.xaml
    /// </summary>
    public partial class WinCyclicShiftBill : Window
    {
        #region Fuction
        /// <summary>
        /// Builds the whole pay slip for one person and one period. Totals worked time (karkard),
        /// overtime (Ezafe), holiday work (tatil), mission, three leave kinds and absence, then
        /// prices them from the pay terms in hok. The TimeSpan and double totals are fields that
        /// this method only adds to, so they are expected to start at zero for each run.
        /// </summary>
        private void cal()
        {
            // Everything from the first query to the final sum sits in one try block. A failure on
            // any day or in any pricing step skips all later steps, including the bill number and
            // the form total.
            try
            {
                // The data context serves only the direct queries here: advances, bills,
                // dependents, encouragements, rotation rates and the bill number. The lists for
                // shifts, punches, holidays, leaves, missions and settings come from fields, so
                // they must be loaded before this method runs.
                using (Gartevel_dbGartevel7 dc = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Runs before the day loop, which reads the period totals it leaves behind
                    // (such as AllShifthoursinmonth and SumCycleClear).
                    CalcWeeklyWork();
                    #region advanced

                    // Only advances on or before the period end date count, so an advance recorded
                    // later does not reduce this slip.
                    var advanced = dc.PayRollAdvanceds.Where(w => w.PERSONALID == personalID && w.ADVANCED_DATE.Value.Date <= enddate.Date).ToList();
                    // Sum over an empty list is 0. A row whose ADVANCED_AMONT has no value makes
                    // .Value throw, which sends control to the catch block.
                    double advancedSumprivios = advanced.Sum(p => p.ADVANCED_AMONT.Value);
                    // Runs the same query as the line above. The rows are read a second time only
                    // to sum the amount already received.
                    var advancedclear = dc.PayRollAdvanceds.Where(w => w.PERSONALID == personalID && w.ADVANCED_DATE.Value.Date <= enddate.Date).ToList();
                    // As with the amounts above, a row with no ADVANCED_RECIVEAMOUNT value makes
                    // .Value throw and ends the calculation.
                    double advancedclearSum = advancedclear.Sum(p => p.ADVANCED_RECIVEAMOUNT.Value);
                    // Bills are matched by their period date (BILL_MONTH), which holds month and
                    // year. Every bill of a period ending on or before the end date counts, like
                    // the advances above.
                    var advViahBill = dc.PayRollBills.Where(w => w.PERSONALID == personalID && w.BILL_MONTH.Value.Date <= enddate.Date).ToList();
                    // sumadv stays 0 when the person has no bill up to the end date.
                    double sumadv = 0;
                    // Sum on an empty list would also give 0, so this check only skips the call.
                    if (advViahBill.Count > 0)
                    {
                        // viahd refers to the same list object as advViahBill, not a copy.
                        var viahd = advViahBill;
                        // BILL_NPAYMENT is summed over every matching bill, so each earlier bill's
                        // payment reduces the outstanding advance.
                        sumadv = viahd.Sum(p => p.BILL_NPAYMENT.Value);
                    }
                    // Outstanding advance = advances given − (advances received + bill payments +
                    // SumCycleClear). For example, with 10,000,000 given, 4,000,000 received,
                    // 3,000,000 paid through bills and 0 cleared, the result is 3,000,000.
                    advancedSum = advancedSumprivios - (advancedclearSum + sumadv + SumCycleClear);
                    #endregion
                    // check shift list
                    double dateRang = (enddate.Date - startDate.Date).TotalDays + 1;
                    // Only days with NubmerOfShift > 0 add to shouldWork. A shift that ends after
                    // midnight still counts its full length, because out − in covers the change of
                    // date.
                    var temp = shiftContent.Where(w => w.SETSHIFTCICLIC_NubmerOfShift > 0 && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date >= startDate.Date && w.SETSHIFTCICLIC_DATETIMEIN.Value.Date <= enddate.Date).ToList();
                    // shouldWork is a field that this loop only adds to. It grows again on each
                    // run unless it is reset before cal is called.
                    for (int i = 0; i < temp.Count; i++)
                    {
                        // Each shift adds out − in. For example, 08:00 to 16:00 adds 8 h, and
                        // 22:00 to 06:00 the next day also adds 8 h.
                        shouldWork = shouldWork.Add(temp[i].SETSHIFTCICLIC_DATETIMEOUT.Value - temp[i].SETSHIFTCICLIC_DATETIMEIN.Value);
                    }
                    // startc is the day cursor for the main loop. It moves forward one day at the
                    // end of each pass, whichever branch the day took.
                    DateTime startc = startDate;
                    // Walks each calendar day from startDate to enddate, both included. For
                    // example, 1st to 30th gives dateRang = 30 passes.
                    for (int i = 0; i < dateRang; i++)
                    {
                        #region make ready for DO
                        // Assumes every day in the range has a shift row. If a day has none,
                        // shtoday is null, the next access throws, and the slip is left
                        // unfinished.
                        var shtoday = shiftContent.Where(w => w.SETSHIFTCICLIC_DATETIMEIN.Value.Date == startc.Date).FirstOrDefault();

                        // Only punches whose clock-in date equals the day are taken. A punch that
                        // starts late on one date and ends after midnight belongs to the day it
                        // started.
                        var inouttoday = inout.Where(w => w.INOUTCTCLE_IN.Value.Date == startc.Date).ToList();
                        // When the shift ends on a later date, clock-ins on that later date up to
                        // the shift end are also counted for this shift. This lets one night shift
                        // collect its punches from both dates.
                        if (shtoday.SETSHIFTCICLIC_DATETIMEIN.Value.Date < shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value.Date)
                        {
                            // Takes punches before shift end on the end date. Those same punches
                            // also match the next day's own date filter, so they can be counted on
                            // both days.
                            var secondInOut = inout.Where(w => w.INOUTCTCLE_IN.Value <= shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value && w.INOUTCTCLE_IN.Value.Date == shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value.Date).ToList();
                            // No punch lands in both lists. secondInOut holds only clock-ins on a
                            // later date than startc, which the filter above excludes.
                            if (secondInOut.Count > 0)
                            {
                                // The added punches go through the same per-punch handling below
                                // as today's own punches, against today's shift window.
                                inouttoday.AddRange(secondInOut);
                            }
                        }
                        // Only the first holiday row for the date is used. A non-null row sends
                        // the whole day to the holiday branch.
                        var Vactoday = vac.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == startc.Date).FirstOrDefault();
                        // Keeps hourly leave that lies wholly inside today's shift window. The
                        // names are reversed from what they suggest: DATEIN is the leave start and
                        // DATEOUT is its end.
                        var levToday = lev.Where(w => w.LEAVE_DATEOUT.Value <= shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value && w.LEAVE_DATEIN.Value >= shtoday.SETSHIFTCICLIC_DATETIMEIN.Value).ToList();
                        // Full-day leave that covers today's date, matched by date only.
                        var levTodayDakheleNoBat = lev.
                            Where(w => (w.LEAVE_DATEEND.Value.Date >= startc.Date) && (w.LEAVE_DATESTART.Value.Date <= startc.Date) && w.LEAVE_FULLTIME == true).ToList();
                        // Missions whose date range covers today, of any type.
                        var missToday = mis.Where(w => w.MISSION_EDATE.Value.Date >= startc.Date && w.MISSION_SDATE.Value.Date <= startc.Date).ToList();
                        #endregion
                        #region DO
                        // FlagNightTime gates both the night window placement and every call to
                        // the night helpers in the loop. When it is false, no night minutes are
                        // collected here.
                        if (FlagNightTime)
                        {
                            // Days off (NubmerOfShift 0) leave the night window where it was.
                            if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                            {
                                // A night window that does not cross midnight (start time earlier
                                // than end time) is placed entirely on the shift's start date. For
                                // example, 00:00 to 06:00 on the shift's start date.
                                if (NightStart.TimeOfDay < NightEnd.TimeOfDay)
                                {
                                    // NightStart and NightEnd are fields that are moved to each
                                    // working day here. On a day off they keep the previous
                                    // working day's window, and the night helpers below still use
                                    // it.
                                    NightStart = new DateTime(shtoday.SETSHIFTCICLIC_DATETIMEIN.Value.Year, shtoday.SETSHIFTCICLIC_DATETIMEIN.Value.Month, shtoday.SETSHIFTCICLIC_DATETIMEIN.Value.Day, NightStart.Hour, NightStart.Minute, 0);
                                    // The hour and minute come from the previous NightEnd value,
                                    // and seconds are set to zero. The date part is replaced by
                                    // the shift's start date.
                                    NightEnd = new DateTime(shtoday.SETSHIFTCICLIC_DATETIMEIN.Value.Year, shtoday.SETSHIFTCICLIC_DATETIMEIN.Value.Month, shtoday.SETSHIFTCICLIC_DATETIMEIN.Value.Day, NightEnd.Hour, NightEnd.Minute, 0);
                                }
                                else
                                {
                                    // A night window that crosses midnight starts on the shift
                                    // date and ends the next day. For example, 22:00 to 06:00
                                    // becomes 22:00 on day D and 06:00 on day D+1.
                                    NightStart = new DateTime(shtoday.SETSHIFTCICLIC_DATETIMEIN.Value.Year, shtoday.SETSHIFTCICLIC_DATETIMEIN.Value.Month, shtoday.SETSHIFTCICLIC_DATETIMEIN.Value.Day, NightStart.Hour, NightStart.Minute, 0);
                                    // dt starts as the default DateTime and is overwritten on the
                                    // next line, so only the shift start date matters.
                                    DateTime dt = new DateTime();
                                    dt = shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                    // Moving one day forward makes the window end after midnight.
                                    // A shift starting on the 10th gets NightEnd on the 11th.
                                    dt = dt.AddDays(1);
                                    // The hour and minute of the old NightEnd are kept, so the
                                    // window length stays the same from one working day to the
                                    // next.
                                    NightEnd = new DateTime(dt.Year, dt.Month, dt.Day, NightEnd.Hour, NightEnd.Minute, 0);
                                }
                            }
                        }
                        //leave estehghag
                        var leavcit = levToday.Where(w => w.LEAVE_FULLTIME == false).ToList();
                        //esteleji and final estelaj dakheleshahr
                        var levTodayGheryeNoBat = levToday.Where(w => w.LEAVE_FULLTIME == false && w.LEAVE_DATEIN.Value >= shtoday.SETSHIFTCICLIC_DATETIMEIN.Value && w.LEAVE_DATEOUT.Value <= shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value).ToList();
                        // An empty list means no hourly leave lies inside today's shift window,
                        // and the loop below does nothing.
                        if (levTodayGheryeNoBat.Count > 0)
                        {
                            // Each hourly leave books its own length, LEAVE_DATEOUT −
                            // LEAVE_DATEIN. Two leaves on the same day each add their full length.
                            foreach (var leavcitem in levTodayGheryeNoBat)
                            {
                                // A punch must start at or before the leave start and end at or
                                // after the leave end. A leave that a punch covers only in part
                                // does not match, so it goes to the branch that also credits
                                // karkard.
                                var timeEzafeInLev = inouttoday.Where(w => w.INOUTCTCLE_IN.Value <= leavcitem.LEAVE_DATEIN.Value && w.INOUTCTCLE_OUT.Value >= leavcitem.LEAVE_DATEOUT.Value).ToList();
                                // The leave falls inside a single punch interval, meaning the
                                // person was clocked in through it. In that case the leave is
                                // booked, but karkard gets no credit, because the punch handling
                                // below already counts that time. Night minutes are also taken
                                // back out.
                                if (timeEzafeInLev.Count > 0)
                                {
                                    // Leave type codes: 3 goes to leaveBedoneHoghog, 2 to
                                    // leaveEstelaji, 1 to leaveEstehghagi. Any other code adds
                                    // nothing to a leave total.
                                    if (leavcitem.LEAVE_TYPELEAVE == 3)
                                        leaveBedoneHoghog = leaveBedoneHoghog.Add(leavcitem.LEAVE_DATEOUT.Value - leavcitem.LEAVE_DATEIN.Value);
                                    else if (leavcitem.LEAVE_TYPELEAVE == 2)
                                        leaveEstelaji = leaveEstelaji.Add(leavcitem.LEAVE_DATEOUT.Value - leavcitem.LEAVE_DATEIN.Value);
                                    else if (leavcitem.LEAVE_TYPELEAVE == 1)
                                        leaveEstehghagi = leaveEstehghagi.Add(leavcitem.LEAVE_DATEOUT.Value - leavcitem.LEAVE_DATEIN.Value);
                                    // The leave interval and the current night window are passed
                                    // to NightDecreaseLeave, only when night tracking is on.
                                    if (FlagNightTime)
                                    {
                                        // The window passed here is the one placed for today's
                                        // shift, or the earlier one kept on a day off.
                                        NightDecreaseLeave(leavcitem.LEAVE_DATEIN.Value, leavcitem.LEAVE_DATEOUT.Value, NightStart, NightEnd);
                                    }
                                }
                                else
                                {
                                    // The type mapping matches the covered-leave branch. Only the
                                    // extra karkard credit below differs.
                                    if (leavcitem.LEAVE_TYPELEAVE == 3)
                                        leaveBedoneHoghog = leaveBedoneHoghog.Add(leavcitem.LEAVE_DATEOUT.Value - leavcitem.LEAVE_DATEIN.Value);
                                    else if (leavcitem.LEAVE_TYPELEAVE == 2)
                                        leaveEstelaji = leaveEstelaji.Add(leavcitem.LEAVE_DATEOUT.Value - leavcitem.LEAVE_DATEIN.Value);
                                    else if (leavcitem.LEAVE_TYPELEAVE == 1)
                                        leaveEstehghagi = leaveEstehghagi.Add(leavcitem.LEAVE_DATEOUT.Value - leavcitem.LEAVE_DATEIN.Value);
                                    // No punch covers the leave, so the leave time is also
                                    // credited as work (karkard), which keeps it out of absence.
                                    karkard = karkard.Add(leavcitem.LEAVE_DATEOUT.Value - leavcitem.LEAVE_DATEIN.Value);
                                }
                            }
                        }
                        //vac
                        if (Vactoday != null)
                        {
                            // On a holiday, all punched time goes only to tatil. Karkard, overtime
                            // and missions are not touched for that day.
                            if (inouttoday.Count > 0)
                            {
                                // Punches on a holiday are neither split against the shift nor
                                // capped by EffIn and EffOut. Each punch's full length goes to
                                // tatil.
                                foreach (var item in inouttoday)
                                {
                                    // Punches pulled in from the next date by secondInOut have a
                                    // later clock-in date, so this test leaves them out of tatil.
                                    if (Vactoday.VACTIONSPUBLIC_HOLIDAY.Value.Date == item.INOUTCTCLE_IN.Value.Date)
                                        tatil = tatil.Add(item.INOUTCTCLE_OUT.Value - item.INOUTCTCLE_IN.Value);
                                }
                            }
                        }
                        //day work
                        else
                        {
                            // Missions are handled by dayofmissioncal for every non-holiday day,
                            // before punches are looked at. The "no punches" branch further down
                            // also calls it again for type 0 missions.
                            dayofmissioncal(missToday,
                                     shtoday.SETSHIFTCICLIC_DATETIMEIN.Value,
                                     shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value,
                                     0,
                                     (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0) ? true : false, false);
                            // Days with punches are split punch by punch below. Days without
                            // punches fall to the mission, leave and absence chain in the else
                            // branch.
                            if (inouttoday.Count > 0)
                            {
                                // A shift-rotation day is counted only when there is at least one
                                // punch that day. Codes outside 0 to 3 are not counted.
                                if (FlagNobatKari)
                                {
                                    // Each counter rises at most once per day, however many
                                    // punches the day has. The pricing section multiplies these
                                    // counts by the rotation percentages.
                                    if (shtoday.SETSHIFTCICLIC_NOBAT == 0)
                                        countNobat0++;
                                    else if (shtoday.SETSHIFTCICLIC_NOBAT == 1)
                                        countNobat1++;
                                    else if (shtoday.SETSHIFTCICLIC_NOBAT == 2)
                                        countNobat2++;
                                    else if (shtoday.SETSHIFTCICLIC_NOBAT == 3)
                                        countNobat3++;
                                }
                                // Each punch is split against the same shift window on its own.
                                // Two punches on one day each add their own parts to karkard and
                                // Ezafe.
                                foreach (var inex in inouttoday)
                                {
                                    //ezafekar
                                    var missEzafekar = missToday.Where(w => w.MISSION_TYPE == 0 && w.MISSION_INDATETIME.Value >= inex.INOUTCTCLE_IN.Value && w.MISSION_OUTDATETIME.Value <= inex.INOUTCTCLE_OUT.Value).ToList();
                                    // Only type 0 missions that lie wholly inside this punch are
                                    // taken. The time they overlap with the shift is removed from
                                    // karkard, so it is not paid as both work and mission.
                                    foreach (var item in missEzafekar)
                                    {
                                        // The mission starts inside the shift. Only the part up to
                                        // the earlier of mission end and shift end is removed.
                                        if (item.MISSION_INDATETIME.Value >= shtoday.SETSHIFTCICLIC_DATETIMEIN.Value && item.MISSION_INDATETIME.Value < shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value)
                                        {
                                            // For example, with a 08:00 to 16:00 shift and a 14:00
                                            // to 18:00 mission, karkard loses 16:00 − 14:00 = 2 h.
                                            if (item.MISSION_OUTDATETIME.Value >= shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value)
                                                karkard = karkard - (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - item.MISSION_INDATETIME.Value);
                                            else
                                                karkard = karkard - (item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value);
                                        }
                                        else if (item.MISSION_OUTDATETIME.Value > shtoday.SETSHIFTCICLIC_DATETIMEIN.Value)
                                        {
                                            // This covers a mission that starts before the shift
                                            // and ends inside it. For example, 06:00 to 10:00
                                            // against a 08:00 shift removes 10:00 − 08:00 = 2 h.
                                            if (item.MISSION_OUTDATETIME.Value <= shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value)
                                                karkard = karkard - (item.MISSION_OUTDATETIME.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                            else
                                                karkard = karkard - (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                        }
                                    }

                                    // The punch handling splits into cases by where the punch
                                    // starts and ends relative to the shift. Each part inside the
                                    // shift goes to karkard, each part outside goes to Ezafe, and
                                    // Ezafe is limited by OverTimeEfficency.
                                    if (inex.INOUTCTCLE_IN.Value > shtoday.SETSHIFTCICLIC_DATETIMEIN.Value)
                                    {
                                        // The whole punch lies after the shift ends, so none of it
                                        // is work time.
                                        if (inex.INOUTCTCLE_IN.Value > shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value)
                                        {
                                            // OverTimeEfficency modes: 0 counts all time outside
                                            // the shift as overtime, and 3 limits it with
                                            // EffIn/EffOut. Modes 1 and 2 count no overtime at
                                            // all.
                                            if (OverTimeEfficency == 0)
                                            {
                                                // In mode 0 the whole punch after shift end is
                                                // overtime. For example, 18:00 to 20:30 adds 2 h 30
                                                // m.
                                                Ezafe += inex.INOUTCTCLE_OUT.Value - inex.INOUTCTCLE_IN.Value;
                                                if (FlagNightTime)
                                                {
                                                    // Only the overtime interval is passed, so night
                                                    // minutes are counted on the same span that Ezafe
                                                    // received.
                                                    NightOnEzafekari(inex.INOUTCTCLE_IN.Value, inex.INOUTCTCLE_OUT.Value, NightStart, NightEnd);
                                                }
                                            }
                                            else if (OverTimeEfficency == 1)
                                            {
                                            }
                                            else if (OverTimeEfficency == 2)
                                            {
                                            }
                                            else if (OverTimeEfficency == 3)
                                            {
                                                // In mode 3, only overtime that starts before shift
                                                // end + EffOut counts, and it stops at that limit.
                                                // For example, with a 16:00 end and a 2 h EffOut, a
                                                // 17:00 to 19:00 punch counts 17:00 to 18:00, which
                                                // is 1 h.
                                                if (inex.INOUTCTCLE_IN.Value < (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value + EffOut))
                                                {
                                                    // Repeats the check on the line above, so it is
                                                    // always true when reached.
                                                    if (inex.INOUTCTCLE_IN.Value< (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value + EffOut))
                                                    {
                                                        // The punch leaves after the EffOut limit, so only
                                                        // the part up to shift end + EffOut counts.
                                                        if (inex.INOUTCTCLE_OUT.Value > (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value + EffOut))
                                                        {
                                                            // The night helper below gets the same capped
                                                            // interval, not the full punch.
                                                            Ezafe += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value + EffOut) - inex.INOUTCTCLE_IN.Value;
                                                            if (FlagNightTime)
                                                            {
                                                                NightOnEzafekari(inex.INOUTCTCLE_IN.Value, shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value + EffOut, NightStart, NightEnd);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The punch ends inside the limit, so all of it
                                                            // counts. For example, 16:30 to 17:30 with a 16:00
                                                            // end and 2 h EffOut adds 1 h.
                                                            Ezafe += inex.INOUTCTCLE_OUT.Value - inex.INOUTCTCLE_IN.Value;
                                                            if (FlagNightTime)
                                                            {
                                                                NightOnEzafekari(inex.INOUTCTCLE_IN.Value, inex.INOUTCTCLE_OUT.Value, NightStart, NightEnd);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The punch starts inside the shift and leaves after
                                            // shift end. Work runs up to shift end, and the
                                            // remainder is overtime.
                                            if (inex.INOUTCTCLE_OUT.Value > shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value)
                                            {
                                                //karkard +=  Shifout - in
                                                karkard += shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - inex.INOUTCTCLE_IN.Value;
                                                // The punch starts after shift start and leaves
                                                // after shift end. For example, 08:30 to 18:00
                                                // against 08:00 to 16:00 gives karkard 7 h 30 m.
                                                if (FlagNightTime)
                                                {
                                                    // Only the in-shift part, clock-in to shift end, is
                                                    // passed as night work. The after-shift part goes to
                                                    // NightOnEzafekari.
                                                    NightAndNobatKari(inex.INOUTCTCLE_IN.Value, shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value, NightStart, NightEnd);
                                                }
                                                // karkard has already been credited above, whatever
                                                // the mode. Modes 1 and 2 still get the in-shift
                                                // work and only lose the overtime.
                                                if (OverTimeEfficency == 0)
                                                {
                                                    // For the 08:30 to 18:00 punch above, mode 0 adds
                                                    // 18:00 − 16:00 = 2 h of overtime.
                                                    Ezafe += inex.INOUTCTCLE_OUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value;
                                                    if (FlagNightTime)
                                                    {
                                                        NightOnEzafekari(shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value, inex.INOUTCTCLE_OUT.Value, NightStart, NightEnd);
                                                    }
                                                }
                                                else if (OverTimeEfficency == 1)
                                                {
                                                }
                                                else if (OverTimeEfficency == 2)
                                                {
                                                }
                                                else if (OverTimeEfficency == 3)
                                                {
                                                    // if Eff enough
                                                    if (inex.INOUTCTCLE_OUT.Value > shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value + EffOut)
                                                    {
                                                        // Caps the after-shift overtime at EffOut. For
                                                        // example, leaving 3 h late with a 2 h EffOut adds 2
                                                        // h.
                                                        Ezafe += EffOut;
                                                        // The night interval is capped at shift end + EffOut
                                                        // as well, matching the capped Ezafe.
                                                        if (FlagNightTime)
                                                        {
                                                            NightOnEzafekari(shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value, shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value + EffOut, NightStart, NightEnd);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The punch leaves within EffOut of shift end, so
                                                        // the whole remainder counts. For example, leaving
                                                        // at 17:00 with a 16:00 end and a 2 h EffOut adds 1
                                                        // h.
                                                        Ezafe += inex.INOUTCTCLE_OUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value;
                                                        if (FlagNightTime)
                                                        {
                                                            NightOnEzafekari(shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value, inex.INOUTCTCLE_OUT.Value, NightStart, NightEnd);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The punch lies wholly inside the shift, so it is
                                                // all work time.
                                                karkard += inex.INOUTCTCLE_OUT.Value - inex.INOUTCTCLE_IN.Value;
                                                // This branch is reached when the clock-in is after
                                                // shift start and the clock-out is at or before
                                                // shift end. No overtime is added for such a punch.
                                                if (FlagNightTime)
                                                {
                                                    // The whole punch is passed as in-shift night work.
                                                    NightAndNobatKari(inex.INOUTCTCLE_IN.Value, inex.INOUTCTCLE_OUT.Value, NightStart, NightEnd);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The whole punch ends before the shift starts, so it is
                                        // all early overtime.
                                        if (inex.INOUTCTCLE_OUT.Value <= shtoday.SETSHIFTCICLIC_DATETIMEIN.Value)
                                        {
                                            // This branch takes punches that start at or before
                                            // shift start and leave at or before it, so none of
                                            // the punch is work time.
                                            if (OverTimeEfficency == 0)
                                            {
                                                // In mode 0 the full early punch counts. For
                                                // example, 06:00 to 07:30 before an 08:00 shift adds
                                                // 1 h 30 m.
                                                Ezafe += inex.INOUTCTCLE_OUT.Value - inex.INOUTCTCLE_IN.Value;
                                                if (FlagNightTime)
                                                {
                                                    NightOnEzafekari(inex.INOUTCTCLE_IN.Value, inex.INOUTCTCLE_OUT.Value, NightStart, NightEnd);
                                                }
                                            }
                                            else if (OverTimeEfficency == 1)
                                            {
                                            }
                                            else if (OverTimeEfficency == 2)
                                            {
                                            }
                                            else if (OverTimeEfficency == 3)
                                            {
                                                // In mode 3, a punch that starts after shiftIn −
                                                // EffIn counts in full. One that starts earlier
                                                // counts only from shiftIn − EffIn. A punch that
                                                // ends before that point counts nothing.
                                                if (inex.INOUTCTCLE_IN.Value > shtoday.SETSHIFTCICLIC_DATETIMEIN.Value - EffIn)
                                                {
                                                    // For example, with an 08:00 start and 1 h EffIn, a
                                                    // 07:15 to 07:45 punch starts after 07:00 and adds
                                                    // 30 m.
                                                    Ezafe += inex.INOUTCTCLE_OUT.Value - inex.INOUTCTCLE_IN.Value;
                                                    if (FlagNightTime)
                                                    {
                                                        NightOnEzafekari(inex.INOUTCTCLE_IN.Value, inex.INOUTCTCLE_OUT.Value, NightStart, NightEnd);
                                                    }
                                                }
                                                else
                                                {
                                                    // A punch that ends at or before shiftIn − EffIn
                                                    // fails this test and adds nothing.
                                                    if (inex.INOUTCTCLE_OUT.Value > shtoday.SETSHIFTCICLIC_DATETIMEIN.Value - EffIn)
                                                    {
                                                        // For example, a 06:00 to 07:30 punch with an 08:00
                                                        // start and 1 h EffIn counts from 07:00, adding 30
                                                        // m.
                                                        Ezafe += inex.INOUTCTCLE_OUT.Value - (shtoday.SETSHIFTCICLIC_DATETIMEIN.Value - EffIn);
                                                        if (FlagNightTime)
                                                        {
                                                            NightOnEzafekari((shtoday.SETSHIFTCICLIC_DATETIMEIN.Value - EffIn), inex.INOUTCTCLE_OUT.Value, NightStart, NightEnd);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The punch covers the whole shift. The full shift
                                            // length goes to work, and overtime is taken at both
                                            // ends.
                                            if (inex.INOUTCTCLE_OUT.Value >= shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value)
                                            {
                                                // This branch takes punches that start at or before
                                                // shift start and leave at or after shift end, so
                                                // the punch covers the whole shift.
                                                if (OverTimeEfficency == 0)
                                                {
                                                    // For example, a 07:00 to 18:00 punch against 08:00
                                                    // to 16:00 adds 2 h after the shift here and 1 h
                                                    // before it on the next line, 3 h in all.
                                                    Ezafe += inex.INOUTCTCLE_OUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value;
                                                    Ezafe += shtoday.SETSHIFTCICLIC_DATETIMEIN.Value - inex.INOUTCTCLE_IN.Value;
                                                    if (FlagNightTime)
                                                    {
                                                        // The two overtime ends are passed to the night
                                                        // helper as separate intervals, after the shift and
                                                        // then before it.
                                                        NightOnEzafekari(shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value, inex.INOUTCTCLE_OUT.Value, NightStart, NightEnd);
                                                        NightOnEzafekari(inex.INOUTCTCLE_IN.Value, shtoday.SETSHIFTCICLIC_DATETIMEIN.Value, NightStart, NightEnd);
                                                    }
                                                }
                                                else if (OverTimeEfficency == 1)
                                                {
                                                }
                                                else if (OverTimeEfficency == 2)
                                                {
                                                }
                                                else if (OverTimeEfficency == 3)
                                                {
                                                    // The late end and the early end are capped on their
                                                    // own, so one can be capped while the other counts
                                                    // in full.
                                                    if (inex.INOUTCTCLE_OUT.Value > shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value + EffOut)
                                                    {
                                                        // For example, leaving at 19:00 from a 16:00 end
                                                        // with 2 h EffOut adds exactly 2 h.
                                                        Ezafe += EffOut;
                                                        if (FlagNightTime)
                                                        {
                                                            NightOnEzafekari(shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value, shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value + EffOut, NightStart, NightEnd);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The late part lies inside EffOut. For example,
                                                        // leaving at 17:00 adds 1 h.
                                                        Ezafe += inex.INOUTCTCLE_OUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value;
                                                        if (FlagNightTime)
                                                        {
                                                            NightOnEzafekari(shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value, inex.INOUTCTCLE_OUT.Value, NightStart, NightEnd);
                                                        }
                                                    }

                                                    // The early overtime is capped at EffIn, just as the
                                                    // late end is capped at EffOut.
                                                    if (inex.INOUTCTCLE_IN.Value < shtoday.SETSHIFTCICLIC_DATETIMEIN.Value - EffIn)
                                                    {
                                                        // For example, clocking in at 06:00 for an 08:00
                                                        // start with 1 h EffIn adds exactly 1 h.
                                                        Ezafe += EffIn;
                                                        if (FlagNightTime)
                                                        {
                                                            NightOnEzafekari(shtoday.SETSHIFTCICLIC_DATETIMEIN.Value - EffIn, shtoday.SETSHIFTCICLIC_DATETIMEIN.Value, NightStart, NightEnd);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The early part lies inside EffIn. For example,
                                                        // 07:30 for an 08:00 start adds 30 m.
                                                        Ezafe += shtoday.SETSHIFTCICLIC_DATETIMEIN.Value - inex.INOUTCTCLE_IN.Value;
                                                        if (FlagNightTime)
                                                        {
                                                            NightOnEzafekari(inex.INOUTCTCLE_IN.Value, shtoday.SETSHIFTCICLIC_DATETIMEIN.Value, NightStart, NightEnd);
                                                        }
                                                    }
                                                }
                                                // The full shift length is credited here, whatever
                                                // the OverTimeEfficency mode. Only the overtime
                                                // above depends on the mode.
                                                karkard += shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                                if (FlagNightTime)
                                                {
                                                    NightAndNobatKari(shtoday.SETSHIFTCICLIC_DATETIMEIN.Value, shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value, NightStart, NightEnd);
                                                }
                                            }
                                            else
                                            {
                                                // inout * <= shift in
                                                if (inex.INOUTCTCLE_IN.Value < shtoday.SETSHIFTCICLIC_DATETIMEIN.Value - EffIn)
                                                {
                                                    // No OverTimeEfficency check wraps this early part.
                                                    // The EffIn cap therefore applies in every mode,
                                                    // including 1 and 2.
                                                    Ezafe += EffIn;
                                                    if (FlagNightTime)
                                                    {
                                                        NightOnEzafekari(shtoday.SETSHIFTCICLIC_DATETIMEIN.Value - EffIn, shtoday.SETSHIFTCICLIC_DATETIMEIN.Value, NightStart, NightEnd);
                                                    }
                                                }
                                                else
                                                {
                                                    // For example, clocking in at 07:30 for an 08:00
                                                    // start with 1 h EffIn adds 30 m of overtime.
                                                    Ezafe += shtoday.SETSHIFTCICLIC_DATETIMEIN.Value - inex.INOUTCTCLE_IN.Value;
                                                    if (FlagNightTime)
                                                    {
                                                        NightOnEzafekari(inex.INOUTCTCLE_IN.Value, shtoday.SETSHIFTCICLIC_DATETIMEIN.Value, NightStart, NightEnd);
                                                    }
                                                }
                                                // Work runs from shift start to clock-out. For
                                                // example, a 07:30 to 12:00 punch against a 08:00
                                                // shift gives 4 h of karkard.
                                                karkard +=  inex.INOUTCTCLE_OUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                                if (FlagNightTime)
                                                {
                                                    // The night interval starts at shift start, so the
                                                    // early part before it is passed only as overtime
                                                    // above.
                                                    NightAndNobatKari(shtoday.SETSHIFTCICLIC_DATETIMEIN.Value, inex.INOUTCTCLE_OUT.Value, NightStart, NightEnd);
                                                }

                                            }
                                        }
                                    }
                                }
                                //ENDForeach

                            }
                            else
                            {


                                // With no punches, the day is covered in this order: mission
                                // first, then full-day leave, then hourly leave or mission. A day
                                // with none of these is counted as absence.
                                if (missToday.Count > 0)
                                {
                                    // Every mission covering the day is processed. Two type 1
                                    // missions on one day each add mission time and each add the
                                    // shift length to karkard.
                                    foreach (var det in missToday)
                                    {
                                        // A type 1 mission (a full-day mission) credits mission
                                        // time and, on a shift day, also the full shift as work,
                                        // so that the day does not count as absent.
                                        if (det.MISSION_TYPE == 1)
                                        {
                                            // On Thursday, the ThursdayWorkingMode setting can
                                            // replace the shift length. SETTINGSYSTEM_SHARH is
                                            // read as HHMM. For example, "0630" gives 6 h 30 m,
                                            // taking the first two characters as hours and the
                                            // rest as minutes.
                                            if (det.MISSION_INDATETIME.Value.Date.DayOfWeek == System.DayOfWeek.Thursday)
                                            {
                                                // The setting row is looked up by its English name,
                                                // and the first match is used. When it is missing,
                                                // the day is handled as if it were not Thursday.
                                                var Thursmissionhours = settingsystemR.FirstOrDefault(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode");
                                                if (Thursmissionhours != null)
                                                {
                                                    // Thursday-specific hours apply only when the flag
                                                    // is true. When the flag is false or null, the shift
                                                    // length or AvregeOneDayHours is used as on other
                                                    // days.
                                                    if (Thursmissionhours.SETTINGSYSTEM_FLAG == true)
                                                    {
                                                        // Only the empty string sends control to
                                                        // AvregeOneDayHours. Any other value, null included,
                                                        // is parsed as HHMM.
                                                        if (Thursmissionhours.SETTINGSYSTEM_SHARH != "")
                                                        {
                                                            // A SHARH value that is shorter than 2 characters or
                                                            // not numeric throws here, which aborts the slip.
                                                            TimeSpan thursmission = new TimeSpan(int.Parse(Thursmissionhours.SETTINGSYSTEM_SHARH.Substring(0, 2)), int.Parse(Thursmissionhours.SETTINGSYSTEM_SHARH.Substring(2)), 0);
                                                            // On Thursday, mission time takes the configured
                                                            // hours, while the karkard credit further down still
                                                            // uses the shift length.
                                                            mission = mission.Add(thursmission);
                                                        }
                                                        else
                                                        {
                                                            // With the Thursday flag set but SHARH empty,
                                                            // AvregeOneDayHours is used.
                                                            mission = mission.Add(AvregeOneDayHours);
                                                        }
                                                    }
                                                    else if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                    {
                                                        // With the Thursday flag off, a shift day uses its
                                                        // own shift length, as on any other weekday.
                                                        mission = mission.Add(shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                    }
                                                    else
                                                    {
                                                        // On a Thursday with no shift, AvregeOneDayHours is
                                                        // credited instead.
                                                        mission = mission.Add(AvregeOneDayHours);
                                                    }
                                                }
                                                else
                                                {
                                                    // When no ThursdayWorkingMode row exists, the rule
                                                    // is the same as for a non-Thursday day.
                                                    if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                    {
                                                        mission = mission.Add(shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                    }
                                                    else
                                                    {
                                                        mission = mission.Add(AvregeOneDayHours);
                                                    }
                                                }

                                            }
                                            else if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                            {
                                                // For a non-Thursday shift day, mission time equals
                                                // the shift length. For example, 08:00 to 16:00 adds
                                                // 8 h.
                                                mission = mission.Add(shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                            }
                                            else
                                            {
                                                // On a day off, a full-day mission still adds
                                                // AvregeOneDayHours to mission time, but nothing to
                                                // karkard.
                                                mission = mission.Add(AvregeOneDayHours);
                                            }
                                            // karkard is credited only on shift days, so a mission
                                            // on a day off adds no work time.
                                            if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                            {
                                                karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                            }



                                        }
                                        else if (det.MISSION_TYPE != 0)
                                        {
                                            // Any mission type other than 0 and 1 that has no punches
                                            // counts as a full 24 h of mission, whatever the shift
                                            // length. Type 0 is left to dayofmissioncal above.
                                            mission += new TimeSpan(24, 0, 0);
                                            // For other non-zero types, karkard gets the shift
                                            // length on shift days, on top of the flat 24 h of
                                            // mission.
                                            if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                            {
                                                karkard += shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                            }
                                        }
                                    }
                                }
                                else if (levTodayDakheleNoBat.Count > 0)
                                {
                                    // Full-day leave with no punches adds to the matching leave
                                    // kind and, on a shift day, also to karkard, so the day is not
                                    // counted as absent.
                                    foreach (var det in levTodayDakheleNoBat)
                                    {
                                        // The day of the week is taken from the date being
                                        // processed, so a multi-day leave uses the Thursday hours
                                        // only on the Thursdays it covers.
                                        if (startc.Date.DayOfWeek == System.DayOfWeek.Thursday)
                                        {
                                            // The setting is looked up again for each leave row,
                                            // so every leave on the day reads the same row.
                                            var Thursmissionhours = settingsystemR.FirstOrDefault(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode");
                                            if (Thursmissionhours != null)
                                            {
                                                if (Thursmissionhours.SETTINGSYSTEM_FLAG == true)
                                                {
                                                    if (Thursmissionhours.SETTINGSYSTEM_SHARH != "")
                                                    {
                                                        TimeSpan thursmission = new TimeSpan(int.Parse(Thursmissionhours.SETTINGSYSTEM_SHARH.Substring(0, 2)), int.Parse(Thursmissionhours.SETTINGSYSTEM_SHARH.Substring(2)), 0);
                                                        // The leave total gets the Thursday hours, but
                                                        // karkard gets the shift length. For example, with
                                                        // SHARH "0630" and an 8 h shift, leave rises by 6 h
                                                        // 30 m and karkard by 8 h.
                                                        if (det.LEAVE_TYPELEAVE == 3)
                                                        {
                                                            leaveBedoneHoghog += thursmission;
                                                            if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                            {
                                                                karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                            }

                                                        }
                                                        else if (det.LEAVE_TYPELEAVE == 2)
                                                        {
                                                            leaveEstelaji += thursmission;
                                                            if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                            {
                                                                karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                            }
                                                        }
                                                        else if (det.LEAVE_TYPELEAVE == 1)
                                                        {
                                                            leaveEstehghagi += thursmission;
                                                            if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                            {
                                                                karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                            }
                                                        }
                                                        else if (det.LEAVE_TYPELEAVE == 0)
                                                        {
                                                            //leave finall inside city day not
                                                            if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                            {
                                                                // Type 0 adds no leave total and only credits the
                                                                // shift to karkard, so the day counts as worked.
                                                                karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                            }
                                                        }


                                                    }
                                                    else
                                                    {
                                                        // Empty SHARH means every leave type is booked at
                                                        // AvregeOneDayHours.
                                                        if (det.LEAVE_TYPELEAVE == 3)
                                                        {
                                                            leaveBedoneHoghog += AvregeOneDayHours;
                                                            if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                            {
                                                                karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                            }
                                                        }
                                                        else if (det.LEAVE_TYPELEAVE == 2)
                                                        {
                                                            leaveEstelaji += AvregeOneDayHours;
                                                            if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                            {
                                                                karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                            }
                                                        }
                                                        else if (det.LEAVE_TYPELEAVE == 1)
                                                        {
                                                            leaveEstehghagi += AvregeOneDayHours;
                                                            if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                            {
                                                                karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                            }
                                                        }
                                                        else if (det.LEAVE_TYPELEAVE == 0)
                                                        {
                                                            if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                            {
                                                                karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // With the Thursday flag off, the leave is priced at
                                                    // the shift length, and only on shift days.
                                                    if (det.LEAVE_TYPELEAVE == 3)
                                                    {
                                                        // On a day off, full-day leave adds neither leave
                                                        // time nor karkard.
                                                        if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                        {
                                                            leaveBedoneHoghog += shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                                            karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                        }
                                                    }
                                                    else if (det.LEAVE_TYPELEAVE == 2)
                                                    {
                                                        if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                        {
                                                            leaveEstelaji += shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                                            karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                        }
                                                    }
                                                    else if (det.LEAVE_TYPELEAVE == 1)
                                                    {
                                                        if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                        {
                                                            leaveEstehghagi += shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                                            karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                        }
                                                    }
                                                    else if (det.LEAVE_TYPELEAVE == 0)
                                                    {
                                                        if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                        {
                                                            karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                // When no ThursdayWorkingMode row exists, Thursday
                                                // leave follows the same shift-length rule as other
                                                // weekdays.
                                                if (det.LEAVE_TYPELEAVE == 3)
                                                {
                                                    if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                    {
                                                        leaveBedoneHoghog += shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                                        karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                    }
                                                }
                                                else if (det.LEAVE_TYPELEAVE == 2)
                                                {
                                                    if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                    {
                                                        leaveEstelaji += shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                                        karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                    }
                                                }
                                                else if (det.LEAVE_TYPELEAVE == 1)
                                                {
                                                    if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                    {
                                                        leaveEstehghagi += shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                                        karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                    }
                                                }
                                                else if (det.LEAVE_TYPELEAVE == 0)
                                                {
                                                    if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                    {
                                                        karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // On a weekday other than Thursday, each leave type
                                            // adds the shift length to its total and to karkard,
                                            // and only on shift days.
                                            if (det.LEAVE_TYPELEAVE == 3)
                                            {
                                                if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                {
                                                    leaveBedoneHoghog += shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                                    karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                }
                                            }
                                            else if (det.LEAVE_TYPELEAVE == 2)
                                            {
                                                if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                {
                                                    leaveEstelaji += shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                                    karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                }
                                            }
                                            else if (det.LEAVE_TYPELEAVE == 1)
                                            {
                                                if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                {
                                                    leaveEstehghagi += shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value;
                                                    karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                }
                                            }
                                            else if (det.LEAVE_TYPELEAVE == 0)
                                            {
                                                // Type 0 credits karkard only, so the day is kept
                                                // out of absence without adding to any leave total.
                                                if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                                {
                                                    karkard += (shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value - shtoday.SETSHIFTCICLIC_DATETIMEIN.Value);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With no punches and no full-day cover, type 0 missions are
                                    // handled here.
                                    var missNobatkari0 = missToday.Where(w => w.MISSION_TYPE == 0).ToList();
                                    // levTodayGheryeNoBat above holds these same hourly leaves and
                                    // has already booked them and credited them as work, so here
                                    // they only keep the day out of the absence branch below.
                                    if (missNobatkari0.Count > 0 || leavcit.Count > 0)
                                    {
                                        // Only type 0 missions trigger a call here. An hourly
                                        // leave alone leads to no further work in this branch.
                                        if (missNobatkari0.Count > 0)
                                        {
                                            // The arguments are the same as in the first
                                            // dayofmissioncal call for this day, but the list
                                            // holds only the type 0 missions.
                                            dayofmissioncal(missNobatkari0,
                                                       shtoday.SETSHIFTCICLIC_DATETIMEIN.Value,
                                                       shtoday.SETSHIFTCICLIC_DATETIMEOUT.Value,
                                                       0,
                                                       (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0) ? true : false, false);
                                        }
                                    }

                                    else
                                    {
                                        // Nothing at all covers this shift day. A Thursday adds to
                                        // AbsentThursday only when the Thursday flag is set. Any
                                        // other day adds one to daylighrybatcount.
                                        if (shtoday.SETSHIFTCICLIC_NubmerOfShift > 0)
                                        {
                                            // The weekday comes from the shift's start date. On a
                                            // Thursday with no setting row, or with the flag off,
                                            // nothing is added to AbsentThursday.
                                            if (shtoday.SETSHIFTCICLIC_DATETIMEIN.Value.Date.DayOfWeek == System.DayOfWeek.Thursday)
                                            {
                                                // The same ThursdayWorkingMode row is read as in the
                                                // mission and leave branches.
                                                var setting = settingsystemR.FirstOrDefault(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode");
                                                if (setting != null)
                                                {
                                                    if (setting.SETTINGSYSTEM_FLAG == true)
                                                    {
                                                        if (setting.SETTINGSYSTEM_SHARH != "")
                                                        {
                                                            TimeSpan thursmission = new TimeSpan(int.Parse(setting.SETTINGSYSTEM_SHARH.Substring(0, 2)), int.Parse(setting.SETTINGSYSTEM_SHARH.Substring(2)), 0);
                                                            // AbsentThursday is added to the absence minutes
                                                            // after the loop, on top of the shortfall between
                                                            // shift minutes and karkard.
                                                            AbsentThursday += thursmission;
                                                        }
                                                        else
                                                        {
                                                            // With the flag set and SHARH empty,
                                                            // AvregeOneDayHours is used for an absent Thursday,
                                                            // as for missions and leave.
                                                            AbsentThursday += AvregeOneDayHours;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // daylighrybatcount goes up by one for each shift
                                                // day other than Thursday that has no punch, mission
                                                // or leave.
                                                daylighrybatcount += 1;
                                            }
                                        }

                                    }
                                }
                            }

                            //ENDELSEinouttoday.count

                        }
                        //ENDfor
                        startc = startc.AddDays(1);

                        #endregion
                        //ENDfor
                    }
                    //Others
                    txtPersonalName.Text = person.PERSONAL_NAME + " " + person.PERSONAL_FAMILY;
                    // The job title prefers PERSONAL_SematJob when it is not empty.
                    txtPersonalCode.Text = person.PERSONAL_NPERSSONAL;
                    // Only the empty string leads to PERSONAL_JOB. A null PERSONAL_SematJob is not
                    // equal to "" and so is kept as jobnam.
                    if (person.PERSONAL_SematJob != "")
                    {
                        // jobnam is a field. The text box is not filled with it here.
                        jobnam = person.PERSONAL_SematJob;
                    }
                    else
                    {
                        jobnam = person.PERSONAL_JOB;
                    }
                    // call for amount every persone
                    double Gayeb = AllShifthoursinmonth - karkard.TotalMinutes + AbsentThursday.TotalMinutes;
                    // Lateness minutes (AbsentEffecencyTime) are taken out of the absence figure
                    // and shown on their own as HH:MM. For example, 95 gives "01:35".
                    if (AbsentEffecencyTime > 0)
                    {
                        // Gayeb and AbsentEffecencyTime are both in minutes, so the lateness is
                        // taken off as minutes.
                        Gayeb = Gayeb - AbsentEffecencyTime;
                        // The minutes are rounded, then turned into text and parsed back to an int
                        // before hours (/60) and minutes (%60) are split.
                        int AbsentEfficency = int.Parse(Math.Round(AbsentEffecencyTime, 0).ToString()) / 60;
                        // %60 gives the minutes left over after whole hours. For example, 95 gives
                        // 35.
                        int AbsentEfficencyoftime = int.Parse(Math.Round(AbsentEffecencyTime, 0).ToString()) % 60;
                        // Values below 10 get a leading zero, so 1 h 5 m is shown as "01:05".
                        txbAbsentEfficencyTakhir.Text = (AbsentEfficency < 10 ? "0" + AbsentEfficency.ToString() : AbsentEfficency.ToString())
                           + ":" + (AbsentEfficencyoftime < 10 ? "0" + AbsentEfficencyoftime.ToString() : AbsentEfficencyoftime.ToString());
                    }
                    else
                    {
                        // With no lateness, both the panel and its label are hidden instead of
                        // showing zero.
                        stpAbsentEfficencyTakhir.Visibility = Visibility.Collapsed;
                        lblAbsentEfficencyTakhir.Visibility = Visibility.Collapsed;
                    }
                    // TABSMonthly is a monthly allowance that is forgiven. Only absence above it
                    // is kept. If absence is at or below the allowance, absence becomes zero and
                    // the allowance shown is set to 0.
                    if (TABSMonthly > 0)
                    {
                        // Gayeb and TABSMonthly are both minutes. For example, 300 min of absence
                        // with a 120 min allowance leaves 180 min.
                        if (Gayeb > TABSMonthly)
                        {
                            Gayeb = Gayeb - TABSMonthly;
                            // The box shows the allowance itself, not the remaining absence. For
                            // example, 120 gives "02:00".
                            int AbsentEfficency = int.Parse(Math.Round(TABSMonthly, 0).ToString()) / 60;
                            int AbsentEfficencymonth = int.Parse(Math.Round(TABSMonthly, 0).ToString()) % 60;
                            txbAbsentInMonth.Text = (AbsentEfficency < 10 ? "0" + AbsentEfficency.ToString() : AbsentEfficency.ToString()) + ":" + (AbsentEfficencymonth < 10 ? "0" + AbsentEfficencymonth.ToString() : AbsentEfficencymonth.ToString());

                        }
                        else
                        {
                            // Gayeb is set to zero before TABSMonthly takes its value on the next
                            // line, which is how both end at zero.
                            Gayeb = 0;
                            // TABSMonthly is a field, so it stays zero after this run.
                            TABSMonthly = Gayeb;
                            // TABSMonthly is always 0 at this point, so the display is "00:00".
                            int AbsentEfficency = int.Parse(TABSMonthly.ToString()) / 60;
                            int AbsentEfficencymonth = int.Parse(TABSMonthly.ToString()) % 60;
                            txbAbsentInMonth.Text = (AbsentEfficency < 10 ? "0" + AbsentEfficency.ToString() : AbsentEfficency.ToString()) + ":" + (AbsentEfficencymonth < 10 ? "0" + AbsentEfficencymonth.ToString() : AbsentEfficencymonth.ToString());

                        }
                    }
                    else
                    {
                        // With no allowance, the box is given "0" and both the panel and its label
                        // are hidden.
                        txbAbsentInMonth.Text = "0";
                        stpAbsentInMonth.Visibility = Visibility.Collapsed;
                        lblbAbsentInMonth.Visibility = Visibility.Collapsed;
                    }
                    // NahariAbsentTime is deducted after the allowance. Nothing here stops Gayeb
                    // from going below zero.
                    if (NahariAbsentTime > 0)
                    {
                        // The subtraction runs whether or not Gayeb is already zero from the
                        // allowance step.
                        Gayeb = Gayeb - NahariAbsentTime;
                        int NahariAbsent = int.Parse(Math.Round(NahariAbsentTime, 0).ToString()) / 60;
                        int NahariAbsentMinutes = int.Parse(Math.Round(NahariAbsentTime, 0).ToString()) % 60;
                        // The display uses the same HH:MM zero padding as the lateness box. For
                        // example, 75 min gives "01:15".
                        txbNahariAbsent.Text = (NahariAbsent < 10 ? "0" + NahariAbsent.ToString() : NahariAbsent.ToString()) + ":" + (NahariAbsentMinutes < 10 ? "0" + NahariAbsentMinutes.ToString() : NahariAbsentMinutes.ToString());
                    }
                    else
                    {
                        // With no NahariAbsentTime, the box is given "0" and both the panel and
                        // its label are hidden.
                        txbNahariAbsent.Text = "0";
                        stpNahariAbsent.Visibility = Visibility.Collapsed;
                        lblNahariAbsent.Visibility = Visibility.Collapsed;
                    }
                    // When flagOverAbsentDiffer is set, overtime (geybat plus the manual overtime)
                    // is set off against absence. For example, 300 min of absence and 120 min of
                    // overtime leave 180 min of absence and 0 overtime. 120 min of absence and 300
                    // min of overtime leave 0 absence and OvertimeManal = 180.
                    if (flagOverAbsentDiffer)
                    {
                        // Only geybat and OvertimeManal enter the offset. Ezafe, the overtime from
                        // punches, is not netted against absence.
                        double overTime = geybat.TotalMinutes + OvertimeManal;
                        if (Gayeb > overTime)
                        {
                            Gayeb = Gayeb - overTime;
                            // Clearing OvertimeManal drops the manual overtime from the overtime
                            // pay below. Ezafe is still paid in full.
                            OvertimeManal = 0;
                        }
                        else
                        {
                            // OvertimeManal now holds the leftover, which includes the geybat
                            // part. It is priced later together with Ezafe.
                            OvertimeManal = overTime - Gayeb;
                            Gayeb = 0;
                        }
                    }
                    // countfarzand is the number of dependent rows whose label matches. It
                    // multiplies the child allowance later.
                    int countfarzand = 0;
                    // Children and spouse are matched on a dependent label in the current
                    // language. Both queries use the "Fixed.Son" key, and only the fallback text
                    // differs.
                    countfarzand = dc.PayRollDependences.Where(w => w.PERSONALID == personalID && w.DEPENDENCE_DEPEND == Lang.ChangLanguage("Fixed.Son", "فرزند")).Count();
                    // Only whether a row exists is used. wvaj decides whether the family allowance
                    // is paid.
                    var wvaj = dc.PayRollDependences.Where(w => w.PERSONALID == personalID && w.DEPENDENCE_DEPEND == Lang.ChangLanguage("Fixed.Son", "همسر")).FirstOrDefault();
                    double persuetive = 0;
                    // TYPE true rows dated inside the period are encouragements. Their amounts are
                    // added to the persuasive pay below.
                    var ListPersuetive = dc.PayRollEncourageAndRebukes.Where(w => w.ENCOURAGEANDREBUKE_TYPE == true && w.ENCOURAGEANDREBUKE_DATE.Value.Date >= startDate.Date && w.ENCOURAGEANDREBUKE_DATE.Value.Date <= enddate.Date && w.PERSONALID == personalID).ToList();
                    double reperimand = 0;
                    // TYPE false rows dated inside the period are rebukes. They are summed into
                    // reperimand for display.
                    var ListReperimand = dc.PayRollEncourageAndRebukes.Where(w => w.ENCOURAGEANDREBUKE_TYPE == false && w.ENCOURAGEANDREBUKE_DATE.Value.Date >= startDate.Date && w.ENCOURAGEANDREBUKE_DATE.Value.Date <= enddate.Date && w.PERSONALID == personalID).ToList();
                    // A rebuke row with no amount value makes .Value throw and ends the
                    // calculation.
                    if (ListReperimand.Count > 0)
                    {
                        var Ltemp = ListReperimand;
                        reperimand = Ltemp.Sum(p => p.ENCOURAGEANDREBUKE_AMOUNT.Value);
                    }
                    // DO Hoghogh
                    #region DO Hoghogh
                    int to_houreTatil = int.Parse(Math.Round(tatil.TotalMinutes, 0).ToString());
                    // Minutes are rounded, turned into text and parsed back to an int before being
                    // split into hours and minutes.
                    int to_hourtatilHour = to_houreTatil / 60;
                    int to_hourtatilminutes = to_houreTatil % 60;
                    // Unlike the absence boxes, these displays are not zero-padded. For example,
                    // 125 min shows as "2:5".
                    txbHolydayOvertime.Text = to_hourtatilHour + ":" + to_hourtatilminutes;
                    // karkard minutes are split the same way. For example, 10,530 min gives
                    // "175:30".
                    int to_houre = int.Parse(Math.Round(karkard.TotalMinutes, 0).ToString());
                    int to_hour = to_houre / 60;
                    int to_hourminutes = to_houre % 60;
                    txbWorkingHours.Text = to_hour + ":" + to_hourminutes;
                    // NightTimeHourOnEzafe is already a number of minutes, so it is rounded
                    // directly instead of read from a TimeSpan.
                    int NWnighT = int.Parse(Math.Round(NightTimeHourOnEzafe, 0).ToString());
                    int NWnight = NWnighT / 60;
                    int NWnightmi = NWnighT % 60;
                    txbNightWorkOverTime.Text = NWnight + ":" + NWnightmi;
                    // When hok is null, the whole pricing block is skipped. The bon merge, bill
                    // number and form total below still run.
                    if(hok!= null)
                    {
                        // hok1 refers to the same object as hok.
                        var hok1 = hok;
                        // Rotation rates are read from PersonalID 0 rows, which apply to all
                        // staff. Each code adds base pay/30 × percent/100 × the days worked on
                        // that rotation. For example, 30,000,000/30 × 10/100 × 8 = 800,000.
                        var listNobat = dc.PayRollNobatKaris.Where(w => w.Recycled == false && w.PERSONALID == 0).ToList();
                        double nobatharyek = (double)hok1.LEGALSTATUSPRIVATE_BRWORKRS /30;
                        double mabTNobatKari = 0;
                        // Rows are not grouped by code. Two active rows with the same code both
                        // add their percentage.
                        foreach(var item in listNobat)
                        {

                            // Codes outside 0 to 3 add nothing to mabTNobatKari.
                            if (item.NOBATKARI_Code == 0)
                            {
                                // For example, base pay 30,000,000 at 5% for 4 days gives
                                // 1,000,000 × 0.05 × 4 = 200,000.
                                mabTNobatKari += (((double)hok1.LEGALSTATUSPRIVATE_BRWORKRS / 30) * (double)item.NOBATKARI_Percent / 100) * countNobat0;
                            }
                            else if (item.NOBATKARI_Code == 1)
                            {
                                mabTNobatKari += (((double)hok1.LEGALSTATUSPRIVATE_BRWORKRS / 30) * (double)item.NOBATKARI_Percent / 100) * countNobat1;
                            }
                            else if (item.NOBATKARI_Code == 2)
                            {
                                mabTNobatKari += (((double)hok1.LEGALSTATUSPRIVATE_BRWORKRS / 30) * (double)item.NOBATKARI_Percent / 100) * countNobat2;
                            }
                            else if (item.NOBATKARI_Code == 3)
                            {
                                mabTNobatKari += (((double)hok1.LEGALSTATUSPRIVATE_BRWORKRS / 30) * (double)item.NOBATKARI_Percent / 100) * countNobat3;
                            }
                        }
                        // The hourly price is base pay divided by the period's shift hours. For
                        // example, 30,000,000 / (12,000 min / 60 = 200 h) = 150,000. Zero shift
                        // minutes make this Infinity.
                        HourlyPrice = (double)hok1.LEGALSTATUSPRIVATE_BRWORKRS / (AllShifthoursinmonth / 60);
                        // j holds the same value as HourlyPrice. Every amount priced as hourly
                        // price × coefficient below uses j.
                        j = HourlyPrice;
                        if (ListPersuetive.Count > 0)
                        {
                            // A null persuasive amount in hok counts as 0.
                            double Temploc = hok1.LEGALSTATUSPRIVATE_PERSUASIVE == null ? 0 : (double)hok1.LEGALSTATUSPRIVATE_PERSUASIVE;
                            var Lpersu = ListPersuetive;
                            // For example, two encouragements of 500,000 and a hok amount of
                            // 1,000,000 give 2,000,000.
                            persuetive = Lpersu.Sum(p => p.ENCOURAGEANDREBUKE_AMOUNT.Value) + Temploc;
                        }
                        else
                        {
                            // Without encouragements in the period, only the amount from hok is
                            // used.
                            persuetive = hok1.LEGALSTATUSPRIVATE_PERSUASIVE == null ? 0 : (double)hok1.LEGALSTATUSPRIVATE_PERSUASIVE;
                        }

                        // For example, 4 h of leave at a j of 150,000 gives 600,000, formatted
                        // with digit grouping.
                        txtbMorakhasiEstelagi.Text = ((leaveEstelaji.TotalMinutes / 60) * j).ToString("n0");
                        // The tooltip restates the hours, the formula labels in the current
                        // language, and the same multiplication.
                        txtbMorakhasiEstelagi.ToolTip = leaveEstelaji.TotalHours + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n  ساعت × " + Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") + " \n" + (leaveEstelaji.TotalMinutes / 60d) + "  *  " + j.ToString("N0") + "= " + ((leaveEstelaji.TotalMinutes / 60) * j).ToString("n0");
                        HWanghtPrice = j * (double)hok1.LEGALSTATUSPRIVATE_ANWORK;
                        // HMissionPrice is the hourly mission rate, j × the AMISSION coefficient.
                        // Mission pay has no fixed-amount alternative.
                        HMissionPrice = (double)hok1.LEGALSTATUSPRIVATE_AMISSION * j;

                        // When the night model flag is false, the night rate is a fixed hourly
                        // amount. When it is null or true, the rate is the hourly price ×
                        // LEGALSTATUSPRIVATE_ANWORK.
                        if (hok1.LEGALSTATUSPRIVATE_FLAGNightMODEL != null && hok1.LEGALSTATUSPRIVATE_FLAGNightMODEL == false)
                        {
                            // For example, with the flag false and ANWORKHOURLYAMOUNT 50,000,
                            // every night hour is paid 50,000, whatever j is.
                            HWanghtPrice = (double)hok1.LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT;
                        }
                        // The box shows the night hourly rate that was finally chosen, after the
                        // possible override.
                        txbwanight.Text = HWanghtPrice.ToString("n0");
                        // The hourly price is shown rounded to whole units with digit grouping.
                        txbhourlyprice.Text = HourlyPrice.ToString("n0");
                        // The mission fee box shows the same amount as HMissionPrice.
                        txbMissionHourfee.Text = (((double)hok1.LEGALSTATUSPRIVATE_AMISSION) * j).ToString("n0");
                        // A null or true flag means overtime is priced as the hourly price ×
                        // coefficient. A false flag means a fixed hourly amount is used. The same
                        // pattern applies to absence and holiday below.
                        if (hok1.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL == null || hok1.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL == true)
                        {
                            // For example, j 150,000 × NAOVERTIME 1.4 = 210,000 per overtime hour.
                            HOvertimePrice = j * (double)hok1.LEGALSTATUSPRIVATE_NAOVERTIME;
                            txbEzafekarFee.Text = (j * (double)hok1.LEGALSTATUSPRIVATE_NAOVERTIME).ToString("n0");
                        }
                        else
                        {
                            // With the flag false, the fixed hourly amount is shown and used as
                            // the overtime rate.
                            HOvertimePrice = (double)hok1.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT;
                            txbEzafekarFee.Text = ((double)hok1.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT).ToString("n0");
                        }
                        // This value is overwritten in both branches below.
                        HAbsentPrice = j * (double)hok1.LEGALSTATUSPRIVATE_MEABSENTEEISM;
                        if (hok1.LEGALSTATUSPRIVATE_FLAGABSENTMODEL == null || hok1.LEGALSTATUSPRIVATE_FLAGABSENTMODEL == true)
                        {
                            // For example, j 150,000 × coefficient 1 gives 150,000 per hour of
                            // absence.
                            HAbsentPrice = j * (double)hok1.LEGALSTATUSPRIVATE_MEABSENTEEISM;
                            txbGaybatFee.Text = (j * (double)hok1.LEGALSTATUSPRIVATE_MEABSENTEEISM).ToString("n0");

                            // For example, 180 min of absence, a j of 150,000 and a coefficient of
                            // 1 give 3 × 150,000 × 1 = 450,000. The product is turned into text
                            // and parsed back before being formatted.
                            txtAbsentDaysPrice.Text = double.Parse((j * (Gayeb / 60d) * (double)hok1.LEGALSTATUSPRIVATE_MEABSENTEEISM).ToString()).ToString("n0");
                            // The tooltip repeats the hours to two decimals, the formula labels
                            // and the same product.
                            txtAbsentDaysPrice.ToolTip = ((Gayeb / 60d).ToString("f2") + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n"  + Lang.ChangLanguage("General.Hour", "ساعت") +"  * " + Lang.ChangLanguage("PayRoll.Coefficient", "ضریب") + " * " + Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") +"\n" + j.ToString("N0") + "  *  " + ((Gayeb / 60d).ToString("f2"))
                                + "  *  " + double.Parse(((double)hok1.LEGALSTATUSPRIVATE_MEABSENTEEISM).ToString()).ToString("n0") + " = " + (((j * (((Gayeb / 60d))))) * (double)hok1.LEGALSTATUSPRIVATE_MEABSENTEEISM).ToString("n0"));
                        }
                        else
                        {
                            // With the flag false, the absence rate is the fixed hourly amount and
                            // j is not used.
                            HAbsentPrice = (double)hok1.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT;
                            txbGaybatFee.Text = ((double)hok1.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT).ToString("n0");

                            // For example, 180 min at a fixed 100,000 per hour gives 300,000.
                            txtAbsentDaysPrice.Text = double.Parse((((Gayeb / 60d)) * (double)hok1.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT).ToString()).ToString("n0");
                            txtAbsentDaysPrice.ToolTip = ((Gayeb / 60d).ToString("f2") + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n" + Lang.ChangLanguage("General.Hour", "ساعت") + "  * " + Lang.ChangLanguage("PayRoll.Coefficient", "ضریب") + " * " + Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") +"\n" +
                                ((Gayeb / 60d).ToString("f2")) + "  *  " +
                                double.Parse(((double)hok1.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT).ToString()).ToString("n0") + " = " + (((Gayeb / 60d)) * (double)hok1.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT).ToString("n0"));
                        }
                        // A null or true flag prices holiday work as j × FAOVERTIME, and a false
                        // flag uses a fixed hourly amount.
                        if (hok1.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL == null || hok1.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL == true)
                        {
                            // HOfraidayPrice is the hourly holiday rate. The box further down
                            // shows it.
                            HOfraidayPrice = j * (double)hok1.LEGALSTATUSPRIVATE_FAOVERTIME;
                            int houreTatil = int.Parse(Math.Round(tatil.TotalMinutes, 0).ToString());
                            // tatil minutes are rounded before the division. For example, 90 min
                            // at a j of 150,000 and a coefficient of 1.4 give 1.5 × 150,000 × 1.4
                            // = 315,000.
                            txtHolidayOverTimePrice.Text = (((Math.Round(tatil.TotalMinutes, 0)) / 60d) * (j)
                               * (double)hok1.LEGALSTATUSPRIVATE_FAOVERTIME).ToString("n0");
                            // The tooltip shows the same rounded hours and product as the box.
                            txtHolidayOverTimePrice.ToolTip = ((Math.Round(tatil.TotalMinutes, 0)) / 60d).ToString() + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n" + Lang.ChangLanguage("General.Hour", "ساعت") + "  * " + Lang.ChangLanguage("PayRoll.Coefficient", "ضریب") + " * "+Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") +"\n" + j.ToString("N0") + "  *  " +
                                ((Math.Round(tatil.TotalMinutes, 0)) / 60d).ToString() + "  *  " + double.Parse(hok1.LEGALSTATUSPRIVATE_FAOVERTIME.ToString()).ToString("n0") + " = " + (j * ((Math.Round(tatil.TotalMinutes, 0)) / 60d) * (double)hok1.LEGALSTATUSPRIVATE_FAOVERTIME).ToString("n0");
                            txbhourlyHolyday.Text = HOfraidayPrice.ToString("n0");
                        }
                        else
                        {
                            // With the flag false, the fixed holiday hourly amount replaces j ×
                            // coefficient.
                            HOfraidayPrice = (double)hok1.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT;
                            // For example, 120 min at a fixed 200,000 per hour gives 400,000.
                            txtHolidayOverTimePrice.Text = ((Math.Round(tatil.TotalMinutes, 0)) / 60d * (double)hok1.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT).ToString("n0");
                            txtHolidayOverTimePrice.ToolTip = ((Math.Round(tatil.TotalMinutes, 0)) / 60d).ToString() + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n" + Lang.ChangLanguage("General.Hour", "ساعت") + "  * " + Lang.ChangLanguage("PayRoll.Coefficient", "ضریب") + " * " + Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") + "\n" + 
                                ((Math.Round(tatil.TotalMinutes, 0)) / 60d).ToString() + "  *  " + double.Parse(hok1.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT.ToString()).ToString("n0") + " = " + ((Math.Round(tatil.TotalMinutes, 0)) / 60d * (double)hok1.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT).ToString("n0");
                            txbhourlyHolyday.Text = HOfraidayPrice.ToString("n0");
                        }
                        // The overtime display includes OvertimeManal as left by the absence
                        // offset. For example, 100 + 35 = 135 min shows "2:15".
                        int to_ezafe = int.Parse(Math.Round(Ezafe.TotalMinutes + OvertimeManal, 0).ToString()) / 60;
                        int to_ezafe_mi = int.Parse(Math.Round(Ezafe.TotalMinutes + OvertimeManal, 0).ToString()) % 60;
                        txbezafekari.Text = to_ezafe + ":" + to_ezafe_mi;
                        // The stored overtime hours are not rounded. For example, 135 min gives
                        // 2.25.
                        txbezafekaritime = (Ezafe.TotalMinutes + OvertimeManal) / 60;
                        int to_gayeb = int.Parse(Math.Round(Gayeb, 0).ToString()) / 60;
                        int to_gayebmi = int.Parse(Math.Round(Gayeb, 0).ToString()) % 60;
                        // Absence is shown as H:M without zero padding, after all the deductions
                        // and the overtime offset above.
                        txbgaybat.Text = to_gayeb + ":" + to_gayebmi;
                        // Gayeb is a double, so this stays a fractional number of hours.
                        txbgaybattime = (Gayeb) / 60;
                        // Mission minutes are rounded and split like the other displays. For
                        // example, 480 min gives "8:0".
                        int to_mission = int.Parse(Math.Round(mission.TotalMinutes, 0).ToString()) / 60;
                        int to_missionmi = int.Parse(Math.Round(mission.TotalMinutes, 0).ToString()) % 60;
                        txbmission.Text = to_mission + ":" + to_missionmi;
                        // txbmissiontime keeps the unrounded fractional hours.
                        txbmissiontime = mission.TotalMinutes / 60;
                        int to_leaveesthehe = int.Parse(Math.Round(leaveEstehghagi.TotalMinutes, 0).ToString()) / 60;
                        int to_leaveestehemin = int.Parse(Math.Round(leaveEstehghagi.TotalMinutes, 0).ToString()) % 60;
                        txbmorkhasi.Text = to_leaveesthehe + ":" + to_leaveestehemin;
                        // Only entitled leave (leaveEstehghagi) is stored as hours here. The other
                        // leave kinds are priced but not stored.
                        txbmorkhasitime = leaveEstehghagi.TotalMinutes / 60;
                        // NightTimeWorkingHour is in minutes, as the /60 split shows.
                        int to_anwork = int.Parse(Math.Round(NightTimeWorkingHour, 0).ToString()) / 60;
                        int to_anworkmi = int.Parse(Math.Round(NightTimeWorkingHour, 0).ToString()) % 60;
                        txbNightWork.Text = to_anwork + ":" + to_anworkmi;
                        // txbNightWorktime holds only in-shift night hours. The night overtime
                        // minutes are not included.
                        txbNightWorktime = (NightTimeWorkingHour / 60d);
                        // Night pay covers both night minutes inside the shift and night minutes
                        // on overtime. For example, (240 + 60)/60 × 180,000 = 900,000.
                        txtNightWorkingPrice.Text = (((((NightTimeWorkingHour + NightTimeHourOnEzafe) / 60d)) * HWanghtPrice).ToString("n0"));
                        // The tooltip shows j and the ANWORK coefficient even when HWanghtPrice
                        // came from the fixed hourly amount.
                        txtNightWorkingPrice.ToolTip = (((NightTimeWorkingHour + NightTimeHourOnEzafe) / 60d)).ToString() + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n" + Lang.ChangLanguage("General.Hour", "ساعت") + "  * " + Lang.ChangLanguage("PayRoll.Coefficient", "ضریب") + " * " +Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه") +"\n" + j.ToString("N0") + "  *  " +
           ((NightTimeWorkingHour + NightTimeHourOnEzafe) / 60d).ToString() + "  *  " + double.Parse(((double)hok1.LEGALSTATUSPRIVATE_ANWORK).ToString()).ToString("n0") + " = " +  (((NightTimeWorkingHour + NightTimeHourOnEzafe) / 60d) * HWanghtPrice).ToString("n0");
                        // For example, 8 h of unpaid leave at a j of 150,000 shows 1,200,000.
                        txtleavebedoonHoghoghPrice.Text = ((leaveBedoneHoghog.TotalMinutes / 60) * j).ToString("N0");
                        // Uses the same flag test as the overtime fee above, so the amount and the
                        // fee box use the same model.
                        if (hok1.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL == null || hok1.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL == true)
                        {
                            // Manual overtime minutes (OvertimeManal) are priced together with the
                            // calculated overtime.
                            txtRegularOverTimePrice.Text = (((Ezafe.TotalMinutes + OvertimeManal) / 60d) * hok1.LEGALSTATUSPRIVATE_NAOVERTIME.Value * j).ToString("N0");
                            txtRegularOverTimePrice.ToolTip = ((Ezafe.TotalMinutes + OvertimeManal) / 60d).ToString() + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n" +Lang.ChangLanguage("PayRoll.BasicRights", "حقوق پایه")+" × " + Lang.ChangLanguage("PayRoll.Coefficient", "ضریب") + " × " + Lang.ChangLanguage("General.Hour", "ساعت") + "\n" + ((double)(Ezafe.TotalMinutes + OvertimeManal) / 60d).ToString() + "  *  " + hok1.LEGALSTATUSPRIVATE_NAOVERTIME.ToString() + "  *  " + j.ToString("N0") + " = " + ((Ezafe.TotalHours + (OvertimeManal) / 60) * hok1.LEGALSTATUSPRIVATE_NAOVERTIME.Value * j).ToString("N0");
                        }
                        else
                        {
                            // For example, 3 h of overtime at a fixed 200,000 per hour shows
                            // 600,000.
                            txtRegularOverTimePrice.Text = (((Ezafe.TotalMinutes + OvertimeManal) / 60d) * hok1.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT.Value).ToString("N0");
                            txtRegularOverTimePrice.ToolTip = ((Ezafe.TotalMinutes + OvertimeManal) / 60d).ToString() + "   " + Lang.ChangLanguage("General.Hour", "ساعت") + "   \n" + Lang.ChangLanguage("PayRoll.SalaryForEachHourOfOvertime", "حقوق هر ساعت اضافه کار")+" × " + Lang.ChangLanguage("General.Hour", "ساعت") + "\n" + ((double)(Ezafe.TotalMinutes + OvertimeManal) / 60d).ToString() + "  *  " + hok1.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT.Value.ToString("N0") + " = " + ((Ezafe.TotalHours + (OvertimeManal) / 60) * hok1.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT.Value).ToString("N0");
                        }
                        // For example, 16 h of mission at a coefficient of 1.2 and a j of 150,000
                        // gives 2,880,000.
                        txtMissionPrice.Text = (((mission.TotalMinutes / 60d) * hok1.LEGALSTATUSPRIVATE_AMISSION.Value) * j).ToString("N0");
                        // The tooltip text here is fixed and not passed through
                        // Lang.ChangLanguage, unlike the other tooltips.
                        txtMissionPrice.ToolTip = ((mission.TotalMinutes / 60d)).ToString()
                            + "   ساعت   \nحقوق پایه × ضریب × ساعت\n" + (mission.TotalMinutes / 60d) + "  *  " + hok1.LEGALSTATUSPRIVATE_AMISSION.Value +
                            "  *  " + j.ToString("N0") + "= " + (((mission.TotalMinutes / 60d) * hok1.LEGALSTATUSPRIVATE_AMISSION.Value) * j).ToString("N0");
                        //mabani haghogh
                        txtPersuetive1.Text = persuetive.ToString("n0");
                        // The rebuke sum is only displayed. It is not subtracted from any amount
                        // in this method.
                        txtReperimand.Text = reperimand.ToString("n0");
                        // Periods of 29 days or fewer get allowances pro rata, at amount/30 ×
                        // days. For example, 3,000,000/30 × 15 = 1,500,000. Housing is the
                        // exception and is always paid in full.
                        double DY = (enddate - startDate).TotalDays + 1;
                        // Unlike dateRang, DY subtracts the full DateTime values. A time of day in
                        // startDate or enddate shows up as a fraction of a day.
                        if (DY <= 29)
                        {
                            // A null hok amount shows an empty box instead of 0.
                            txtReward.Text = hok1.LEGALSTATUSPRIVATE_MREWARD == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_MREWARD / 30 * DY).ToString("N0");
                            txtSanavat.Text = hok1.LEGALSTATUSPRIVATE_YEARS == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_YEARS / 30 * DY).ToString("N0");
                            txtJazb.Text = hok1.LEGALSTATUSPRIVATE_EFFICIENCY == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_EFFICIENCY / 30 * DY).ToString("N0");
                            txtMaskan.Text = hok1.LEGALSTATUSPRIVATE_AHOUSING == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_AHOUSING).ToString("N0");
                            txtKharbar.Text = hok1.LEGALSTATUSPRIVATE_AFOOD == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_AFOOD / 30 * DY).ToString("N0");
                            txtBon.Text = hok1.LEGALSTATUSPRIVATE_BON == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_BON / 30 * DY).ToString("N0");
                            txtAyabZahab.Text = hok1.LEGALSTATUSPRIVATE_TRANSPORTATION == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_TRANSPORTATION / 30 * DY).ToString("N0");
                            txtNahar.Text = hok1.LEGALSTATUSPRIVATE_ALUNCH == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_ALUNCH / 30 * DY).ToString("N0");
                            txtSayer.Text = hok1.LEGALSTATUSPRIVATE_OTHERS == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_OTHERS / 30 * DY).ToString("N0");
                            // mabTNobatKari is added in full and not pro-rated. For example,
                            // 3,000,000/30 × 15 + 200,000 = 1,700,000.
                            txtShiftPay.Text = hok1.LEGALSTATUSPRIVATE_ASHIFT == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_ASHIFT / 30 * DY + mabTNobatKari).ToString("N0");
                            txtManegment.Text = hok1.LEGALSTATUSPRIVATE_DLAW == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_DLAW / 30 * DY).ToString("N0");
                            txtDorKari.Text = hok1.LEGALSTATUSPRIVATE_AAD == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_AAD / 30 * DY).ToString("N0");
                            txtRefahAndAngize.Text = hok1.LEGALSTATUSPRIVATE_RefahAndAngize == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_RefahAndAngize / 30 * DY).ToString("N0");
                            // for month
                            lblMonth.Text = Namemonth + "  " + Lang.ChangLanguage("General.Month", "ماه") + "     " + Lang.ChangLanguage("Fixed.Year", "سال") + "  " + pCal.GetYear(startDate);
                            // The slip date is today's date in the Persian calendar, as
                            // yyyy/MM/dd. It is set again further down with the same value.
                            tbdate.Text = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now.Date).ToString("yyyy/MM/dd");

                            // flagtarkkar always pro-rates base pay by the period's days, whatever
                            // the period length.
                            if (!flagtarkkar)
                            {
                                // For example, base pay 30,000,000 over 15 days gives 15,000,000.
                                txtBasepayment.Text = hok1.LEGALSTATUSPRIVATE_BRWORKRS == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_BRWORKRS / 30 * DY).ToString("N0");
                                // BimehBasePaeyment is pro-rated the same way from BimehBroWork,
                                // and a null value gives 0.
                                this.BimehBasePaeyment = (hok1.LEGALSTATUSPRIVATE_BimehBroWork == null ? 0 : ((double)hok1.LEGALSTATUSPRIVATE_BimehBroWork / 30 * DY));
                            }
                            else
                            {
                                // The day count here uses whole dates, so a time of day in
                                // startDate or enddate does not change it.
                                txtBasepayment.Text = ((hok1.LEGALSTATUSPRIVATE_BRWORKRS == null ? 0 : (double)hok1.LEGALSTATUSPRIVATE_BRWORKRS / 30) * ((enddate.Date - startDate.Date).TotalDays + 1)).ToString("n0");
                                this.BimehBasePaeyment = (hok1.LEGALSTATUSPRIVATE_BimehBroWork == null ? 0 : ((double)hok1.LEGALSTATUSPRIVATE_BimehBroWork / 30) * ((enddate.Date - startDate.Date).TotalDays + 1));
                            }
                            // txtEIDI is always "0" here.
                            txtEIDI.Text = "0";
                            // parameters for class
                            ClassBillSubM = new ClassBillSub();
                            // The fee is read back from display text formatted with "n0". This
                            // works only if the current culture's digit grouping parses back the
                            // same way.
                            ClassBillSubM.AbsentFee = (txbGaybatFee.Text == "" ? 0 : double.Parse(txbGaybatFee.Text));
                            // MissionFee is computed from hok and j directly, not read back from
                            // the mission fee text.
                            ClassBillSubM.MissionFee = (double)hok1.LEGALSTATUSPRIVATE_AMISSION.Value * j;
                            // Like AbsentFee, this reads the formatted fee text back. An empty box
                            // gives 0.
                            ClassBillSubM.EzafeKariFee = (txbEzafekarFee.Text == "" ? 0 : double.Parse(txbEzafekarFee.Text));
                            // Absence hours are stored as text, for example "3" for 180 min.
                            ClassBillSubM.AbsentTime = (Gayeb / 60).ToString();
                            // Days worked are worked out here the same way txtrozkarkard is
                            // filled near the end of the method.
                            ClassBillSubM.NumberOfDayWork = dateRang - AbsendDayscount;
                            // Only the calculated overtime is stored here. Manual overtime is left
                            // out.
                            ClassBillSubM.EzafeKatiTime = (Ezafe.TotalMinutes / 60).ToString();
                            // Mission hours are stored as text without rounding. For example, 450
                            // min gives "7.5".
                            ClassBillSubM.MissionTime = (mission.TotalMinutes / 60).ToString();
                            // Payam holds the same month and year text as lblMonth.
                            ClassBillSubM.Payam = Namemonth + "  " + Lang.ChangLanguage("General.Month", "ماه") + "     " + Lang.ChangLanguage("Fixed.Year", "سال") + "  " + pCal.GetYear(startDate);
                            //Calc //person dependance in dependence
                            if (countfarzand > 0)
                            {
                                // For example, 1,000,000 × 2 children / 30 × 15 days = 1,000,000.
                                txtChildrenRight.Text = (hok1.LEGALSTATUSPRIVATE_CRAMOUNT == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_CRAMOUNT * countfarzand / 30 * DY).ToString("N0"));
                            }
                            else
                            {
                                // With no child rows the allowance shows "0", and hok is not
                                // consulted.
                                txtChildrenRight.Text = "0";
                            }
                            tbdate.Text = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now.Date).ToString("yyyy/MM/dd");
                            // The family allowance depends only on whether a spouse row exists,
                            // not on how many.
                            if (wvaj != null)
                            {
                                // For example, 2,000,000 / 30 × 15 = 1,000,000.
                                txtFamilyFavorites.Text = (hok1.LEGALSTATUSPRIVATE_FAMILYFAVORATES == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_FAMILYFAVORATES / 30 * DY).ToString("N0"));
                            }
                            else
                            {
                                txtFamilyFavorites.Text = "0";
                            }
                        }
                        else
                        {
                            // For periods longer than 29 days, each allowance is shown at its full
                            // monthly amount.
                            txtReward.Text = hok1.LEGALSTATUSPRIVATE_MREWARD == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_MREWARD).ToString("N0");
                            txtSanavat.Text = hok1.LEGALSTATUSPRIVATE_YEARS == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_YEARS).ToString("N0");
                            txtJazb.Text = hok1.LEGALSTATUSPRIVATE_EFFICIENCY == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_EFFICIENCY).ToString("N0");
                            txtMaskan.Text = hok1.LEGALSTATUSPRIVATE_AHOUSING == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_AHOUSING).ToString("N0");
                            txtKharbar.Text = hok1.LEGALSTATUSPRIVATE_AFOOD == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_AFOOD).ToString("N0");
                            txtBon.Text = hok1.LEGALSTATUSPRIVATE_BON == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_BON).ToString("N0");
                            txtAyabZahab.Text = hok1.LEGALSTATUSPRIVATE_TRANSPORTATION == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_TRANSPORTATION).ToString("N0");
                            txtNahar.Text = hok1.LEGALSTATUSPRIVATE_ALUNCH == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_ALUNCH).ToString("N0");
                            txtSayer.Text = hok1.LEGALSTATUSPRIVATE_OTHERS == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_OTHERS).ToString("N0");
                            // The full shift allowance plus the rotation amount. For example,
                            // 3,000,000 + 200,000 = 3,200,000.
                            txtShiftPay.Text = hok1.LEGALSTATUSPRIVATE_ASHIFT == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_ASHIFT + mabTNobatKari).ToString("N0");
                            txtManegment.Text = hok1.LEGALSTATUSPRIVATE_DLAW == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_DLAW).ToString("N0");
                            txtDorKari.Text = hok1.LEGALSTATUSPRIVATE_AAD == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_AAD).ToString("N0");
                            txtRefahAndAngize.Text = hok1.LEGALSTATUSPRIVATE_RefahAndAngize == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_RefahAndAngize).ToString("N0");
                            // for month
                            lblMonth.Text = Namemonth + "  " + Lang.ChangLanguage("General.Month", "ماه") + "     " + Lang.ChangLanguage("Fixed.Year", "سال") + "  " + pCal.GetYear(startDate);
                            // The date and month labels are set the same way as in the
                            // short-period branch.
                            tbdate.Text = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now.Date).ToString("yyyy/MM/dd");
                            // Without flagtarkkar, the base pay depends only on whether the period
                            // has exactly 31 days.
                            if (!flagtarkkar)
                            {
                                // A 31-day period pays base pay plus one extra day (base +
                                // base/30). A 30-day period pays base pay as is.
                                if ((enddate.Date - startDate.Date).TotalDays + 1 == 31)
                                {
                                    // For example, 30,000,000 + 30,000,000/30 = 31,000,000.
                                    txtBasepayment.Text = hok1.LEGALSTATUSPRIVATE_BRWORKRS == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_BRWORKRS + (double)hok1.LEGALSTATUSPRIVATE_BRWORKRS / 30).ToString("N0");
                                    this.BimehBasePaeyment = (hok1.LEGALSTATUSPRIVATE_BimehBroWork == null ? 0 : ((double)hok1.LEGALSTATUSPRIVATE_BimehBroWork + (double)hok1.LEGALSTATUSPRIVATE_BimehBroWork / 30));
                                }
                                else
                                {
                                    // Any other length above 29 days, such as 30 or 32, pays the
                                    // monthly base as is.
                                    txtBasepayment.Text = hok1.LEGALSTATUSPRIVATE_BRWORKRS == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_BRWORKRS).ToString("N0");
                                    this.BimehBasePaeyment = (hok1.LEGALSTATUSPRIVATE_BimehBroWork == null ? 0 : ((double)hok1.LEGALSTATUSPRIVATE_BimehBroWork));
                                }
                            }
                            else
                            {
                                // flagtarkkar pro-rates here too. For example, 30,000,000/30 × 31
                                // = 31,000,000.
                                txtBasepayment.Text = ((hok1.LEGALSTATUSPRIVATE_BRWORKRS == null ? 0 : (double)hok1.LEGALSTATUSPRIVATE_BRWORKRS / 30) * ((enddate.Date - startDate.Date).TotalDays + 1)).ToString("n0");
                                this.BimehBasePaeyment = (hok1.LEGALSTATUSPRIVATE_BimehBroWork == null ? 0 : ((double)hok1.LEGALSTATUSPRIVATE_BimehBroWork / 30) * ((enddate.Date - startDate.Date).TotalDays + 1));
                            }
                            // The bill object is filled the same way as in the short-period
                            // branch, only without pro-rating.
                            txtEIDI.Text = "0";
                            // parameters for class
                            ClassBillSubM = new ClassBillSub();
                            // Reads the fee back from the "n0" text, as in the other branch.
                            ClassBillSubM.AbsentFee = (txbGaybatFee.Text == "" ? 0 : double.Parse(txbGaybatFee.Text));
                            ClassBillSubM.MissionFee = (double)hok1.LEGALSTATUSPRIVATE_AMISSION.Value * j;
                            ClassBillSubM.EzafeKariFee = (txbEzafekarFee.Text == "" ? 0 : double.Parse(txbEzafekarFee.Text));
                            ClassBillSubM.AbsentTime = (Gayeb / 60).ToString();
                            ClassBillSubM.NumberOfDayWork = dateRang - AbsendDayscount;
                            ClassBillSubM.EzafeKatiTime = (Ezafe.TotalMinutes / 60).ToString();
                            ClassBillSubM.MissionTime = (mission.TotalMinutes / 60).ToString();
                            ClassBillSubM.Payam = Namemonth + "  " + Lang.ChangLanguage("General.Month", "ماه") + "     " + Lang.ChangLanguage("Fixed.Year", "سال") + "  " + pCal.GetYear(startDate);
                            //Calc //person dependance in dependence

                            if (countfarzand > 0)
                            {
                                // The child allowance is the amount × number of children, with no
                                // pro-rating. For example, 1,000,000 × 2 = 2,000,000.
                                txtChildrenRight.Text = (hok1.LEGALSTATUSPRIVATE_CRAMOUNT == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_CRAMOUNT * countfarzand).ToString("N0"));
                            }
                            else
                            {
                                txtChildrenRight.Text = "0";
                            }
                            tbdate.Text = convertDT.ConvertDateTimeEnglishToPersian(DateTime.Now.Date).ToString("yyyy/MM/dd");
                            // Only whether a spouse row exists is tested, as in the short-period
                            // branch.
                            if (wvaj != null)
                            {
                                txtFamilyFavorites.Text = (hok1.LEGALSTATUSPRIVATE_FAMILYFAVORATES == null ? "" : ((double)hok1.LEGALSTATUSPRIVATE_FAMILYFAVORATES).ToString("N0"));
                            }
                            else
                            {
                                txtFamilyFavorites.Text = "0";
                            }
                        }
                    }
                    #endregion 
                    //bon
                    var overInBon = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "overInBon").FirstOrDefault();
                    // With no overInBon row, the overtime amounts stay in their own boxes.
                    if (overInBon != null)
                    {
                        // A flag that is false or null leaves both overtime amounts where they
                        // are.
                        if (overInBon.SETTINGSYSTEM_FLAG == true)
                        {

                            // With overInBon set, holiday and regular overtime pay are moved into
                            // the bon amount, and both fields are set to zero. If either text is
                            // empty, or the ToString result cannot be parsed, this throws.
                            txtBon.Text = (double.Parse(txtHolidayOverTimePrice.Text) + double.Parse(txtRegularOverTimePrice.Text) + double.Parse(txtBon.Text)).ToString();
                            // Both overtime boxes are set to "0" after their values go into bon,
                            // so they are not counted twice in the form total.
                            txtRegularOverTimePrice.Text = "0";
                            txtHolidayOverTimePrice.Text = "0";
                        }
                    }
                    // The next bill number is the highest existing ID + 1. The whole bill table is
                    // read into memory just to test whether it is empty.
                    if (dc.PayRollBills.ToList().Count > 0)
                    {
                        // With an empty bill table, txtNumber keeps whatever text it already had.
                        txtNumber.Text = (dc.PayRollBills.Max(p => p.ID) + 1).ToString();
                    }
                    // Days worked = days in the period − absent days. For example, 30 − 2 = 28.
                    txtrozkarkard.Text = (int.Parse(((enddate.Date - startDate.Date).TotalDays + 1).ToString()) - AbsendDayscount).ToString();
                    // Runs last, after all text boxes have been set, because it sums them.
                    GetSumtxt_in_Form();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the method ends up here, including a day with no shift row, a
                // null Value on a nullable date or amount, or a setting string that will not
                // parse. The slip is then left half filled, since every text box set before the
                // failure keeps its value.
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
