/*
 * Checks getMonthlyState's payroll day calculations against hand-built days, each fact feeding one
 * calculation a shift, punch cycles and leave or mission records and asserting the TimeSpans it
 * returns or writes to out parameters. Every time is an hour offset from one fixed midnight, so a
 * shift and its night window are plain numbers. xUnit builds a new class instance, and so a new
 * getMonthlyState, for each fact, so no state carries from one fact to another.
 */
using System;
using System.Collections.Generic;
using AccountingDataContext;
using Report.Class;
using Xunit;

namespace AccountingTests
{
    // The payroll day rules of Report.Class.getMonthlyState: lateness, early leave, leave, missions, night work and overtime.
    public class MonthlyStateTests
    {
        /// <summary>
        /// Every time in these tests is an offset from this midnight; offsets past 24 fall on the
        /// next day, so At(30) is 06:00 the following morning.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 5, 11);
        private readonly getMonthlyState state = new getMonthlyState();

        /// <summary>
        /// Hours come as a double, so 8.75 is 08:45 and 7 + 50 / 60.0 is 07:50.
        /// </summary>
        private static DateTime At(double hours)
        {
            return Day.AddHours(hours);
        }

        /// <summary>
        /// Values are read in pairs, (in, out), one cycle per pair, so callers pass an even count.
        /// </summary>
        private static List<PayRollInOutCycle> Punches(params double[] inOut)
        {
            var list = new List<PayRollInOutCycle>();
            for (int i = 0; i < inOut.Length; i += 2)
                list.Add(new PayRollInOutCycle { INOUTCTCLE_IN = At(inOut[i]), INOUTCTCLE_OUT = At(inOut[i + 1]) });
            return list;
        }

        /// <summary>
        /// type is the leave kind number: in these facts kind 1 is the hourly leave counted in the
        /// general leave total and kind 2 the one counted as sick leave.
        /// </summary>
        private static PayRollLeave Leave(int type, bool fullDay, double from, double to)
        {
            return new PayRollLeave { LEAVE_TYPELEAVE = type, LEAVE_FULLTIME = fullDay, LEAVE_DATEIN = At(from), LEAVE_DATEOUT = At(to) };
        }

        [Fact]
        public void Lateness_is_the_first_punch_after_the_shift_start_less_an_hourly_leave_taken_before_it_and_the_grace_minutes()
        {
            TimeSpan? late, absent;

            // Shift 08:00-16:00, in at 09:00 after a 08:00-08:45 leave, 5 grace minutes: 60 - 45 - 5 = 10m.
            state.GetDirkard(At(8), At(16), Punches(9, 16), TimeSpan.Zero, new List<PayRollLeave> { Leave(1, false, 8, 8.75) }, out late, out absent, 5);
            // late is the raw gap from the 08:00 start to the 09:00 punch; the hourly leave and
            // the grace minutes are only taken off the absence.
            Assert.Equal(TimeSpan.FromHours(1), late);
            Assert.Equal(TimeSpan.FromMinutes(10), absent);

            // An offset that covers the whole absence clears it; a smaller one leaves it untouched.
            state.GetDirkard(At(8), At(16), Punches(8.5, 16), TimeSpan.FromMinutes(40), new List<PayRollLeave>(), out late, out absent, 0);
            // In at 08:30 gives 30m of absence, which the 40m offset covers, so nothing is left.
            Assert.Equal(TimeSpan.Zero, absent);
            state.GetDirkard(At(8), At(16), Punches(8.5, 16), TimeSpan.FromMinutes(20), new List<PayRollLeave>(), out late, out absent, 0);
            // A 20m offset is not partly subtracted: the full 30m stays.
            Assert.Equal(TimeSpan.FromMinutes(30), absent);
        }

        // The day missions the mission window stores (its two day kinds: 1 shift, 2 twenty-four hours), as the slip counts them.
        [Fact]
        public void A_shift_mission_counts_the_shift_and_a_24_hour_mission_a_whole_day_of_which_the_shift_is_worked()
        {
            TimeSpan worked;

            // Type 1 with no punches: the whole 08:00-16:00 shift counts.
            TimeSpan mission = state.GetMission(At(8), At(16), new List<PayRollInOutCycle>(), new List<PayRollMission> { new PayRollMission { MISSION_TYPE = 1 } }, out worked);
            Assert.Equal(TimeSpan.FromHours(8), mission);
            // The mission's shift hours are reported as worked too.
            Assert.Equal(TimeSpan.FromHours(8), worked);

            mission = state.GetMission(At(8), At(16), new List<PayRollInOutCycle>(), new List<PayRollMission> { new PayRollMission { MISSION_TYPE = 2 } }, out worked);
            // Type 2 counts a full 24h however long the shift is.
            Assert.Equal(TimeSpan.FromHours(24), mission);
            // Worked time is still only the 8h shift, not the 24h.
            Assert.Equal(TimeSpan.FromHours(8), worked);
        }

        [Fact]
        public void Grace_minutes_on_an_on_time_day_leave_no_negative_absence()
        {
            TimeSpan? late, absent;

            // A punch right at 08:00 with 5 grace minutes would give 0 - 5 = -5m; the expected
            // result is zero.
            state.GetDirkard(At(8), At(16), Punches(8, 16), TimeSpan.Zero, new List<PayRollLeave>(), out late, out absent, 5);
            Assert.Equal(TimeSpan.Zero, absent);
        }

        [Fact]
        public void With_the_shift_start_punched_the_absence_is_the_shift_less_all_punched_time()
        {
            TimeSpan? late, absent;

            // 07:50-12:00 and 12:30-16:00 cover 7h40m of an 8h shift.
            state.GetDirkard(At(8), At(16), Punches(7 + 50 / 60.0, 12, 12.5, 16), TimeSpan.Zero, new List<PayRollLeave>(), out late, out absent, 0);
            // The first punch, 07:50, is before the shift start, so there is no lateness.
            Assert.Equal(TimeSpan.Zero, late);
            // The 10 minutes before 08:00 count as punched: 4h10m + 3h30m = 7h40m, and 480m - 460m
            // = 20m.
            Assert.Equal(TimeSpan.FromMinutes(20), absent);
        }

        [Fact]
        public void Early_leave_is_the_shift_end_less_the_last_punch_out_inside_the_shift()
        {
            // The last out is 15:20, so 16:00 - 15:20 = 40m; the 12:00-13:00 gap earlier in the
            // day is not early leave.
            Assert.Equal(TimeSpan.FromMinutes(40), state.GetTajil(At(8), At(16), Punches(8, 12, 13, 15 + 20 / 60.0)));
            // An out after the shift end gives zero, not a negative span.
            Assert.Equal(TimeSpan.Zero, state.GetTajil(At(8), At(16), Punches(8, 16.5)));
        }

        [Fact]
        public void A_full_day_leave_without_punches_counts_the_shift_less_the_lunch_time_under_its_kind()
        {
            TimeSpan? leave, sick, unpaid, notAbsent, bonus;
            string description;

            // The 30m lunch time is taken off the 8h shift: 480m - 30m = 450m.
            state.GetLeav(At(8), At(16), new List<PayRollInOutCycle>(), new List<PayRollLeave> { Leave(2, true, 0, 24) }, TimeSpan.FromMinutes(30),
                out leave, out sick, out unpaid, out notAbsent, out bonus, out description);
            // A kind 2 leave goes to the sick total, not the general one.
            Assert.Equal(TimeSpan.Zero, leave);
            Assert.Equal(TimeSpan.FromMinutes(450), sick);
            // The same 450m also counts as time not absent.
            Assert.Equal(TimeSpan.FromMinutes(450), notAbsent);

            // Punches inside the shift on a full-day leave day: nothing is counted.
            state.GetLeav(At(8), At(16), Punches(8, 16), new List<PayRollLeave> { Leave(3, true, 0, 24) }, null,
                out leave, out sick, out unpaid, out notAbsent, out bonus, out description);
            // With the shift punched from 08:00 to 16:00, the kind 3 full-day leave adds nothing
            // to any total.
            Assert.Equal(TimeSpan.Zero, unpaid);
            Assert.Equal(TimeSpan.Zero, notAbsent);
        }

        [Fact]
        public void Punches_outside_the_shift_keep_a_full_day_leave_and_an_hourly_leave_under_their_own_kinds()
        {
            TimeSpan? leave, sick, unpaid, notAbsent, bonus;
            string description;

            // Punched 17:00-18:00 after an 08:00-16:00 shift; hourly leave (kind 1) listed before the full-day sick leave.
            state.GetLeav(At(8), At(16), Punches(17, 18), new List<PayRollLeave> { Leave(1, false, 10, 12), Leave(2, true, 0, 24) }, null,
                out leave, out sick, out unpaid, out notAbsent, out bonus, out description);
            // No lunch time is passed here, so the sick total is the whole 8h shift.
            Assert.Equal(TimeSpan.FromHours(8), sick);
            // The 10:00-12:00 hourly leave is counted whole under kind 1 even though it comes
            // first in the list.
            Assert.Equal(TimeSpan.FromHours(2), leave);
        }

        [Fact]
        public void An_hourly_leave_between_punches_counts_whole_and_one_overlapping_a_punch_loses_the_overlap()
        {
            TimeSpan? leave, sick, unpaid, notAbsent, bonus;
            string description;

            state.GetLeav(At(8), At(16), Punches(8, 10, 12, 16), new List<PayRollLeave> { Leave(1, false, 10, 12) }, null,
                out leave, out sick, out unpaid, out notAbsent, out bonus, out description);
            // The leave fills exactly the gap between the 10:00 out and the 12:00 in.
            Assert.Equal(TimeSpan.FromHours(2), leave);
            Assert.Equal(TimeSpan.FromHours(2), notAbsent);

            // Out at 11:00 inside a 10:00-12:00 leave: one hour of it was worked.
            state.GetLeav(At(8), At(16), Punches(8, 11, 12, 16), new List<PayRollLeave> { Leave(1, false, 10, 12) }, null,
                out leave, out sick, out unpaid, out notAbsent, out bonus, out description);
            // The 10:00-11:00 part overlaps the 08:00-11:00 cycle and is dropped, leaving 1h.
            Assert.Equal(TimeSpan.FromHours(1), notAbsent);
        }

        [Fact]
        public void Night_work_counts_the_part_inside_tonights_window_and_inside_last_nights_tail()
        {
            // Night 22:00-06:00. 23:00-08:00 has 7h in it; 02:00-08:00 on the night's first day has last night's 4h.
            Assert.Equal(TimeSpan.FromHours(7), state.GetNightAndNobatKari(At(23), At(32), At(22), At(30)));
            // The window given is tonight's 22:00-06:00, yet the 02:00-06:00 overlap with the
            // previous night's window, 4h, is counted.
            Assert.Equal(TimeSpan.FromHours(4), state.GetNightAndNobatKari(At(2), At(8), At(22), At(30)));
            // The overtime version of the night count gives the same 4h for this input.
            Assert.Equal(TimeSpan.FromHours(4), state.GetNightOnEzafekari(At(2), At(8), At(22), At(30)));
            // A day shift overlaps neither night window.
            Assert.Equal(TimeSpan.Zero, state.GetNightAndNobatKari(At(8), At(16), At(22), At(30)));
        }

        [Fact]
        public void Regular_overtime_counts_early_and_late_time_only_up_to_the_allowed_margins()
        {
            TimeSpan pure, early, late, all;
            TimeSpan? night;

            // Shift 08:00-16:00, margins 30m and 1h: in 07:00 and out 18:00 give 30m + 1h allowed of 3h worked over.
            state.CalcOverTimeRegular(At(8), At(16), Punches(7, 18), TimeSpan.FromMinutes(30), TimeSpan.FromHours(1), 0,
                out pure, out early, out late, out all, At(22), At(30), false, out night, false, new List<PayRollOverTimepermission>());
            // In at 07:00 is 1h early, capped at the 30m margin.
            Assert.Equal(TimeSpan.FromMinutes(30), early);
            // Out at 18:00 is 2h late, capped at the 1h margin.
            Assert.Equal(TimeSpan.FromHours(1), late);
            // Pure overtime is the two capped parts: 30m + 60m.
            Assert.Equal(TimeSpan.FromMinutes(90), pure);
            // All overtime ignores the margins: 1h early + 2h late.
            Assert.Equal(TimeSpan.FromHours(3), all);

            // Inside the margins the actual time counts: in 07:50, out 16:20.
            state.CalcOverTimeRegular(At(8), At(16), Punches(7 + 50 / 60.0, 16 + 20 / 60.0), TimeSpan.FromMinutes(30), TimeSpan.FromHours(1), 0,
                out pure, out early, out late, out all, At(22), At(30), false, out night, false, new List<PayRollOverTimepermission>());
            // 10m early + 20m late, both under their margins, give 30m.
            Assert.Equal(TimeSpan.FromMinutes(30), pure);

            // Shift 14:00-22:00, late margin 2h, out 23:30: the 1:30 after the shift lies in the night 22:00-06:00.
            state.CalcOverTimeRegular(At(14), At(22), Punches(14, 23.5), TimeSpan.Zero, TimeSpan.FromHours(2), 0,
                out pure, out early, out late, out all, At(22), At(30), true, out night, false, new List<PayRollOverTimepermission>());
            // With the boolean after the night window set to true, the 22:00-23:30 stretch after
            // the shift is 90m of night.
            Assert.Equal(TimeSpan.FromMinutes(90), night);
        }

        [Fact]
        public void Early_overtime_of_a_morning_cycle_is_kept_when_a_later_cycle_starts_inside_the_shift()
        {
            TimeSpan pure, early, late, all;
            TimeSpan? night;

            // Shift 08:00-16:00, margins 30m and 1h: 07:00-12:00 then 13:00-18:00 give 30m + 1h allowed of 3h worked over.
            state.CalcOverTimeRegular(At(8), At(16), Punches(7, 12, 13, 18), TimeSpan.FromMinutes(30), TimeSpan.FromHours(1), 0,
                out pure, out early, out late, out all, At(22), At(30), false, out night, false, new List<PayRollOverTimepermission>());
            // The 07:00-12:00 cycle supplies the 1h early, capped at 30m; the 13:00 start of the
            // next cycle is inside the shift and does not erase it.
            Assert.Equal(TimeSpan.FromMinutes(30), early);
            // 30m early plus the 18:00 out capped at 1h late.
            Assert.Equal(TimeSpan.FromMinutes(90), pure);
            // The uncapped 1h early + 2h late.
            Assert.Equal(TimeSpan.FromHours(3), all);
        }

        [Fact]
        public void Holiday_overtime_sums_every_punched_cycle()
        {
            // Both cycles count whole: 3h + 2h30m = 330m.
            Assert.Equal(TimeSpan.FromMinutes(330), state.GetholidayOvertime(Punches(9, 12, 13, 15.5)));
        }
    }
}
