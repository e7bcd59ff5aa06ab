using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using ClockShift = Clock.Class.PersonalShift;

namespace AccountingTests
{
    // A day's times against the weekly shift: Clock.Class.GetTimeDate.Week.
    public class ShiftTests
    {
        private static TimeSpan H(double hours)
        {
            return TimeSpan.FromMinutes(Math.Round(hours * 60));
        }

        [Fact]
        public void The_clock_reads_todays_first_span_from_the_shift_and_zero_without_one()
        {
            var shift = new ClockShift(1, H(1), H(2), H(3), H(4), H(5), H(6), H(7), H(21), H(21), H(21), H(21), H(21), H(21), H(21),
                H(11), H(12), H(13), H(14), H(15), H(16), H(17), H(23), H(23), H(23), H(23), H(23), H(23), H(23));
            // Saturday is 1, Sunday 2 ... Friday 7.
            int day = ((int)DateTime.Now.DayOfWeek + 1) % 7 + 1;
            var clock = new Clock.Class.GetTimeDate();

            Assert.Equal(H(day), clock.Week(true, shift, ""));
            Assert.Equal(H(10 + day), clock.Week(false, shift, ""));
            Assert.Equal(TimeSpan.Zero, clock.Week(true, null, ""));
        }

        // An hourly leave 23:00-01:00 is stored with its raw times; every slip and leave report that
        // measures it as end minus start must take the end on the next day (2 h, not -22 h).
        [Fact]
        public void Every_hourly_leave_length_counts_an_end_before_the_start_on_the_next_day()
        {
            var lengths = CreateDBTextTests.PartSources().SelectMany(File.ReadAllLines)
                .Where(l => Regex.IsMatch(l, @"LEAVE_ETIME\.Value(\.TotalMinutes)? - [\w\[\]]+\.LEAVE_STIME\.Value")).ToList();
            Assert.True(lengths.Count >= 9);
            Assert.All(lengths, l => Assert.Contains("LEAVE_ETIME.Value < ", l));
        }
    }
}
