/*
 * Converts between Gregorian DateTime values and the Persian calendar, and computes week ranges,
 * week boundaries, and the start and end dates of Persian months and years. The month and year
 * helpers read Year and Month straight off a DateTime as if they were Persian numbers. They build
 * a "year/month/day" string, parse it, and pass it to ConvertDateTimePersianToEnglish to get the
 * matching Gregorian date. The class keeps no fields, and methods that need a PersianCalendar
 * create a new one on each call.
 */
using System;
using System.Globalization;

namespace Personals.Class
{
    public class ConvertorDateAndTime
    {
        public DateTime ConvertDateTimeEnglishToPersian(DateTime _DateTime)
        {
            // Any exception from the calendar calls, such as a date outside PersianCalendar's
            // supported range, is swallowed, and default(DateTime) is returned instead.
            try
            {
                PersianCalendar MyPC = new PersianCalendar();
                int Year = MyPC.GetYear(_DateTime);
                int Month = MyPC.GetMonth(_DateTime);
                int Day = MyPC.GetDayOfMonth(_DateTime);
                int Hour = MyPC.GetHour(_DateTime);
                int Minute = MyPC.GetMinute(_DateTime);
                int Second = MyPC.GetSecond(_DateTime);
                int Milliseconds = (int)MyPC.GetMilliseconds(_DateTime);
                // The constructor that takes a Calendar interprets its year, month, day and time
                // in that calendar, so the parts just read are mapped back through
                // PersianCalendar. Milliseconds are not passed in, so the result has none.
                DateTime result = new DateTime(Year, Month, Day, Hour, Minute, Second, MyPC);
                return result;
            }
            catch
            {
                return default(DateTime);
            }
        }

        /// <summary>
        /// The input's Year, Month and Day are taken as Persian numbers, not Gregorian ones. There
        /// is no catch here, so parts PersianCalendar rejects, such as day 30 of month 12 in a
        /// non-leap year, throw ArgumentOutOfRangeException.
        /// </summary>
        public DateTime ConvertDateTimePersianToEnglish(DateTime _DateTime)
        {
            PersianCalendar MyPC = new PersianCalendar();

            int Year = _DateTime.Year;
            int Month = _DateTime.Month;
            int Day = _DateTime.Day;
            int Hour = _DateTime.Hour;
            int Minute = _DateTime.Minute;
            int Second = _DateTime.Second;
            int Milliseconds = _DateTime.Millisecond;
            DateTime result = MyPC.ToDateTime(Year, Month, Day, Hour, Minute, Second, Milliseconds);
            return result;
        }

        /// <summary>
        /// Puts the day of month into fixed seven-day blocks, so day 10 returns {8, 14}. The last
        /// block always ends at 31, whatever the month's real length.
        /// </summary>
        public int[] StartAndEndWeekEnglish(DateTime _DateTime)
        {
            if (_DateTime.Day >= 1 && _DateTime.Day <= 7)
                return new int[] { 1, 7 };
            if (_DateTime.Day >= 8 && _DateTime.Day <= 14)
                return new int[] { 8, 14 };
            if (_DateTime.Day >= 15 && _DateTime.Day <= 21)
                return new int[] { 15, 21 };
            return new int[] { 22, 31 };
        }

        public int[] StartAndEndWeekPersian(DateTime _dateTime)
        {
            // If the conversion failed, this is default(DateTime), whose Day is 1, so the result
            // is {1, 7}.
            DateTime currentDateTime11 = ConvertDateTimeEnglishToPersian(_dateTime);

            if (currentDateTime11.Day >= 1 && currentDateTime11.Day <= 7)
                return new int[] { 1, 7 };
            if (currentDateTime11.Day >= 8 && currentDateTime11.Day <= 14)
                return new int[] { 8, 14 };
            if (currentDateTime11.Day >= 15 && currentDateTime11.Day <= 21)
                return new int[] { 15, 21 };
            return new int[] { 22, 31 };
        }

        public DateTime GetFirstDateOfWeek(DateTime dayInWeek, DayOfWeek firstDay)
        {
            DateTime firstDayInWeek = dayInWeek.Date;
            // Time of day is dropped first, then the date steps back one day at a time, at most
            // six times. A Wednesday with firstDay Saturday goes back four days, and a date
            // already on firstDay comes back unchanged.
            while (firstDayInWeek.DayOfWeek != firstDay)
                firstDayInWeek = firstDayInWeek.AddDays(-1);
            return firstDayInWeek;
        }

        public DateTime GetLastDateOfWeek(DateTime dayInWeek, DayOfWeek firstDay)
        {
            DateTime firstDayInWeek = dayInWeek.Date;
            // Steps forward instead, so the result is the next date on the given day, or the same
            // date if it already falls on it. A Wednesday with Friday gives the date two days
            // later.
            while (firstDayInWeek.DayOfWeek != firstDay)
                firstDayInWeek = firstDayInWeek.AddDays(1);
            return firstDayInWeek;
        }

        public DateTime GetLastDateOfmonth(DateTime _datetime)
        {
            DateTime _LastdateOfmonth = _datetime.Date;
            string month = _LastdateOfmonth.Date.Month.ToString();
            string year = _LastdateOfmonth.Date.Year.ToString();
            // Persian months 1 to 6 have 31 days and 7 to 11 have 30. Month 12 has 30 in a leap
            // year and 29 otherwise. For month 8 the string becomes year/8/30.
            if (int.Parse(month) > 6)
            {
                var currentDateTime = DateTime.Now;
                // The string is parsed by DateTime.Parse under the current culture, and its parts
                // are then reinterpreted as Persian.
                if (month == "12")
                {
                    if (new PersianCalendar().IsLeapYear(int.Parse(year)))
                        _LastdateOfmonth = ConvertDateTimePersianToEnglish(DateTime.Parse(year + "/" + month + "/" + "30"));
                    else
                        _LastdateOfmonth = ConvertDateTimePersianToEnglish(DateTime.Parse(year + "/" + month + "/" + "29"));
                }
                else
                    _LastdateOfmonth = ConvertDateTimePersianToEnglish(DateTime.Parse(year + "/" + month + "/" + "30"));
            }
            else
                _LastdateOfmonth = new PersianCalendar().ToDateTime(int.Parse(year), int.Parse(month), 31, 0, 0, 0, 0);

            return _LastdateOfmonth;
        }

        public DateTime GetfirstDateOfmonth(DateTime _datetime)
        {
            DateTime _LastdateOfmonth = _datetime.Date;
            string month = _LastdateOfmonth.Date.Month.ToString();
            string year = _LastdateOfmonth.Date.Year.ToString();

            // Gives day 1 of the Persian month named by the input's Year and Month, as a Gregorian
            // date at midnight.
            _LastdateOfmonth = ConvertDateTimePersianToEnglish(DateTime.Parse(year + "/" + month + "/" + "1"));

            return _LastdateOfmonth;
        }

        public DateTime Getyearstarts(DateTime _datetime)
        {
            DateTime _LastdateOfmonth = _datetime.Date;
            string year = _LastdateOfmonth.Date.Year.ToString();

            // Persian 1/1 of the input's Year, which is the Gregorian date on which that Persian
            // year begins.
            _LastdateOfmonth = ConvertDateTimePersianToEnglish(DateTime.Parse(year + "/" + "1" + "/" + "1"));

            return _LastdateOfmonth;
        }

        public DateTime GetyearEnd(DateTime _datetime)
        {
            DateTime _LastdateOfmonth = _datetime.Date;
            string year = _LastdateOfmonth.Date.Year.ToString();

            var EnglishYear = ConvertDateTimePersianToEnglish(DateTime.Parse(year + "/" + "1" + "/" + "1"));

            // The last day is 12/30 in a Persian leap year and 12/29 otherwise, the same rule
            // GetLastDateOfmonth uses for month 12.
            if (new PersianCalendar().IsLeapYear(int.Parse(year)))
                _LastdateOfmonth = ConvertDateTimePersianToEnglish(DateTime.Parse(year + "/" + "12" + "/" + "30"));
            else
                _LastdateOfmonth = ConvertDateTimePersianToEnglish(DateTime.Parse(year + "/" + "12" + "/" + "29"));

            return _LastdateOfmonth;
        }

        public string ConvertDateTimeEnglishToStringPersian(DateTime _DateTime)
        {
            PersianCalendar MyPC = new PersianCalendar();
            int Year = MyPC.GetYear(_DateTime);
            int Month = MyPC.GetMonth(_DateTime);
            int Day = MyPC.GetDayOfMonth(_DateTime);
            // The parts are joined without zero padding, so year 1402, month 1, day 5 gives
            // "1402/1/5". There is no catch here, so dates PersianCalendar rejects throw.
            string result = Year + "/" + Month + "/" + Day;
            return result;
        }
    }
}
