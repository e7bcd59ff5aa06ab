/*
 * Works out one day's attendance figures for a pay stub. It takes up to two entry/exit pairs and
 * the bounds of up to two shifts, then adds worked minutes to WorkingTimeInmonth, tolerated
 * lateness minutes to AbsentEffecencyTime, and early-arrival, late-stay and permitted extra time
 * to Overtime1 (first shift) or Overtime2 (second shift). A zero TimeSpan means an unset time, and
 * the zero tests on the shift bounds pick one of three paths: a two-shift day, a shift-1 day or a
 * shift-2 day. Early credit is capped by the TES field, late credit by the TEE field, and the
 * date's overtimepermiss record can add time inside its from/to window. The method only adds to
 * the shared totals, so they grow across every call on the same window.
 */
using DataBase;
using System;
using System.Linq;
using System.Windows;

namespace Report.FolderReportUserControls
{
    public partial class WinPayStubBillReal : Window
    {
        void OvertimePermissandOther(DateTime _dates, TimeSpan _StartTime1, TimeSpan _EndTime1, TimeSpan _StartTime2, TimeSpan _EndTime2, TimeSpan _StartShift1, TimeSpan _EndShift1, TimeSpan _StartShift2, TimeSpan _EndShift2, TimeSpan _TES, TimeSpan _TEE)
        {
            // Any exception raised below is caught at the end and shown in a message box, and the
            // rest of the day's processing is skipped. One example is .Value on a null nullable
            // field of a settings, legal or permission record.
            try
            {
                // Records whether the Thursday block swapped TES and TEE, so the block at the end
                // knows to put the saved values back.
                bool flag = false;
                // Cleared on every call. They hold meaningful values only while a Thursday swap is
                // active, and they are read back only when flag is true.
                TESReplace = new TimeSpan(0, 0, 0);
                TEEReplace = new TimeSpan(0, 0, 0);

                // On Thursdays a settings row looked up by its English name can switch TES and TEE
                // to the legal-status hours. If no such row exists, or its flag is not true, the
                // normal TES and TEE apply.
                if (_dates.DayOfWeek == DayOfWeek.Thursday)
                {
                    var _settingsystemR = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayEffecencyOvertimeFlag").FirstOrDefault();
                    if (_settingsystemR != null)
                    {
                        if (_settingsystemR.SETTINGSYSTEM_FLAG == true)
                        {
                            // The current TES and TEE are saved before being overwritten, so the
                            // block at the end of the try can restore them.
                            TESReplace = TES;
                            TEEReplace = TEE;

                            // Only the hours and minutes of the legal-status values are kept, so
                            // any seconds are dropped. For example, a stored 00:45:30 becomes
                            // 00:45:00.
                            TES = new TimeSpan(leagalpublic.LEGALSTATUSPUBLIC_NSWHOURS.Value.Hours, leagalpublic.LEGALSTATUSPUBLIC_NSWHOURS.Value.Minutes, 0);
                            TEE = new TimeSpan(leagalpublic.LEGALSTATUSPUBLIC_NEWHOURS.Value.Hours, leagalpublic.LEGALSTATUSPUBLIC_NEWHOURS.Value.Minutes, 0);

                            flag = true;
                        }
                    }
                }

                // timeSpan is the zero value used throughout as "not set". zero is a scratch
                // difference: it starts at zero but is reassigned before each use.
                TimeSpan timeSpan = new TimeSpan(0, 0, 0);
                TimeSpan zero = new TimeSpan(0, 0, 0);
                // Both shift starts are set, so this is a two-shift day. The first attendance pair
                // is matched against shift 1 and credited to Overtime1, and the second pair is
                // matched against shift 2 and credited to Overtime2.
                if (_StartShift1 != timeSpan && _StartShift2 != timeSpan)
                {
                    // The first overtime-permission record whose date matches the day, or null. If
                    // several records share the date, only the first counts. A record with a null
                    // date makes .Value throw, which ends the day in the catch block.
                    var nPerssiondouble = overtimepermiss.Where(w => w.OVERTIMEPERMISS_DATE.Value.Date == _dates.Date).FirstOrDefault();
                    // A zero exit means the first pair was not completed, so nothing is computed
                    // for it.
                    if (_EndTime1 != timeSpan)
                    {
                        // Standard interval-overlap test. The visit and shift 1 overlap when the
                        // visit ends after the shift starts and begins before the shift ends. The
                        // non-overlapping case of the first pair adds nothing on this two-shift
                        // path.
                        if (_EndTime1 > _StartShift1 && _StartTime1 < _EndShift1)
                        {
                            // Early arrival. Worked minutes are then counted from the shift start,
                            // not from the arrival, and the early part becomes overtime instead.
                            if (_StartTime1 < _StartShift1)
                            {
                                if (TES != timeSpan)
                                {
                                    // Early minutes are capped by TES. For example, with shift 1
                                    // at 08:00, arrival at 07:20 and TES of 0:30, zero is 0:40.
                                    // TES is not greater than that, so Overtime1 grows by 0:30.
                                    zero = _StartShift1 - _StartTime1;
                                    if (TES > zero)
                                    { this.Overtime1 += zero; }
                                    else
                                    { this.Overtime1 += TES; }
                                }
                                // The first visit lasted past the end of shift 1, so all of shift
                                // 1 counts as worked. The code then checks whether the same visit
                                // also covers part of shift 2.
                                if (_EndTime1 > _EndShift1)
                                {
                                    this.WorkingTimeInmonth += _EndShift1.TotalMinutes - _StartShift1.TotalMinutes;

                                    if (_StartShift2 != timeSpan)
                                    {
                                        // Shift 2 starts before the first exit, so one visit spans
                                        // both shifts.
                                        if (_StartShift2 < _EndTime1)
                                        {
                                            if (TES != timeSpan)
                                            {
                                                // The gap between the end of shift 1 and the start
                                                // of shift 2 is credited, capped by TES.
                                                zero = _StartShift2 - _EndShift1;
                                                if (TES > zero)
                                                { this.Overtime1 += zero; }
                                                else
                                                { this.Overtime1 += TES; }
                                            }
                                            else
                                            {
                                                if (TES != timeSpan)
                                                {
                                                    zero = _StartShift2 - _EndTime1;
                                                    if (TES > zero)
                                                    { this.Overtime1 += (TES - zero); }
                                                }
                                            }
                                            // Worked minutes for shift 2 run from its start to
                                            // whichever comes first, the exit or the end of shift
                                            // 2. For example, with shift 2 from 14:00 to 18:00 and
                                            // an exit at 16:30, 150 minutes are added; with an
                                            // exit at 19:00, 240 minutes are added.
                                            if (_EndShift2 > _EndTime1)
                                            { this.WorkingTimeInmonth += _EndTime1.TotalMinutes - _StartShift2.TotalMinutes; }
                                            else { this.WorkingTimeInmonth += _EndShift2.TotalMinutes - _StartShift2.TotalMinutes; }
                                        }
                                    }
                                }
                                else
                                {
                                    // Early arrival, and the exit came at or before the end of
                                    // shift 1.
                                    if (_StartShift2 != timeSpan)
                                    {
                                        if (_StartShift2 < _EndTime1)
                                        {
                                            if (TES != timeSpan)
                                            {
                                                zero = _StartShift2 - _EndTime1;
                                                if (TES > zero)
                                                {
                                                    this.Overtime1 += zero;
                                                }
                                                else
                                                {
                                                    this.Overtime1 += TES;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The exit came before shift 2 starts, so only the
                                            // part of the visit inside the TES window before shift
                                            // 2 counts. For example, with shift 2 at 14:00 and TES
                                            // of 0:30 the window opens at 13:30, and an exit at
                                            // 13:50 adds 0:20 to Overtime1.
                                            if (TES != timeSpan)
                                            {
                                                if (_StartShift2 - TES < _EndTime1)
                                                {
                                                    this.Overtime1 += ((_EndTime1 - (_StartShift2 - TES)));
                                                }
                                            }
                                        }
                                    }
                                    // The visit is counted from the shift 1 start, because the
                                    // early part was handled as overtime above.
                                    this.WorkingTimeInmonth += ((_EndTime1.TotalMinutes - _StartShift1.TotalMinutes));
                                }
                            }
                            else
                            {

                                // On-time or late arrival. TABS is a tolerance in minutes, and
                                // lateness within it is added to AbsentEffecencyTime. For example,
                                // with a shift at 08:00 and TABS of 15, an arrival at 08:10 adds
                                // 10 and an arrival at 08:20 adds nothing. An arrival exactly at
                                // 08:00 adds 0.
                                if (TABS > 0)
                                {
                                    if (_StartTime1.TotalMinutes - _StartShift1.TotalMinutes <= TABS)
                                        AbsentEffecencyTime += _StartTime1.TotalMinutes - _StartShift1.TotalMinutes;
                                }
                                if (_EndTime1 > _EndShift1)
                                {
                                    // The worked minutes for a late or on-time arrival run from
                                    // the actual arrival to the end of shift 1.
                                    this.WorkingTimeInmonth += ((_EndShift1.TotalMinutes - _StartTime1.TotalMinutes));

                                    if (_StartShift2 != timeSpan)
                                    {
                                        if (_StartShift2 < _EndTime1)
                                        {
                                            // Same rule as above: shift 2 time runs from its start
                                            // to the earlier of the exit and the end of shift 2.
                                            if (_EndShift2 > _EndTime1)
                                            { this.WorkingTimeInmonth += _EndTime1.TotalMinutes - _StartShift2.TotalMinutes; }
                                            else { this.WorkingTimeInmonth += _EndShift2.TotalMinutes - _StartShift2.TotalMinutes; }
                                            if (TES != timeSpan)
                                            {
                                                // The gap between the shifts is credited, capped by
                                                // TES. For example, with shift 1 ending at 12:00,
                                                // shift 2 starting at 12:20 and TES of 0:30,
                                                // Overtime1 grows by 0:20.
                                                zero = _StartShift2 - _EndShift1;
                                                if (TES > zero)
                                                { this.Overtime1 += zero; }
                                                else { this.Overtime1 += TES; }
                                            }
                                        }
                                        else
                                        {
                                            // The exit came before shift 2, so only the slice of
                                            // the visit inside the TES window before shift 2
                                            // counts, as in the early-arrival branch above.
                                            if (TES != timeSpan)
                                            {
                                                if (_StartShift2 - TES < _EndTime1)
                                                {
                                                    this.Overtime1 += ((_EndTime1 - (_StartShift2 - TES)));
                                                }
                                            }
                                        }
                                    }
                                }

                                else { this.WorkingTimeInmonth += ((_EndTime1.TotalMinutes - _StartTime1.TotalMinutes)); }
                            }
                            // Late-stay credit for shift 1. It runs after the arrival branches, so
                            // it adds on top of any early or gap credit already given. A zero TEE
                            // turns it off.
                            if (TEE != timeSpan)
                            {
                                if (_EndShift1 < _EndTime1)
                                {
                                    if (_StartShift2 != timeSpan)
                                    {
                                        // The visit ran into shift 2. The stretch between the end
                                        // of shift 1 and the opening of shift 2's TES window is
                                        // credited, capped by TEE. For example, with shift 1
                                        // ending at 12:00, shift 2 at 14:00, TES of 0:30 and TEE
                                        // of 1:00, zero is 1:30, so 1:00 is added.
                                        if (_StartShift2 < _EndTime1)
                                        {
                                            zero = _StartShift2 - TES - _EndShift1;
                                            if (TEE > zero)
                                            { this.Overtime1 += zero; }
                                            else { this.Overtime1 += TEE; }
                                        }
                                        else
                                        {
                                            // The exit came before shift 2. If shift 2's TES
                                            // window opens at or after the end of shift 1 plus
                                            // TEE, the two windows do not touch, and the stay
                                            // after shift 1 is capped by TEE alone. For example,
                                            // with shift 1 ending at 12:00, TEE of 1:00, shift 2
                                            // at 15:00 and TES of 0:30, the window opens at 14:30,
                                            // so an exit at 12:40 adds 0:40.
                                            if (_StartShift2 - TES >= _EndShift1 + TEE)
                                            {
                                                zero = _EndTime1 - _EndShift1;
                                                if (TEE > zero)
                                                { this.Overtime1 += zero; }
                                                else { this.Overtime1 += TEE; }
                                            }
                                            else
                                            {
                                                // The TEE window runs into shift 2's TES window, and
                                                // the exit falls inside the TES window. Only the
                                                // time up to that window's opening is credited here,
                                                // without a TEE cap. The slice after it comes from
                                                // the TES credit given earlier. For example, with
                                                // shift 1 ending at 12:00, shift 2 at 14:00, TES of
                                                // 0:30, TEE of 2:00 and an exit at 13:45, this adds
                                                // 1:30 and the earlier branch adds 0:15.
                                                if (_StartShift2 - TES <= _EndTime1)
                                                {
                                                    zero = _StartShift2 - TES - _EndShift1;
                                                    this.Overtime1 += zero;
                                                }
                                                else
                                                {
                                                    // The exit came before shift 2's TES window opens,
                                                    // and the TEE window reaches past the exit, so the
                                                    // whole stay after shift 1 is credited.
                                                    if (_StartShift2 - TES >= _EndShift1)
                                                    {
                                                        zero = _EndTime1 - _EndShift1;
                                                        this.Overtime1 += zero;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        zero = _EndTime1 - _EndShift1;
                                        if (TEE > zero)
                                        { this.Overtime1 += zero; }
                                        else { this.Overtime1 += TEE; }
                                    }
                                }
                            }
                        }
                    }
                    // The second attendance pair against shift 2 follows the same pattern as the
                    // first pair against shift 1, with its credit going to Overtime2.
                    if (_EndTime2 != timeSpan)
                    {
                        // Same overlap test as for the first pair, here between the second visit
                        // and shift 2.
                        if (_EndTime2 > _StartShift2 && _StartTime2 < _EndShift2)
                        {
                            if (_StartTime2 < _StartShift2)
                            {
                                if (TES != timeSpan)
                                {
                                    // Early arrival for shift 2, capped by TES. For example, with
                                    // shift 2 at 14:00, arrival at 13:45 and TES of 0:30,
                                    // Overtime2 grows by 0:15.
                                    zero = _StartShift2 - _StartTime2;
                                    if (TES > zero)
                                    { this.Overtime2 += zero; }
                                    else { this.Overtime2 += TES; }
                                }

                                // Worked minutes run from the shift 2 start to the earlier of the
                                // exit and the end of shift 2.
                                if (_EndTime2 > _EndShift2)
                                {
                                    this.WorkingTimeInmonth += _EndShift2.TotalMinutes - _StartShift2.TotalMinutes;
                                }
                                else
                                {
                                    this.WorkingTimeInmonth += _EndTime2.TotalMinutes - _StartShift2.TotalMinutes;
                                }
                            }
                            else
                            {

                                // This tolerance test reads shift 2's arrival and start times.
                                if (TABS > 0)
                                {
                                    if (_StartTime2.TotalMinutes - _StartShift2.TotalMinutes <= TABS)
                                        AbsentEffecencyTime += _StartTime2.TotalMinutes - _StartShift2.TotalMinutes;
                                }

                                if (_EndTime2 > _EndShift2)
                                {
                                    // For an on-time or late arrival, worked minutes run from the
                                    // actual arrival to the earlier of the exit and the end of
                                    // shift 2.
                                    this.WorkingTimeInmonth += _EndShift2.TotalMinutes - _StartTime2.TotalMinutes;
                                }
                                else
                                {
                                    this.WorkingTimeInmonth += _EndTime2.TotalMinutes - _StartTime2.TotalMinutes;
                                }
                            }
                            // Late stay after shift 2, capped by TEE. For example, with shift 2
                            // ending at 18:00, exit at 19:10 and TEE of 1:00, 1:00 is added.
                            if (TEE != timeSpan)
                            {
                                if (_EndShift2 < _EndTime2)
                                {
                                    zero = _EndTime2 - _EndShift2;
                                    if (TEE > zero)
                                    { this.Overtime2 += zero; }
                                    else { this.Overtime2 += TEE; }
                                }
                            }


                            // With a permission record for the day, time inside its from/to window
                            // that lies beyond the TES/TEE windows is added to Overtime2, so the
                            // two kinds of credit do not overlap.
                            if (nPerssiondouble != null)
                            {
                                // The permission bounds are truncated to hours and minutes.
                                // timeSpan5 is the window's start and timeSpan6 its end.
                                TimeSpan timeSpan5 = new TimeSpan(nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value.Hours, nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value.Minutes, 0);
                                TimeSpan timeSpan6 = new TimeSpan(nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value.Hours, nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value.Minutes, 0);
                                // The after-shift part is considered only when the permission
                                // starts after the end of shift 1. The credit is then measured
                                // against the end of shift 2 plus TEE.
                                if (_EndShift1 < timeSpan5)
                                {
                                    if (TEE != timeSpan)
                                    {
                                        // The permission starts after the TEE window closes, so
                                        // the credit is the part of the permission that comes
                                        // before the exit. For example, with shift 2 ending at
                                        // 18:00, TEE of 0:30, a permission from 19:00 to 21:00 and
                                        // an exit at 20:15, the credit is 1:15. An exit at 22:00
                                        // gives the full 2:00.
                                        if (_EndShift2 + TEE < timeSpan5)
                                        {
                                            if (_EndTime2 > timeSpan5)
                                            {
                                                if (_EndTime2 > timeSpan6)
                                                { this.Overtime2 += (timeSpan6 - timeSpan5); }
                                                else { this.Overtime2 += (_EndTime2 - timeSpan5); }
                                            }
                                        }
                                        else if (_EndShift2 + TEE < timeSpan6)
                                        {
                                            if (_EndTime2 > _EndShift2 + TEE)
                                            {
                                                if (timeSpan6 > _EndTime2)
                                                { this.Overtime2 += (_EndTime2 - (_EndShift2 + TEE)); }
                                                else { this.Overtime2 += (timeSpan6 - (_EndShift2 + TEE)); }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With TEE zero there is no late-stay window, so the part
                                        // of the permission before the exit is credited in full.
                                        if (_EndTime2 > timeSpan5)
                                        {
                                            if (_EndTime2 > timeSpan6)
                                            { this.Overtime2 += (timeSpan6 - timeSpan5); }
                                            else { this.Overtime2 += (_EndTime2 - timeSpan5); }
                                        }
                                    }
                                }
                                // The permission ends before shift 2 starts, which covers time
                                // spent before the shift.
                                if (_StartShift2 > timeSpan6)
                                {
                                    if (TES != timeSpan)
                                    {
                                        // The permission ends before the TES window opens, so the
                                        // part of the permission after the arrival is credited.
                                        // For example, with shift 2 at 14:00, TES of 0:30, a
                                        // permission from 11:00 to 12:00 and an arrival at 11:30,
                                        // the credit is 0:30.
                                        if (_StartShift2 - TES > timeSpan6)
                                        {
                                            if (_StartTime2 < timeSpan6)
                                            {
                                                if (_StartTime2 > timeSpan5)
                                                { this.Overtime2 += (timeSpan6 - _StartTime2); }
                                                else { this.Overtime2 += (timeSpan6 - timeSpan5); }
                                            }
                                        }
                                        else if (_StartShift2 - TES > timeSpan5)
                                        {
                                            if (_StartTime2 < _StartShift2 - TES)
                                            {
                                                if (timeSpan5 < _StartTime2)
                                                { this.Overtime2 += ((_StartShift2 - TES) - _StartTime2); }
                                                else { this.Overtime2 += ((_StartShift2 - TES) - timeSpan5); }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With TES zero there is no early window, so the part of
                                        // the permission after the arrival is credited.
                                        if (_StartTime2 < timeSpan6)
                                        {
                                            if (_StartTime2 > timeSpan5)
                                            { this.Overtime2 += (timeSpan6 - _StartTime2); }
                                            else { this.Overtime2 += (timeSpan6 - timeSpan5); }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The second visit does not overlap shift 2. Two independent checks
                            // follow: a visit that starts after the shift ended, and a visit that
                            // ends before the shift started.
                            if (_StartTime2 > _EndShift2)
                            {
                                if (TEE != timeSpan)
                                {
                                    // timeSpan7 is the close of the late-stay window. For example,
                                    // with shift 2 ending at 18:00 and TEE of 1:00 it is 19:00, so
                                    // a visit from 18:20 to 20:00 adds 0:40.
                                    TimeSpan timeSpan7 = _EndShift2 + TEE;
                                    if (_StartTime2 < timeSpan7)
                                    {
                                        if (_EndTime2 > timeSpan7)
                                        { this.Overtime2 += (timeSpan7 - _StartTime2); }
                                        else { this.Overtime2 += (_EndTime2 - _StartTime2); }
                                    }
                                }

                                // These permission checks compare the raw record values, seconds
                                // included, not the truncated copies used in the overlap branch.
                                // They also add nothing when TEE is zero.
                                if (nPerssiondouble != null)
                                {
                                    // Only permissions that begin before the exit can add anything
                                    // here.
                                    if (nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value < _EndTime2)
                                    {
                                        // The permission is still open at the exit, so credit ends
                                        // at the exit.
                                        if (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value > _EndTime2)
                                        {
                                            // Arrival came after the permission began. If the
                                            // arrival was also past the TEE window, the whole
                                            // visit counts. Otherwise the part after the window
                                            // closes counts, so it does not double the TEE credit
                                            // just added.
                                            if (_StartTime2 > nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value)
                                            {
                                                if (TEE != timeSpan)
                                                {
                                                    TimeSpan timeSpan7 = _EndShift2 + TEE;
                                                    // This credit goes to Overtime2 for shift 2's
                                                    // attendance.
                                                    if (_StartTime2 > timeSpan7)
                                                    { this.Overtime2 += (_EndTime2 - _StartTime2); }
                                                    else
                                                    {
                                                        // This test reads shift 2's exit.
                                                        if (_EndTime2 > timeSpan7)
                                                        {
                                                            this.Overtime2 += (_EndTime2 - timeSpan7);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Arrival came before the permission began, so
                                                // credit starts at the later of the permission start
                                                // and the close of the TEE window, and runs to the
                                                // exit.
                                                if (TEE != timeSpan)
                                                {
                                                    TimeSpan timeSpan7 = _EndShift2 + TEE;
                                                    if (nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value > timeSpan7)
                                                    { this.Overtime2 += (_EndTime2 - nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value); }
                                                    else
                                                    {
                                                        if (_EndTime2 > timeSpan7)
                                                        {
                                                            this.Overtime2 += (_EndTime2 - timeSpan7);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The permission closed at or before the exit, so
                                            // credit ends at the permission end. It starts at the
                                            // later of the arrival and the close of the TEE
                                            // window.
                                            if (_StartTime2 > nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value)
                                            {
                                                if (TEE != timeSpan)
                                                {
                                                    TimeSpan timeSpan11 = _EndShift2 + TEE;
                                                    if (_StartTime2 > timeSpan11)
                                                    { this.Overtime2 += (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value - _StartTime2); }
                                                    else
                                                    {
                                                        if (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value > timeSpan11)
                                                        {
                                                            this.Overtime2 += (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value - timeSpan11);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (TEE != timeSpan)
                                                {
                                                    // This branch measures against the end of shift 2
                                                    // plus TEE, and its credit goes to Overtime2.
                                                    TimeSpan timeSpan12 = _EndShift2 + TEE;
                                                    if (nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value > timeSpan12)
                                                    { this.Overtime2 += (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value - nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value); }
                                                    else
                                                    {
                                                        if (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value > timeSpan12)
                                                        {
                                                            this.Overtime2 += (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value - timeSpan12);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The visit ended before shift 2 started, so only the slice inside the
                            // TES window counts. For example, with shift 2 at 14:00 and TES of
                            // 0:45 the window opens at 13:15, and a visit from 12:50 to 13:40 adds
                            // 0:25 to Overtime2.
                            if (_EndTime2 < _StartShift2)
                            {
                                if (TES != timeSpan)
                                {
                                    TimeSpan timeSpan15 = _StartShift2 - TES;
                                    if (timeSpan15 < _EndTime2)
                                    {
                                        if (_StartTime2 > timeSpan15)
                                        {
                                            this.Overtime2 += (_EndTime2 - _StartTime2);
                                        }
                                        else { this.Overtime2 += (_EndTime2 - timeSpan15); }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (_EndShift1 != timeSpan)
                {
                    // This path is reached when a shift start is zero and shift 1 has an end, so
                    // it is a shift-1 day. Only the first pair is used, and all credit goes to
                    // Overtime1.
                    if (_EndTime1 != timeSpan)
                    {
                        // Overlap test between the first visit and shift 1.
                        if (_EndTime1 > _StartShift1 && _StartTime1 < _EndShift1)
                        {
                            if (_StartTime1 < _StartShift1)
                            {
                                if (TES != timeSpan)
                                {
                                    // Early arrival, capped by TES. For example, with a shift at
                                    // 08:00, arrival at 07:45 and TES of 0:30, Overtime1 grows by
                                    // 0:15.
                                    zero = _StartShift1 - _StartTime1;
                                    if (TES > zero)
                                    { this.Overtime1 += zero; }
                                    else { this.Overtime1 += TES; }
                                }

                                // Worked minutes run from the shift start to the earlier of the
                                // exit and the shift end, since the early part was counted as
                                // overtime.
                                if (_EndTime1 > _EndShift1)
                                {
                                    this.WorkingTimeInmonth += _EndShift1.TotalMinutes - _StartShift1.TotalMinutes;
                                }
                                else
                                {
                                    this.WorkingTimeInmonth += _EndTime1.TotalMinutes - _StartShift1.TotalMinutes;
                                }
                            }
                            else
                            {

                                // Lateness within TABS minutes is added to AbsentEffecencyTime.
                                // Lateness beyond TABS adds nothing.
                                if (TABS > 0)
                                {
                                    if (_StartTime1.TotalMinutes - _StartShift1.TotalMinutes <= TABS)
                                        AbsentEffecencyTime += _StartTime1.TotalMinutes - _StartShift1.TotalMinutes;
                                }

                                // For an on-time or late arrival, worked minutes run from the
                                // actual arrival to the earlier of the exit and the shift end.
                                if (_EndTime1 > _EndShift1)
                                {
                                    this.WorkingTimeInmonth += _EndShift1.TotalMinutes - _StartTime1.TotalMinutes;
                                }
                                else
                                {
                                    this.WorkingTimeInmonth += _EndTime1.TotalMinutes - _StartTime1.TotalMinutes;
                                }
                            }
                            // Late stay after shift 1, capped by TEE. This path has no second
                            // shift to leave a gap before.
                            if (TEE != timeSpan)
                            {
                                if (_EndShift1 < _EndTime1)
                                {
                                    zero = _EndTime1 - _EndShift1;
                                    if (TEE > zero)
                                    { this.Overtime1 += zero; }
                                    else { this.Overtime1 += TEE; }
                                }
                            }
                            // The day's permission record is looked up here, inside the overlap
                            // branch. The first match is used.
                            var nPerssiondouble = overtimepermiss.Where(w => w.OVERTIMEPERMISS_DATE.Value.Date == _dates.Date).FirstOrDefault();

                            if (nPerssiondouble != null)
                            {
                                TimeSpan timeSpan5 = new TimeSpan(nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value.Hours, nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value.Minutes, 0);
                                TimeSpan timeSpan6 = new TimeSpan(nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value.Hours, nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value.Minutes, 0);
                                // Permission time after shift 1 that lies beyond the TEE window is
                                // added. The same rule applied to shift 2 above is used here with
                                // shift 1's end and exit.
                                if (_EndShift1 < timeSpan5)
                                {
                                    if (TEE != timeSpan)
                                    {
                                        // The permission starts after the TEE window closes, so
                                        // the part of the permission before the exit is credited.
                                        // For example, with a permission from 17:00 to 18:00 and
                                        // an exit at 17:40, the credit is 0:40.
                                        if (_EndShift1 + TEE < timeSpan5)
                                        {
                                            if (_EndTime1 > timeSpan5)
                                            {
                                                if (_EndTime1 > timeSpan6)
                                                { this.Overtime1 += (timeSpan6 - timeSpan5); }
                                                else { this.Overtime1 += (_EndTime1 - timeSpan5); }
                                            }
                                        }
                                        else if (_EndShift1 + TEE < timeSpan6)
                                        {
                                            if (_EndTime1 > _EndShift1 + TEE)
                                            {
                                                if (timeSpan6 > _EndTime1)
                                                { this.Overtime1 += (_EndTime1 - (_EndShift1 + TEE)); }
                                                else { this.Overtime1 += (timeSpan6 - (_EndShift1 + TEE)); }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (_EndTime1 > timeSpan5)
                                        {
                                            if (_EndTime1 > timeSpan6)
                                            { this.Overtime1 += (timeSpan6 - timeSpan5); }
                                            else { this.Overtime1 += (_EndTime1 - timeSpan5); }
                                        }
                                    }
                                }

                                // The permission ends before shift 1 starts. Time in it after the
                                // arrival and before the TES window is credited, following the
                                // same cases as for shift 2 above.
                                if (_StartShift1 > timeSpan6)
                                {
                                    if (TES != timeSpan)
                                    {
                                        // The permission ends before the TES window opens, so the
                                        // part of the permission after the arrival is credited.
                                        // For example, with a permission from 06:00 to 07:00 and
                                        // an arrival at 06:20, the credit is 0:40.
                                        if (_StartShift1 - TES > timeSpan6)
                                        {
                                            if (_StartTime1 < timeSpan6)
                                            {
                                                if (_StartTime1 > timeSpan5)
                                                { this.Overtime1 += (timeSpan6 - _StartTime1); }
                                                else { this.Overtime1 += (timeSpan6 - timeSpan5); }
                                            }
                                        }
                                        else if (_StartShift1 - TES > timeSpan5)
                                        {
                                            if (_StartTime1 < _StartShift1 - TES)
                                            {
                                                if (timeSpan5 < _StartTime1)
                                                { this.Overtime1 += ((_StartShift1 - TES) - _StartTime1); }
                                                else { this.Overtime1 += ((_StartShift1 - TES) - timeSpan5); }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With TES zero there is no early window, so the part of
                                        // the permission after the arrival is credited.
                                        if (_StartTime1 < timeSpan6)
                                        {
                                            if (_StartTime1 > timeSpan5)
                                            { this.Overtime1 += (timeSpan6 - _StartTime1); }
                                            else { this.Overtime1 += (timeSpan6 - timeSpan5); }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The day's permission record is looked up here for a visit that does
                            // not overlap shift 1.
                            var nPerssiondouble = overtimepermiss.Where(w => w.OVERTIMEPERMISS_DATE.Value.Date == _dates.Date).FirstOrDefault();
                            // Arrival came after shift 1 ended. The part of the visit inside the
                            // TEE window is credited first, then permission time beyond it.
                            if (_StartTime1 > _EndShift1)
                            {
                                if (TEE != timeSpan)
                                {
                                    TimeSpan timeSpan7 = _EndShift1 + TEE;
                                    if (_StartTime1 < timeSpan7)
                                    {
                                        // For example, with shift 1 ending at 16:00 and TEE of
                                        // 0:30, a visit from 16:10 to 17:00 adds 0:20, the part
                                        // before 16:30.
                                        if (_EndTime1 > timeSpan7)
                                        { this.Overtime1 += (timeSpan7 - _StartTime1); }
                                        else { this.Overtime1 += (_EndTime1 - _StartTime1); }
                                    }
                                }

                                if (nPerssiondouble != null)
                                {
                                    // The raw permission bounds are used here with seconds intact.
                                    // Nothing is credited when TEE is zero.
                                    if (nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value < _EndTime1)
                                    {
                                        if (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value > _EndTime1)
                                        {
                                            // Arrival came after the permission began and the
                                            // permission outlasts the exit. For example, with
                                            // shift 1 ending at 16:00, TEE of 0:30, a permission
                                            // from 16:00 to 20:00 and a visit from 16:10 to 19:00,
                                            // the TEE step gives 0:20 and this step 2:30, so the
                                            // whole visit is credited.
                                            if (_StartTime1 > nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value)
                                            {
                                                if (TEE != timeSpan)
                                                {
                                                    TimeSpan timeSpan7 = _EndShift1 + TEE;
                                                    if (_StartTime1 > timeSpan7)
                                                    { this.Overtime1 += (_EndTime1 - _StartTime1); }
                                                    else
                                                    {
                                                        if (_EndTime1 > timeSpan7)
                                                        {
                                                            this.Overtime1 += (_EndTime1 - timeSpan7);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Arrival came before the permission began, so
                                                // credit runs from the later of the permission start
                                                // and the close of the TEE window to the exit.
                                                if (TEE != timeSpan)
                                                {
                                                    TimeSpan timeSpan8 = _EndShift1 + TEE;
                                                    if (nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value > timeSpan8)
                                                    { this.Overtime1 += (_EndTime1 - nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value); }
                                                    else
                                                    {
                                                        if (_EndTime1 > timeSpan8)
                                                        {
                                                            this.Overtime1 += (_EndTime1 - timeSpan8);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The permission closed at or before the exit, so
                                            // credit ends at the permission end and starts at the
                                            // later of the arrival and the close of the TEE
                                            // window.
                                            if (_StartTime1 > nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value)
                                            {
                                                if (TEE != timeSpan)
                                                {
                                                    TimeSpan timeSpan9 = _EndShift1 + TEE;
                                                    if (_StartTime1 > timeSpan9)
                                                    { this.Overtime1 += (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value - _StartTime1); }
                                                    else
                                                    {
                                                        if (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value > timeSpan9)
                                                        {
                                                            this.Overtime1 += (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value - timeSpan9);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Arrival came before the permission began and the
                                                // permission closed by the exit, so at most the
                                                // whole permission is credited. It is trimmed if it
                                                // starts inside the TEE window.
                                                if (TEE != timeSpan)
                                                {
                                                    TimeSpan timeSpan10 = _EndShift1 + TEE;
                                                    if (nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value > timeSpan10)
                                                    { this.Overtime1 += (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value - nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value); }
                                                    else
                                                    {
                                                        if (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value > timeSpan10)
                                                        {
                                                            this.Overtime1 += (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value - timeSpan10);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }


                            }
                            // The visit ended before shift 1 started, so only the slice inside the
                            // TES window counts. For example, with a shift at 08:00 and TES of
                            // 1:00 the window opens at 07:00, and a visit from 06:30 to 07:20 adds
                            // 0:20.
                            if (_EndTime1 < _StartShift1)
                            {
                                if (TES != timeSpan)
                                {
                                    TimeSpan timeSpan14 = _StartShift1 - TES;
                                    if (timeSpan14 < _EndTime1)
                                    {
                                        if (_StartTime1 > timeSpan14)
                                        {
                                            this.Overtime1 += (_EndTime1 - _StartTime1);
                                        }
                                        else { this.Overtime1 += (_EndTime1 - timeSpan14); }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (_EndShift2 != timeSpan)
                {
                    // This path is reached when a shift start is zero, shift 1 has no end and
                    // shift 2 has one, so it is a shift-2 day. Only the second pair is used, and
                    // all credit goes to Overtime2.
                    if (_EndTime2 != timeSpan)
                    {
                        // Overlap test between the second visit and shift 2.
                        if (_EndTime2 > _StartShift2 && _StartTime2 < _EndShift2)
                        {
                            if (_StartTime2 < _StartShift2)
                            {
                                if (TES != timeSpan)
                                {
                                    // Early arrival for shift 2, capped by TES.
                                    zero = _StartShift2 - _StartTime2;
                                    if (TES > zero)
                                    { this.Overtime2 += zero; }
                                    else { this.Overtime2 += TES; }
                                }
                                // Worked minutes run from the shift start to the earlier of the
                                // exit and the shift end.
                                if (_EndTime2 > _EndShift2)
                                {
                                    this.WorkingTimeInmonth += _EndShift2.TotalMinutes - _StartShift2.TotalMinutes;
                                }
                                else
                                {
                                    this.WorkingTimeInmonth += _EndTime2.TotalMinutes - _StartShift2.TotalMinutes;
                                }

                            }
                            else
                            {
                                // This tolerance test reads shift 2's times, as this branch
                                // handles only shift 2.
                                if (TABS > 0)
                                {
                                    if (_StartTime2.TotalMinutes - _StartShift2.TotalMinutes <= TABS)
                                        AbsentEffecencyTime += _StartTime2.TotalMinutes - _StartShift2.TotalMinutes;
                                }

                                // For an on-time or late arrival, worked minutes run from the
                                // actual arrival to the earlier of the exit and the shift end.
                                if (_EndTime2 > _EndShift2)
                                {
                                    this.WorkingTimeInmonth += _EndShift2.TotalMinutes - _StartTime2.TotalMinutes;
                                }
                                else
                                {
                                    this.WorkingTimeInmonth += _EndTime2.TotalMinutes - _StartTime2.TotalMinutes;
                                }

                            }
                            // Late stay after shift 2, capped by TEE.
                            if (TEE != timeSpan)
                            {
                                if (_EndShift2 < _EndTime2)
                                {
                                    zero = _EndTime2 - _EndShift2;
                                    if (TEE > zero)
                                    { this.Overtime2 += zero; }
                                    else { this.Overtime2 += TEE; }
                                }
                            }

                            // The day's permission record is looked up here, inside the overlap
                            // branch.
                            var nPerssiondouble = overtimepermiss.Where(w => w.OVERTIMEPERMISS_DATE.Value.Date == _dates.Date).FirstOrDefault();

                            if (nPerssiondouble != null)
                            {
                                // Truncated permission bounds: timeSpan6 is the start and
                                // timeSpan7 the end, so the names are shifted by one compared with
                                // the two-shift path.
                                TimeSpan timeSpan6 = new TimeSpan(nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value.Hours, nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value.Minutes, 0);
                                TimeSpan timeSpan7 = new TimeSpan(nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value.Hours, nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value.Minutes, 0);
                                // The start of the late-stay permission is compared with the end
                                // of shift 2.
                                if (_EndShift2 < timeSpan6)
                                {
                                    if (TEE != timeSpan)
                                    {
                                        // The permission starts after the TEE window closes, so
                                        // the part of the permission before the exit is credited.
                                        if (_EndShift2 + TEE < timeSpan6)
                                        {
                                            if (_EndTime2 > timeSpan6)
                                            {
                                                if (_EndTime2 > timeSpan7)
                                                { this.Overtime2 += (timeSpan7 - timeSpan6); }
                                                else { this.Overtime2 += (_EndTime2 - timeSpan6); }
                                            }
                                        }
                                        else if (_EndShift2 + TEE < timeSpan7)
                                        {
                                            if (_EndTime2 > _EndShift2 + TEE)
                                            {
                                                if (timeSpan7 > _EndTime2)
                                                { this.Overtime2 += (_EndTime2 - (_EndShift2 + TEE)); }
                                                else { this.Overtime2 += (timeSpan7 - (_EndShift2 + TEE)); }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (_EndTime2 > timeSpan6)
                                        {
                                            if (_EndTime2 > timeSpan7)
                                            { this.Overtime2 += (timeSpan7 - timeSpan6); }
                                            else { this.Overtime2 += (_EndTime2 - timeSpan6); }
                                        }
                                    }
                                }
                                // The permission ends before shift 2 starts. Time in it after the
                                // arrival and before the TES window is credited.
                                if (_StartShift2 > timeSpan7)
                                {
                                    if (TES != timeSpan)
                                    {
                                        if (_StartShift2 - TES > timeSpan7)
                                        {
                                            if (_StartTime2 < timeSpan7)
                                            {
                                                if (_StartTime2 > timeSpan6)
                                                { this.Overtime2 += (timeSpan7 - _StartTime2); }
                                                else { this.Overtime2 += (timeSpan7 - timeSpan6); }
                                            }
                                        }
                                        else if (_StartShift2 - TES > timeSpan6)
                                        {
                                            if (_StartTime2 < _StartShift2 - TES)
                                            {
                                                if (timeSpan6 < _StartTime2)
                                                { this.Overtime2 += ((_StartShift2 - TES) - _StartTime2); }
                                                else { this.Overtime2 += ((_StartShift2 - TES) - timeSpan6); }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With TES zero, the part of the permission after the
                                        // arrival is credited.
                                        if (_StartTime2 < timeSpan7)
                                        {
                                            if (_StartTime2 > timeSpan6)
                                            { this.Overtime2 += (timeSpan7 - _StartTime2); }
                                            else { this.Overtime2 += (timeSpan7 - timeSpan6); }
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // The day's permission record is looked up here for a visit that does
                            // not overlap shift 2.
                            var nPerssiondouble = overtimepermiss.Where(w => w.OVERTIMEPERMISS_DATE.Value.Date == _dates.Date).FirstOrDefault();
                            // Arrival came after shift 2 ended. The time inside the TEE window is
                            // credited, then permission time beyond it.
                            if (_StartTime2 > _EndShift2)
                            {
                                if (TEE != timeSpan)
                                {
                                    TimeSpan timeSpan10 = _EndShift2 + TEE;
                                    if (_StartTime2 < timeSpan10)
                                    {
                                        if (_EndTime2 > timeSpan10)
                                        { this.Overtime2 += (timeSpan10 - _StartTime2); }
                                        else { this.Overtime2 += (_EndTime2 - _StartTime2); }
                                    }
                                }

                                if (nPerssiondouble != null)
                                {
                                    // The raw permission bounds are used here with seconds intact.
                                    // Nothing is credited when TEE is zero.
                                    if (nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value < _EndTime2)
                                    {
                                        if (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value > _EndTime2)
                                        {
                                            if (_StartTime2 > nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value)
                                            {
                                                if (TEE != timeSpan)
                                                {
                                                    TimeSpan timeSpan11 = _EndShift2 + TEE;
                                                    // This credit goes to Overtime2.
                                                    if (_StartTime2 > timeSpan11)
                                                    { this.Overtime2 += (_EndTime2 - _StartTime2); }
                                                    else
                                                    {
                                                        // This test reads shift 2's exit.
                                                        if (_EndTime2 > timeSpan11)
                                                        {
                                                            this.Overtime2 += (_EndTime2 - timeSpan11);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Arrival came before the permission began, so
                                                // credit runs from the later of the permission start
                                                // and the close of the TEE window to the exit.
                                                if (TEE != timeSpan)
                                                {
                                                    TimeSpan timeSpan12 = _EndShift2 + TEE;
                                                    if (nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value > timeSpan12)
                                                    { this.Overtime2 += (_EndTime2 - nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value); }
                                                    else
                                                    {
                                                        if (_EndTime2 > timeSpan12)
                                                        {
                                                            this.Overtime2 += (_EndTime2 - timeSpan12);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The permission closed at or before the exit, so
                                            // credit ends at the permission end and starts at the
                                            // later of the arrival and the close of the TEE
                                            // window.
                                            if (_StartTime2 > nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value)
                                            {
                                                if (TEE != timeSpan)
                                                {
                                                    TimeSpan timeSpan13 = _EndShift2 + TEE;
                                                    if (_StartTime2 > timeSpan13)
                                                    { this.Overtime2 += (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value - _StartTime2); }
                                                    else
                                                    {
                                                        if (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value > timeSpan13)
                                                        {
                                                            this.Overtime2 += (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value - timeSpan13);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (TEE != timeSpan)
                                                {
                                                    // This branch measures against the end of shift 2
                                                    // plus TEE, and its credit goes to Overtime2.
                                                    TimeSpan timeSpan14 = _EndShift2 + TEE;
                                                    if (nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value > timeSpan14)
                                                    { this.Overtime2 += (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value - nPerssiondouble.OVERTIMEPERMISS_FROMTIME.Value); }
                                                    else
                                                    {
                                                        if (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value > timeSpan14)
                                                        {
                                                            this.Overtime2 += (nPerssiondouble.OVERTIMEPERMISS_TOTIME.Value - timeSpan14);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The visit ended before shift 2 started, so only the slice inside the
                            // TES window counts toward Overtime2.
                            if (_EndTime2 < _StartShift2)
                            {
                                if (TES != timeSpan)
                                {
                                    TimeSpan timeSpan17 = _StartShift2 - TES;
                                    if (timeSpan17 < _EndTime2)
                                    {
                                        if (_StartTime2 > timeSpan17)
                                        {
                                            this.Overtime2 += (_EndTime2 - _StartTime2);
                                        }
                                        else { this.Overtime2 += (_EndTime2 - timeSpan17); }
                                    }
                                }
                            }
                        }

                    }
                }
                // The Thursday swap is undone here, so later calls see the normal TES and TEE.
                // TESReplace and TEEReplace keep their values until the next call clears them.
                if (flag)
                {
                    this.TES = TESReplace;
                    this.TEE = TEEReplace;
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown to the user. The day's figures added before the
                // failure stay in the totals.
                MessageBox.Show(ex.Message, "خطا");
            }
        }

    }
}
