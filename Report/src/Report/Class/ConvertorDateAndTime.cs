/*
 * Converts between Gregorian DateTime values and the Persian calendar, and works out Persian
 * boundary dates for a week, month, three-month season and year. The Persian methods read through
 * one shared PersianCalendar field, while the two week methods use only DayOfWeek. Boundary dates
 * come back at midnight. getSesonDate builds its end dates through GetLastDateOfmonth, which also
 * sets the current thread's culture and UI culture to PersianCulture, so calling either one
 * changes culture-dependent formatting and parsing on that thread afterwards.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Report.Class
{
    public class ConvertorDateAndTime
    {
        /// <summary>
        /// Shared by the Persian conversion and boundary methods, which read year, month, day, time
        /// and leap-year facts through it and pass it to DateTime constructors so that fields are
        /// read as Persian values.
        /// </summary>
        private PersianCalendar persinacalender = new PersianCalendar();
        private PersianCalendar pcc = new PersianCalendar();

        //convert miladi to shamsi 
        public DateTime ConvertDateTimeEnglishToPersian(DateTime _DateTime)
        {  
              // Reads the Persian fields of the input and rebuilds a DateTime from them through
              // the Persian calendar; milliseconds are not carried over. Any exception is
              // swallowed and new DateTime() (0001-01-01) is returned.
              try
              {
                  int year = persinacalender.GetYear(_DateTime);
                  int month = persinacalender.GetMonth(_DateTime);
                  int day = persinacalender.GetDayOfMonth(_DateTime);
                  int hour = persinacalender.GetHour(_DateTime);
                  int minute = persinacalender.GetMinute(_DateTime);
                  int second = persinacalender.GetSecond(_DateTime);
                  DateTime shamsidate = new DateTime(year, month, day, hour, minute, second, persinacalender);
                  return shamsidate;
              }
              catch { }
            return new DateTime();
        }
        //gives time in shamsi 
        public DateTime ConvertDateTimePersianToEnglish(DateTime _DateTime)
        {
            
            // Treats the input's own fields as Persian values, so a DateTime holding 1400-01-01
            // comes back as 21 March 2021. ToDateTime throws ArgumentOutOfRangeException when they
            // are not a valid Persian date, for example day 31 in month 7 or later.
            int year = _DateTime.Year;
            int month = _DateTime.Month;
            int day = _DateTime.Day;
            int hour = _DateTime.Hour;
            int minute = _DateTime.Minute;
            int second = _DateTime.Second;
            int miliSecond = _DateTime.Millisecond;
           return persinacalender.ToDateTime(year , month, day, hour, minute, second, miliSecond);
            
        }

        //get time of first weak cause this program search a day in all days in week and pare it with sat dayofweek 
        public DateTime GetFirstDateOfWeek(DateTime dayInWeek, DayOfWeek firstDay)
        {
            // Steps back one day at a time, at most six steps, and drops the time of day; a
            // Tuesday with firstDay Saturday returns the Saturday three days earlier.
            DateTime firstDayInWeek = dayInWeek.Date;
            while (firstDayInWeek.DayOfWeek != firstDay)
                firstDayInWeek = firstDayInWeek.AddDays(-1);
            return firstDayInWeek;
        }
        public DateTime GetLastDateOfWeek(DateTime dayInWeek, DayOfWeek firstDay)
        {
            // Steps forward instead, so this returns the first date on or after dayInWeek that
            // falls on the given weekday; a Tuesday with Saturday yields the Saturday four days
            // later.
            DateTime firstDayInWeek = dayInWeek.Date;
            while (firstDayInWeek.DayOfWeek != firstDay)
                firstDayInWeek = firstDayInWeek.AddDays(1);
            return firstDayInWeek;
        }

        //gets the last date of the month
        public DateTime GetLastDateOfmonth(DateTime _datetime)
        {
            // This date part is what is returned when building the month end throws, after the
            // message box is shown.
            DateTime LastDateOfmonth = _datetime.Date;
            try
            {
                // The culture change stays in effect on the calling thread after the method
                // returns.
                System.Threading.Thread.CurrentThread.CurrentCulture = new PersianCulture();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new PersianCulture();

                int year=persinacalender.GetYear(_datetime);
                int month=persinacalender.GetMonth(_datetime);
                // Persian months 1–6 end on day 31, months 7–11 on day 30, and month 12 on day 30
                // in a leap year and day 29 otherwise; a date in Persian month 8 yields day 30 of
                // that month at midnight.
                if (month > 6)
                {
                    if (month ==12)
                    {
                        if (persinacalender.IsLeapYear(year))
                        {
                            LastDateOfmonth = new DateTime(year, month, 30, 0, 0, 0, persinacalender);
                        }
                        else
                        {
                            LastDateOfmonth = new DateTime(year, month, 29, 0, 0, 0, persinacalender);
                        }
                    }
                    else
                        LastDateOfmonth = new DateTime(year, month, 30, 0, 0, 0, persinacalender);
                }
                else
                    LastDateOfmonth = new DateTime(year, month, 31, 0, 0, 0, persinacalender);
            }
            catch (Exception ex){
                MessageBox.Show(ex.Message);
            }

            return LastDateOfmonth;
        }
        
        //gets the first date of the month
        public DateTime GetfirstDateOfmonth(DateTime _datetime)
        {
            int year = persinacalender.GetYear(_datetime);
            int month = persinacalender.GetMonth(_datetime);
            
            DateTime fDateOfmonth = _datetime.Date;
            // Day 1 of the input's Persian month, at midnight.
            fDateOfmonth = new DateTime(year, month, 1, 0,0,0, persinacalender);
            return fDateOfmonth;
        }

        //gets the range of  season
        public void getSesonDate(int _yearForSeason, int _SeasonNum, out DateTime _StartDate, out DateTime _EndDate)
        {
            // _yearForSeason is a Persian year; both outputs stay at 0001-01-01 when _SeasonNum is
            // not 1 to 4.
            _EndDate = new DateTime();
            _StartDate = new DateTime();
                // Seasons start on day 1 of Persian month 1, 4, 7 or 10. DateTime.AddMonths adds
                // Gregorian months to that start (three for seasons 1 and 2, two for 3 and 4), and
                // the end is the last Persian day of the month the result lands in.
                if(_SeasonNum==1){
                    _StartDate = new DateTime(_yearForSeason, 1, 1, 0, 0, 0, persinacalender);
                    _EndDate = GetLastDateOfmonth(_StartDate.AddMonths(3));
                }else
                    if (_SeasonNum == 2)
                    {
                        _StartDate = new DateTime(_yearForSeason, 4, 1, 0, 0, 0, persinacalender);
                        _EndDate = GetLastDateOfmonth(_StartDate.AddMonths(3));
                    }
                    else
                        if (_SeasonNum == 3)
                        {
                            _StartDate = new DateTime(_yearForSeason, 7, 1, 0, 0, 0, persinacalender);
                            _EndDate = GetLastDateOfmonth(_StartDate.AddMonths(2));
                        }
                        else if (_SeasonNum == 4)
                        {
                            _StartDate = new DateTime(_yearForSeason, 10, 1, 0, 0, 0, persinacalender);
                            _EndDate = GetLastDateOfmonth(_StartDate.AddMonths(2));
                        }
        }

       // gets the start of the year 
        public DateTime Getyearstarts(DateTime _datetime)
        {

            int year = persinacalender.GetYear(_datetime);
            
            // Day 1 of month 1 of the input's Persian year, at midnight.
            DateTime yearstart=new DateTime(year , 1,1 ,0,0,0 , persinacalender);
            return yearstart;
        }

       //gets the end of the year
        public DateTime GetyearEnd(DateTime _datetime)
        {
            DateTime yearEnd = _datetime.Date;
            int year = persinacalender.GetYear(yearEnd);
            // The last day of Persian month 12 is 30 in a leap year and 29 otherwise.
            if(persinacalender.IsLeapYear(year))
                yearEnd = new DateTime(year, 12, 30, 0, 0, 0, persinacalender);
            else
                yearEnd = new DateTime(year, 12, 29, 0, 0, 0, persinacalender);
            return yearEnd;
        }

        // convert dateTime to string Persian 
        public String ConvertDateTimeEnglishToStringPersian(DateTime _DateTime)
        {

                System.Globalization.PersianCalendar pcc = new System.Globalization.PersianCalendar();
                // Joins the parts with '/' and no zero padding, so 21 March 2021 gives "1400/1/1";
                // it uses a new local PersianCalendar, not the fields.
                string shamsidate = pcc.GetYear(_DateTime) + "/" + pcc.GetMonth(_DateTime) + "/" + pcc.GetDayOfMonth(_DateTime);
                return shamsidate;
        }
    }
}
