/*
 * Converts between Gregorian DateTime values and the Persian calendar, and finds week, month and
 * year boundaries. Boundary results are all at midnight. The Persian parts are read with the
 * shared persinacalender, and each result is rebuilt through the same calendar, so the returned
 * DateTime is the Gregorian instant of that Persian day. Most methods also set the calling
 * thread's culture and UI culture to a new PersianCulture, and this setting stays in effect on
 * that thread after they return.
 */
using SharedDLL;
using System;
using System.Globalization;
using System.Threading;

namespace Clock.Class
{
    public class ConvertorDateAndTime
    {
        PersianCalendar persinacalender = new PersianCalendar();//تنظیم تقویم شمسی
        PersianCalendar pcc = new PersianCalendar();
        #region تبدیل تایم تاریخ انگلیسی به شمسی
        public DateTime ConvertDateTimeEnglishToPersian(DateTime _DateTime)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                int year = persinacalender.GetYear(_DateTime);
                int month = persinacalender.GetMonth(_DateTime);
                int day = persinacalender.GetDayOfMonth(_DateTime);
                int hour = persinacalender.GetHour(_DateTime);
                int min = persinacalender.GetMinute(_DateTime);
                int second = persinacalender.GetSecond(_DateTime);
                int msecond = (int)persinacalender.GetMilliseconds(_DateTime);

                // Rebuilds the same instant from its Persian parts, dropping milliseconds because
                // msecond is not passed; any failure returns DateTime.MinValue.
                DateTime P_DateTime = new DateTime(year, month, day, hour, min, second, persinacalender);
                return P_DateTime;
            }
            catch
            {
                DateTime P_DateTime = new DateTime();
                return P_DateTime;
            }
        }
        #endregion
        #region تبدیل تاریخ شمسی به تاریخ انگلیسی
        /// <summary>
        /// Treats the input's Year, Month and Day fields as Persian values and returns the
        /// Gregorian date for them. For example, day 31 with month 7 or later throws
        /// ArgumentOutOfRangeException, because Persian months 7–12 have at most 30 days, and
        /// nothing here catches it.
        /// </summary>
        public DateTime ConvertDateTimePersianToEnglish(DateTime _DateTime)
        {
            int year = _DateTime.Year;
            int month = _DateTime.Month;
            int day = _DateTime.Day;
            int hour = _DateTime.Hour;
            int min = _DateTime.Minute;
            int second = _DateTime.Second;
            int msecond = _DateTime.Millisecond;

            return persinacalender.ToDateTime(year, month, day, hour, min, second, msecond);
        }
        #endregion
        #region گرفتن اولین تاریخ هفته
        public DateTime GetFirstDateOfWeek(DateTime dayInWeek, System.DayOfWeek firstDay)
        {
            DateTime firstDayInWeek = dayInWeek.Date;

            // Steps back one day at a time, at most six steps. For example, a Wednesday with
            // firstDay Saturday goes back four days; a day already on firstDay is returned at
            // midnight.
            while (firstDayInWeek.DayOfWeek != firstDay)
                firstDayInWeek = firstDayInWeek.AddDays(-1);

            return firstDayInWeek;
        }
        #endregion
        #region گرفتن آخرین تاریخ هفته
        public DateTime GetLastDateOfWeek(DateTime dayInWeek, System.DayOfWeek firstDay)
        {
            DateTime lastDayInWeek = dayInWeek.Date;

            while (lastDayInWeek.DayOfWeek != firstDay)
                lastDayInWeek = lastDayInWeek.AddDays(1);
       
            return lastDayInWeek;
        }
        #endregion
        #region گرفتن آخرین تاریخ ماه
        public DateTime GetLastDateOfmonth(DateTime _datetime)
        {
            DateTime _dt = _datetime.Date;
            try
            {
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                int year = persinacalender.GetYear(_datetime);
                int month = persinacalender.GetMonth(_datetime);

                // Persian months 1–6 have 31 days, months 7–11 have 30, and month 12 has 30 in a
                // leap year and 29 otherwise. For example, month 8 gives day 30, and month 12 of a
                // non-leap year gives day 29.
                if(month >6)
                {

                    var item = DateTime.Now;
                    if (month == 12)
                    {
                        if (persinacalender.IsLeapYear(year))
                        {
                            _dt = new DateTime(year, month, 30, 0, 0, 0, persinacalender);
                        }
                        else
                        {
                            _dt = new DateTime(year, month, 29, 0, 0, 0, persinacalender);
                        }

                    }
                    else
                    {
                        _dt = new DateTime(year, month, 30, 0, 0, 0, persinacalender);
                    }
                }
                else
                {
                    _dt = new DateTime(year, month, 31, 0, 0, 0, persinacalender);
                }
                return _dt;
            }
            catch(Exception ex)
            {
                // On error the input's date at midnight is returned instead of the month end.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return _dt;
        }
        #endregion
        #region اولین تاریخ ماه
        public DateTime GetfirstDateOfmonth(DateTime _datetime)
        {
            Thread.CurrentThread.CurrentCulture = new PersianCulture();
            Thread.CurrentThread.CurrentUICulture = new PersianCulture();
            int year = persinacalender.GetYear(_datetime);
            int month = persinacalender.GetMonth(_datetime);
            DateTime _dt = _datetime.Date;
             // Day 1 of the input's Persian month, returned as a Gregorian DateTime at midnight.
             _dt = new DateTime(year,month,1,0,0,0,persinacalender);
            return _dt;
        }
        #endregion
        #region اولین روز سال
        public DateTime Getyearstarts(DateTime _datetime)
        {
            Thread.CurrentThread.CurrentCulture = new PersianCulture();
            Thread.CurrentThread.CurrentUICulture = new PersianCulture();
            int year = persinacalender.GetYear(_datetime);
          
            // Persian day 1 of month 1 of the input's Persian year, which is the latest Persian
            // new year on or before the input.
            DateTime _dt =   new DateTime(year, 1, 1,0, 0, 0, persinacalender);
            return _dt;
        }
        #endregion
        #region آخرین روز سال
        public DateTime GetyearEnd(DateTime _datetime)
        {
            Thread.CurrentThread.CurrentCulture = new PersianCulture();
            Thread.CurrentThread.CurrentUICulture = new PersianCulture();
            DateTime _dt = _datetime.Date;
            int year = persinacalender.GetYear(_dt);
                // The Persian year ends on day 30 of month 12 in a leap year and on day 29
                // otherwise.
                if (persinacalender.IsLeapYear(year))
                {
                    _dt = new DateTime(year, 12, 30, 0, 0, 0, persinacalender);
                }
                else
                {
                    _dt = new DateTime(year, 12, 29, 0, 0, 0, persinacalender);
                }

            return _dt;
        }
        #endregion
        #region تبدیل تاریخ انگلیسی به تاریخ شمسی
        public string ConvertDateTimeEnglishToStringPersian(DateTime _DateTime)
        {
            PersianCalendar pc = new PersianCalendar();
            // There is no zero padding, so Persian month 7 day 3 gives "year/7/3"; unlike
            // ChangeTime.ShowTime, this method has no catch.
            return pc.GetYear(_DateTime).ToString() + "/" + pc.GetMonth(_DateTime).ToString() + "/" + pc.GetDayOfMonth(_DateTime).ToString();
        }
        #endregion

    }
}
