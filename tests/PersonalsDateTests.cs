/*
 * Exercises the personnel date converter. It converts solar hijri fields held in a DateTime to
 * Gregorian, sorts a Gregorian day into its part of the month, steps to a named weekday, and finds
 * the Gregorian bounds of a solar hijri month and year. The bounds test pins the invariant culture
 * and restores the caller's culture in finally.
 */
using System;
using System.Globalization;
using System.Threading;
using Personals.Class;
using Xunit;

namespace AccountingTests
{
    public class PersonalsDateTests
    {
        private readonly ConvertorDateAndTime convert = new ConvertorDateAndTime();

        [Fact]
        public void PersianToEnglish_reads_the_fields_as_a_solar_hijri_date_and_rejects_an_impossible_one()
        {
            // The solar hijri date 1402/1/1 is passed as DateTime(1402, 1, 1) and comes back as
            // the Gregorian 2023-03-21.
            Assert.Equal(new DateTime(2023, 3, 21), convert.ConvertDateTimePersianToEnglish(new DateTime(1402, 1, 1)));
            // Month 7 has 30 days.
            Assert.Throws<ArgumentOutOfRangeException>(() => convert.ConvertDateTimePersianToEnglish(new DateTime(1402, 7, 31)));
        }

        [Fact]
        public void StartAndEndWeekEnglish_puts_each_day_in_its_seven_day_bucket_and_the_rest_in_22_to_31()
        {
            // Days 1-7, 8-14 and 15-21 each give their own bucket.
            Assert.Equal(new[] { 1, 7 }, convert.StartAndEndWeekEnglish(new DateTime(2024, 5, 7)));
            Assert.Equal(new[] { 8, 14 }, convert.StartAndEndWeekEnglish(new DateTime(2024, 5, 8)));
            Assert.Equal(new[] { 15, 21 }, convert.StartAndEndWeekEnglish(new DateTime(2024, 5, 21)));
            // February 29 lands in 22-31 although February ends on the 29th, so the last bucket's
            // upper bound stays 31 in every month.
            Assert.Equal(new[] { 22, 31 }, convert.StartAndEndWeekEnglish(new DateTime(2024, 2, 29)));
        }

        [Fact]
        public void FirstAndLastDateOfWeek_step_to_the_named_weekday_at_midnight()
        {
            var wednesdayNoon = new DateTime(2024, 5, 15, 12, 0, 0);

            // From Wednesday 15 May at noon, stepping back to Saturday gives the 11th and stepping
            // forward to Friday gives the 17th, both at midnight.
            Assert.Equal(new DateTime(2024, 5, 11), convert.GetFirstDateOfWeek(wednesdayNoon, DayOfWeek.Saturday));
            Assert.Equal(new DateTime(2024, 5, 17), convert.GetLastDateOfWeek(wednesdayNoon, DayOfWeek.Friday));
            // When the date already falls on the named weekday, that same day comes back at
            // midnight.
            Assert.Equal(new DateTime(2024, 5, 15), convert.GetFirstDateOfWeek(wednesdayNoon, DayOfWeek.Wednesday));
        }

        [Fact]
        public void Month_and_year_bounds_follow_the_solar_hijri_month_lengths()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // Pinned so the results do not depend on the machine's culture; the finally block
            // restores the old culture even when an assertion fails.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal(new DateTime(2023, 3, 21), convert.GetfirstDateOfmonth(new DateTime(1402, 1, 15)));
                // Months 1-6 have 31 days, 7-11 have 30.
                Assert.Equal(new DateTime(2023, 5, 21), convert.GetLastDateOfmonth(new DateTime(1402, 2, 3)));
                Assert.Equal(new DateTime(2023, 10, 22), convert.GetLastDateOfmonth(new DateTime(1402, 7, 3)));
                // The last month has 30 days in a leap year (1403) and 29 otherwise (1402),
                // whatever year it is today.
                Assert.Equal(new DateTime(2025, 3, 20), convert.GetLastDateOfmonth(new DateTime(1403, 12, 5)));
                Assert.Equal(new DateTime(2024, 3, 19), convert.GetLastDateOfmonth(new DateTime(1402, 12, 5)));
                // Getyearstarts gives the Gregorian date of day 1 of month 1 of the given solar
                // hijri year: 1403/1/1 is 2024-03-20.
                Assert.Equal(new DateTime(2024, 3, 20), convert.Getyearstarts(new DateTime(1403, 6, 1)));
                // 1408 is a leap year though it starts in 2029, which is not.
                Assert.Equal(new DateTime(2030, 3, 20), convert.GetyearEnd(new DateTime(1408, 6, 1)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
