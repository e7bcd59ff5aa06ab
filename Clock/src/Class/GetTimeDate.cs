/*
 * Reads the local clock and turns it into the forms the attendance code needs: a column-name
 * string for today's shift slot, today's scheduled entry or exit time taken from a PersonalShift,
 * and Persian-calendar date or time strings. Each method reads DateTime.Now on its own call and
 * caches nothing, so two calls made on either side of midnight can see different days.
 * PersonalTable inherits this class and calls clock(true) and the three-argument Week while it
 * builds a row.
 */
using System;
using System.Globalization;

namespace Clock.Class
{
    public class GetTimeDate
    {
        #region Clock Time DataBase
        public string ConnetcStringGetTimeDate
        {
            get;
            set;
        }
        #endregion
        #region Methods

        /// <summary>
        /// روز جاری مطابق دیتابیس
        /// </summary>
        public string Week(bool EE)
        {
            // Only the date part is kept, because the weekday is all the switch needs from it.
            DateTime N = DateTime.Now.Date;

            #region Declration for day of week DataBase
            string Weekdaydatabase;
            // DayOfWeek.ToString() gives the English enum name whatever the culture, so these
            // string cases match on any machine. EE true picks the IN name and false the OUT name:
            // on a Monday, true gives "INMON1" and false gives "OUTMON1".
            switch (N.DayOfWeek.ToString())
            {
                case "Saturday":
                    if (EE)
                        Weekdaydatabase = "INSAT1";
                    else
                        Weekdaydatabase = "OUTSAT1";
                    break;
                case "Sunday":
                    if (EE)
                        Weekdaydatabase = "INSUN1";
                    else
                        Weekdaydatabase = "OUTSUN1";
                    break;
                case "Monday":
                    if (EE)
                        Weekdaydatabase = "INMON1";
                    else
                        Weekdaydatabase = "OUTMON1";
                    break;
                case "Tuesday":
                    if (EE)
                        Weekdaydatabase = "INTUE1";
                    else
                        Weekdaydatabase = "OUTTUE1";
                    break;
                case "Wednesday":
                    if (EE)
                        Weekdaydatabase = "INWEN1";
                    else
                        Weekdaydatabase = "OUTWEN1";
                    break;
                case "Thursday":
                    if (EE)
                        Weekdaydatabase = "INTHUR1";
                    else
                        Weekdaydatabase = "OUTTHUR1";
                    break;
                // Friday is the only DayOfWeek value not listed above, so the default branch
                // stands for Friday.
                default:
                    if (EE)
                        Weekdaydatabase = "INFRI1";
                    else
                        Weekdaydatabase = "OUTFRI1";
                    break;
            }
            #endregion
            return Weekdaydatabase;
        }

        #region membership campos fuctions 
        /// <summary>
        /// تابع تعیین روز های جاری نسبت به جدول شیفت
        /// </summary>
        public TimeSpan Week(bool EE, PersonalShift ps, string Connectstr)
        {
            // With no shift record, for example when PersonalTable finds no PersonalID match, the
            // scheduled time is 00:00:00 instead of an exception.
            if (ps == null)
            {
                return new TimeSpan(0, 0, 0, 0);
            }
            else
            {
                DateTime N = DateTime.Now.Date;
                #region Declration for day of week DataBase
                TimeSpan Weekdaydatabase;
                // Uses the same weekday mapping as the string overload, but reads only the
                // first-slot (_1) entry or exit property of ps. On a Saturday with EE true it
                // returns ps.SathurdayIN_1.
                switch (N.DayOfWeek.ToString())
                {
                    case "Saturday":
                        if (EE)
                            Weekdaydatabase = ps.SathurdayIN_1;
                        else
                            Weekdaydatabase = ps.SathurdayOut_1;
                        break;
                    case "Sunday":
                        if (EE)
                            Weekdaydatabase = ps.SundayIN_1;
                        else
                            Weekdaydatabase = ps.SundayOut_1;
                        break;
                    case "Monday":
                        if (EE)
                            Weekdaydatabase = ps.MondayIN_1;
                        else
                            Weekdaydatabase = ps.MondayOut_1;
                        break;
                    case "Tuesday":
                        if (EE)
                            Weekdaydatabase = ps.tuesdayIN_1;
                        else
                            Weekdaydatabase = ps.tuesdayOut_1;
                        break;
                    case "Wednesday":
                        if (EE)
                            Weekdaydatabase = ps.wednesdayIN_1;
                        else
                            Weekdaydatabase = ps.wednesdayOut_1;
                        break;
                    case "Thursday":
                        if (EE)
                            Weekdaydatabase = ps.thursdayIN_1;
                        else
                            Weekdaydatabase = ps.thursdayOut_1;
                        break;
                    default:
                        if (EE)
                            Weekdaydatabase = ps.FridayIN_1;
                        else
                            Weekdaydatabase = ps.FridayOut_1;
                        break;
                }
                #endregion
                return Weekdaydatabase;
            }
        }
        #endregion

        /// <summary>
        /// ساعت مجازی بدون ثانیه
        /// </summary>
        public string clock(bool ct)
        {

            #region clock DataBase without second
            // PersianCalendar converts the year, month and day, while hour and minute are the same
            // as on the Gregorian clock.
            PersianCalendar p = new PersianCalendar();
            DateTime N = DateTime.Now;
            // With ct true the result is the Persian date as year/month/day, with no zero padding.
            // Otherwise only a minute below 10 gets a leading zero, the hour is never padded and
            // the seconds are fixed at 00: 9:05 gives "9:05:00" and 14:30 gives "14:30:00".
            if (ct)
                return +p.GetYear(N) + "/" + p.GetMonth(N) + "/" + p.GetDayOfMonth(N) + "";
            else if (p.GetMinute(N) < 10)
                return p.GetHour(N) + ":" + 0 + p.GetMinute(N) + ":00";
            else
                return p.GetHour(N) + ":" + p.GetMinute(N) + ":00";
            #endregion
        }

        /// <summary>
        /// ساعت مجازی با ثانیه
        /// </summary>
        public string clock(bool ct, bool sec)
        {

            #region clock DataBase with second
            PersianCalendar p = new PersianCalendar();
            DateTime N = DateTime.Now;
            // Works like the one-argument overload, except that the real second is appended
            // without padding. Only the minute is padded, so 14:07 and 3 seconds gives "14:07:3".
            if (ct)
                return +p.GetYear(N) + "/" + p.GetMonth(N) + "/" + p.GetDayOfMonth(N) + "";
            else if (p.GetMinute(N) < 10)
                return p.GetHour(N) + ":" + 0 + p.GetMinute(N) + ":" + p.GetSecond(N);
            else
                return p.GetHour(N) + ":" + p.GetMinute(N) + ":" + p.GetSecond(N);
            #endregion
        }

        /// <summary>
        /// ساعت واقعی
        /// </summary>
        public DateTime Time()
        {
            // Unlike clock, this returns the raw local DateTime in the Gregorian calendar, with
            // both date and time.
            DateTime N = DateTime.Now;
            return N;
        }

        #endregion
    }
}
