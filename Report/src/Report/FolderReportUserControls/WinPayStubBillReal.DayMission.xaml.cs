using System;
using System.Windows;
using SharedDLL;
using System.Windows.Controls;
using System.Data.Linq;
using System.Windows.Media.Animation;


namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinPayStubBillReal.xaml
    /// </summary>
    public partial class WinPayStubBillReal : Window
    {
        /// <summary>
        /// Adds this day's trip span to summissioncal and, when the trip overlaps a shift, adds the
        /// covered shift minutes to WorkingTimeInmonth (minutes, as a double). A zero shift start
        /// means that shift is absent. The end times are assumed to be after the start times. No
        /// negative check is made.
        /// </summary>
        private void dayofmissioncal(TimeSpan _StartTimemis, TimeSpan _EndTimemis, TimeSpan _StartShift1, TimeSpan _EndShift1, TimeSpan _StartShift2, TimeSpan _EndShift2, TimeSpan _Start1, TimeSpan _End1, TimeSpan _Start2, TimeSpan _End2, int _HaveEnter = 0)
        {
            try
            {
                TimeSpan nolltime = new TimeSpan(0, 0, 0);
                // Both shifts present. The first three branches cover trips wholly before shift 1,
                // wholly after shift 2, or wholly in the gap between shifts. They only add to the
                // trip total and credit no worked minutes.
                if (_StartShift1 != nolltime && _StartShift2 != nolltime)
                {
                    if (_EndTimemis <= _StartShift1)
                    {//ماموریت قبل از شروع شیفت اول به پایان رسیده جمع ماموریت هیچ تغییر نیابد
                        summissioncal += (_EndTimemis - _StartTimemis);
                    }
                    else if (_StartTimemis >= _EndShift2)
                    {//ماموریت بعداز شیفت دوم شروع شده پس تغییر نیابد
                        summissioncal += (_EndTimemis - _StartTimemis);
                    }
                    else if (_EndTimemis <= _StartShift2 && _StartTimemis >= _EndShift1)
                    {// ماموریت در زمان بین دو شیفت بوده است پس تغییر نیابد
                        summissioncal += (_EndTimemis - _StartTimemis);
                    }
                    else
                    {//حنجا ماموریت  در داخل زمان یکی از شیفت ها یا روی شیفت‌ها و همچنین دو شیفت  قرار دارد پس باید به محاسبات ماموریت دخل و تصرف کرد
                        // The trip total always grows by the full trip length here. Only the
                        // worked-time credit depends on which shift parts the trip covers.
                        summissioncal += (_EndTimemis - _StartTimemis);
                        // The trip starts at or before shift 1's start. For example, shifts
                        // 08:00–12:00 and 13:00–17:00 with a trip 07:00–18:00 credit 240 + 240 =
                        // 480 minutes, which leaves out the 12:00–13:00 gap.
                        if (_EndTimemis > _StartShift1 && _StartTimemis <= _StartShift1)
                        {//ماموریت حانجا شروع شده که زمان آن قبل از شیفت اول باشد و قبل از شیفت دوم باشد پس در صورتی که در داخل هر کدام نباشد؛اون شیفت باید محاسبه شود
                            if (_EndTimemis >= _EndShift1)
                            {//زمان پایان ماموریت بعداز پایان شیفت اول است
                                if (_StartShift2 <= _EndTimemis)
                                {//زمان پایان ماموریت قبل از پایان شیفت دوم است
                                    if (_EndTimemis >= _EndShift2)
                                    {
                                        // Credit is given only when _HaveEnter is 0. A nonzero
                                        // value skips the credit in the two-shift case only. The
                                        // single-shift branches below credit regardless of
                                        // _HaveEnter.
                                        if (_HaveEnter == 0)//3  شروع و پایان ماموریت که قبل از شیفت اول شروع شده و بعد از شیفت دوم پایان یافته که همه زمان شیفت‌های روزانه به جز زمان تنفس یا همان استراحت 
                                            WorkingTimeInmonth += (_EndShift2.TotalMinutes - _StartShift2.TotalMinutes) + (_EndShift1.TotalMinutes - _StartShift1.TotalMinutes);
                                    }
                                    else
                                    {
                                        // The trip ends inside shift 2. Shift 1 is credited in
                                        // full, plus shift 2 from its start to the trip end. For
                                        // example, a trip 07:00–15:00 gives 240 + 120 = 360.
                                        if (_HaveEnter == 0) //2همه زمان شیفت اول به جز استراحت و همچنین همه زمان  ماموریت بعد از شیفت دوم آغاز شده و در جای قبل از پایان شیفت دوم به پایان رسیده است
                                            WorkingTimeInmonth += (_EndTimemis.TotalMinutes - _StartShift2.TotalMinutes) + (_EndShift1.TotalMinutes - _StartShift1.TotalMinutes);
                                    }
                                }
                                else
                                {// 4شروع و پایان ماموریت که قبل از شیفت اول شروع شده و در حدفاصل شیفت اول و دوم به پایان رسیده
                                    // The trip ends in the gap between shifts, so only the whole
                                    // of shift 1 is credited.
                                    if (_HaveEnter == 0) WorkingTimeInmonth += (_EndShift1.TotalMinutes - _StartShift1.TotalMinutes);
                                }
                            }
                            else
                            {// 5شروع و پایان ماموریت که قبل از شیفت اول شروع شده در خود شیفت اول به پایان برسد
                                // The trip ends inside shift 1, so the credit runs from the shift
                                // start to the trip end.
                                if (_HaveEnter == 0) WorkingTimeInmonth += (_EndTimemis.TotalMinutes - _StartShift1.TotalMinutes);
                            }
                        }
                        else
                        {
                            // The trip starts at or after shift 1 ends. This means either in the
                            // gap or inside shift 2, because starts at or after shift 2's end were
                            // already handled.
                            if (_StartTimemis >= _EndShift1)
                            {
                                if (_StartShift2 <= _StartTimemis)
                                {
                                    if (_EndTimemis >= _EndShift2)
                                    {// 9شروع و پایان ماموریت که در شیفت دوم شروع شده و بعد از شیفت دوم به پایان رسیده
                                        if (_HaveEnter == 0) WorkingTimeInmonth += (_EndShift2.TotalMinutes - _StartTimemis.TotalMinutes);
                                    }
                                    else
                                    {//8شروع و پایان ماموریت که در شیفت دوم شروع و در همان شیفت پایان مییابد
                                        if (_HaveEnter == 0) WorkingTimeInmonth += (_EndTimemis.TotalMinutes - _StartTimemis.TotalMinutes);
                                    }
                                }
                                else
                                {
                                    // The trip starts in the gap, so credit begins at shift 2's
                                    // start and not at the trip start.
                                    if (_EndTimemis >= _EndShift2)
                                    {// 10شروع و پایان ماموریت که از شروع شیفت دوم تا به قدری بعد از پایان شیفت دوم،آغاز و پایان می‌یابد
                                        if (_HaveEnter == 0) WorkingTimeInmonth += (_EndShift2.TotalMinutes - _StartShift2.TotalMinutes);
                                    }
                                    else
                                    {//7شروع و پایان ماموریت که در حدفاصل شیفت اول و دوم شروع شده و در خود شیفت دوم پایان یافته
                                        if (_HaveEnter == 0) WorkingTimeInmonth += (_EndTimemis.TotalMinutes - _StartShift2.TotalMinutes);
                                    }
                                }
                                //  مربوط به شیفت دوم
                            }
                            else
                            {//مربوط به شیفت اول
                                // The trip starts inside shift 1 (after its start, before its
                                // end).
                                if (_EndShift1 >= _EndTimemis)
                                {//جایی که ماموریت در شیفت اول شروع و در همان جا یا قبل از تنفس پایان یافته است
                                    if (_HaveEnter == 0) WorkingTimeInmonth += (_EndTimemis.TotalMinutes - _StartTimemis.TotalMinutes);
                                }
                                else
                                {
                                    if (_EndTimemis >= _EndShift2)
                                    {
                                        // The trip runs from inside shift 1 to past shift 2. The
                                        // rest of shift 1 plus all of shift 2 is credited. For
                                        // example, a trip 10:00–18:00 gives 120 + 240 = 360.
                                        if (_HaveEnter == 0) WorkingTimeInmonth += (_EndShift2.TotalMinutes - _StartShift2.TotalMinutes) + (_EndShift1.TotalMinutes - _StartTimemis.TotalMinutes);
                                    }
                                    else if (_EndTimemis >= _StartShift2)
                                    {
                                        // The trip ends inside shift 2. The rest of shift 1 plus
                                        // the part of shift 2 up to the trip end is credited.
                                        if (_HaveEnter == 0) WorkingTimeInmonth += (_EndShift1.TotalMinutes - _StartTimemis.TotalMinutes) + (_EndTimemis.TotalMinutes - _StartShift2.TotalMinutes);
                                    }
                                    else
                                    {
                                        // The trip ends in the gap, so only the rest of shift 1 is
                                        // credited.
                                        if (_HaveEnter == 0) WorkingTimeInmonth += (_EndShift1.TotalMinutes - _StartTimemis.TotalMinutes);
                                    }
                                }
                            }

                        }

                    }
                }
                else if (_StartShift1 != nolltime)
                {
                    if (_EndTimemis <= _StartShift1)
                    {//ماموریت قبل از شروع شیفت اول به پایان رسیده جمع ماموریت هیچ تغییر نیابد
                        summissioncal += (_EndTimemis - _StartTimemis);
                    }
                    else if (_StartTimemis >= _EndShift1)
                    {//ماموریت بعداز شیفت روزانه شروع شده پس تغییر نیابد
                        summissioncal += (_EndTimemis - _StartTimemis);
                    }
                    else
                    {//حنجا ماموریت  در داخل زمان یکی از شیفت ها یا روی شیفت‌ها و همچنین دو شیفت  قرار دارد پس باید به محاسبات ماموریت دخل و تصرف کرد
                        summissioncal += (_EndTimemis - _StartTimemis);
                        // Each of the four cases below takes the later of the two starts and the
                        // earlier of the two ends. For example, shift 08:00–16:00 with a trip
                        // 14:00–18:00 credits 120 minutes.
                        if (_EndShift1 >= _EndTimemis)
                        {
                            if (_StartShift1 <= _StartTimemis)
                            {
                                WorkingTimeInmonth += (_EndTimemis.TotalMinutes - _StartTimemis.TotalMinutes);
                            }
                            else
                            {
                                WorkingTimeInmonth += (_EndTimemis.TotalMinutes - _StartShift1.TotalMinutes);
                            }
                        }
                        else
                        {
                            if (_StartShift1 <= _StartTimemis)
                            {
                                WorkingTimeInmonth += (_EndShift1.TotalMinutes - _StartTimemis.TotalMinutes);
                            }
                            else
                            {
                                WorkingTimeInmonth += (_EndShift1.TotalMinutes - _StartShift1.TotalMinutes);
                            }
                        }
                    }

                }
                else if (_StartShift2 != nolltime)
                {
                    if (_EndTimemis <= _StartShift2)
                    {//ماموریت قبل از شروع شیفت دوم به پایان رسیده جمع ماموریت هیچ تغییر نیابد
                        summissioncal += (_EndTimemis - _StartTimemis);
                    }
                    else if (_StartTimemis >= _EndShift2)
                    {//ماموریت بعداز شیفت روزانه شروع شده پس تغییر نیابد
                        summissioncal += (_EndTimemis - _StartTimemis);
                    }
                    else
                    {//حنجا ماموریت  در داخل زمان یکی از شیفت ها یا روی شیفت‌ها و همچنین دو شیفت  قرار دارد پس باید به محاسبات ماموریت دخل و تصرف کرد
                        summissioncal += (_EndTimemis - _StartTimemis);
                        if (_EndShift2 >= _EndTimemis)
                        {
                            if (_StartShift2 <= _StartTimemis)
                            {
                                WorkingTimeInmonth += (_EndTimemis.TotalMinutes - _StartTimemis.TotalMinutes);
                            }
                            else
                            {
                                WorkingTimeInmonth += (_EndTimemis.TotalMinutes - _StartShift2.TotalMinutes);
                            }
                        }
                        else
                        {
                            if (_StartShift2 <= _StartTimemis)
                            {
                                WorkingTimeInmonth += (_EndShift2.TotalMinutes - _StartTimemis.TotalMinutes);
                            }
                            else
                            {
                                WorkingTimeInmonth += (_EndShift2.TotalMinutes - _StartShift2.TotalMinutes);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is passed to the shared handler and swallowed. Totals already
                // updated before the failure stay as they are.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
