/*
 * Works with the Persian calendar through one shared PersianCalendar field. It builds DateTime
 * values from Persian year, month and day numbers and reads Persian parts of a value. It also
 * finds the start or end of a week, a Persian month or a Persian year, returning midnight values.
 * GetLastDateOfmonth also changes the calling thread's culture and can show a message box.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Standard.Class
{
    public class ConvertorDateAndTime
    {

        #region  init 
        /// <summary>
        /// Used by every method except ConvertDateTimeEnglishToStringPersian; a DateTime built with
        /// it takes its year, month and day as Persian numbers.
        /// </summary>
        private PersianCalendar persinacalender = new PersianCalendar();
        private PersianCalendar pcc = new PersianCalendar();
        #endregion

       /// <summary>
       /// Reads the Persian year, month, day and time parts and rebuilds a DateTime from them
       /// through the same calendar, without milliseconds; any exception returns default(DateTime).
       /// </summary>
       public  DateTime ConvertDateTimeEnglishToPersian(DateTime _DateTime)
        {
            try
            {
                int year = persinacalender.GetYear(_DateTime);
                int month = persinacalender.GetMonth(_DateTime);
                int day = persinacalender.GetDayOfMonth(_DateTime);
                int hour = persinacalender.GetHour(_DateTime);
                int min = persinacalender.GetMinute(_DateTime);
                int sec = persinacalender.GetSecond(_DateTime);
                int mill = (int)persinacalender.GetMilliseconds(_DateTime);
                DateTime datepersian = new DateTime(year, month, day,hour,min,sec, persinacalender);
                return datepersian;
            }
            catch (Exception )
            {
                return new DateTime();
            }
        }


        /// <summary>
        /// Treats the value's ordinary Year, Month and Day fields as Persian numbers. ToDateTime
        /// checks them against the Persian month, so month 12 day 30 passes only in a Persian leap
        /// year, and failures are not caught here.
        /// </summary>
        public DateTime ConvertDateTimePersianToEnglish(DateTime _DateTime)
        {
            int year = _DateTime.Year;
            int month = _DateTime.Month;
            int day = _DateTime.Day;
            int hour = _DateTime.Hour;
            int min = _DateTime.Minute;
            int sec = _DateTime.Second;
            int mill = _DateTime.Millisecond;
            return persinacalender.ToDateTime(year, month, day, hour, min, sec, mill);
        }

        /// <summary>
        /// Steps back from midnight one day at a time, at most six steps; a date already on
        /// firstDay is returned as is.
        /// </summary>
        public DateTime GetFirstDateOfWeek(DateTime dayInWeek, DayOfWeek firstDay)
        {
            DateTime firstDayInWeek = dayInWeek.Date;
            while (firstDayInWeek.DayOfWeek != firstDay)
                firstDayInWeek = firstDayInWeek.AddDays(-1);

            return firstDayInWeek;
        }

        /// <summary>
        /// Walks forward to the nearest date, the same day included, that falls on firstDay; from a
        /// Wednesday with firstDay Saturday it returns the date three days later.
        /// </summary>
        public DateTime GetLastDateOfWeek(DateTime dayInWeek, DayOfWeek firstDay)
        {
            DateTime firstDayInWeek = dayInWeek.Date;
            while (firstDayInWeek.DayOfWeek != firstDay)
                firstDayInWeek = firstDayInWeek.AddDays(1);

            return firstDayInWeek;
        }

        /// <summary>
        /// Persian months 1 to 6 have 31 days and 7 to 11 have 30; month 12 has 30 in a leap year
        /// and 29 otherwise. For example, a date in month 8 gives day 30.
        /// </summary>
        public  DateTime GetLastDateOfmonth(DateTime _datetime)
        {
            DateTime LastDayInmonth = _datetime.Date;
            try
            {
                // The thread cultures are not restored afterwards, so later formatting on this
                // thread uses a PersianCulture.
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();

                int year = persinacalender.GetYear(_datetime);
                int month = persinacalender.GetMonth(_datetime);
                if (month > 6)
                {

                    if (month == 12)
                    {
                       
                        if (persinacalender.IsLeapYear(year))
                        {
                            LastDayInmonth = new DateTime(year, month, 30,0,0,0, persinacalender);
                        }
                        else
                        {
                            LastDayInmonth = new DateTime(year, month, 29,0,0,0,persinacalender);
                        }
                    }
                    else
                    {
                        LastDayInmonth = new DateTime(year, month, 30,0,0,0,persinacalender);
                    }
                }
                else
                {
                    LastDayInmonth = new DateTime(year,month,31,0,0,0,persinacalender);
                }
            }
            catch (Exception e)
            {
                // After the message the input date at midnight is returned.
                MessageBox.Show(e.Message);

            }
   
            return LastDayInmonth;
        }

        public DateTime GetfirstDateOfmonth(DateTime _datetime)
        {
            int year = persinacalender.GetYear(_datetime);
            int month = persinacalender.GetMonth(_datetime);
            DateTime firstDayInmonth = _datetime.Date;
            firstDayInmonth = new DateTime(year, month, 1,0,0,0,persinacalender);
            return firstDayInmonth;
        }

        public DateTime Getyearstarts(DateTime _datetime)
        {
            int year = persinacalender.GetYear(_datetime);
            DateTime firstDayInyear = new DateTime(year, 1, 1, 0, 0, 0, persinacalender);
            return firstDayInyear;
        }

            /// <summary>
            /// Day 30 of month 12 in a Persian leap year, otherwise day 29.
            /// </summary>
            public DateTime GetyearEnd(DateTime _datetime)
        {
            DateTime Dayend = _datetime.Date;
            int year = persinacalender.GetYear(Dayend);
                if (persinacalender.IsLeapYear(year))
                {
                    Dayend = new DateTime(year, 12, 30, 0, 0, 0, persinacalender);
                }
                else
                {
                    Dayend = new DateTime(year, 12, 29, 0, 0, 0, persinacalender);
                }

            return Dayend;
        }

        /// <summary>
        /// Has no zero padding and drops the time, so month 7 day 5 ends in "/7/5".
        /// </summary>
        public string ConvertDateTimeEnglishToStringPersian(DateTime _DateTime)
        {
            PersianCalendar persinacal = new PersianCalendar();
            return persinacal.GetYear(_DateTime)+ "/" + persinacal.GetMonth(_DateTime)+"/" + persinacal.GetDayOfMonth(_DateTime);
        }
    }

   
}
