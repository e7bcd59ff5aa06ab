/*
 * Builds the day-by-day clock report for one person over a date range and shows it in the window's
 * grid with two totals. searchExitDay reads every record it needs for the range into lists while
 * the database context is open, then walks each date. For each date it works out the shift, leave,
 * mission and holiday state and makes one PersonalTableNew row per clock record. After the context
 * is closed it keeps the rows that match the checked filter, binds the grid and writes the totals.
 * NewShiftRow supplies the weekly shift that ShowDayOfWeek reads, and HourMinute formats every
 * time the window shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DataBase;
using Report.Class;

namespace Report.FolderReportUserControls
{
    public partial class WinPrintExitEnter : Window
    {
        /// <summary>
        /// Builds this person's day rows for the range (registered clock times, the shift for the
        /// day, lateness, early exit, overtime, leave and mission time) into Source, keeps the
        /// rows the checked filter option asks for and shows them with their totals.
        /// </summary>
        private void searchExitDay(DateTime StartDay, DateTime EndDay)
        {
            // A shift time equal to zero counts as "not set": the lateness, early-exit and
            // overtime checks skip it, so a shift point set at exactly midnight behaves like a
            // missing one.
            TimeSpan zero = new TimeSpan(0, 0, 0);
            List<PersonalTableNew> all = new List<PersonalTableNew>();
            List<PayRollOverTimepermission> permissions;
            // Every query ends in ToList inside this block, so the lists stay usable after the
            // context is disposed; permissions is declared outside because the filter after the
            // block reads it.
            using (var entities = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                // person may be null, and then the row's code and name fields are left empty.
                PayRollPersonal person = entities.PayRollPersonals.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                PayRollSetShiftPrivate shiftPrivate = entities.PayRollSetShiftPrivates.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                // The public shift is the first row of its table and is used only when the person
                // has no private shift.
                PayRollSetShiftPublic shiftPublic = entities.PayRollSetShiftPublics.FirstOrDefault();
                // Day-specific timings replace the weekly shift; the person's own timing wins over
                // the public one.
                timingPrivate = entities.PayRollTimingPrivates.Where(w => w.PERSONALID == personalid && w.TIMINGPRIVATE_DATE.Value.Date >= StartDay.Date && w.TIMINGPRIVATE_DATE.Value.Date <= EndDay.Date).ToList();
                // timingPrivate and timingPublic are assigned to members of the window rather than
                // locals, so they still hold this range's timings after the call.
                timingPublic = entities.PayRollTimingPublics.Where(w => w.TIMINGPUBLIC_DATE.Value.Date >= StartDay.Date && w.TIMINGPUBLIC_DATE.Value.Date <= EndDay.Date).ToList();
                // Only clock records not marked as recycled (false or null) are read, and both
                // ends of the range count.
                List<PayRollTimeEntryAndExit> times = entities.PayRollTimeEntryAndExits.Where(w => w.PERSONALID == personalid && (w.TIMEENTRYANDEXIT_Recycle == false || w.TIMEENTRYANDEXIT_Recycle == null) && w.TIMEENTRYANDEXIT_DATE.Value.Date >= StartDay.Date && w.TIMEENTRYANDEXIT_DATE.Value.Date <= EndDay.Date).ToList();
                // Takes leaves that overlap the range, not only those inside it: a leave from the
                // 3rd to the 10th is read for a range of the 5th to the 7th, and a leave with no
                // end date counts as one day.
                List<PayRollLeave> leaves = entities.PayRollLeaves.Where(w => w.PERSONALID == personalid && (w.LEAVE_Recycle == false || w.LEAVE_Recycle == null) && w.LEAVE_DATESTART.Value.Date <= EndDay.Date && (w.LEAVE_DATEEND ?? w.LEAVE_DATESTART).Value.Date >= StartDay.Date).ToList();
                // Missions use the same overlap rule as leaves, with a missing end date meaning a
                // one-day mission.
                List<PayRollMission> missions = entities.PayRollMissions.Where(w => w.PERSONALID == personalid && (w.MISSION_Recycle == false || w.MISSION_Recycle == null) && w.MISSION_SDATE.Value.Date <= EndDay.Date && (w.MISSION_EDATE ?? w.MISSION_SDATE).Value.Date >= StartDay.Date).ToList();
                List<PayRollVacationsPublic> holidays = entities.PayRollVacationsPublics.Where(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date >= StartDay.Date && w.VACTIONSPUBLIC_HOLIDAY.Value.Date <= EndDay.Date).ToList();
                // Overtime permissions are used only by the "overtime with permission" filter,
                // which matches them to rows by date alone.
                permissions = entities.PayRollOverTimepermissions.Where(w => w.PERSONALID == personalid && (w.OVERTIMEPERMISS_RECYCLED == false || w.OVERTIMEPERMISS_RECYCLED == null) && w.OVERTIMEPERMISS_DATE.Value.Date >= StartDay.Date && w.OVERTIMEPERMISS_DATE.Value.Date <= EndDay.Date).ToList();

                // Both ends are inclusive and each date is visited once; if StartDay is after
                // EndDay the loop does not run and the report is empty.
                for (DateTime day = StartDay.Date; day <= EndDay.Date; day = day.AddDays(1))
                {
                    // A date with several clock records gives several rows, one for each record.
                    List<PayRollTimeEntryAndExit> dayTimes = times.Where(w => w.TIMEENTRYANDEXIT_DATE.Value.Date == day).ToList();
                    List<PayRollLeave> dayLeaves = leaves.Where(w => w.LEAVE_DATESTART.Value.Date <= day && (w.LEAVE_DATEEND ?? w.LEAVE_DATESTART).Value.Date >= day).ToList();
                    List<PayRollMission> dayMissions = missions.Where(w => w.MISSION_SDATE.Value.Date <= day && (w.MISSION_EDATE ?? w.MISSION_SDATE).Value.Date >= day).ToList();
                    // A day with no clock record, leave or mission gives no row.
                    if (dayTimes.Count == 0 && dayLeaves.Count == 0 && dayMissions.Count == 0)
                        continue;
                    // A placeholder record holding only the date gives a leave-only or
                    // mission-only day one row, with empty clock times.
                    if (dayTimes.Count == 0)
                        dayTimes.Add(new PayRollTimeEntryAndExit { TIMEENTRYANDEXIT_DATE = day });

                    // The weekly shift of that weekday, [0] entry 1, [1] entry 2, [2] exit 1,
                    // [3] exit 2, replaced by a timing set for that very date.
                    TimeSpan[] shift = ShowDayOfWeek(day, NewShiftRow(shiftPrivate, shiftPublic));
                    // When several timings share a date, the first one found is used.
                    PayRollTimingPrivate tpr = timingPrivate.Where(w => w.TIMINGPRIVATE_DATE.Value.Date == day).FirstOrDefault();
                    PayRollTimingPublic tpu = timingPublic.Where(w => w.TIMINGPUBLIC_DATE.Value.Date == day).FirstOrDefault();
                    // A timing field left empty becomes zero, so that shift point is later treated
                    // as not set.
                    if (tpr != null)
                        shift = new TimeSpan[] { tpr.TIMINGPRIVATE_ENTER1 ?? zero, tpr.TIMINGPRIVATE_ENTER2 ?? zero, tpr.TIMINGPRIVATE_EXIT1 ?? zero, tpr.TIMINGPRIVATE_EXIT2 ?? zero };
                    else if (tpu != null)
                        shift = new TimeSpan[] { tpu.TIMINGPUBLIC_ENTER1 ?? zero, tpu.TIMINGPUBLIC_ENTER2 ?? zero, tpu.TIMINGPUBLIC_EXIT1 ?? zero, tpu.TIMINGPUBLIC_EXIT2 ?? zero };
                    // A Thursday without a shift of its own is worked in the legal Thursday
                    // hours read at load.
                    if (day.DayOfWeek == DayOfWeek.Thursday && shift[0] == zero && shift[2] == zero)
                    {
                        // Only entry 1 and exit 1 are filled in; the second pair keeps whatever
                        // the shift had.
                        shift[0] = TES;
                        shift[2] = TEE;
                    }
                    // Each entry/exit pair counts only when its exit is after its entry. For
                    // example, 8:00–12:00 and 13:00–17:00 give 8:00, and a 22:00–6:00 pair adds
                    // nothing.
                    TimeSpan shiftLength = (shift[2] > shift[0] ? shift[2] - shift[0] : zero) + (shift[3] > shift[1] ? shift[3] - shift[1] : zero);

                    // Hourly leave counts its own hours; a full-day leave counts the day's shift.
                    TimeSpan leaveTime = zero;
                    // The leaves of a date add up. An hourly leave whose end is before its start
                    // gets one day added, so 22:00 to 2:00 counts as 4:00.
                    foreach (var lv in dayLeaves)
                        leaveTime += (lv.LEAVE_FULLTIME == true || lv.LEAVE_STIME == null || lv.LEAVE_ETIME == null) ? shiftLength : lv.LEAVE_ETIME.Value - lv.LEAVE_STIME.Value + TimeSpan.FromDays(lv.LEAVE_ETIME.Value < lv.LEAVE_STIME.Value ? 1 : 0);
                    // A one-day mission with entry and exit hours counts those hours; a longer one
                    // counts the day's shift.
                    TimeSpan missionTime = zero;
                    // Example: a one-day mission from 9:00 to 13:30 adds 4:30. A mission spanning
                    // several dates adds shiftLength on each of its dates inside the range. The
                    // one-day case has no midnight wrap, unlike leave.
                    foreach (var ms in dayMissions)
                        missionTime += (ms.MISSION_SDATE.Value.Date == (ms.MISSION_EDATE ?? ms.MISSION_SDATE).Value.Date && ms.MISSION_TENTRY != null && ms.MISSION_TEXIT != null) ? ms.MISSION_TEXIT.Value - ms.MISSION_TENTRY.Value : shiftLength;
                    // Every Friday counts as a holiday, as does any date listed in the public
                    // holidays.
                    bool holiday = day.DayOfWeek == DayOfWeek.Friday || holidays.Any(w => w.VACTIONSPUBLIC_HOLIDAY.Value.Date == day);

                    // Every row of the same date carries that date's whole leave and mission time.
                    foreach (var t in dayTimes)
                    {
                        PersonalTableNew pt = new PersonalTableNew();
                        pt.PERSONALID = personalid;
                        if (person != null)
                        {
                            pt.PERSONAL_NPERSSONAL = person.PERSONAL_NPERSSONAL;
                            pt.PERSONAL_NAME = person.PERSONAL_NAME;
                            pt.PERSONAL_FAMILY = person.PERSONAL_FAMILY;
                        }
                        pt.TIMEENTRYANDEXIT_DATE = day;
                        pt.TIMEENTRYANDEXIT_ENTRYTIME_1 = t.TIMEENTRYANDEXIT_ENTRYTIME_1;
                        pt.TIMEENTRYANDEXIT_EXTIME_1 = t.TIMEENTRYANDEXIT_EXTIME_1;
                        pt.TIMEENTRYANDEXIT_ENTRYTIME_2 = t.TIMEENTRYANDEXIT_ENTRYTIME_2;
                        pt.TIMEENTRYANDEXIT_EXTIME_2 = t.TIMEENTRYANDEXIT_EXTIME_2;
                        // The four shift times go on the row so the grid shows the expected times
                        // beside the registered ones.
                        pt.SETSHIFT_IN1 = shift[0];
                        pt.SETSHIFT_IN2 = shift[1];
                        pt.SETSHIFT_OUT1 = shift[2];
                        pt.SETSHIFT_OUT2 = shift[3];

                        // A pair counts only when both times are set and the exit is after the
                        // entry. A null in the comparison gives false, so a pair with a missing
                        // exit adds nothing. Example: 8:10–12:00 and 13:00–16:45 give 7:35.
                        TimeSpan worked = zero;
                        if (t.TIMEENTRYANDEXIT_ENTRYTIME_1 != null && t.TIMEENTRYANDEXIT_EXTIME_1 > t.TIMEENTRYANDEXIT_ENTRYTIME_1)
                            worked += t.TIMEENTRYANDEXIT_EXTIME_1.Value - t.TIMEENTRYANDEXIT_ENTRYTIME_1.Value;
                        if (t.TIMEENTRYANDEXIT_ENTRYTIME_2 != null && t.TIMEENTRYANDEXIT_EXTIME_2 > t.TIMEENTRYANDEXIT_ENTRYTIME_2)
                            worked += t.TIMEENTRYANDEXIT_EXTIME_2.Value - t.TIMEENTRYANDEXIT_ENTRYTIME_2.Value;
                        pt.SumWorkingTime = worked;
                        pt.SumLeave = leaveTime;
                        pt.SumMission = missionTime;

                        // On a holiday no lateness, early exit or overtime is set. A non-empty
                        // Tools_ColorPersent marks the row as holiday overtime, and the holiday
                        // total at the end counts those marks.
                        if (holiday)
                        {
                            // On a holiday every worked minute is holiday overtime.
                            if (worked > zero)
                                pt.Tools_ColorPersent = HourMinute(worked);
                        }
                        else
                        {
                            // Lateness: entry after the shift's entry; early exit: exit before the
                            // shift's exit; overtime: exit after the shift's exit.
                            if (shift[0] != zero && t.TIMEENTRYANDEXIT_ENTRYTIME_1 > shift[0])
                                pt.ABSENT_VALUETIME_1 = t.TIMEENTRYANDEXIT_ENTRYTIME_1 - shift[0];
                            // A missing entry compares as false, so its lateness stays null.
                            // Example: shift entry 8:00 and entry 8:25 give 0:25.
                            if (shift[1] != zero && t.TIMEENTRYANDEXIT_ENTRYTIME_2 > shift[1])
                                pt.ABSENT_VALUETIME_2 = t.TIMEENTRYANDEXIT_ENTRYTIME_2 - shift[1];
                            // Early exit adds up both pairs: exits at 11:40 and 16:30 against a
                            // 12:00 and 17:00 shift give 0:50. It is stored only when above zero,
                            // so an on-time row keeps ABSENT_ETIME null.
                            TimeSpan early = zero;
                            if (shift[2] != zero && t.TIMEENTRYANDEXIT_EXTIME_1 != null && t.TIMEENTRYANDEXIT_EXTIME_1 < shift[2])
                                early += shift[2] - t.TIMEENTRYANDEXIT_EXTIME_1.Value;
                            if (shift[3] != zero && t.TIMEENTRYANDEXIT_EXTIME_2 != null && t.TIMEENTRYANDEXIT_EXTIME_2 < shift[3])
                                early += shift[3] - t.TIMEENTRYANDEXIT_EXTIME_2.Value;
                            if (early > zero)
                                pt.ABSENT_ETIME = early;
                            // Overtime is kept per pair. Example: a shift exit of 17:00 and an
                            // exit at 17:45 give OVERTIME_VALUETIME_1 of 0:45.
                            if (shift[2] != zero && t.TIMEENTRYANDEXIT_EXTIME_1 > shift[2])
                                pt.OVERTIME_VALUETIME_1 = t.TIMEENTRYANDEXIT_EXTIME_1 - shift[2];
                            if (shift[3] != zero && t.TIMEENTRYANDEXIT_EXTIME_2 > shift[3])
                                pt.OVERTIME_VALUETIME_2 = t.TIMEENTRYANDEXIT_EXTIME_2 - shift[3];
                        }
                        // When a date has both leave and mission, only the leave text is shown.
                        if (dayLeaves.Count != 0)
                            pt.ADVANCED_DESCRIPTION = Lang.ChangLanguage("General.Leave", "مرخصی");
                        else if (dayMissions.Count != 0)
                            pt.ADVANCED_DESCRIPTION = Lang.ChangLanguage("General.Mission", "ماموریت");
                        // Every row is collected here unfiltered; the choice of rows comes only
                        // after the loop.
                        all.Add(pt);
                    }
                }
            }

            // The checked option picks the rows; "all" keeps every row.
            if (Early.IsChecked == true)
                Source = all.Where(w => w.ABSENT_ETIME > zero).ToList();
            else if (Later.IsChecked == true)
                Source = all.Where(w => w.ABSENT_VALUETIME_1 > zero || w.ABSENT_VALUETIME_2 > zero).ToList();
            else if (EzafeKari.IsChecked == true)
                Source = all.Where(w => w.OVERTIME_VALUETIME_1 > zero || w.OVERTIME_VALUETIME_2 > zero).ToList();
            else if (EzafeKaripermission.IsChecked == true)
                Source = all.Where(w => (w.OVERTIME_VALUETIME_1 > zero || w.OVERTIME_VALUETIME_2 > zero) && permissions.Any(p => p.OVERTIMEPERMISS_DATE.Value.Date == w.TIMEENTRYANDEXIT_DATE.Value.Date)).ToList();
            else if (UnknownInOut.IsChecked == true)
                Source = all.Where(w => (w.TIMEENTRYANDEXIT_ENTRYTIME_1 == null) != (w.TIMEENTRYANDEXIT_EXTIME_1 == null) || (w.TIMEENTRYANDEXIT_ENTRYTIME_2 == null) != (w.TIMEENTRYANDEXIT_EXTIME_2 == null)).ToList();
            else if (rdoLeave.IsChecked == true)
                Source = all.Where(w => w.SumLeave > zero).ToList();
            else if (RdoMission.IsChecked == true)
                Source = all.Where(w => w.SumMission > zero).ToList();
            else
                Source = all;

            // Unknown entries and exits also show the unpaired device punches Device1Enter
            // collected, in place of the registered rows.
            if (UnknownInOut.IsChecked == true && deviceo.Count != 0)
                dtgexenlist.ItemsSource = deviceo;
            else
                dtgexenlist.ItemsSource = Source;

            // Sums the working time of the rows kept by the filter, counting a row with no value
            // as zero, and shows it as hours:minutes.
            txbSumWorkinmg.Text = HourMinute(new TimeSpan(Source.Sum(p => p.SumWorkingTime.HasValue ? p.SumWorkingTime.Value.Ticks : 0)));
            // Only rows marked as holiday overtime are summed here. Each of them had
            // SumWorkingTime set when it was built, so reading .Value does not meet a null.
            txbholydayover.Text = HourMinute(new TimeSpan(Source.Where(p => p.Tools_ColorPersent != null).Sum(p => p.SumWorkingTime.Value.Ticks)));
        }

        /// <summary>
        /// A row holding the person's weekly shift (or the public shift when the person has none),
        /// in the fields ShowDayOfWeek reads.
        /// </summary>
        private PersonalTableNew NewShiftRow(PayRollSetShiftPrivate sp, PayRollSetShiftPublic sh)
        {
            // When the private shift exists, every field comes from it, even a null one; public
            // values fill in only when there is no private shift at all. With neither shift, all
            // 28 fields are null.
            return new PersonalTableNew
            {
                SETSHIFTPRIVATE_INSAT1 = sp != null ? sp.SETSHIFTPRIVATE_INSAT1 : (sh != null ? sh.SETSHIFTPUBLIC_INSAT1 : null),
                SETSHIFTPRIVATE_INSAT2 = sp != null ? sp.SETSHIFTPRIVATE_INSAT2 : (sh != null ? sh.SETSHIFTPUBLIC_INSAT2 : null),
                SETSHIFTPRIVATE_OUTSAT1 = sp != null ? sp.SETSHIFTPRIVATE_OUTSAT1 : (sh != null ? sh.SETSHIFTPUBLIC_OUTSAT1 : null),
                SETSHIFTPRIVATE_OUTSAT2 = sp != null ? sp.SETSHIFTPRIVATE_OUTSAT2 : (sh != null ? sh.SETSHIFTPUBLIC_OUTSAT2 : null),
                SETSHIFTPRIVATE_INSUN1 = sp != null ? sp.SETSHIFTPRIVATE_INSUN1 : (sh != null ? sh.SETSHIFTPUBLIC_INSUN1 : null),
                SETSHIFTPRIVATE_INSUN2 = sp != null ? sp.SETSHIFTPRIVATE_INSUN2 : (sh != null ? sh.SETSHIFTPUBLIC_INSUN2 : null),
                SETSHIFTPRIVATE_OUTSUN1 = sp != null ? sp.SETSHIFTPRIVATE_OUTSUN1 : (sh != null ? sh.SETSHIFTPUBLIC_OUTSUN1 : null),
                SETSHIFTPRIVATE_OUTSUN2 = sp != null ? sp.SETSHIFTPRIVATE_OUTSUN2 : (sh != null ? sh.SETSHIFTPUBLIC_OUTSUN2 : null),
                SETSHIFTPRIVATE_INMON1 = sp != null ? sp.SETSHIFTPRIVATE_INMON1 : (sh != null ? sh.SETSHIFTPUBLIC_INMON1 : null),
                SETSHIFTPRIVATE_INMON2 = sp != null ? sp.SETSHIFTPRIVATE_INMON2 : (sh != null ? sh.SETSHIFTPUBLIC_INMON2 : null),
                SETSHIFTPRIVATE_OUTMON1 = sp != null ? sp.SETSHIFTPRIVATE_OUTMON1 : (sh != null ? sh.SETSHIFTPUBLIC_OUTMON1 : null),
                SETSHIFTPRIVATE_OUTMON2 = sp != null ? sp.SETSHIFTPRIVATE_OUTMON2 : (sh != null ? sh.SETSHIFTPUBLIC_OUTMON2 : null),
                SETSHIFTPRIVATE_INTUE1 = sp != null ? sp.SETSHIFTPRIVATE_INTUE1 : (sh != null ? sh.SETSHIFTPUBLIC_INTUE1 : null),
                SETSHIFTPRIVATE_INTUE2 = sp != null ? sp.SETSHIFTPRIVATE_INTUE2 : (sh != null ? sh.SETSHIFTPUBLIC_INTUE2 : null),
                SETSHIFTPRIVATE_OUTTUE1 = sp != null ? sp.SETSHIFTPRIVATE_OUTTUE1 : (sh != null ? sh.SETSHIFTPUBLIC_OUTTUE1 : null),
                SETSHIFTPRIVATE_OUTTUE2 = sp != null ? sp.SETSHIFTPRIVATE_OUTTUE2 : (sh != null ? sh.SETSHIFTPUBLIC_OUTTUE2 : null),
                SETSHIFTPRIVATE_INWEN1 = sp != null ? sp.SETSHIFTPRIVATE_INWEN1 : (sh != null ? sh.SETSHIFTPUBLIC_INWEN1 : null),
                SETSHIFTPRIVATE_INWEN2 = sp != null ? sp.SETSHIFTPRIVATE_INWEN2 : (sh != null ? sh.SETSHIFTPUBLIC_INWEN2 : null),
                SETSHIFTPRIVATE_OUTWEN1 = sp != null ? sp.SETSHIFTPRIVATE_OUTWEN1 : (sh != null ? sh.SETSHIFTPUBLIC_OUTWEN1 : null),
                SETSHIFTPRIVATE_OUTWEN2 = sp != null ? sp.SETSHIFTPRIVATE_OUTWEN2 : (sh != null ? sh.SETSHIFTPUBLIC_OUTWEN2 : null),
                SETSHIFTPRIVATE_INTHUR1 = sp != null ? sp.SETSHIFTPRIVATE_INTHUR1 : (sh != null ? sh.SETSHIFTPUBLIC_INTHUR1 : null),
                SETSHIFTPRIVATE_INTHUR2 = sp != null ? sp.SETSHIFTPRIVATE_INTHUR2 : (sh != null ? sh.SETSHIFTPUBLIC_INTHUR2 : null),
                SETSHIFTPRIVATE_OUTTHUR1 = sp != null ? sp.SETSHIFTPRIVATE_OUTTHUR1 : (sh != null ? sh.SETSHIFTPUBLIC_OUTTHUR1 : null),
                SETSHIFTPRIVATE_OUTTHUR2 = sp != null ? sp.SETSHIFTPRIVATE_OUTTHUR2 : (sh != null ? sh.SETSHIFTPUBLIC_OUTTHUR2 : null),
                SETSHIFTPRIVATE_INFRI1 = sp != null ? sp.SETSHIFTPRIVATE_INFRI1 : (sh != null ? sh.SETSHIFTPUBLIC_INFRI1 : null),
                SETSHIFTPRIVATE_INFRI2 = sp != null ? sp.SETSHIFTPRIVATE_INFRI2 : (sh != null ? sh.SETSHIFTPUBLIC_INFRI2 : null),
                SETSHIFTPRIVATE_OUTFRI1 = sp != null ? sp.SETSHIFTPRIVATE_OUTFRI1 : (sh != null ? sh.SETSHIFTPUBLIC_OUTFRI1 : null),
                SETSHIFTPRIVATE_OUTFRI2 = sp != null ? sp.SETSHIFTPRIVATE_OUTFRI2 : (sh != null ? sh.SETSHIFTPUBLIC_OUTFRI2 : null)
            };
        }

        /// <summary>
        /// Hours and minutes as the printout writes them, e.g. 2:5 for 125 minutes.
        /// </summary>
        private string HourMinute(TimeSpan value)
        {
            // Hours are the truncated total, so they can go past 24 (a span of 1 day 2:30 gives
            // "26:30"). Minutes are not zero-padded and seconds are dropped.
            return (int)value.TotalHours + ":" + value.Minutes;
        }
    }
}
