/*
 * Computes overtime for one shift day from attendance in/out cycles and overtime permissions, as
 * part of the partial class getMonthlyState. CalcOverTimeRegular splits time spent before shift
 * start and after shift end into two parts: amounts capped by tolerance windows, which permissions
 * can widen, and raw totals, plus a night share taken from GetNightOnEzafekari.
 * CalcOverTimeWithMojavez returns one capped duration for a single in/out pair, where permissions
 * can raise the after-shift cap. CalcOverTimepermissionr measures how a cycle meets each
 * permission window lying outside the tolerance-extended shift. None of the three reads or writes
 * the class fields declared here.
 */
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.Class
{
    public partial class getMonthlyState
    {
        string descriptionDayly = "";
        string DescriptionDaydt = "";
        /// <summary>
        /// Needs every permission's FROMTIME to be non-null, because .Value throws otherwise;
        /// TOTIME is also read with .Value for permissions that start at or after shift end. A
        /// cycle whose IN is null fails every comparison and adds no early time; one whose OUT is
        /// null adds no late time.
        /// </summary>
        public void CalcOverTimeRegular(DateTime _ShiftIn, DateTime _ShiftOut, List<PayRollInOutCycle> _InOutList,
                                       TimeSpan _InEfficencyTime, TimeSpan _outefficencyTime, int _CalcModelefficency,
                                           out TimeSpan PureOvertime, out TimeSpan ineffti, out TimeSpan outeffti, out TimeSpan overtimeallti,
                                            DateTime _nightStart, DateTime _nifgtEnd, bool _HaveNight, out TimeSpan? _nightTimeezafe, bool _nobatKari, List<PayRollOverTimepermission> lstMogavezEzafeKari)
        {
            // Every out value starts at zero, so an empty cycle list returns zero for all of them.
            outeffti = new TimeSpan(0, 0, 0);
            ineffti = new TimeSpan(0, 0, 0);
            overtimeallti = new TimeSpan(0, 0, 0);
            PureOvertime = new TimeSpan(0, 0, 0);
            _nightTimeezafe = new TimeSpan(0, 0, 0);

            var InEffitimerez = new TimeSpan(0, 0, 0);
            var outEffitimerez = new TimeSpan(0, 0, 0);

            var InEffitimerezEzafe = new TimeSpan();
            var outEffitimerezEzafe = new TimeSpan();

            // Permissions widen the tolerance windows. Only their time of day is compared, so a
            // permission's date plays no part here.
            foreach (var item in lstMogavezEzafeKari)
            {
                // For a permission starting at or before shift start, the gap up to shift start is
                // added to the early window, e.g. shift 08:00 with a permission from 06:00 adds
                // 2h.
                if (item.OVERTIMEPERMISS_FROMTIME.Value <= _ShiftIn.TimeOfDay)
                    InEffitimerezEzafe = InEffitimerezEzafe + (_ShiftIn.TimeOfDay - item.OVERTIMEPERMISS_FROMTIME.Value);

                // For a permission starting at or after shift end, its whole length extends the
                // late window, e.g. 17:00–19:00 adds 2h.
                if (item.OVERTIMEPERMISS_FROMTIME.Value >= _ShiftOut.TimeOfDay)
                    outEffitimerezEzafe = outEffitimerezEzafe + (item.OVERTIMEPERMISS_TOTIME.Value - item.OVERTIMEPERMISS_FROMTIME.Value);
            }

            #region foreach (var itemInOut in _InOutList) // محاسبه اضافه کاری روزانه
            foreach (var itemInOut in _InOutList)
            {
                // Dropping seconds and milliseconds makes the window edges fall on whole minutes.
                var effiTime = new DateTime(_ShiftIn.Year, _ShiftIn.Month, _ShiftIn.Day, _ShiftIn.Hour, _ShiftIn.Minute, 0);

                // Start of the early window, e.g. shift 08:00, tolerance 30 min and 2h from
                // permissions gives 05:30.
                effiTime = effiTime - _InEfficencyTime - InEffitimerezEzafe;

                var effiTimeout = new DateTime(_ShiftOut.Year, _ShiftOut.Month, _ShiftOut.Day, _ShiftOut.Hour, _ShiftOut.Minute, 0);

                // End of the late window, e.g. shift end 16:30 with tolerance 30 min and 2h from
                // permissions gives 18:30.
                effiTimeout = effiTimeout + _outefficencyTime + outEffitimerezEzafe;


                // Arrival at or before the window start earns only the full window as capped time,
                // while the raw total still counts the whole early stretch. For example, shift
                // 08:00, window start 07:30 and arrival 07:00 add 30 min to ineffti and 60 min to
                // overtimeallti.
                if (itemInOut.INOUTCTCLE_IN <= effiTime)
                {
                    ineffti = ineffti + (_ShiftIn - effiTime);
                    overtimeallti = overtimeallti + (_ShiftIn - itemInOut.INOUTCTCLE_IN.Value);

                    if (_HaveNight && !_nobatKari)
                        _nightTimeezafe = _nightTimeezafe + GetNightOnEzafekari(effiTime, _ShiftIn, _nightStart, _nifgtEnd);
                }
                else
                {
                        // Arrival inside the window counts fully in both totals, e.g. 07:45 adds
                        // 15 min to each.
                        if (itemInOut.INOUTCTCLE_IN > effiTime && itemInOut.INOUTCTCLE_IN < _ShiftIn)
                        {
                            ineffti = ineffti + (_ShiftIn - itemInOut.INOUTCTCLE_IN.Value);
                            overtimeallti = overtimeallti + (_ShiftIn - itemInOut.INOUTCTCLE_IN.Value);

                            if (_HaveNight && !_nobatKari)
                                _nightTimeezafe = _nightTimeezafe + GetNightOnEzafekari(itemInOut.INOUTCTCLE_IN.Value, _ShiftIn, _nightStart, _nifgtEnd);
                        }
                        else if (itemInOut.INOUTCTCLE_IN >= _ShiftIn)
                        {
                            // A cycle that starts at or after the shift start adds no early
                            // time; the totals gathered from earlier cycles are kept.
                        }
                }


                // Only a cycle that ends after shift end can add late time.
                if (itemInOut.INOUTCTCLE_OUT > _ShiftOut)
                {
                    if (itemInOut.INOUTCTCLE_OUT <= effiTimeout)
                    {                        
                        // A cycle that starts after shift end is counted from its own start, not
                        // from shift end.
                        if (itemInOut.INOUTCTCLE_IN > _ShiftOut)

                        {
                            outeffti = outeffti + (itemInOut.INOUTCTCLE_OUT.Value - (itemInOut.INOUTCTCLE_IN.Value));
                        }
                        else
                            outeffti = outeffti + (itemInOut.INOUTCTCLE_OUT.Value - (_ShiftOut));

                        // The night share runs from the later of cycle start and shift end up to
                        // cycle end.
                        if (_HaveNight && !_nobatKari)

                            _nightTimeezafe = _nightTimeezafe + GetNightOnEzafekari(itemInOut.INOUTCTCLE_IN > _ShiftOut ? itemInOut.INOUTCTCLE_IN.Value : _ShiftOut, itemInOut.INOUTCTCLE_OUT.Value, _nightStart, _nifgtEnd);
                    }
                    else
                    {
                        // When the cycle leaves after the window ends, capped time is limited to
                        // the window length, and only if the cycle began before the window closed.
                        if (itemInOut.INOUTCTCLE_IN.Value < effiTimeout)
                        {
                            outeffti = outeffti + (effiTimeout - _ShiftOut);
                        }
                    }

                    // The raw late total is cycle end minus the later of shift end and cycle
                    // start. Subtracting the part before the cycle began gives that result.
                    overtimeallti = overtimeallti + (itemInOut.INOUTCTCLE_OUT.Value - _ShiftOut);

                    if (itemInOut.INOUTCTCLE_IN > _ShiftOut)
                        overtimeallti = overtimeallti - (itemInOut.INOUTCTCLE_IN.Value - _ShiftOut);
                }

                // This is recomputed on every pass, so after the loop it holds the sum over all
                // cycles.
                PureOvertime = ineffti + outeffti;

            }
            #endregion
        }


        /// <summary>
        /// Early time is credited only when IN is before shift_IN and late time only when Out is
        /// after shift_OUT. Each side is capped by its tolerance, and permissions can change the
        /// late cap.
        /// </summary>
        TimeSpan CalcOverTimeWithMojavez(DateTime shift_IN, DateTime shift_OUT, DateTime IN, DateTime Out
                                                , List<PayRollOverTimepermission> mojavezList, TimeSpan _InEfficencyTime, TimeSpan _outefficencyTime)
        {
            // The value is nullable because permission times are nullable. Once a null is added,
            // effi stays null and the method returns zero.
            TimeSpan? effi = new TimeSpan();
            // Earliness shorter than the tolerance counts as it is, e.g. 20 min early with 30 min
            // tolerance adds 20 min.
            if (IN < shift_IN && _InEfficencyTime.TotalMinutes > (shift_IN - IN).TotalMinutes)
            {
                effi = effi + (shift_IN - IN);
            }
            else if (IN < shift_IN)
            {
                // Earliness at or beyond the tolerance is capped at the tolerance.
                effi = effi + _InEfficencyTime;

                foreach (PayRollOverTimepermission mojavez in mojavezList)
                {
                    bool condition;
                    // The permission terms below are weighed only when IN is after shift_IN;
                    // otherwise the condition is false.
                    if (IN > shift_IN)
                        condition = IN.TimeOfDay <= mojavez.OVERTIMEPERMISS_FROMTIME && Out.TimeOfDay >= mojavez.OVERTIMEPERMISS_TOTIME;
                    else condition = false;
                    if (condition)
                    {
                        TimeSpan? tmp = mojavez.OVERTIMEPERMISS_TOTIME - mojavez.OVERTIMEPERMISS_FROMTIME;
                        TimeSpan? _temp = tmp.Value - _InEfficencyTime;
                        effi = effi + _temp.Value;
                    }
                    bool condition2;
                    if (IN > shift_IN)
                        condition2 = IN.TimeOfDay > mojavez.OVERTIMEPERMISS_FROMTIME && Out.TimeOfDay >= mojavez.OVERTIMEPERMISS_TOTIME;
                    else condition2 = false;
                    if (condition2)
                    {
                        TimeSpan? tmp = (shift_IN - IN) - _InEfficencyTime;
                        effi = effi + tmp.Value;
                    }
                }

            }

            // Lateness shorter than the tolerance counts as it is.
            if (Out > shift_OUT && _outefficencyTime.TotalMinutes > (Out - shift_OUT).TotalMinutes)
            {
                effi = effi + (Out - shift_OUT);
            }


            else if (Out > shift_OUT)
            {
                // Otherwise the tolerance is credited first, and each permission then adds to it.
                effi = effi + _outefficencyTime;
                foreach (PayRollOverTimepermission mojavez in mojavezList)
                {
                    // A departure after the permission ends moves the cap to the permission end.
                    // Example: shift end 16:00, tolerance 60 min, permission to 19:00 and
                    // departure 19:30 give 60 min + (3h − 60 min) = 3h.
                    if (Out.TimeOfDay > mojavez.OVERTIMEPERMISS_TOTIME)
                    {
                        TimeSpan? tmp = mojavez.OVERTIMEPERMISS_TOTIME - shift_OUT.TimeOfDay;
                        TimeSpan? _temp = tmp.Value - _outefficencyTime;
                        effi = effi + _temp.Value;
                    }

                    // A departure within the permission credits the time from permission start to
                    // departure, less the reduced tolerance. A null FROMTIME makes this term null,
                    // so the method returns zero.
                    if (Out.TimeOfDay <= mojavez.OVERTIMEPERMISS_TOTIME)
                    {
                        TimeSpan? tmp1 = mojavez.OVERTIMEPERMISS_FROMTIME - shift_OUT.TimeOfDay;
                        TimeSpan _temp1 = _outefficencyTime;
                        if ((tmp1) < _temp1)
                            _temp1 = tmp1.Value;
                        else
                            _temp1 = new TimeSpan();
                        // Overwriting the parameter changes the tolerance used by later
                        // permissions in this loop.
                        _outefficencyTime = _temp1;
                        TimeSpan? tmp2 = Out.TimeOfDay - mojavez.OVERTIMEPERMISS_FROMTIME;
                        TimeSpan? _temp2 = tmp2 - _outefficencyTime;
                        effi = effi + _temp2;
                    }
                }
            }

            // A null total is returned as zero.
            return effi.GetValueOrDefault();
        }


        /// <summary>
        /// Needs non-null permission date and times, and non-null cycle times for cycles that
        /// overlap a window, because .Value throws otherwise.
        /// </summary>
        public void CalcOverTimepermissionr(DateTime _ShiftIn, DateTime _ShiftOut, List<PayRollInOutCycle> _InOutList, List<PayRollOverTimepermission> _lstOvertimePermit, TimeSpan _InEfficencyTime, TimeSpan _outefficencyTime,
                                      out TimeSpan overtimeallti)
        {
            // Each matching case assigns rather than adds, so the result comes from the last
            // permission and cycle that reach an assignment, or zero if none does.
            overtimeallti = new TimeSpan(0, 0, 0);
            foreach (var item in _lstOvertimePermit)
            {
                // Permission window on its own date, truncated to whole minutes.
                DateTime stperin = new DateTime(item.OVERTIMEPERMISS_DATE.Value.Year, item.OVERTIMEPERMISS_DATE.Value.Month, item.OVERTIMEPERMISS_DATE.Value.Day, item.OVERTIMEPERMISS_FROMTIME.Value.Hours, item.OVERTIMEPERMISS_FROMTIME.Value.Minutes, 0);
                DateTime stperout = new DateTime(item.OVERTIMEPERMISS_DATE.Value.Year, item.OVERTIMEPERMISS_DATE.Value.Month, item.OVERTIMEPERMISS_DATE.Value.Day, item.OVERTIMEPERMISS_TOTIME.Value.Hours, item.OVERTIMEPERMISS_TOTIME.Value.Minutes, 0);

                // Keeps cycles that overlap the permission window at least partly.
                List<PayRollInOutCycle> cycles = _InOutList.Where(w => w.INOUTCTCLE_IN.Value < stperout && w.INOUTCTCLE_OUT.Value > stperin).ToList();
                foreach (PayRollInOutCycle pc in cycles)
                {
                    // Cycle times truncated to whole minutes so they match the window edges.
                    var stIn = new DateTime(pc.INOUTCTCLE_IN.Value.Year, pc.INOUTCTCLE_IN.Value.Month, pc.INOUTCTCLE_IN.Value.Day, pc.INOUTCTCLE_IN.Value.Hour, pc.INOUTCTCLE_IN.Value.Minute, 0);
                    var stOut = new DateTime(pc.INOUTCTCLE_OUT.Value.Year, pc.INOUTCTCLE_OUT.Value.Month, pc.INOUTCTCLE_OUT.Value.Day, pc.INOUTCTCLE_OUT.Value.Hour, pc.INOUTCTCLE_OUT.Value.Minute, 0);
                    // This branch handles permissions that end after the tolerance-extended shift
                    // end.
                    if (_ShiftOut + _outefficencyTime < stperout)
                    {
                        if (stOut > _ShiftOut + _outefficencyTime)
                            if (_ShiftOut + _outefficencyTime <= stIn)
                            {
                                if (stperout > stOut)
                                {
                                    if (stIn > stperin)
                                    {
                                        // The cycle starts after both the late window and the
                                        // permission start, so the measure runs from cycle start
                                        // to permission end.
                                        overtimeallti = stperout - stIn;
                                    }
                                    else
                                    {
                                        overtimeallti = stperout - stperin;
                                    }
                                }
                                else
                                {
                                    if (stIn > stperin)
                                    {
                                        if (pc.INOUTCTCLE_OUT < stOut)
                                        {
                                            overtimeallti = (pc.INOUTCTCLE_OUT ?? DateTime.Now) - stIn;
                                        }
                                        else
                                        {
                                            overtimeallti = stOut - stIn;
                                        }
                                    }
                                    else
                                    {
                                        if (pc.INOUTCTCLE_OUT < stOut)
                                        {
                                            overtimeallti = (pc.INOUTCTCLE_OUT ?? DateTime.Now) - stperin;
                                        }
                                        else
                                        {
                                            overtimeallti = stOut - stperin;
                                        }
                                    }
                                }
                            }
                            else if (_ShiftOut + _outefficencyTime > stIn)
                            {
                                // The cycle started before the late window closed, so the measure
                                // begins at the window end or at the permission start, whichever
                                // is later.
                                if (stperout > stOut)
                                {
                                    if (_ShiftOut + _outefficencyTime >= stperin)
                                    {
                                        overtimeallti = stperout - (_ShiftOut + _outefficencyTime);
                                    }
                                    else
                                    {
                                        overtimeallti = stperout - stperin;
                                    }
                                }
                                else
                                {
                                    if (stIn >= stperin)
                                    {
                                        overtimeallti = stOut - (_ShiftOut + _outefficencyTime);
                                    }
                                    else
                                    {
                                        overtimeallti = stOut - stperin;
                                    }
                                }



                            }
                    }
                    else if (_ShiftIn - _InEfficencyTime > stperin)
                    {
                        // This branch is reached when the permission does not end after the
                        // extended shift end but starts before the early window. A cycle counts
                        // only if it begins before that window.
                        if (_ShiftIn - _InEfficencyTime > stIn)
                        {
                            if (stperout > stIn)
                            {
                                if (stperin > stIn)
                                {
                                    if (_ShiftIn - _InEfficencyTime >= stperout)
                                    {
                                        overtimeallti = stperout - stperin;
                                    }
                                    else
                                    {
                                        overtimeallti = _ShiftIn - _InEfficencyTime - stperin;
                                    }
                                }
                                else
                                {

                                    // Example: shift 08:00, tolerance 30 min, permission
                                    // 05:00–07:00 and cycle 06:00–16:00. The window start 07:30 is
                                    // at or after 07:00, and the cycle ends after 07:00, so the
                                    // result is 07:00 − 06:00 = 1h.
                                    if (_ShiftIn - _InEfficencyTime >= stperout)
                                    {
                                        if (stOut > stperout)
                                            overtimeallti = stperout - stIn;
                                        else
                                            overtimeallti = stOut - stIn;
                                    }
                                    else
                                    {
                                        overtimeallti = _ShiftIn - _InEfficencyTime - stIn;
                                    }

                                }
                            }
                        }
                    }

                }
            }

        }
    }
}
