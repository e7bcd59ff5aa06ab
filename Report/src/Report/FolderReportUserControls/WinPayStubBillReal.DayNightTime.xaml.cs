/*
 * Adds night-time work to the shared NightTime field by clipping up to two start/end time pairs
 * against a night window. The one method, dayofweekcal, first picks a schedule layout from which
 * shift bounds are non-zero. It then picks which pairs to read from which end times are non-zero,
 * and decides for each pair, by comparing it with its shift, whether that pair is measured at all.
 * Each measured pair goes through one of two overlap formulas, chosen by nightshift24: one for a
 * window that wraps past midnight and one for a window inside a single day. NightShiftHave,
 * nightshift24, nightstart and nightend are only read here, NightTime is only added to, and
 * nothing here resets it, so the totals from repeated calls pile up.
 */
using System;

using System.Windows;
using System.Windows.Controls;

using System.IO.Packaging;


using System.Security.Cryptography;

using DataBase;
using System.Data.Linq.SqlClient;
using Report.FolderReportUserControls;
using SharedDLL;


namespace Report.FolderReportUserControls
{
    public partial class WinPayStubBillReal : Window
    {

        /// <summary>
        /// Takes two start/end pairs (_StartTime1/_EndTime1 and _StartTime2/_EndTime2) and the
        /// bounds of two shifts, and adds to NightTime the part of each selected pair that falls in
        /// the night window. It returns nothing and reports its result only through NightTime. A
        /// TimeSpan of exactly 00:00 in a shift bound or an end time is read as absent, so a shift
        /// starting at midnight, or a pair ending at midnight, takes the same path as a missing
        /// one.
        /// </summary>
        private void dayofweekcal(TimeSpan _StartTime1, TimeSpan _EndTime1, TimeSpan _StartTime2, TimeSpan _EndTime2, TimeSpan _StartShift1, TimeSpan _EndShift1, TimeSpan _StartShift2, TimeSpan _EndShift2, TimeSpan _TES, TimeSpan _TEE)
        {
            // Wraps the whole calculation so that any exception, such as an overflow from TimeSpan
            // addition on extreme values, reaches the catch block instead of the caller; additions
            // already made to NightTime stay in place.
            try
            {
                // The zero-length TimeSpan is the "not present" marker in every presence test
                // below; it equals TimeSpan.Zero.
                TimeSpan timeSpanZero = new TimeSpan(0, 0, 0);
                // Both shift starts being set selects the two-shift layout. If either start is
                // 00:00, control falls to the single-shift test on _EndShift1, and if that is also
                // 00:00, to the final branch, which reads only pair 2. Example: shifts 08:00–12:00
                // and 14:00–18:00 take this branch; a shift of 08:00–16:00 with a second start of
                // 00:00 does not.
                if (_StartShift1 != timeSpanZero && _StartShift2 != timeSpanZero) // دو شیفتی
                {
                    // A non-zero second end time means pair 2 is used: together with pair 1 when
                    // _EndTime1 is also set, otherwise alone. When _EndTime2 is 00:00, the else
                    // branch much further down measures pair 1 only, so pair 2 contributes nothing
                    // even if _StartTime2 is set.
                    if (_EndTime2 != timeSpanZero) //حضور و غیاب پلمب
                    {
                        // With both end times set, pair 1 is classified and measured in this first
                        // if/else, then pair 2 in the if/else that follows; each adds to NightTime
                        // on its own. When _EndTime1 is 00:00, the else branch measures only pair
                        // 2.
                        if (_EndTime1 != timeSpanZero) //حضور و غیاب پلمب
                        {

                            // Pair 1 ended before shift 1 starts, so the whole pair lies outside
                            // shift 1 and is measured. Example with shift 1 at 08:00–16:00: a pair
                            // from 04:00 to 07:30 lands here. An end exactly at the shift start
                            // goes to the else branch; the single-shift path uses <= instead.
                            if (_EndTime1 < _StartShift1) // شیفت ثانی 
                            {
                                // Nothing is added for the pair unless NightShiftHave is true.
                                // Every measuring block in the method sits behind this flag, so
                                // with it false the call leaves NightTime unchanged.
                                if (NightShiftHave)
                                {
                                    //اشتراک بازه ورود و خروج با بازه قسمتی از شب1
                                    if (nightshift24)
                                    {
                                        // With nightshift24 set, the branches below treat the
                                        // night as two pieces, nightstart to 24:00 and 00:00 to
                                        // nightend. For a pair whose start is not after its end,
                                        // they add its overlap with each piece. This test asks
                                        // whether the pair reaches into the evening piece. The
                                        // examples in this block use a night of 22:00 to 06:00.
                                        if (_EndTime1 > nightstart)
                                        {
                                            // The pair began inside the morning piece and ended
                                            // inside the evening piece, so both pieces count.
                                            if (_StartTime1 < nightend)
                                            {
                                                // Evening share first. Example: a pair from 05:00 to
                                                // 23:30 adds 23:30 − 22:00 = 1:30 here.
                                                NightTime += _EndTime1 - nightstart;
                                                // Then the morning share: for the same 05:00 to
                                                // 23:30 pair, 06:00 − 05:00 = 1:00, so the pair
                                                // contributes 2:30 in all.
                                                NightTime += nightend - _StartTime1;
                                            }
                                            else if (_StartTime1 > nightstart)
                                            {
                                                // Both ends are after nightstart, so the pair's full
                                                // length counts: 22:15 to 23:45 adds 1:30.
                                                NightTime += _EndTime1 - _StartTime1;
                                            }
                                            else
                                            {
                                                // The start lies between nightend and nightstart; a
                                                // start equal to nightstart also lands here, where
                                                // both formulas give the same amount. Only the part
                                                // after nightstart counts: 20:00 to 23:00 adds 1:00.
                                                NightTime += _EndTime1 - nightstart;
                                            }

                                        }
                                        else if (_StartTime1 < nightend)
                                        {
                                            // Reached when the pair ends at or before nightstart,
                                            // so only the morning piece can overlap. A pair that
                                            // neither starts before nightend nor ends after
                                            // nightstart, such as 08:00 to 17:00, skips this test
                                            // and adds nothing.
                                            if (_EndTime1 > nightend)
                                            {
                                                // The pair runs past nightend, so its morning share
                                                // is cut there: 04:30 to 07:00 adds 1:30.
                                                NightTime += nightend - _StartTime1;
                                            }
                                            else
                                            {
                                                // The pair lies wholly in the morning piece: 02:00
                                                // to 05:00 adds 3:00.
                                                NightTime += _EndTime1 - _StartTime1;

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without nightshift24, the window is a single span from
                                        // nightstart to nightend, and the pair's overlap is
                                        // min(end, nightend) − max(start, nightstart), spelled out
                                        // by the four branches below. The test is strict, so a
                                        // pair that only touches the window adds nothing. With a
                                        // window of 01:00 to 05:00, a pair from 05:00 to 09:00
                                        // fails here.
                                        if (_StartTime1 < nightend && nightstart < _EndTime1)
                                        {
                                            // A start inside the window makes the pair's own start
                                            // the lower bound. A start equal to nightstart goes to
                                            // the else branch, which yields the same amount.
                                            if (_StartTime1 > nightstart)
                                            {
                                                if (_EndTime1 < nightend)
                                                {
                                                    // The pair lies inside the window: with 01:00–05:00,
                                                    // a pair from 02:00 to 04:00 adds 2:00.
                                                    NightTime += _EndTime1 - _StartTime1;
                                                }
                                                else
                                                {
                                                    // The pair runs past the window's end: 03:00 to
                                                    // 08:00 adds 05:00 − 03:00 = 2:00.
                                                    NightTime += nightend - _StartTime1;
                                                }
                                            }
                                            else
                                            {
                                                // The pair began at or before nightstart, so
                                                // nightstart becomes the lower bound.
                                                if (_EndTime1 < nightend)
                                                {
                                                    // With 01:00–05:00, a pair from 00:30 to 03:30 adds
                                                    // 03:30 − 01:00 = 2:30.
                                                    NightTime += _EndTime1 - nightstart;
                                                }
                                                else
                                                {
                                                    // The pair covers the whole window, so the full
                                                    // window length counts: 00:30 to 06:00 adds 05:00 −
                                                    // 01:00 = 4:00.
                                                    NightTime += nightend - nightstart;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else //شیفت اول 
                            {
                                // Pair 1 ends at or after shift 1 starts. This test splits on
                                // whether it also ends after shift 1 ends. Both sub-branches below
                                // run the same overlap code, so for a pair ending after the shift,
                                // its start has no effect on the sum. Example with shift 1 at
                                // 08:00–16:00: a pair from 08:00 to 18:00 comes here.
                                if (_EndTime1 > _EndShift1)
                                {
                                    // A start before the shift start together with an end after
                                    // the shift end means the pair spans the whole shift, e.g.
                                    // 07:00 to 18:00 against 08:00–16:00. Its whole night share is
                                    // measured, not only the part outside the shift.
                                    if (_StartTime1 < _StartShift1) //حضور غایب خورده
                                    {
                                        // Same flag gate and the same two formulas as for a pair
                                        // before the shift. Against a 22:00–06:00 night, a
                                        // spanning pair from 05:00 to 23:00 adds 1:00 from each
                                        // piece.
                                        if (NightShiftHave)
                                        {
                                            //اشتراک بازه ورود و خروج
                                            if (nightshift24)
                                            {
                                                // Against 22:00–06:00, a spanning pair such as 07:00
                                                // to 22:30 passes this test, then goes to the
                                                // nightstart-only branch.
                                                if (_EndTime1 > nightstart)
                                                {
                                                    if (_StartTime1 < nightend)
                                                    {
                                                        // Start before 06:00 and end after 22:00: a pair
                                                        // from 05:30 to 22:45 adds 22:45 − 22:00 = 0:45
                                                        // here.
                                                        NightTime += _EndTime1 - nightstart;
                                                        // The same 05:30 to 22:45 pair adds 06:00 − 05:30 =
                                                        // 0:30 here, so 1:15 in all.
                                                        NightTime += nightend - _StartTime1;
                                                    }
                                                    else if (_StartTime1 > nightstart)
                                                    {
                                                        // A start after 22:00 that is still before shift 1
                                                        // starts needs a late shift, e.g. shift 1 at
                                                        // 22:30–23:00. A pair from 22:10 to 23:40 then adds
                                                        // 1:30.
                                                        NightTime += _EndTime1 - _StartTime1;
                                                    }
                                                    else
                                                    {
                                                        // The 07:00 to 22:30 pair ends up here and adds
                                                        // 22:30 − 22:00 = 0:30.
                                                        NightTime += _EndTime1 - nightstart;
                                                    }

                                                }
                                                else if (_StartTime1 < nightend)
                                                {
                                                    // The pair ends at or before 22:00 but started
                                                    // before 06:00, e.g. 05:00 to 17:00 against shift 1
                                                    // at 08:00–16:00.
                                                    if (_EndTime1 > nightend)
                                                    {
                                                        // That 05:00 to 17:00 pair adds 06:00 − 05:00 =
                                                        // 1:00.
                                                        NightTime += nightend - _StartTime1;
                                                    }
                                                    else
                                                    {
                                                        // A spanning pair that also ends by 06:00 needs an
                                                        // early shift, e.g. shift 1 at 02:00–04:00 with a
                                                        // pair from 01:00 to 05:00, which adds 4:00.
                                                        NightTime += _EndTime1 - _StartTime1;

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Single-span window, e.g. 01:00–05:00: a pair from
                                                // 00:45 to 17:00 that spans shift 1 at 08:00–16:00
                                                // overlaps it and passes.
                                                if (_StartTime1 < nightend && nightstart < _EndTime1)
                                                {
                                                    if (_StartTime1 > nightstart)
                                                    {
                                                        // With shift 1 at 03:00–04:00, a pair from 02:00 to
                                                        // 04:30 starts and ends inside the 01:00–05:00
                                                        // window and adds 2:30.
                                                        if (_EndTime1 < nightend)
                                                        {
                                                            NightTime += _EndTime1 - _StartTime1;
                                                        }
                                                        else
                                                        {
                                                            // A pair from 02:00 to 17:00 against shift 1 at
                                                            // 08:00–16:00 adds 05:00 − 02:00 = 3:00.
                                                            NightTime += nightend - _StartTime1;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The start is at or before nightstart; the end then
                                                        // decides whether the window is cut at the pair's
                                                        // end or at nightend.
                                                        if (_EndTime1 < nightend)
                                                        {
                                                            NightTime += _EndTime1 - nightstart;
                                                        }
                                                        else
                                                        {
                                                            // The 00:45 to 17:00 pair covers 01:00–05:00
                                                            // entirely and adds 4:00.
                                                            NightTime += nightend - nightstart;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The pair starts at or after the shift 1 start and ends
                                        // after the shift 1 end, e.g. 09:00 to 23:00 against
                                        // 08:00–16:00. It is measured by code identical to the
                                        // branch above.
                                        if (NightShiftHave)
                                        {
                                            //اشتراک بازه ورود و خروج
                                            if (nightshift24)
                                            {
                                                // Against 22:00–06:00, the pair from 09:00 to 23:00
                                                // ends after nightstart. Its start is neither before
                                                // 06:00 nor after 22:00, so it goes to the
                                                // evening-only branch.
                                                if (_EndTime1 > nightstart)
                                                {
                                                    if (_StartTime1 < nightend)
                                                    {
                                                        // Both pieces need a start before 06:00 that is not
                                                        // before the shift start, e.g. shift 1 at
                                                        // 04:00–12:00 with a pair from 05:00 to 22:30: 0:30
                                                        // here and 1:00 on the next line.
                                                        NightTime += _EndTime1 - nightstart;
                                                        NightTime += nightend - _StartTime1;
                                                    }
                                                    else if (_StartTime1 > nightstart)
                                                    {
                                                        NightTime += _EndTime1 - _StartTime1;
                                                    }
                                                    else
                                                    {
                                                        // The 09:00 to 23:00 pair adds 23:00 − 22:00 = 1:00
                                                        // here.
                                                        NightTime += _EndTime1 - nightstart;
                                                    }

                                                }
                                                else if (_StartTime1 < nightend)
                                                {
                                                    // An end not after 22:00 with a start before 06:00:
                                                    // shift 1 at 04:00–12:00 and a pair from 04:30 to
                                                    // 13:00 adds 06:00 − 04:30 = 1:30 on the next step.
                                                    if (_EndTime1 > nightend)
                                                    {
                                                        NightTime += nightend - _StartTime1;
                                                    }
                                                    else
                                                    {
                                                        // Both ends by 06:00: shift 1 at 01:00–03:00 and a
                                                        // pair from 02:00 to 05:00 adds 3:00.
                                                        NightTime += _EndTime1 - _StartTime1;

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Single-span window 01:00–05:00 with shift 1 at
                                                // 02:00–04:00: a pair from 03:00 to 09:00 overlaps
                                                // by 2:00 through the nightend − start branch.
                                                if (_StartTime1 < nightend && nightstart < _EndTime1)
                                                {
                                                    if (_StartTime1 > nightstart)
                                                    {
                                                        if (_EndTime1 < nightend)
                                                        {
                                                            // Shift 1 at 01:30–02:00 and a pair from 01:45 to
                                                            // 04:00 lie inside the window, adding 2:15.
                                                            NightTime += _EndTime1 - _StartTime1;
                                                        }
                                                        else
                                                        {
                                                            NightTime += nightend - _StartTime1;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Here the start is at or before nightstart, and
                                                        // since it is also at or after the shift 1 start,
                                                        // shift 1 starts no later than nightstart.
                                                        if (_EndTime1 < nightend)
                                                        {
                                                            NightTime += _EndTime1 - nightstart;
                                                        }
                                                        else
                                                        {
                                                            // Shift 1 at 01:00–02:00 and a pair from 01:00 to
                                                            // 06:00 take the whole window and add 4:00.
                                                            NightTime += nightend - nightstart;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The pair ends at or before the shift 1 end (and at or after
                                    // its start) and began before shift 1 started, e.g. 05:00 to
                                    // 14:00 against 08:00–16:00. Only this case is measured at
                                    // this level; a pair that starts at or after the shift start
                                    // and ends by its end adds nothing for pair 1.
                                    if (_StartTime1 < _StartShift1) //حضور زود
                                    {
                                        if (NightShiftHave)
                                        {
                                            //اشتراک بازه ورود و خروج
                                            if (nightshift24)
                                            {
                                                // Against 22:00–06:00, the early pair from 05:00 to
                                                // 14:00 fails this test and goes to the morning
                                                // branch.
                                                if (_EndTime1 > nightstart)
                                                {
                                                    if (_StartTime1 < nightend)
                                                    {
                                                        // Both pieces need an end after 22:00 that is still
                                                        // by the shift end, e.g. shift 1 at 05:30–23:00 with
                                                        // a pair from 05:00 to 22:30: 0:30 here and 0:30 on
                                                        // the next line.
                                                        NightTime += _EndTime1 - nightstart;
                                                        NightTime += nightend - _StartTime1;
                                                    }
                                                    else if (_StartTime1 > nightstart)
                                                    {
                                                        // A start after 22:00 that is still early for the
                                                        // shift: shift 1 at 23:00–23:50 and a pair from
                                                        // 22:30 to 23:40 adds 1:10.
                                                        NightTime += _EndTime1 - _StartTime1;
                                                    }
                                                    else
                                                    {
                                                        // Shift 1 at 21:00–23:30 and a pair from 20:00 to
                                                        // 23:00 adds 23:00 − 22:00 = 1:00.
                                                        NightTime += _EndTime1 - nightstart;
                                                    }

                                                }
                                                else if (_StartTime1 < nightend)
                                                {
                                                    if (_EndTime1 > nightend)
                                                    {
                                                        // The 05:00 to 14:00 pair adds 06:00 − 05:00 = 1:00.
                                                        NightTime += nightend - _StartTime1;
                                                    }
                                                    else
                                                    {
                                                        // Shift 1 at 03:00–05:00 and a pair from 02:00 to
                                                        // 04:00 lie in the morning piece, adding 2:00.
                                                        NightTime += _EndTime1 - _StartTime1;

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Single-span window 01:00–05:00 with shift 1 at
                                                // 08:00–16:00: a pair from 04:00 to 14:00 overlaps
                                                // by 1:00.
                                                if (_StartTime1 < nightend && nightstart < _EndTime1)
                                                {
                                                    if (_StartTime1 > nightstart)
                                                    {
                                                        if (_EndTime1 < nightend)
                                                        {
                                                            // Shift 1 at 03:00–04:30 and a pair from 02:00 to
                                                            // 04:00 lie inside the window, adding 2:00.
                                                            NightTime += _EndTime1 - _StartTime1;
                                                        }
                                                        else
                                                        {
                                                            // The 04:00 to 14:00 pair adds 05:00 − 04:00 = 1:00.
                                                            NightTime += nightend - _StartTime1;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (_EndTime1 < nightend)
                                                        {
                                                            // Shift 1 at 02:00–06:00 and a pair from 00:30 to
                                                            // 03:00 add 03:00 − 01:00 = 2:00.
                                                            NightTime += _EndTime1 - nightstart;
                                                        }
                                                        else
                                                        {
                                                            // Shift 1 at 06:00–16:00 and a pair from 00:30 to
                                                            // 12:00 cover the window, adding 4:00.
                                                            NightTime += nightend - nightstart;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {

                                    }
                                }
                            }





                            // Pair 2 is tested after pair 1 whatever pair 1 produced, so both
                            // amounts add up. A pair starting after shift 2 ends, such as 19:00 to
                            // 23:30 against 13:00–17:00, is measured whole.
                            if (_StartTime2 > _EndShift2)// شیفت ثانی
                            {
                                //اشتراک بازه ورود و خروج
                                if (NightShiftHave)
                                {
                                    // Against 22:00–06:00, the pair from 19:00 to 23:30 goes to
                                    // the evening-only branch below.
                                    if (nightshift24)
                                    {
                                        if (_EndTime2 > nightstart)
                                        {
                                            if (_StartTime2 < nightend)
                                            {
                                                // A start before 06:00 that is after the shift 2 end
                                                // needs shift 2 to end before 06:00, e.g. shift 2 at
                                                // 03:00–04:00 with a pair from 05:00 to 23:00: 1:00
                                                // here and 1:00 on the next line.
                                                NightTime += _EndTime2 - nightstart;
                                                NightTime += nightend - _StartTime2;
                                            }
                                            else if (_StartTime2 > nightstart)
                                            {
                                                // Shift 2 at 13:00–17:00 and a pair from 22:30 to
                                                // 23:30 adds 1:00.
                                                NightTime += _EndTime2 - _StartTime2;
                                            }
                                            else
                                            {
                                                // The 19:00 to 23:30 pair adds 23:30 − 22:00 = 1:30.
                                                NightTime += _EndTime2 - nightstart;
                                            }

                                        }
                                        else if (_StartTime2 < nightend)
                                        {
                                            if (_EndTime2 > nightend)
                                            {
                                                // Shift 2 at 02:00–03:00 and a pair from 04:00 to
                                                // 09:00 adds 06:00 − 04:00 = 2:00.
                                                NightTime += nightend - _StartTime2;
                                            }
                                            else
                                            {
                                                // Shift 2 at 02:00–03:00 and a pair from 03:30 to
                                                // 05:30 adds 2:00.
                                                NightTime += _EndTime2 - _StartTime2;

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Single-span window 01:00–05:00: after a shift 2 ending
                                        // at 17:00, every start here is past 05:00, so nothing
                                        // overlaps. With shift 2 at 01:00–02:00, a pair from 03:00
                                        // to 07:00 adds 2:00.
                                        if (_StartTime2 < nightend && nightstart < _EndTime2)
                                        {
                                            if (_StartTime2 > nightstart)
                                            {
                                                if (_EndTime2 < nightend)
                                                {
                                                    // Shift 2 at 01:00–02:00 and a pair from 02:30 to
                                                    // 04:00 adds 1:30.
                                                    NightTime += _EndTime2 - _StartTime2;
                                                }
                                                else
                                                {
                                                    NightTime += nightend - _StartTime2;
                                                }
                                            }
                                            else
                                            {
                                                if (_EndTime2 < nightend)
                                                {
                                                    // Shift 2 at 00:10–00:20 and a pair from 00:30 to
                                                    // 03:00 adds 03:00 − 01:00 = 2:00.
                                                    NightTime += _EndTime2 - nightstart;
                                                }
                                                else
                                                {
                                                    // With the same shift, a pair from 00:30 to 07:00
                                                    // adds the full 4:00.
                                                    NightTime += nightend - nightstart;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else //خروج  
                            {
                                // Pair 2 starts at or before the shift 2 end; this branch takes a
                                // pair that also ends after that end.
                                if (_EndTime2 > _EndShift2) // خروج مرخصی
                                {
                                    // Both sub-branches below run identical code. A pair from
                                    // 12:00 to 23:00 and one from 14:00 to 23:00, against shift 2
                                    // at 13:00–17:00, each add 1:00 under a 22:00–06:00 night.
                                    if (_StartTime2 < _StartShift2) //حضور غایب خورده
                                    {
                                        // Against 22:00–06:00, the pair from 12:00 to 23:00 ends
                                        // after nightstart and starts between 06:00 and 22:00, so
                                        // it adds 23:00 − 22:00 = 1:00.
                                        if (NightShiftHave)
                                        {
                                            //اشتراک بازه ورود و خروج
                                            if (nightshift24)
                                            {
                                                if (_EndTime2 > nightstart)
                                                {
                                                    if (_StartTime2 < nightend)
                                                    {
                                                        // Shift 2 at 05:30–20:00 and a pair from 05:00 to
                                                        // 22:30 take 0:30 from each piece, 1:00 in all.
                                                        NightTime += _EndTime2 - nightstart;
                                                        NightTime += nightend - _StartTime2;
                                                    }
                                                    else if (_StartTime2 > nightstart)
                                                    {
                                                        // Shift 2 at 22:30–23:00 and a pair from 22:15 to
                                                        // 23:30 adds 1:15.
                                                        NightTime += _EndTime2 - _StartTime2;
                                                    }
                                                    else
                                                    {
                                                        NightTime += _EndTime2 - nightstart;
                                                    }

                                                }
                                                else if (_StartTime2 < nightend)
                                                {
                                                    // Shift 2 at 04:00–05:00 and a pair from 03:00 to
                                                    // 08:00 adds 06:00 − 03:00 = 3:00.
                                                    if (_EndTime2 > nightend)
                                                    {
                                                        NightTime += nightend - _StartTime2;
                                                    }
                                                    else
                                                    {
                                                        // Shift 2 at 02:00–03:00 and a pair from 01:00 to
                                                        // 04:00 adds 3:00.
                                                        NightTime += _EndTime2 - _StartTime2;

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Single-span window 01:00–05:00, with shift 2 at
                                                // 03:00–04:00 and a pair from 02:00 to 06:00 in the
                                                // examples below.
                                                if (_StartTime2 < nightend && nightstart < _EndTime2)
                                                {
                                                    if (_StartTime2 > nightstart)
                                                    {
                                                        if (_EndTime2 < nightend)
                                                        {
                                                            NightTime += _EndTime2 - _StartTime2;
                                                        }
                                                        else
                                                        {
                                                            // That 02:00 to 06:00 pair adds 05:00 − 02:00 =
                                                            // 3:00.
                                                            NightTime += nightend - _StartTime2;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (_EndTime2 < nightend)
                                                        {
                                                            // Shift 2 at 02:00–03:00 and a pair from 00:30 to
                                                            // 04:00 adds 04:00 − 01:00 = 3:00.
                                                            NightTime += _EndTime2 - nightstart;
                                                        }
                                                        else
                                                        {
                                                            // A pair from 00:30 to 12:00 spanning that shift
                                                            // adds the whole 4:00.
                                                            NightTime += nightend - nightstart;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The pair starts at or after the shift 2 start and ends
                                        // after its end, e.g. 14:00 to 23:00 against 13:00–17:00.
                                        // It is measured by the same code as the branch above.
                                        if (NightShiftHave)
                                        {
                                            //اشتراک بازه ورود و خروج
                                            if (nightshift24)
                                            {
                                                // Against 22:00–06:00, the pair from 14:00 to 23:00
                                                // ends after nightstart, and its start between 06:00
                                                // and 22:00 sends it to the evening-only branch.
                                                if (_EndTime2 > nightstart)
                                                {
                                                    if (_StartTime2 < nightend)
                                                    {
                                                        // Shift 2 at 04:00–12:00 and a pair from 05:00 to
                                                        // 23:00: 1:00 here and 1:00 on the next line.
                                                        NightTime += _EndTime2 - nightstart;
                                                        NightTime += nightend - _StartTime2;
                                                    }
                                                    else if (_StartTime2 > nightstart)
                                                    {
                                                        NightTime += _EndTime2 - _StartTime2;
                                                    }
                                                    else
                                                    {
                                                        // The 14:00 to 23:00 pair adds 23:00 − 22:00 = 1:00.
                                                        NightTime += _EndTime2 - nightstart;
                                                    }

                                                }
                                                else if (_StartTime2 < nightend)
                                                {
                                                    if (_EndTime2 > nightend)
                                                    {
                                                        // Shift 2 at 03:00–05:00 and a pair from 04:00 to
                                                        // 09:00 adds 2:00.
                                                        NightTime += nightend - _StartTime2;
                                                    }
                                                    else
                                                    {
                                                        // Shift 2 at 02:00–03:00 and a pair from 02:30 to
                                                        // 05:30 adds 3:00.
                                                        NightTime += _EndTime2 - _StartTime2;

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Single-span window 01:00–05:00 with shift 2 at
                                                // 02:00–03:00 in the examples below.
                                                if (_StartTime2 < nightend && nightstart < _EndTime2)
                                                {
                                                    if (_StartTime2 > nightstart)
                                                    {
                                                        if (_EndTime2 < nightend)
                                                        {
                                                            // A pair from 02:30 to 04:00 adds 1:30.
                                                            NightTime += _EndTime2 - _StartTime2;
                                                        }
                                                        else
                                                        {
                                                            // A pair from 02:30 to 07:00 adds 05:00 − 02:30 =
                                                            // 2:30.
                                                            NightTime += nightend - _StartTime2;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (_EndTime2 < nightend)
                                                        {
                                                            // With shift 2 at 01:00–02:00, a pair from 01:00 to
                                                            // 04:00 adds 04:00 − 01:00 = 3:00.
                                                            NightTime += _EndTime2 - nightstart;
                                                        }
                                                        else
                                                        {
                                                            // With the same shift, a pair from 01:00 to 08:00
                                                            // adds 4:00.
                                                            NightTime += nightend - nightstart;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Pair 2 ends by the shift 2 end and is measured only if it
                                    // started before shift 2 did, e.g. 11:00 to 17:00 against
                                    // 13:00–17:00. A pair inside 13:00–17:00 adds nothing.
                                    if (_StartTime2 < _StartShift2) //حضور زود
                                    {
                                        if (NightShiftHave)
                                        {
                                            //اشتراک بازه ورود و خروج
                                            if (nightshift24)
                                            {
                                                // Against 22:00–06:00, the pair from 11:00 to 17:00
                                                // neither ends after 22:00 nor starts before 06:00.
                                                // It is measured, but it adds nothing.
                                                if (_EndTime2 > nightstart)
                                                {
                                                    if (_StartTime2 < nightend)
                                                    {
                                                        // Shift 2 at 20:00–23:30 and a pair from 05:00 to
                                                        // 22:30: 0:30 here and 1:00 on the next line, 1:30
                                                        // in all.
                                                        NightTime += _EndTime2 - nightstart;
                                                        NightTime += nightend - _StartTime2;
                                                    }
                                                    else if (_StartTime2 > nightstart)
                                                    {
                                                        // Shift 2 at 23:00–23:50 and a pair from 22:20 to
                                                        // 23:20 adds 1:00.
                                                        NightTime += _EndTime2 - _StartTime2;
                                                    }
                                                    else
                                                    {
                                                        // Shift 2 at 19:00–23:00 and a pair from 18:00 to
                                                        // 22:45 adds 0:45.
                                                        NightTime += _EndTime2 - nightstart;
                                                    }

                                                }
                                                else if (_StartTime2 < nightend)
                                                {
                                                    if (_EndTime2 > nightend)
                                                    {
                                                        // Shift 2 at 07:00–15:00 and a pair from 04:00 to
                                                        // 15:00 adds 06:00 − 04:00 = 2:00.
                                                        NightTime += nightend - _StartTime2;
                                                    }
                                                    else
                                                    {
                                                        // Shift 2 at 05:00–06:00 and a pair from 03:00 to
                                                        // 05:30 adds 2:30.
                                                        NightTime += _EndTime2 - _StartTime2;

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Single-span window 01:00–05:00: with shift 2 at
                                                // 07:00–15:00, a pair from 03:00 to 12:00 overlaps
                                                // by 2:00.
                                                if (_StartTime2 < nightend && nightstart < _EndTime2)
                                                {
                                                    if (_StartTime2 > nightstart)
                                                    {
                                                        if (_EndTime2 < nightend)
                                                        {
                                                            // Shift 2 at 04:00–06:00 and a pair from 02:00 to
                                                            // 04:30 adds 2:30.
                                                            NightTime += _EndTime2 - _StartTime2;
                                                        }
                                                        else
                                                        {
                                                            NightTime += nightend - _StartTime2;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (_EndTime2 < nightend)
                                                        {
                                                            // Shift 2 at 03:00–06:00 and a pair from 00:30 to
                                                            // 04:00 adds 04:00 − 01:00 = 3:00.
                                                            NightTime += _EndTime2 - nightstart;
                                                        }
                                                        else
                                                        {
                                                            // Shift 2 at 07:00–15:00 and a pair from 00:30 to
                                                            // 12:00 adds the full 4:00.
                                                            NightTime += nightend - nightstart;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {

                                    }
                                }
                            }
                        }
                        else //حضور و غیاب ساعتی 
                        {
                            // _EndTime1 is 00:00 here, so pair 1 is ignored even if _StartTime1 is
                            // set. Only pair 2 is classified, by the same rules as pair 2 in the
                            // both-pairs path above.
                            if (_StartTime2 > _EndShift2)// شیفت ثانی
                            {
                                //اشتراک بازه ورود و خروج
                                if (NightShiftHave)
                                {
                                    // Against 22:00–06:00 with shift 2 at 13:00–17:00, a pair from
                                    // 18:00 to 23:15 adds 1:15.
                                    if (nightshift24)
                                    {
                                        if (_EndTime2 > nightstart)
                                        {
                                            if (_StartTime2 < nightend)
                                            {
                                                // Shift 2 at 02:00–04:00 and a pair from 05:00 to
                                                // 22:30: 0:30 here and 1:00 on the next line.
                                                NightTime += _EndTime2 - nightstart;
                                                NightTime += nightend - _StartTime2;
                                            }
                                            else if (_StartTime2 > nightstart)
                                            {
                                                NightTime += _EndTime2 - _StartTime2;
                                            }
                                            else
                                            {
                                                NightTime += _EndTime2 - nightstart;
                                            }

                                        }
                                        else if (_StartTime2 < nightend)
                                        {
                                            if (_EndTime2 > nightend)
                                            {
                                                // Shift 2 at 01:00–02:00 and a pair from 03:00 to
                                                // 10:00 adds 06:00 − 03:00 = 3:00.
                                                NightTime += nightend - _StartTime2;
                                            }
                                            else
                                            {
                                                NightTime += _EndTime2 - _StartTime2;

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Single-span window 01:00–05:00 with shift 2 at
                                        // 01:00–02:00 in the example below.
                                        if (_StartTime2 < nightend && nightstart < _EndTime2)
                                        {
                                            if (_StartTime2 > nightstart)
                                            {
                                                if (_EndTime2 < nightend)
                                                {
                                                    NightTime += _EndTime2 - _StartTime2;
                                                }
                                                else
                                                {
                                                    // A pair from 02:30 to 06:00 adds 05:00 − 02:30 =
                                                    // 2:30.
                                                    NightTime += nightend - _StartTime2;
                                                }
                                            }
                                            else
                                            {
                                                if (_EndTime2 < nightend)
                                                {
                                                    // Shift 2 at 00:10–00:20 and a pair from 00:30 to
                                                    // 02:00 adds 02:00 − 01:00 = 1:00.
                                                    NightTime += _EndTime2 - nightstart;
                                                }
                                                else
                                                {
                                                    NightTime += nightend - nightstart;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else //خروج  
                            {
                                // Pair 2 ends after the shift 2 end, e.g. 15:00 to 22:30 against
                                // 13:00–17:00, which adds 0:30 under a 22:00–06:00 night. Both
                                // sub-branches measure it the same way.
                                if (_EndTime2 > _EndShift2) // خروج مرخصی
                                {
                                    // A start before the shift 2 start makes the pair span the
                                    // whole shift; it goes through the same formulas as the
                                    // non-spanning case below.
                                    if (_StartTime2 < _StartShift2) //حضور غایب خورده
                                    {
                                        if (NightShiftHave)
                                        {
                                            //اشتراک بازه ورود و خروج
                                            if (nightshift24)
                                            {
                                                if (_EndTime2 > nightstart)
                                                {
                                                    if (_StartTime2 < nightend)
                                                    {
                                                        // Shift 2 at 05:15–12:00 and a pair from 05:00 to
                                                        // 23:00: 1:00 here and 0:45 on the next line.
                                                        NightTime += _EndTime2 - nightstart;
                                                        NightTime += nightend - _StartTime2;
                                                    }
                                                    else if (_StartTime2 > nightstart)
                                                    {
                                                        NightTime += _EndTime2 - _StartTime2;
                                                    }
                                                    else
                                                    {
                                                        // The 15:00 to 22:30 pair adds 22:30 − 22:00 = 0:30.
                                                        NightTime += _EndTime2 - nightstart;
                                                    }

                                                }
                                                else if (_StartTime2 < nightend)
                                                {
                                                    if (_EndTime2 > nightend)
                                                    {
                                                        // Shift 2 at 04:00–05:00 and a pair from 03:30 to
                                                        // 07:00 adds 2:30.
                                                        NightTime += nightend - _StartTime2;
                                                    }
                                                    else
                                                    {
                                                        NightTime += _EndTime2 - _StartTime2;

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Single-span window 01:00–05:00 with shift 2 at
                                                // 02:00–03:00: a pair from 01:30 to 08:00 overlaps
                                                // by 3:30.
                                                if (_StartTime2 < nightend && nightstart < _EndTime2)
                                                {
                                                    if (_StartTime2 > nightstart)
                                                    {
                                                        if (_EndTime2 < nightend)
                                                        {
                                                            NightTime += _EndTime2 - _StartTime2;
                                                        }
                                                        else
                                                        {
                                                            // That 01:30 to 08:00 pair adds 05:00 − 01:30 =
                                                            // 3:30.
                                                            NightTime += nightend - _StartTime2;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (_EndTime2 < nightend)
                                                        {
                                                            NightTime += _EndTime2 - nightstart;
                                                        }
                                                        else
                                                        {
                                                            NightTime += nightend - nightstart;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The pair starts at or after the shift 2 start and ends
                                        // past its end; it gets the same measurement as the
                                        // spanning case above.
                                        if (NightShiftHave)
                                        {
                                            //اشتراک بازه ورود و خروج
                                            if (nightshift24)
                                            {
                                                if (_EndTime2 > nightstart)
                                                {
                                                    if (_StartTime2 < nightend)
                                                    {
                                                        // Shift 2 at 04:00–12:00 and a pair from 04:30 to
                                                        // 22:15: 0:15 here and 1:30 on the next line.
                                                        NightTime += _EndTime2 - nightstart;
                                                        NightTime += nightend - _StartTime2;
                                                    }
                                                    else if (_StartTime2 > nightstart)
                                                    {
                                                        NightTime += _EndTime2 - _StartTime2;
                                                    }
                                                    else
                                                    {
                                                        // Against 22:00–06:00, shift 2 at 13:00–17:00 and a
                                                        // pair from 14:00 to 23:45 adds 1:45.
                                                        NightTime += _EndTime2 - nightstart;
                                                    }

                                                }
                                                else if (_StartTime2 < nightend)
                                                {
                                                    if (_EndTime2 > nightend)
                                                    {
                                                        // Shift 2 at 03:00–04:00 and a pair from 03:30 to
                                                        // 09:00 adds 2:30.
                                                        NightTime += nightend - _StartTime2;
                                                    }
                                                    else
                                                    {
                                                        NightTime += _EndTime2 - _StartTime2;

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Single-span window 01:00–05:00 with shift 2 at
                                                // 02:00–03:00: a pair from 02:15 to 03:45 lies
                                                // inside and adds 1:30.
                                                if (_StartTime2 < nightend && nightstart < _EndTime2)
                                                {
                                                    if (_StartTime2 > nightstart)
                                                    {
                                                        if (_EndTime2 < nightend)
                                                        {
                                                            NightTime += _EndTime2 - _StartTime2;
                                                        }
                                                        else
                                                        {
                                                            NightTime += nightend - _StartTime2;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (_EndTime2 < nightend)
                                                        {
                                                            NightTime += _EndTime2 - nightstart;
                                                        }
                                                        else
                                                        {
                                                            NightTime += nightend - nightstart;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A start before shift 2 with an end by its end is measured,
                                    // yet 12:00 to 16:00 against 13:00–17:00 touches neither piece
                                    // of a 22:00–06:00 night and adds nothing.
                                    if (_StartTime2 < _StartShift2) //حضور زود
                                    {
                                        if (NightShiftHave)
                                        {
                                            //اشتراک بازه ورود و خروج
                                            if (nightshift24)
                                            {
                                                if (_EndTime2 > nightstart)
                                                {
                                                    if (_StartTime2 < nightend)
                                                    {
                                                        // Shift 2 at 05:30–23:00 and a pair from 05:00 to
                                                        // 22:20: 0:20 here and 1:00 on the next line.
                                                        NightTime += _EndTime2 - nightstart;
                                                        NightTime += nightend - _StartTime2;
                                                    }
                                                    else if (_StartTime2 > nightstart)
                                                    {
                                                        NightTime += _EndTime2 - _StartTime2;
                                                    }
                                                    else
                                                    {
                                                        NightTime += _EndTime2 - nightstart;
                                                    }

                                                }
                                                else if (_StartTime2 < nightend)
                                                {
                                                    if (_EndTime2 > nightend)
                                                    {
                                                        // Shift 2 at 07:00–15:00 and a pair from 05:00 to
                                                        // 14:00 adds 1:00.
                                                        NightTime += nightend - _StartTime2;
                                                    }
                                                    else
                                                    {
                                                        NightTime += _EndTime2 - _StartTime2;

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Single-span window 01:00–05:00 with shift 2 at
                                                // 07:00–15:00: a pair from 02:00 to 13:00 overlaps
                                                // by 3:00.
                                                if (_StartTime2 < nightend && nightstart < _EndTime2)
                                                {
                                                    if (_StartTime2 > nightstart)
                                                    {
                                                        if (_EndTime2 < nightend)
                                                        {
                                                            NightTime += _EndTime2 - _StartTime2;
                                                        }
                                                        else
                                                        {
                                                            // That 02:00 to 13:00 pair adds 05:00 − 02:00 =
                                                            // 3:00.
                                                            NightTime += nightend - _StartTime2;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (_EndTime2 < nightend)
                                                        {
                                                            NightTime += _EndTime2 - nightstart;
                                                        }
                                                        else
                                                        {
                                                            // A pair from 00:30 to 13:00 against the same shift
                                                            // covers the window and adds 4:00.
                                                            NightTime += nightend - nightstart;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {

                                    }
                                }
                            }
                        }
                    }
                    else //ورود و خروج گیری 
                    {
                        // Reached when _EndTime2 is 00:00: only pair 1 is measured, using the same
                        // before-shift, overrun and early-start cases as the both-pairs path.
                        // _StartTime2 is not read.
                        if (_EndTime1 < _StartShift1) // شیفت ثانی 
                        {
                            // The examples in this block use shift 1 at 08:00–16:00 and a
                            // 22:00–06:00 night unless they say otherwise.
                            if (NightShiftHave)
                            {
                                //اشتراک بازه ورود و خروج با بازه قسمتی از شب1
                                if (nightshift24)
                                {
                                    // A pair from 03:00 to 07:00 before the 08:00 shift start does
                                    // not reach 22:00, so it drops to the morning branch.
                                    if (_EndTime1 > nightstart)
                                    {
                                        if (_StartTime1 < nightend)
                                        {
                                            // Shift 1 at 23:00–23:30 and a pair from 05:00 to
                                            // 22:30: 0:30 here and 1:00 on the next line.
                                            NightTime += _EndTime1 - nightstart;
                                            NightTime += nightend - _StartTime1;
                                        }
                                        else if (_StartTime1 > nightstart)
                                        {
                                            NightTime += _EndTime1 - _StartTime1;
                                        }
                                        else
                                        {
                                            NightTime += _EndTime1 - nightstart;
                                        }

                                    }
                                    else if (_StartTime1 < nightend)
                                    {
                                        if (_EndTime1 > nightend)
                                        {
                                            // The 03:00 to 07:00 pair adds 06:00 − 03:00 = 3:00.
                                            NightTime += nightend - _StartTime1;
                                        }
                                        else
                                        {
                                            // A pair from 02:00 to 05:00 adds 3:00.
                                            NightTime += _EndTime1 - _StartTime1;

                                        }
                                    }
                                }
                                else
                                {
                                    // Single-span window 01:00–05:00: a pair from 00:30 to 07:30
                                    // before shift 1 covers the window.
                                    if (_StartTime1 < nightend && nightstart < _EndTime1)
                                    {
                                        if (_StartTime1 > nightstart)
                                        {
                                            if (_EndTime1 < nightend)
                                            {
                                                NightTime += _EndTime1 - _StartTime1;
                                            }
                                            else
                                            {
                                                NightTime += nightend - _StartTime1;
                                            }
                                        }
                                        else
                                        {
                                            if (_EndTime1 < nightend)
                                            {
                                                NightTime += _EndTime1 - nightstart;
                                            }
                                            else
                                            {
                                                // That 00:30 to 07:30 pair adds the full 4:00.
                                                NightTime += nightend - nightstart;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else //شیفت اول 
                        {
                            // Pair 1 ends after shift 1 ends, and both sub-branches measure it the
                            // same way. Pairs from 07:00 to 20:00 and from 09:00 to 20:00 each add
                            // nothing, since they touch neither night piece.
                            if (_EndTime1 > _EndShift1)
                            {
                                // The pair spans shift 1, e.g. 05:00 to 23:00, which adds 1:00 +
                                // 1:00.
                                if (_StartTime1 < _StartShift1) //حضور غایب خورده
                                {
                                    if (NightShiftHave)
                                    {
                                        //اشتراک بازه ورود و خروج
                                        if (nightshift24)
                                        {
                                            // The 05:00 to 23:00 pair passes this test and the
                                            // next, and takes both pieces.
                                            if (_EndTime1 > nightstart)
                                            {
                                                if (_StartTime1 < nightend)
                                                {
                                                    NightTime += _EndTime1 - nightstart;
                                                    NightTime += nightend - _StartTime1;
                                                }
                                                else if (_StartTime1 > nightstart)
                                                {
                                                    NightTime += _EndTime1 - _StartTime1;
                                                }
                                                else
                                                {
                                                    // A pair from 07:00 to 22:45 adds 0:45 here.
                                                    NightTime += _EndTime1 - nightstart;
                                                }

                                            }
                                            else if (_StartTime1 < nightend)
                                            {
                                                if (_EndTime1 > nightend)
                                                {
                                                    // A pair from 04:00 to 17:00 adds 06:00 − 04:00 =
                                                    // 2:00.
                                                    NightTime += nightend - _StartTime1;
                                                }
                                                else
                                                {
                                                    NightTime += _EndTime1 - _StartTime1;

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Single-span window 01:00–05:00: a spanning pair from
                                            // 03:00 to 17:00 overlaps by 2:00 through nightend −
                                            // start.
                                            if (_StartTime1 < nightend && nightstart < _EndTime1)
                                            {
                                                if (_StartTime1 > nightstart)
                                                {
                                                    if (_EndTime1 < nightend)
                                                    {
                                                        NightTime += _EndTime1 - _StartTime1;
                                                    }
                                                    else
                                                    {
                                                        NightTime += nightend - _StartTime1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (_EndTime1 < nightend)
                                                    {
                                                        NightTime += _EndTime1 - nightstart;
                                                    }
                                                    else
                                                    {
                                                        NightTime += nightend - nightstart;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The pair starts at or after the shift start and ends after
                                    // its end, e.g. 08:30 to 22:30, which adds 0:30.
                                    if (NightShiftHave)
                                    {
                                        //اشتراک بازه ورود و خروج
                                        if (nightshift24)
                                        {
                                            // The 08:30 to 22:30 pair passes and goes to the
                                            // nightstart-only branch.
                                            if (_EndTime1 > nightstart)
                                            {
                                                if (_StartTime1 < nightend)
                                                {
                                                    NightTime += _EndTime1 - nightstart;
                                                    NightTime += nightend - _StartTime1;
                                                }
                                                else if (_StartTime1 > nightstart)
                                                {
                                                    NightTime += _EndTime1 - _StartTime1;
                                                }
                                                else
                                                {
                                                    // That pair adds 22:30 − 22:00 = 0:30.
                                                    NightTime += _EndTime1 - nightstart;
                                                }

                                            }
                                            else if (_StartTime1 < nightend)
                                            {
                                                if (_EndTime1 > nightend)
                                                {
                                                    NightTime += nightend - _StartTime1;
                                                }
                                                else
                                                {
                                                    NightTime += _EndTime1 - _StartTime1;

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With a single-span window 01:00–05:00, a pair
                                            // starting at or after 08:00 cannot overlap it, so
                                            // nothing is added under this shift.
                                            if (_StartTime1 < nightend && nightstart < _EndTime1)
                                            {
                                                if (_StartTime1 > nightstart)
                                                {
                                                    if (_EndTime1 < nightend)
                                                    {
                                                        NightTime += _EndTime1 - _StartTime1;
                                                    }
                                                    else
                                                    {
                                                        NightTime += nightend - _StartTime1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (_EndTime1 < nightend)
                                                    {
                                                        NightTime += _EndTime1 - nightstart;
                                                    }
                                                    else
                                                    {
                                                        NightTime += nightend - nightstart;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An early start with an end by the shift end, e.g. 04:30 to
                                // 12:00, adds 1:30. A pair inside 08:00–16:00 adds nothing.
                                if (_StartTime1 < _StartShift1) //حضور زود
                                {
                                    if (NightShiftHave)
                                    {
                                        //اشتراک بازه ورود و خروج
                                        if (nightshift24)
                                        {
                                            // The 04:30 to 12:00 pair fails this test and reaches
                                            // the morning branch.
                                            if (_EndTime1 > nightstart)
                                            {
                                                if (_StartTime1 < nightend)
                                                {
                                                    NightTime += _EndTime1 - nightstart;
                                                    NightTime += nightend - _StartTime1;
                                                }
                                                else if (_StartTime1 > nightstart)
                                                {
                                                    NightTime += _EndTime1 - _StartTime1;
                                                }
                                                else
                                                {
                                                    NightTime += _EndTime1 - nightstart;
                                                }

                                            }
                                            else if (_StartTime1 < nightend)
                                            {
                                                if (_EndTime1 > nightend)
                                                {
                                                    // That pair adds 06:00 − 04:30 = 1:30.
                                                    NightTime += nightend - _StartTime1;
                                                }
                                                else
                                                {
                                                    NightTime += _EndTime1 - _StartTime1;

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Single-span window 01:00–05:00: a pair from 02:30 to
                                            // 09:00 overlaps by 2:30.
                                            if (_StartTime1 < nightend && nightstart < _EndTime1)
                                            {
                                                if (_StartTime1 > nightstart)
                                                {
                                                    if (_EndTime1 < nightend)
                                                    {
                                                        NightTime += _EndTime1 - _StartTime1;
                                                    }
                                                    else
                                                    {
                                                        // The 02:30 to 09:00 pair adds 05:00 − 02:30 = 2:30.
                                                        NightTime += nightend - _StartTime1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (_EndTime1 < nightend)
                                                    {
                                                        NightTime += _EndTime1 - nightstart;
                                                    }
                                                    else
                                                    {
                                                        NightTime += nightend - nightstart;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {

                                }
                            }
                        }




                    }

                }
                else if (_EndShift1 != timeSpanZero) //شیفتی تک 
                {
                    // Single-shift layout: only the shift 1 bounds and pair 1 are read here. With
                    // _EndTime1 at 00:00, this path adds nothing, the extra test further down
                    // included.
                    if (_EndTime1 != timeSpanZero) //حضور و غیاب است
                    {
                        // The <= sends a pair ending exactly at the shift 1 start here. In the
                        // two-shift path, such a pair goes to the early-start branch and meets the
                        // same formulas. Example: 03:00 to 08:00 against 08:00–16:00 adds 3:00
                        // under a 22:00–06:00 night.
                        if (_EndTime1 <= _StartShift1) // شیفت ثانی 
                        {
                            if (NightShiftHave)
                            {
                                //اشتراک بازه ورود و خروج با بازه قسمتی از شب1
                                if (nightshift24)
                                {
                                    // Against 22:00–06:00, the 03:00 to 08:00 pair does not reach
                                    // 22:00 and goes to the morning branch.
                                    if (_EndTime1 > nightstart)
                                    {
                                        if (_StartTime1 < nightend)
                                        {
                                            NightTime += _EndTime1 - nightstart;
                                            NightTime += nightend - _StartTime1;
                                        }
                                        else if (_StartTime1 > nightstart)
                                        {
                                            NightTime += _EndTime1 - _StartTime1;
                                        }
                                        else
                                        {
                                            NightTime += _EndTime1 - nightstart;
                                        }

                                    }
                                    else if (_StartTime1 < nightend)
                                    {
                                        if (_EndTime1 > nightend)
                                        {
                                            // The 03:00 to 08:00 pair adds 06:00 − 03:00 = 3:00.
                                            NightTime += nightend - _StartTime1;
                                        }
                                        else
                                        {
                                            NightTime += _EndTime1 - _StartTime1;

                                        }
                                    }
                                }
                                else
                                {
                                    // Single-span window 01:00–05:00: a pair from 02:00 to 07:00
                                    // before the 08:00 shift overlaps by 3:00.
                                    if (_StartTime1 < nightend && nightstart < _EndTime1)
                                    {
                                        // This uses >= where the two-shift path uses >. For a
                                        // start equal to nightstart, both formulas give end −
                                        // nightstart, so the sum does not change.
                                        if (_StartTime1 >= nightstart)
                                        {
                                            if (_EndTime1 < nightend)
                                            {
                                                NightTime += _EndTime1 - _StartTime1;
                                            }
                                            else
                                            {
                                                NightTime += nightend - _StartTime1;
                                            }
                                        }
                                        else
                                        {
                                            // <= against <: for an end equal to nightend, both
                                            // sides give nightend − nightstart, so a tie yields
                                            // the same amount.
                                            if (_EndTime1 <= nightend)
                                            {
                                                NightTime += _EndTime1 - nightstart;
                                            }
                                            else
                                            {
                                                NightTime += nightend - nightstart;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else //شیفت اول 
                        {
                            // Ties are included again. A pair from 08:00 to 16:00 exactly, against
                            // a shift of 08:00–16:00, lands here and is measured; in the two-shift
                            // path the same pair adds nothing.
                            if (_EndTime1 >= _EndShift1)
                            {
                                // Both sub-branches measure the pair. They differ only in whether
                                // boundary ties use >= or >, which for a pair whose start is not
                                // after its end gives the same amount.
                                if (_StartTime1 <= _StartShift1) //حضور غایب خورده
                                {
                                    if (NightShiftHave)
                                    {
                                        //اشتراک بازه ورود و خروج
                                        if (nightshift24)
                                        {
                                            // Here >= is used. A pair from 05:00 to 22:00 against
                                            // 22:00–06:00 adds 22:00 − 22:00 = 0 plus 06:00 −
                                            // 05:00 = 1:00, the same amount the > form gives
                                            // through the morning branch.
                                            if (_EndTime1 >= nightstart)
                                            {
                                                if (_StartTime1 < nightend)
                                                {
                                                    NightTime += _EndTime1 - nightstart;
                                                    NightTime += nightend - _StartTime1;
                                                }
                                                else if (_StartTime1 >= nightstart)
                                                {
                                                    // Start at or after nightstart: with shift 1 at
                                                    // 22:30–23:00, a pair from 22:00 to 23:30 adds 1:30.
                                                    NightTime += _EndTime1 - _StartTime1;
                                                }
                                                else
                                                {
                                                    NightTime += _EndTime1 - nightstart;
                                                }

                                            }
                                            else if (_StartTime1 < nightend)
                                            {
                                                if (_EndTime1 > nightend)
                                                {
                                                    NightTime += nightend - _StartTime1;
                                                }
                                                else
                                                {
                                                    NightTime += _EndTime1 - _StartTime1;

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Single-span window 01:00–05:00: a pair from 00:30 to
                                            // 16:00 spanning shift 1 covers the window and adds
                                            // 4:00.
                                            if (_StartTime1 < nightend && nightstart < _EndTime1)
                                            {
                                                if (_StartTime1 >= nightstart)
                                                {
                                                    // <= here: an end equal to nightend gives end −
                                                    // start, the same as nightend − start.
                                                    if (_EndTime1 <= nightend)
                                                    {
                                                        NightTime += _EndTime1 - _StartTime1;
                                                    }
                                                    else
                                                    {
                                                        NightTime += nightend - _StartTime1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (_EndTime1 < nightend)
                                                    {
                                                        NightTime += _EndTime1 - nightstart;
                                                    }
                                                    else
                                                    {
                                                        NightTime += nightend - nightstart;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The pair starts after the shift start and ends at or after
                                    // its end. Example: 10:00 to 22:30 against 08:00–16:00 with a
                                    // 22:00–06:00 night adds 0:30.
                                    if (NightShiftHave)
                                    {
                                        //اشتراک بازه ورود و خروج
                                        if (nightshift24)
                                        {
                                            if (_EndTime1 > nightstart)
                                            {
                                                if (_StartTime1 < nightend)
                                                {
                                                    NightTime += _EndTime1 - nightstart;
                                                    NightTime += nightend - _StartTime1;
                                                }
                                                else if (_StartTime1 > nightstart)
                                                {
                                                    NightTime += _EndTime1 - _StartTime1;
                                                }
                                                else
                                                {
                                                    // The 10:00 to 22:30 pair adds 22:30 − 22:00 = 0:30
                                                    // here.
                                                    NightTime += _EndTime1 - nightstart;
                                                }

                                            }
                                            else if (_StartTime1 < nightend)
                                            {
                                                if (_EndTime1 > nightend)
                                                {
                                                    NightTime += nightend - _StartTime1;
                                                }
                                                else
                                                {
                                                    NightTime += _EndTime1 - _StartTime1;

                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (_StartTime1 < nightend && nightstart < _EndTime1)
                                            {
                                                if (_StartTime1 > nightstart)
                                                {
                                                    if (_EndTime1 < nightend)
                                                    {
                                                        NightTime += _EndTime1 - _StartTime1;
                                                    }
                                                    else
                                                    {
                                                        NightTime += nightend - _StartTime1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (_EndTime1 < nightend)
                                                    {
                                                        NightTime += _EndTime1 - nightstart;
                                                    }
                                                    else
                                                    {
                                                        NightTime += nightend - nightstart;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The end lies after the shift 1 start and before its end, and the
                                // pair is measured only if it started early. For example, 05:15 to
                                // 12:00 against 08:00–16:00 adds 0:45 under a 22:00–06:00 night.
                                if (_StartTime1 < _StartShift1) //حضور زود
                                {
                                    if (NightShiftHave)
                                    {
                                        //اشتراک بازه ورود و خروج
                                        if (nightshift24)
                                        {
                                            if (_EndTime1 > nightstart)
                                            {
                                                if (_StartTime1 < nightend)
                                                {
                                                    NightTime += _EndTime1 - nightstart;
                                                    NightTime += nightend - _StartTime1;
                                                }
                                                else if (_StartTime1 > nightstart)
                                                {
                                                    NightTime += _EndTime1 - _StartTime1;
                                                }
                                                else
                                                {
                                                    NightTime += _EndTime1 - nightstart;
                                                }

                                            }
                                            else if (_StartTime1 < nightend)
                                            {
                                                if (_EndTime1 > nightend)
                                                {
                                                    // The 05:15 to 12:00 pair adds 06:00 − 05:15 = 0:45.
                                                    NightTime += nightend - _StartTime1;
                                                }
                                                else
                                                {
                                                    NightTime += _EndTime1 - _StartTime1;

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Single-span window 01:00–05:00: a pair from 04:00 to
                                            // 12:00 overlaps by 1:00.
                                            if (_StartTime1 < nightend && nightstart < _EndTime1)
                                            {
                                                if (_StartTime1 > nightstart)
                                                {
                                                    if (_EndTime1 < nightend)
                                                    {
                                                        NightTime += _EndTime1 - _StartTime1;
                                                    }
                                                    else
                                                    {
                                                        NightTime += nightend - _StartTime1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (_EndTime1 < nightend)
                                                    {
                                                        NightTime += _EndTime1 - nightstart;
                                                    }
                                                    else
                                                    {
                                                        NightTime += nightend - nightstart;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {

                                }
                            }
                        }





                        // This test reads pair 1 again and runs independently of the if/else
                        // above. A first punch that starts after shift 1 ends is measured here only
                        // when the if/else above has not measured it.
                        if (_StartTime1 > _EndShift1 && _EndTime1 > _StartShift1 && _EndTime1 < _EndShift1)// شیفت ثانی
                        {
                            //اشتراک بازه ورود و خروج
                            if (NightShiftHave)
                            {
                                // Every pair that reaches this point starts later than it ends,
                                // because the test above asks for a start after the shift 1 end
                                // and an end before it. The same two formulas are applied to such
                                // a pair unchanged.
                                if (nightshift24)
                                {
                                    if (_EndTime1 > nightstart)
                                    {
                                        if (_StartTime1 < nightend)
                                        {
                                            NightTime += _EndTime1 - nightstart;
                                            NightTime += nightend - _StartTime1;
                                        }
                                        else if (_StartTime1 > nightstart)
                                        {
                                            NightTime += _EndTime1 - _StartTime1;
                                        }
                                        else
                                        {
                                            NightTime += _EndTime1 - nightstart;
                                        }

                                    }
                                    else if (_StartTime1 < nightend)
                                    {
                                        if (_EndTime1 > nightend)
                                        {
                                            NightTime += nightend - _StartTime1;
                                        }
                                        else
                                        {
                                            NightTime += _EndTime1 - _StartTime1;

                                        }
                                    }
                                }
                                else
                                {
                                    if (_StartTime1 < nightend && nightstart < _EndTime1)
                                    {
                                        if (_StartTime1 > nightstart)
                                        {
                                            if (_EndTime1 < nightend)
                                            {
                                                NightTime += _EndTime1 - _StartTime1;
                                            }
                                            else
                                            {
                                                NightTime += nightend - _StartTime1;
                                            }
                                        }
                                        else
                                        {
                                            if (_EndTime1 < nightend)
                                            {
                                                NightTime += _EndTime1 - nightstart;
                                            }
                                            else
                                            {
                                                NightTime += nightend - nightstart;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else //شیفتی تکی و ورود و خروجگیری
                {
                    // Reached when a shift start is 00:00 and _EndShift1 is 00:00 as well. Only
                    // pair 2 and the shift 2 bounds are read, and unlike the other paths, no end
                    // time is first tested for 00:00. A pair starting after shift 2 ends, such as
                    // 22:30 to 23:30 against 14:00–22:00, is measured whole.
                    if (_StartTime2 > _EndShift2)// شیفت ثانی
                    {
                        //اشتراک بازه ورود و خروج
                        if (NightShiftHave)
                        {
                            // Against 22:00–06:00, the 22:30 to 23:30 pair starts after nightstart
                            // and adds 1:00.
                            if (nightshift24)
                            {
                                if (_EndTime2 > nightstart)
                                {
                                    if (_StartTime2 < nightend)
                                    {
                                        NightTime += _EndTime2 - nightstart;
                                        NightTime += nightend - _StartTime2;
                                    }
                                    else if (_StartTime2 > nightstart)
                                    {
                                        // That pair adds 23:30 − 22:30 = 1:00 here.
                                        NightTime += _EndTime2 - _StartTime2;
                                    }
                                    else
                                    {
                                        NightTime += _EndTime2 - nightstart;
                                    }

                                }
                                else if (_StartTime2 < nightend)
                                {
                                    if (_EndTime2 > nightend)
                                    {
                                        NightTime += nightend - _StartTime2;
                                    }
                                    else
                                    {
                                        NightTime += _EndTime2 - _StartTime2;

                                    }
                                }
                            }
                            else
                            {
                                // Single-span window 01:00–05:00: a pair starting after a shift 2
                                // ending at 22:00 cannot overlap it, so nothing is added.
                                if (_StartTime2 < nightend && nightstart < _EndTime2)
                                {
                                    if (_StartTime2 > nightstart)
                                    {
                                        if (_EndTime2 < nightend)
                                        {
                                            NightTime += _EndTime2 - _StartTime2;
                                        }
                                        else
                                        {
                                            NightTime += nightend - _StartTime2;
                                        }
                                    }
                                    else
                                    {
                                        if (_EndTime2 < nightend)
                                        {
                                            NightTime += _EndTime2 - nightstart;
                                        }
                                        else
                                        {
                                            NightTime += nightend - nightstart;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else //خروج  
                    {
                        // Pair 2 runs past the shift 2 end, e.g. 15:00 to 23:00 against
                        // 14:00–22:00, which adds 1:00 under a 22:00–06:00 night.
                        if (_EndTime2 > _EndShift2) // خروج مرخصی
                        {
                            // This sub-test compares with _EndShift2, while the two-shift path
                            // compares with _StartShift2. Both sub-branches run the same overlap
                            // code, so the comparison does not change the sum.
                            if (_StartTime2 < _EndShift2) //حضور غایب خورده
                            {
                                if (NightShiftHave)
                                {
                                    //اشتراک بازه ورود و خروج
                                    if (nightshift24)
                                    {
                                        if (_EndTime2 > nightstart)
                                        {
                                            if (_StartTime2 < nightend)
                                            {
                                                NightTime += _EndTime2 - nightstart;
                                                NightTime += nightend - _StartTime2;
                                            }
                                            else if (_StartTime2 > nightstart)
                                            {
                                                NightTime += _EndTime2 - _StartTime2;
                                            }
                                            else
                                            {
                                                // The 15:00 to 23:00 pair adds 23:00 − 22:00 = 1:00.
                                                NightTime += _EndTime2 - nightstart;
                                            }

                                        }
                                        else if (_StartTime2 < nightend)
                                        {
                                            if (_EndTime2 > nightend)
                                            {
                                                // Shift 2 at 02:00–04:00 and a pair from 03:00 to
                                                // 09:00 adds 06:00 − 03:00 = 3:00.
                                                NightTime += nightend - _StartTime2;
                                            }
                                            else
                                            {
                                                NightTime += _EndTime2 - _StartTime2;

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Single-span window 01:00–05:00 with shift 2 at
                                        // 02:00–03:00: a pair from 01:30 to 04:00 adds 2:30.
                                        if (_StartTime2 < nightend && nightstart < _EndTime2)
                                        {
                                            if (_StartTime2 > nightstart)
                                            {
                                                if (_EndTime2 < nightend)
                                                {
                                                    NightTime += _EndTime2 - _StartTime2;
                                                }
                                                else
                                                {
                                                    NightTime += nightend - _StartTime2;
                                                }
                                            }
                                            else
                                            {
                                                if (_EndTime2 < nightend)
                                                {
                                                    NightTime += _EndTime2 - nightstart;
                                                }
                                                else
                                                {
                                                    NightTime += nightend - nightstart;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The pair starts at or after the shift 2 end and ends after it,
                                // e.g. 22:00 to 23:00 against 14:00–22:00, which adds 1:00.
                                if (NightShiftHave)
                                {
                                    //اشتراک بازه ورود و خروج
                                    if (nightshift24)
                                    {
                                        if (_EndTime2 > nightstart)
                                        {
                                            if (_StartTime2 < nightend)
                                            {
                                                NightTime += _EndTime2 - nightstart;
                                                NightTime += nightend - _StartTime2;
                                            }
                                            else if (_StartTime2 > nightstart)
                                            {
                                                NightTime += _EndTime2 - _StartTime2;
                                            }
                                            else
                                            {
                                                // That 22:00 to 23:00 pair lands here, since its
                                                // start equals nightstart, and adds 1:00.
                                                NightTime += _EndTime2 - nightstart;
                                            }

                                        }
                                        else if (_StartTime2 < nightend)
                                        {
                                            if (_EndTime2 > nightend)
                                            {
                                                NightTime += nightend - _StartTime2;
                                            }
                                            else
                                            {
                                                NightTime += _EndTime2 - _StartTime2;

                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (_StartTime2 < nightend && nightstart < _EndTime2)
                                        {
                                            if (_StartTime2 > nightstart)
                                            {
                                                if (_EndTime2 < nightend)
                                                {
                                                    NightTime += _EndTime2 - _StartTime2;
                                                }
                                                else
                                                {
                                                    NightTime += nightend - _StartTime2;
                                                }
                                            }
                                            else
                                            {
                                                if (_EndTime2 < nightend)
                                                {
                                                    NightTime += _EndTime2 - nightstart;
                                                }
                                                else
                                                {
                                                    NightTime += nightend - nightstart;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Pair 2 ends by the shift 2 end and is measured only if it began
                            // before shift 2 started. With shift 2 at 06:00–14:00 and a
                            // 22:00–06:00 night, a pair from 04:00 to 09:00 adds 2:00.
                            if (_StartTime2 < _StartShift2) //حضور زود
                            {
                                if (NightShiftHave)
                                {
                                    //اشتراک بازه ورود و خروج
                                    if (nightshift24)
                                    {
                                        if (_EndTime2 > nightstart)
                                        {
                                            if (_StartTime2 < nightend)
                                            {
                                                NightTime += _EndTime2 - nightstart;
                                                NightTime += nightend - _StartTime2;
                                            }
                                            else if (_StartTime2 > nightstart)
                                            {
                                                NightTime += _EndTime2 - _StartTime2;
                                            }
                                            else
                                            {
                                                NightTime += _EndTime2 - nightstart;
                                            }

                                        }
                                        else if (_StartTime2 < nightend)
                                        {
                                            if (_EndTime2 > nightend)
                                            {
                                                // That 04:00 to 09:00 pair adds 06:00 − 04:00 =
                                                // 2:00.
                                                NightTime += nightend - _StartTime2;
                                            }
                                            else
                                            {
                                                NightTime += _EndTime2 - _StartTime2;

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Single-span window 01:00–05:00 with shift 2 at
                                        // 06:00–14:00: a pair from 00:30 to 10:00 covers the
                                        // window and adds 4:00.
                                        if (_StartTime2 < nightend && nightstart < _EndTime2)
                                        {
                                            if (_StartTime2 > nightstart)
                                            {
                                                if (_EndTime2 < nightend)
                                                {
                                                    NightTime += _EndTime2 - _StartTime2;
                                                }
                                                else
                                                {
                                                    NightTime += nightend - _StartTime2;
                                                }
                                            }
                                            else
                                            {
                                                if (_EndTime2 < nightend)
                                                {
                                                    NightTime += _EndTime2 - nightstart;
                                                }
                                                else
                                                {
                                                    NightTime += nightend - nightstart;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {

                            }
                        }
                    }
                    // This test also reads pair 2 and runs independently of the if/else above. A
                    // second punch that ends before shift 2 starts is measured here only when the
                    // if/else above has not measured it.
                    if (_EndTime2 < _StartShift2 && _StartTime2 >= _StartShift2 && _StartTime2 <= _EndShift2) // ورود و خروج گیری و شیفتی تکی
                    {
                        // Pairs reaching this test also start later than they end, since the end
                        // is before the shift 2 start while the start is at or after it. The usual
                        // flag gate and formulas follow.
                        if (NightShiftHave)
                        {
                            //اشتراک بازه ورود و خروج
                            if (nightshift24)
                            {
                                if (_EndTime2 > nightstart)
                                {
                                    if (_StartTime2 < nightend)
                                    {
                                        NightTime += _EndTime2 - nightstart;
                                        NightTime += nightend - _StartTime2;
                                    }
                                    else if (_StartTime2 > nightstart)
                                    {
                                        NightTime += _EndTime2 - _StartTime2;
                                    }
                                    else
                                    {
                                        NightTime += _EndTime2 - nightstart;
                                    }

                                }
                                else if (_StartTime2 < nightend)
                                {
                                    if (_EndTime2 > nightend)
                                    {
                                        NightTime += nightend - _StartTime2;
                                    }
                                    else
                                    {
                                        NightTime += _EndTime2 - _StartTime2;

                                    }
                                }
                            }
                            else
                            {
                                if (_StartTime2 < nightend && nightstart < _EndTime2)
                                {
                                    if (_StartTime2 > nightstart)
                                    {
                                        if (_EndTime2 < nightend)
                                        {
                                            NightTime += _EndTime2 - _StartTime2;
                                        }
                                        else
                                        {
                                            NightTime += nightend - _StartTime2;
                                        }
                                    }
                                    else
                                    {
                                        if (_EndTime2 < nightend)
                                        {
                                            NightTime += _EndTime2 - nightstart;
                                        }
                                        else
                                        {
                                            NightTime += nightend - nightstart;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the calculation at the point where it occurred and is passed
                // to ClassExceptions.exeption with an empty second argument. The method then
                // returns normally, and any amount already added to NightTime remains.
                ClassExceptions.exeption(ex, "");
            }
        }
        }
}
