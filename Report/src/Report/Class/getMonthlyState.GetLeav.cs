using System;
using System.Linq;
using System.Collections.Generic;

using DataBase;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using Stimulsoft.Report;
using System.Windows.Threading;
using MoreLinq;
using DataBase;
using System.Data;


namespace Report.Class
{
    public partial class getMonthlyState
    {

        /// <summary>
        /// Splits one day's leave across three leave-kind totals, with LEAVE_TYPELEAVE 1, 2 and 3
        /// going to _Leav, _LeavEstelaji and _LeavBedoneHoghog, and also keeps _leavNorAbsent as
        /// the time not counted as absence. _NahariTime is taken out of a full-day leave; for
        /// example, a 08:00 to 16:00 shift with 0:30 of it gives 7:30.
        /// </summary>
        public void GetLeav(DateTime _ShiftIn, DateTime _ShiftOut, List<PayRollInOutCycle> _InOutList, List<PayRollLeave> _lstLeav,
            TimeSpan? _NahariTime, out TimeSpan? _Leav, out TimeSpan? _LeavEstelaji, out TimeSpan? _LeavBedoneHoghog, out TimeSpan? _leavNorAbsent,
            out TimeSpan? _Leave_tashvighi, out string _description)
        {
            // Every total starts at zero, so a leave type other than 1, 2 or 3 adds nothing to any
            // of the three kind totals.
            _Leave_tashvighi = TimeSpan.Zero;
            _Leav = TimeSpan.Zero;
            _LeavEstelaji = TimeSpan.Zero;
            _LeavBedoneHoghog = TimeSpan.Zero;
            _leavNorAbsent = TimeSpan.Zero;
            string description = "";
            // Only the first full-day leave is looked at, and the amount below reads the type from
            // that full-day leave.
            var _LeavDayly = _lstLeav.Where(w => w.LEAVE_FULLTIME == true).FirstOrDefault();
            if (_LeavDayly != null)//مرخصی روزانه
            {
                description = "مرخصی روزانه ";
                // A record counts as overlapping when it starts before the shift ends and ends
                // after the shift starts, so one that only touches a shift edge does not
                // count. With no attendance at all nothing overlaps, and the full day is counted.
                var InOutConnectShift = _InOutList.Where(w => w.INOUTCTCLE_IN.Value < _ShiftOut && w.INOUTCTCLE_OUT > _ShiftIn).FirstOrDefault();
                if (InOutConnectShift != null)
                {
                    // When attendance overlaps a full-day leave, no full-day amount is added;
                    // only the description notes the overlap.
                    description += "تداخل در مرخصی و ورود خروج ,";
                }
                else
                {
                    // Full-day leave is counted here even when hourly leaves also exist.
                    // A null or zero _NahariTime leaves the whole shift length as leave.
                    if (_NahariTime != null && _NahariTime > TimeSpan.Zero)
                    {
                        if (_LeavDayly.LEAVE_TYPELEAVE == 1)
                        {
                            _Leav = (_ShiftOut - _ShiftIn) - _NahariTime;

                        }
                        else if (_LeavDayly.LEAVE_TYPELEAVE == 2)
                        {
                            _LeavEstelaji = (_ShiftOut - _ShiftIn) - _NahariTime;

                        }
                        else if (_LeavDayly.LEAVE_TYPELEAVE == 3)
                        {
                            _LeavBedoneHoghog = (_ShiftOut - _ShiftIn) - _NahariTime;
                        }
                        _leavNorAbsent = (_ShiftOut - _ShiftIn) - _NahariTime;
                    }
                    else
                    {
                        if (_LeavDayly.LEAVE_TYPELEAVE == 1)
                            _Leav = _ShiftOut - _ShiftIn;
                        else if (_LeavDayly.LEAVE_TYPELEAVE == 2)
                            _LeavEstelaji = _ShiftOut - _ShiftIn;
                        else if (_LeavDayly.LEAVE_TYPELEAVE == 3)
                            _LeavBedoneHoghog = _ShiftOut - _ShiftIn;
                        _leavNorAbsent = _ShiftOut - _ShiftIn;
                    }
                }
            }
            // The hourly leaves below add onto whatever the full-day part has already set.
            var _Leavhoroly = _lstLeav.Where(w => w.LEAVE_FULLTIME == false).ToList();
            if (_Leavhoroly.Count > 0)//مرخصی ساعتی 
            {
                description += "  مرخصی ساعتی ";

                // With no attendance record overlapping the shift, every hourly leave is counted
                // in full in the last branch below.
                if (_InOutList.Any(w => w.INOUTCTCLE_IN.Value < _ShiftOut && w.INOUTCTCLE_OUT > _ShiftIn))
                {
                    foreach (var item in _Leavhoroly)
                    {

                        // Case where the leave sits wholly inside one attendance record; it is
                        // marked as an overlap.
                        var InOutConnect = _InOutList.Where(w => w.INOUTCTCLE_IN.Value <= item.LEAVE_DATEIN.Value &&

                        w.INOUTCTCLE_OUT >= item.LEAVE_DATEOUT.Value).FirstOrDefault();//مرخصی درون ساعات ورود و خروج
                        if (InOutConnect != null)
                        {
                            description += "تداخل در مرخصی و ورود خروج ,";
                        }
                        // Case where a record ends inside the leave; the part from the leave
                        // start to that record's end comes off the not-absent time. For
                        // example, leave 10:00 to 12:00 with a record ending at 11:00 takes
                        // off 1:00.
                        var LeaveOut = _InOutList.Where(w => w.INOUTCTCLE_OUT.Value > item.LEAVE_DATEIN.Value && w.INOUTCTCLE_OUT.Value < item.LEAVE_DATEOUT.Value).FirstOrDefault();
                        if (LeaveOut != null)
                        {
                            description += "تداخل در مرخصی و ورود خروج ,";
                            // TimeSpan? arithmetic gives null when either side is null, and
                            // null stays null through later additions.
                            _leavNorAbsent = _leavNorAbsent - (LeaveOut.INOUTCTCLE_OUT - item.LEAVE_DATEIN);
                        }
                        // Case where a record starts inside the leave; the part from that
                        // record's start to the leave end comes off the not-absent time.
                        var LeaveIN = _InOutList.Where(w => w.INOUTCTCLE_IN.Value > item.LEAVE_DATEIN.Value && w.INOUTCTCLE_IN.Value < item.LEAVE_DATEOUT.Value).FirstOrDefault();
                        if (LeaveIN != null)
                        {
                            description += "تداخل در مرخصی و ورود خروج , ";
                            _leavNorAbsent = _leavNorAbsent - (item.LEAVE_DATEOUT - LeaveIN.INOUTCTCLE_IN);
                        }
                        // The leave is added to its kind total in full, whether it sits wholly
                        // inside one record, overlaps one in part, or overlaps none.
                        if (item.LEAVE_TYPELEAVE == 1)
                        {
                            _Leav += item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value;
                        }
                        else if (item.LEAVE_TYPELEAVE == 2)
                        {
                            _LeavEstelaji += item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value;
                        }
                        else if (item.LEAVE_TYPELEAVE == 3)
                        {
                            _LeavBedoneHoghog += item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value;

                        }

                        // The full leave length is always added to the not-absent time, after
                        // any partial overlap has been taken off above.
                        _leavNorAbsent += item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value;
                    }
                }


                else
                {
                    foreach (var item in _Leavhoroly)
                    {
                        if (item.LEAVE_TYPELEAVE == 1)
                        {
                            _Leav += item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value;
                        }
                        else if (item.LEAVE_TYPELEAVE == 2)
                        {
                            _LeavEstelaji += item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value;
                        }
                        else if (item.LEAVE_TYPELEAVE == 3)
                        {
                            _LeavBedoneHoghog += item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value;
                        }
                        _leavNorAbsent += item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value;
                    }
                }
            }
            else
            {
                // Here _Leavhoroly is empty, so this loop never runs.
                foreach (var item in _Leavhoroly)
                {
                    if (item.LEAVE_TYPELEAVE == 1)
                    {
                        _Leav += item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value;
                    }
                    else if (item.LEAVE_TYPELEAVE == 2)
                    {
                        _LeavEstelaji += item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value;
                    }
                    else if (item.LEAVE_TYPELEAVE == 3)
                    {
                        _LeavBedoneHoghog += item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value;
                    }
                    _leavNorAbsent += item.LEAVE_DATEOUT.Value - item.LEAVE_DATEIN.Value;
                }
            }
            // The description is built in a local string and only assigned at the end, since an
            // out parameter cannot be appended to before it has been assigned.
            _description = description;

        }

    }
}
