using System;
using System.Collections.Generic;
using AccountingDataContext;
using Report.Class;
using Xunit;

namespace AccountingTests
{
    // The day missions the mission window stores (its two day kinds: 1 shift, 2 twenty-four hours), as the month's state counts them for the slip.
    public class PayStubTests
    {
        private static readonly DateTime Day = new DateTime(2024, 5, 11);

        [Fact]
        public void A_shift_mission_counts_the_shift_and_a_24_hour_mission_a_whole_day_of_which_the_shift_is_worked()
        {
            var state = new getMonthlyState();
            TimeSpan worked;

            TimeSpan mission = state.GetMission(Day.AddHours(8), Day.AddHours(16), new List<PayRollInOutCycle>(), new List<PayRollMission> { new PayRollMission { MISSION_TYPE = 1 } }, out worked);
            Assert.Equal(TimeSpan.FromHours(8), mission);
            Assert.Equal(TimeSpan.FromHours(8), worked);

            mission = state.GetMission(Day.AddHours(8), Day.AddHours(16), new List<PayRollInOutCycle>(), new List<PayRollMission> { new PayRollMission { MISSION_TYPE = 2 } }, out worked);
            Assert.Equal(TimeSpan.FromHours(24), mission);
            Assert.Equal(TimeSpan.FromHours(8), worked);
        }
    }
}
