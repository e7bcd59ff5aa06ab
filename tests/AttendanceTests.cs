using System;
using Report.Class;
using Xunit;

namespace AccountingTests
{
    public class AttendanceTests
    {
        private static ClassCalculatepersonimOut Day(TimeSpan? absentAll, TimeSpan? absentIn, TimeSpan? mission, TimeSpan? leaveNorAbsent, TimeSpan? leaveUnpaid)
        {
            return new ClassCalculatepersonimOut("", null, null, null, null, null, 1, false, null,
                absentAll, null, null, null, null, null, null, leaveUnpaid, leaveNorAbsent, mission,
                null, null, null, null, null, null, null, "", absentIn, null, null, null, 0, "");
        }

        [Fact]
        public void Mission_time_is_taken_off_the_entry_absence_and_total_absence_never_falls_below_it()
        {
            // 45m late with a 30m mission leaves 15m; the day's absence of 10m is raised to it.
            var day = Day(TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(45), TimeSpan.FromMinutes(30), null, null);
            Assert.Equal(TimeSpan.FromMinutes(15), day.AbsenteffIn);
            Assert.Equal(TimeSpan.FromMinutes(15), day.AbsentAll);

            // A mission longer than the lateness leaves no absence, and a negative total is zero.
            day = Day(TimeSpan.FromMinutes(-5), TimeSpan.FromMinutes(60), TimeSpan.FromMinutes(90), null, null);
            Assert.Equal(TimeSpan.Zero, day.AbsenteffIn);
            Assert.Equal(TimeSpan.Zero, day.AbsentAll);
        }
    }
}
