/*
 * Turns one day's records into durations for the monthly state. GetMission takes the shift bounds,
 * the day's in/out cycles and missions, and returns GardeshMission while handing back
 * karkardAllMission through an out parameter. Where a mission overlaps a recorded in/out cycle, it
 * appends a note to the shared descriptionDayly field. GetNightAndNobatKari and
 * GetNightOnEzafekari run the same arithmetic: the overlap of an interval with a night window,
 * plus its overlap with that window moved one day back. None of the methods depends on another
 * having run first.
 */
using DataBase;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.Class
{
    public partial class getMonthlyState
    {
        /// <summary>
        /// Returns the GardeshMission total and sets karkardAllmiss to the karkardAllMission total.
        /// _missionvac picks the mode: 0 runs the full rules for missions with MISSION_TYPE above
        /// zero and equal to zero, 1 and 2 only sum the lengths of MISSION_TYPE 0 missions into the
        /// return value, and any other value leaves both totals at zero. Every MISSION_TYPE 0
        /// mission needs both date values set, because .Value is read on them and throws on null.
        /// </summary>
        public TimeSpan GetMission(DateTime _ShiftIn, DateTime _ShiftOut, List<PayRollInOutCycle> _InOutList, List<PayRollMission> _lstMission, out TimeSpan karkardAllmiss, int _missionvac = 0)
        {
            //جمع كل ماموريت هاي روزانه
            TimeSpan GardeshMission = new TimeSpan(0, 0, 0);
            // Second total, handed back through karkardAllmiss. For MISSION_TYPE 1 and 2 it
            // receives the shift length, and for MISSION_TYPE 0 the clipping steps below add the
            // part of each mission that lies within the shift.
            TimeSpan karkardAllMission = new TimeSpan(0, 0, 0);
            if (_missionvac == 0)
            {
                // Only the first mission with MISSION_TYPE above zero decides whether this block
                // runs. The amounts below are read from the first entry of the whole list, and
                // only when that list holds exactly one mission.
                PayRollMission missionM = _lstMission.Where(w => w.MISSION_TYPE > 0).FirstOrDefault();
                //اگر ماموریت ساعتی باشد
                if (missionM != null)
                {
                    //  باشد InOutCycleاگر ورود و خروج پرسنل ثبت شده
                    if (_InOutList.Count > 0)
                    {
                        //اگر بازه ورود و خروج با بازه ماموریت تداخل داشته باشد
                        PayRollInOutCycle inOutWithMission = _InOutList.Where(w => w.INOUTCTCLE_IN.Value < _ShiftOut && w.INOUTCTCLE_OUT > _ShiftIn).FirstOrDefault();
                        // A cycle overlaps the shift when it starts before the shift ends and ends
                        // after the shift starts, so touching endpoints do not count. Example: for
                        // shift 08:00–16:00, a cycle 15:00–18:00 overlaps and 16:00–18:00 does
                        // not. Any overlapping cycle blocks the amounts and only adds the note. A
                        // null out time never matches, while a null in time throws on .Value.
                        if (inOutWithMission != null)
                            descriptionDayly += "تداخل ماموریت با ورود و خروج ,";
                        else
                        {
                            // With more than one mission in the list, nothing is added here, even
                            // though a MISSION_TYPE above zero mission exists.
                            if (_lstMission.Count == 1)
                            {
                                // With exactly one entry in the list, this first entry is
                                // missionM.
                                if (_lstMission.FirstOrDefault().MISSION_TYPE == 1)
                                {
                                    // Example: shift 08:00–16:00 adds 8 hours to both totals.
                                    GardeshMission += (_ShiftOut - _ShiftIn);
                                    karkardAllMission += (_ShiftOut - _ShiftIn);
                                }
                                else if (_lstMission.FirstOrDefault().MISSION_TYPE == 2)
                                {
                                    // MISSION_TYPE 2 adds a full 24 hours to GardeshMission, while
                                    // karkardAllMission still gets only the shift length, e.g. 8
                                    // hours for an 08:00–16:00 shift.
                                    GardeshMission += new TimeSpan(24, 0, 0);
                                    karkardAllMission += (_ShiftOut - _ShiftIn);
                                }
                            }
                        }
                    }
                    else
                    {
                        #region Missin 
                        // Same amounts as above, reached when no in/out cycle is recorded for the
                        // day.
                        if (_lstMission.Count == 1)
                        {
                            if (_lstMission.FirstOrDefault().MISSION_TYPE == 1)
                            {
                                GardeshMission += (_ShiftOut - _ShiftIn);
                                karkardAllMission += (_ShiftOut - _ShiftIn);
                            }
                            else if (_lstMission.FirstOrDefault().MISSION_TYPE == 2)
                            {
                                GardeshMission += new TimeSpan(24, 0, 0);
                                karkardAllMission += (_ShiftOut - _ShiftIn);
                            }
                        }
                        #endregion
                    }
                }
                //اگر ماموریت روزانه باشد                       
                List<PayRollMission> MissionR = _lstMission.Where(w => w.MISSION_TYPE == 0).ToList();
                // MISSION_TYPE 0 missions are handled independently of the block above, so one day
                // can collect amounts from both.
                if (MissionR.Count > 0)
                {
                    //  باشد InOutCycleاگر ورود و خروج پرسنل ثبت شده
                    if (_InOutList.Count > 0)
                    {
                        // Same overlap test as for the other missions. Its result decides between
                        // checking each mission against the cycles and the plain clipping loop
                        // further down.
                        PayRollInOutCycle inOutWithMission = _InOutList.Where(w => w.INOUTCTCLE_IN.Value < _ShiftOut && w.INOUTCTCLE_OUT > _ShiftIn).FirstOrDefault();
                        if (inOutWithMission != null)
                        {
                            // Each mission is compared with all cycles, not just with
                            // inOutWithMission.
                            foreach (var item in MissionR)
                            {
                                // t is a cycle that fully encloses the mission. The mission's
                                // length then goes into GardeshMission only, and karkardAllMission
                                // is not increased for this mission.
                                var t = _InOutList.Where(w => w.INOUTCTCLE_IN.Value <= item.MISSION_INDATETIME && w.INOUTCTCLE_OUT >= item.MISSION_OUTDATETIME).FirstOrDefault();
                                if (t != null)
                                {
                                    GardeshMission += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value;
                                }

                                // t1 is a cycle ending strictly inside the mission, and t2 below
                                // is one starting strictly inside it. Either one appends the note,
                                // so one mission can add it twice. Example: mission 10:00–14:00
                                // and cycle 08:00–12:00 gives t1 but no t.
                                var t1 = _InOutList.Where(w => w.INOUTCTCLE_OUT.Value > item.MISSION_INDATETIME && w.INOUTCTCLE_OUT.Value < item.MISSION_OUTDATETIME).FirstOrDefault();
                                if (t1 != null)
                                {
                                    descriptionDayly += "تداخل ماموریت با ورود و خروج ,";
                                }
                                var t2 = _InOutList.Where(w => w.INOUTCTCLE_IN.Value > item.MISSION_INDATETIME && w.INOUTCTCLE_IN.Value < item.MISSION_OUTDATETIME).FirstOrDefault();

                                if (t2 != null)
                                {
                                    descriptionDayly += "تداخل ماموریت با ورود و خروج ,";
                                }

                                //اگر نتیجه جستجو خالی باشد
                                if (t == null && t1 == null && t2 == null)
                                {
                                    // Reached when every cycle lies outside the mission, at most
                                    // touching its start or end. The full length goes into
                                    // GardeshMission, and only the part inside the shift goes into
                                    // karkardAllMission.
                                    GardeshMission += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value;
                                    if (inOutWithMission.INOUTCTCLE_IN.Value <= item.MISSION_INDATETIME && inOutWithMission.INOUTCTCLE_OUT >= item.MISSION_OUTDATETIME)
                                        karkardAllMission += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value;
                                    // Clipping to the shift, first case: a mission inside the
                                    // shift adds its whole length. Example: shift 08:00–16:00 and
                                    // mission 09:00–11:00 add 2 hours.
                                    if (_ShiftIn <= item.MISSION_INDATETIME && _ShiftOut >= item.MISSION_OUTDATETIME)
                                    {
                                        karkardAllMission += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value;
                                    }
                                    else if (_ShiftIn >= item.MISSION_INDATETIME && _ShiftIn < item.MISSION_OUTDATETIME)
                                    {
                                        // Mission starts at or before the shift start. This adds
                                        // from shift start to mission end, or the whole shift when
                                        // the mission runs past the shift end. Example: mission
                                        // 06:00–10:00 with shift 08:00–16:00 adds 2 hours.
                                        if (_ShiftOut >= item.MISSION_OUTDATETIME)
                                        {
                                            karkardAllMission += item.MISSION_OUTDATETIME.Value - _ShiftIn;
                                        }
                                        else
                                            karkardAllMission += (_ShiftOut - _ShiftIn);
                                    }
                                    else if (_ShiftOut >= item.MISSION_INDATETIME && _ShiftIn < item.MISSION_OUTDATETIME)
                                    {
                                        // Mission starts during the shift and ends after it.
                                        // Example: mission 14:00–18:00 with shift 08:00–16:00 adds
                                        // 16:00 − 14:00 = 2 hours. A mission starting exactly at
                                        // the shift end lands here and adds zero. Missions ending
                                        // at or before the shift start add nothing.
                                        if (_ShiftIn < item.MISSION_INDATETIME)
                                        {
                                            if (_ShiftOut <= item.MISSION_OUTDATETIME)
                                            {
                                                karkardAllMission += (_ShiftOut - item.MISSION_INDATETIME).Value;
                                            }
                                            else
                                                karkardAllMission += (item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME).Value;
                                        }
                                        else
                                        {
                                            if (_ShiftOut <= item.MISSION_OUTDATETIME)
                                            {
                                                karkardAllMission += (_ShiftOut - _ShiftIn);
                                            }
                                            else
                                                karkardAllMission += (item.MISSION_OUTDATETIME - _ShiftIn).Value;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No cycle overlaps the shift. Each mission's full length goes to
                            // GardeshMission, and karkardAllMission gets the shift-clipped part
                            // using the same three cases as above.
                            foreach (var item in MissionR)
                            {
                                GardeshMission += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value;
                                if (_ShiftIn <= item.MISSION_INDATETIME && _ShiftOut >= item.MISSION_OUTDATETIME)
                                {
                                    karkardAllMission += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value;
                                }
                                else if (_ShiftIn >= item.MISSION_INDATETIME && _ShiftIn < item.MISSION_OUTDATETIME)
                                {
                                    if (_ShiftOut >= item.MISSION_OUTDATETIME)
                                    {
                                        karkardAllMission += item.MISSION_OUTDATETIME.Value - _ShiftIn;
                                    }
                                    else
                                        karkardAllMission += (_ShiftOut - _ShiftIn);
                                }
                                else if (_ShiftOut >= item.MISSION_INDATETIME && _ShiftIn < item.MISSION_OUTDATETIME)
                                {
                                    if (_ShiftIn < item.MISSION_INDATETIME)
                                    {
                                        if (_ShiftOut <= item.MISSION_OUTDATETIME)
                                        {
                                            karkardAllMission += (_ShiftOut - item.MISSION_INDATETIME).Value;
                                        }
                                        else
                                            karkardAllMission += (item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME).Value;
                                    }
                                    else
                                    {
                                        if (_ShiftOut <= item.MISSION_OUTDATETIME)
                                        {
                                            karkardAllMission += (_ShiftOut - _ShiftIn);
                                        }
                                        else
                                            karkardAllMission += (item.MISSION_OUTDATETIME - _ShiftIn).Value;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // No cycle is recorded at all, so the same loop as just above runs.
                        foreach (var item in MissionR)
                        {
                            GardeshMission += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value;
                            if (_ShiftIn <= item.MISSION_INDATETIME && _ShiftOut >= item.MISSION_OUTDATETIME)
                            {
                                karkardAllMission += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value;
                            }
                            else if (_ShiftIn >= item.MISSION_INDATETIME && _ShiftIn < item.MISSION_OUTDATETIME)
                            {
                                if (_ShiftOut >= item.MISSION_OUTDATETIME)
                                {
                                    karkardAllMission += item.MISSION_OUTDATETIME.Value - _ShiftIn;
                                }
                                else
                                    karkardAllMission += (_ShiftOut - _ShiftIn);
                            }
                            else if (_ShiftOut >= item.MISSION_INDATETIME && _ShiftIn < item.MISSION_OUTDATETIME)
                            {
                                if (_ShiftIn < item.MISSION_INDATETIME)
                                {
                                    if (_ShiftOut <= item.MISSION_OUTDATETIME)
                                    {
                                        karkardAllMission += (_ShiftOut - item.MISSION_INDATETIME).Value;
                                    }
                                    else
                                        karkardAllMission += (item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME).Value;
                                }
                                else
                                {
                                    if (_ShiftOut <= item.MISSION_OUTDATETIME)
                                    {
                                        karkardAllMission += (_ShiftOut - _ShiftIn);
                                    }
                                    else
                                        karkardAllMission += (item.MISSION_OUTDATETIME - _ShiftIn).Value;
                                }
                            }
                        }
                    }
                }
            }
            else if (_missionvac == 1)
            {   //ارائه رديف_روزانه
                // Mode 1 only sums MISSION_TYPE 0 lengths into GardeshMission. Cycles and the
                // shift are not consulted, and karkardAllmiss comes back as zero.
                List<PayRollMission> MissionRY = _lstMission.Where(w => w.MISSION_TYPE == 0).ToList();
                if (MissionRY.Count > 0)
                {
                    foreach (var item in MissionRY)
                    {
                        GardeshMission += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value;
                    }
                }
            }
            else if (_missionvac == 2)
            {   //بخشودگي_روزانه
                // Mode 2 computes the same as mode 1. The Count check there makes no difference,
                // because an empty list leaves the loop idle.
                List<PayRollMission> MissionRY = _lstMission.Where(w => w.MISSION_TYPE == 0).ToList();
                foreach (var item in MissionRY)
                {
                    GardeshMission += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value;
                }
            }
            // The out parameter is set on every path, including an unknown _missionvac, where both
            // totals are zero.
            karkardAllmiss = karkardAllMission;
            return GardeshMission;
        }

        /// <summary>
        /// Returns how much of [_In, _Out] falls inside the night window [_NightStart, _NightEnd],
        /// plus how much falls inside that window moved back one day. This lets the caller pass the
        /// night starting on the shift's day and still count early-morning hours of the previous
        /// night. It assumes _NightEnd is later than _NightStart.
        /// </summary>
        public TimeSpan GetNightAndNobatKari(DateTime _In, DateTime _Out, DateTime _NightStart, DateTime _NightEnd)
        {
            #region Define
            TimeSpan nightShift = new TimeSpan(0, 0, 0);
            #endregion
            // The overlap test is strict at both ends, so an interval that only touches the window
            // adds nothing. The four branches add the intersection, from the later of _In and
            // _NightStart to the earlier of _Out and _NightEnd. Example: window 22:00–06:00 next
            // day and interval 20:00–23:30 add 1.5 hours.
            if (_Out > _NightStart && _In < _NightEnd)
            {
                if (_In >= _NightStart)
                {
                    if (_Out >= _NightEnd)
                    {
                        nightShift += _NightEnd - _In;
                    }
                    else
                    {
                        nightShift += _Out - _In;
                    }
                }
                else
                {
                    if (_Out >= _NightEnd)
                    {
                        nightShift += _NightEnd - _NightStart;
                    }
                    else
                    {
                        nightShift += _Out - _NightStart;
                    }
                }
            }
            DateTime ShiabN; DateTime shiabe2New;
            ShiabN = new DateTime();
            shiabe2New = new DateTime();
            ShiabN = _NightStart;
            shiabe2New = _NightEnd;
            // Moving both bounds back one day covers a shift that starts after midnight. Example:
            // take window 22:00 day D to 06:00 day D+1 and interval 02:00–07:00 on day D. The
            // first test fails, and against 22:00 D−1 to 06:00 D this adds 06:00 − 02:00 = 4
            // hours.
            ShiabN = ShiabN.AddDays(-1);
            shiabe2New = shiabe2New.AddDays(-1);
            if (_Out > ShiabN && _In < shiabe2New)
            {
                if (_In >= ShiabN)
                {
                    if (_Out >= shiabe2New)
                    {
                        nightShift += (shiabe2New - _In);
                    }
                    else
                    {
                        nightShift += (_Out - _In);
                    }
                }
                else
                {
                    if (_Out >= shiabe2New)
                    {
                        nightShift += (shiabe2New - ShiabN);
                    }
                    else
                    {
                        nightShift += (_Out - ShiabN);
                    }
                }
            }

            // An interval reaching both windows gets the sum of both overlaps. Example: with the
            // window above, interval D−1 23:00 to D 23:00 gives 7 hours from the earlier window
            // and 1 hour from the later, so 8 hours.
            return nightShift;
        }

        /// <summary>
        /// Returns the same value as GetNightAndNobatKari for the same arguments: the overlap with
        /// the night window plus the overlap with that window one day earlier.
        /// </summary>
        public TimeSpan GetNightOnEzafekari(DateTime _In, DateTime _Out, DateTime _NightStart, DateTime _NightEnd)
        {
            #region Define
            TimeSpan NightShiftOnEzafaKari = new TimeSpan(0, 0, 0);
            #endregion

            // Example: window 22:00–06:00 next day and overtime 21:00–01:00 add 3 hours, from
            // 22:00 to 01:00.
            if (_Out > _NightStart && _In < _NightEnd)
            {
                if (_In >= _NightStart)
                {
                    if (_Out >= _NightEnd)
                    {
                        NightShiftOnEzafaKari += (_NightEnd - _In);
                    }
                    else
                    {
                        NightShiftOnEzafaKari += (_Out - _In);
                    }
                }
                else
                {
                    if (_Out >= _NightEnd)
                    {
                        NightShiftOnEzafaKari += (_NightEnd - _NightStart);
                    }
                    else
                    {
                        NightShiftOnEzafaKari += (_Out - _NightStart);
                    }
                }
            }

            DateTime ShiabN; DateTime shiabe2New;
            ShiabN = new DateTime();
            shiabe2New = new DateTime();
            ShiabN = _NightStart;
            shiabe2New = _NightEnd;
            ShiabN = ShiabN.AddDays(-1);
            shiabe2New = shiabe2New.AddDays(-1);
            // Same one-day-back window as in GetNightAndNobatKari, catching overtime that begins
            // after midnight.
            if (_Out > ShiabN && _In < shiabe2New)
            {
                if (_In >= ShiabN)
                {
                    if (_Out >= shiabe2New)
                    {
                        NightShiftOnEzafaKari += (shiabe2New - _In);
                    }
                    else
                    {
                        NightShiftOnEzafaKari += (_Out - _In);
                    }
                }
                else
                {
                    if (_Out >= shiabe2New)
                    {
                        NightShiftOnEzafaKari += (shiabe2New - ShiabN);
                    }
                    else
                    {
                        NightShiftOnEzafaKari += (_Out - ShiabN);
                    }
                }
            }

            // Zero when the interval misses both windows.
            return NightShiftOnEzafaKari;
        }


    }
}
