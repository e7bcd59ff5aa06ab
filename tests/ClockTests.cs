using System;
using Clock.Class;
using Xunit;

namespace AccountingTests
{
    public class ClockTests
    {
        [Fact]
        public void ShowTime_writes_the_solar_hijri_date_without_padding()
        {
            var change = new ChangeTime();

            Assert.Equal("1403/1/1", change.ShowTime(new DateTime(2024, 3, 20, 15, 30, 0)));
            Assert.Equal("", change.ShowTime("not a date"));
        }
    }
}
