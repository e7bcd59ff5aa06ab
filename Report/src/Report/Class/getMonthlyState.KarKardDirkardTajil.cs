/*
 * Computes one day's attendance figures for a monthly report by comparing a person's in/out cycles
 * with a single shift. It produces the weekday name, total presence on a holiday, lateness and
 * effective absence, early departure, and time worked inside the shift with its night portion. The
 * methods share no state, and each one takes the cycle list and the shift bounds directly. Most of
 * them read IN and OUT through .Value, so a cycle with a missing time throws
 * InvalidOperationException.
 */
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.Class
{
    public partial class getMonthlyState
    {
        /// <summary>
        /// Returns the localized weekday name of the date. Each of the seven DayOfWeek values has
        /// its own branch, which passes a resource key and a Persian fallback text to ChangLanguage
        /// and returns its result unchanged.
        /// </summary>
        public string DayName(DateTime _datetimein)
        {
            SharedDLL.TranslateLanguage.Classes.csLanguageManage csLanguageManage = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

            string former = "";

            if (_datetimein.Date.DayOfWeek == DayOfWeek.Friday)
                former = csLanguageManage.ChangLanguage(" General.Friday", "جمعه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Saturday)
                former = csLanguageManage.ChangLanguage(" General.Saturday", "شنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Sunday)
                former = csLanguageManage.ChangLanguage(" General.Sunday", "یکشنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Monday)
                former = csLanguageManage.ChangLanguage(" General.Monday", "دوشنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Tuesday)
                former = csLanguageManage.ChangLanguage(" General.Tuesday", "سه شنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Wednesday)
                former = csLanguageManage.ChangLanguage(" General.Wednesday", "چهار شنبه");
            else if (_datetimein.Date.DayOfWeek == DayOfWeek.Thursday)
                former = csLanguageManage.ChangLanguage(" General.Thursday", "پنج شنبه");

            return former;
        }
        /// <summary>
        /// Sums OUT minus IN over every cycle without clipping to any shift. An empty list gives
        /// zero, and a cycle from 22:00 to 02:00 the next day adds 4 hours.
        /// </summary>
        public TimeSpan GetholidayOvertime(List<PayRollInOutCycle> _InOutList)
        {
            TimeSpan _karkard = new TimeSpan(0, 0, 0);

            foreach (PayRollInOutCycle iodate in _InOutList)
            {
                _karkard += iodate.INOUTCTCLE_OUT.Value - iodate.INOUTCTCLE_IN.Value;
            }

            return _karkard;
        }
        /// <summary>
        /// Writes raw lateness to _RetDirkard and effective absence to _AbsenteffIn, both starting
        /// at zero. _RetDirkard is set only when the first entry falls after shift start, and it is
        /// never reduced by leave or grace minutes.
        /// </summary>
        public void GetDirkard(DateTime _ShiftIn, DateTime _ShiftOut, List<PayRollInOutCycle> _InOutList, TimeSpan AbsentEffdirkard, List<PayRollLeave> leavdayly,
                        out TimeSpan? _RetDirkard, out TimeSpan? _AbsenteffIn, int _DirkardMojaz)
        {
            _RetDirkard = new TimeSpan(0, 0, 0);
            _AbsenteffIn = new TimeSpan(0, 0, 0);

            //اگر شروع شیت قبل از  شروع کارکرد باشد
            if (_InOutList.Where(w => w.INOUTCTCLE_IN.Value <= _ShiftIn && w.INOUTCTCLE_OUT.Value > _ShiftIn).FirstOrDefault() == null)
            {
                // Reached when no cycle covers the shift start. The lateness is then decided by
                // cycles that begin strictly inside the shift, since a cycle starting exactly at
                // _ShiftIn would have matched the test above.
                List<PayRollInOutCycle> _lstInOut = _InOutList.Where(w => w.INOUTCTCLE_IN.Value > _ShiftIn && w.INOUTCTCLE_IN.Value < _ShiftOut).ToList();
                if (_lstInOut.Count > 0)
                {
                    // For example, a shift starting at 08:00 with an earliest entry of 08:25 gives
                    // 25 minutes late.
                    _RetDirkard = _lstInOut.Min(p => p.INOUTCTCLE_IN.Value) - _ShiftIn;

                    if (_RetDirkard > new TimeSpan(0, 0, 0))
                    {
                        // به دلیل مرخصی ساعتی بودن دیر کرد باید به درستی محاسبه شود
                        if (leavdayly.Any())
                        {
                            // در صورتی که شروع مرخصی ساعتی بعداز شیت باشد

                            if (leavdayly.Min(p => p.LEAVE_DATEIN) >= _ShiftIn && leavdayly.Min(p => p.LEAVE_DATEIN) < _InOutList[0].INOUTCTCLE_IN)
                            {
                                // Hourly leave between shift start and the first entry is not
                                // counted as absence. With leave from 08:00 to 08:20 and entry at
                                // 08:25, absence becomes -20 + 25 = 5 minutes. Only the first
                                // leave's length is subtracted, and the test compares against
                                // _InOutList[0], so the list is expected in time order.
                                _AbsenteffIn = _AbsenteffIn - (leavdayly[0].LEAVE_DATEOUT - leavdayly[0].LEAVE_DATEIN);
                            }
                        }

                        _AbsenteffIn = _AbsenteffIn + _RetDirkard; ;
                    }
                }
            } // در صورتی که حروج در داخل مرخصی ساعتی باشد
            else if (_InOutList.Count > 1 && leavdayly.Any())
            {
                // The person was present at shift start and has a leave. Both the gap from the
                // first exit to the leave start and the gap from the leave end to the second entry
                // count as absence. For example, exit at 10:00, leave from 10:15 to 11:00 and
                // re-entry at 11:10 add 25 minutes.
                DateTime? LeaveIn = leavdayly.First().LEAVE_DATEIN;
                if (_InOutList[0].INOUTCTCLE_OUT < LeaveIn)
                    _AbsenteffIn = _AbsenteffIn + (LeaveIn - _InOutList[0].INOUTCTCLE_OUT);

                DateTime? LeaveOut = leavdayly.First().LEAVE_DATEOUT;
                if (_InOutList[1].INOUTCTCLE_IN > LeaveOut)
                    _AbsenteffIn = _AbsenteffIn + (_InOutList[1].INOUTCTCLE_IN - LeaveOut);
            }
            else if (_InOutList.Count > 1 && !leavdayly.Any())
            {
                // Without leave, absence is the shift length minus all time present, and Sum skips
                // null tick values. Cycles are not clipped to the shift, so a shift of 08:00–16:00
                // with cycles 08:00–12:00 and 13:00–16:00 gives 8h − 7h = 1 hour.
                TimeSpan _curSpants = new TimeSpan(_InOutList.Sum(p => (p.INOUTCTCLE_OUT - p.INOUTCTCLE_IN)?.Ticks) ?? 0); ;
                _AbsenteffIn = _ShiftOut - _ShiftIn - _curSpants;
            }

            // The grace minutes are always subtracted, even when no absence was found above, so
            // the result is clamped at zero here.
            _AbsenteffIn = _AbsenteffIn - new TimeSpan(0, _DirkardMojaz, 0);
            if (_AbsenteffIn < new TimeSpan(0, 0, 0)) _AbsenteffIn = new TimeSpan(0, 0, 0);

            if (AbsentEffdirkard > new TimeSpan(0, 0, 0) && _AbsenteffIn > new TimeSpan(0, 0, 0) && AbsentEffdirkard >= _AbsenteffIn)
            {
                // This branch requires AbsentEffdirkard to be at least _AbsenteffIn, so the
                // subtraction never leaves a positive value and the clamp below sets the absence
                // to zero. Otherwise the absence is kept as it is.
                _AbsenteffIn = _AbsenteffIn - AbsentEffdirkard;
                if (_AbsenteffIn < new TimeSpan(0, 0, 0)) _AbsenteffIn = new TimeSpan(0, 0, 0);
            }

        }
        /// <summary>
        /// Returns how long before _ShiftOut the person left. The result is zero when a cycle spans
        /// the shift end or when no cycle qualifies.
        /// </summary>
        public TimeSpan GetTajil(DateTime _ShiftIn, DateTime _ShiftOut, List<PayRollInOutCycle> _InOutList)
        {
            TimeSpan _Tajil = new TimeSpan(0, 0, 0);

            // در صورت عدم وجود شیت خروج بعداز ساعت شیت
            if (_InOutList.Where(w => w.INOUTCTCLE_IN.Value < _ShiftOut && w.INOUTCTCLE_OUT.Value > _ShiftOut).FirstOrDefault() == null)
            {
                // Max over DateTime? returns null when no cycle starts before the shift end, and
                // the HasValue check covers that case.
                DateTime? lastout1 = _InOutList.Where(w => w.INOUTCTCLE_IN.Value < _ShiftOut).Max(p => p.INOUTCTCLE_IN);

                if (lastout1.HasValue)
                {
                    List<PayRollInOutCycle> payRollList = _InOutList.Where(w => w.INOUTCTCLE_IN.Value == lastout1.Value).ToList();

                    // Among cycles with that latest entry, the first one ending inside the shift
                    // counts. A cycle ending exactly at _ShiftOut fails the strict test and gives
                    // no early leave. For example, a shift ending at 16:00 with a last cycle of
                    // 13:00–15:30 gives 30 minutes.
                    PayRollInOutCycle _curPayroll1 = payRollList.Where(w => w.INOUTCTCLE_IN.Value < _ShiftOut && w.INOUTCTCLE_OUT.Value < _ShiftOut && w.INOUTCTCLE_OUT.Value > _ShiftIn).FirstOrDefault();
                    if (_curPayroll1 != null)
                    {
                        _Tajil = _ShiftOut - _curPayroll1.INOUTCTCLE_OUT.Value;
                    }
                }
            }

            return _Tajil;
        }
        /// <summary>
        /// Adds up presence inside the shift by clipping each overlapping cycle to the shift
        /// bounds. Each of the four branches below computes min(OUT, _ShiftOut) minus max(IN,
        /// _ShiftIn). Night time from GetNightAndNobatKari over the same clipped span is added only
        /// when _NightHave is true and _FlagNobatKari is false.
        /// </summary>
        public void GetKarKard(int _PersonalId, DateTime _ShiftIn, DateTime _ShiftOut, List<PayRollInOutCycle> _InOutList, DateTime _nightIn, DateTime _nightOut, bool _NightHave, bool _FlagNobatKari,
                            out TimeSpan? _karkard, out TimeSpan? _nighttimeRegular)
        {
            _karkard = new TimeSpan(0, 0, 0);
            _nighttimeRegular = new TimeSpan(0, 0, 0);

            // The strict comparisons keep only cycles that overlap the shift. A cycle ending
            // exactly at _ShiftIn or starting exactly at _ShiftOut adds nothing.
            List<AccountingDataContext.PayRollInOutCycle> InOutList = _InOutList.Where(w => w.INOUTCTCLE_IN.Value < _ShiftOut && w.INOUTCTCLE_OUT.Value > _ShiftIn).ToList();

            foreach (AccountingDataContext.PayRollInOutCycle userInOut in InOutList)
            {
                //پایان کارکرد بعداز پایان شیت
                if (userInOut.INOUTCTCLE_OUT.Value >= _ShiftOut)
                {
                    // شروع کارکرد بعداز شروع شیت
                    if (userInOut.INOUTCTCLE_IN.Value >= _ShiftIn)
                    {
                        _karkard = _karkard + (_ShiftOut - userInOut.INOUTCTCLE_IN.Value);

                        //اگر شیفت شب باشد
                        if (_NightHave && _FlagNobatKari == false)
                            _nighttimeRegular = _nighttimeRegular + GetNightAndNobatKari(userInOut.INOUTCTCLE_IN.Value, _ShiftOut, _nightIn, _nightOut);
                    }
                    else
                    {
                        // The cycle covers the whole shift. For example, 07:50–16:30 against a
                        // shift of 08:00–16:00 adds the full 8 hours.
                        _karkard = _karkard + (_ShiftOut - _ShiftIn);

                        //اگر شیفت شب باشد
                        if (_NightHave && _FlagNobatKari == false)
                            _nighttimeRegular = _nighttimeRegular + GetNightAndNobatKari(_ShiftIn, _ShiftOut, _nightIn, _nightOut);
                    }
                }
                else
                {
                    // شروع کارکرد بعداز شروع شیت
                    if (userInOut.INOUTCTCLE_IN.Value >= _ShiftIn)
                    {
                        _karkard = _karkard + (userInOut.INOUTCTCLE_OUT.Value - userInOut.INOUTCTCLE_IN.Value);

                        if (_NightHave && _FlagNobatKari == false)
                            _nighttimeRegular = _nighttimeRegular + GetNightAndNobatKari(userInOut.INOUTCTCLE_IN.Value, userInOut.INOUTCTCLE_OUT.Value, _nightIn, _nightOut);
                    }
                    else
                    {
                        // The entry is before shift start. For example, a cycle of 07:50–12:00
                        // against an 08:00 start adds 4 hours.
                        _karkard = _karkard + (userInOut.INOUTCTCLE_OUT.Value - _ShiftIn);

                        //اگر شیفت شب باشد
                        if (_NightHave && _FlagNobatKari == false)
                            _nighttimeRegular = _nighttimeRegular + GetNightAndNobatKari(_ShiftIn, userInOut.INOUTCTCLE_OUT.Value, _nightIn, _nightOut);
                    }
                }
            }
        }
    }
}
