using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Setting.Class;
using Xunit;

namespace AccountingTests
{
    public class SettingTests
    {
        [Fact]
        public void Clock_gives_todays_solar_hijri_date_year_or_time_with_two_digit_minutes()
        {
            var clock = new GetTimeDate();
            var pc = new PersianCalendar();
            DateTime now = DateTime.Now;

            Assert.Equal(pc.GetYear(now) + "/" + pc.GetMonth(now) + "/" + pc.GetDayOfMonth(now), clock.clock(true));
            Assert.Equal(pc.GetYear(now).ToString(), clock.clock());
            Assert.Matches(new Regex(@"^\d{1,2}:\d\d:00$"), clock.clock(false));
        }
    }
}
