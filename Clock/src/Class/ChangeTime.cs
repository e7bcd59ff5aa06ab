/*
 * Formats a date as a Persian calendar string "year/month/day" with no zero padding, so the ninth
 * month shows as "9". Both overloads return an empty string instead of throwing. The string
 * overload parses its input with DateTime.Parse under the current culture and uses only the date
 * part.
 */
using System;

namespace Clock.Class
{
    public class ChangeTime
    {
        #region شمسی سازی تاریخ
        public ChangeTime()
        {

        }
        public string ShowTime(DateTime _Time)
        {
            try
            {
                System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
       
                return pc.GetYear(_Time).ToString() + "/" + pc.GetMonth(_Time).ToString() + "/" + pc.GetDayOfMonth(_Time).ToString();
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        public string ShowTime(string _Time)
        {
            try
            {
                System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();

                return pc.GetYear(DateTime.Parse(_Time).Date).ToString() + "/" + pc.GetMonth(DateTime.Parse(_Time).Date).ToString() + "/" + pc.GetDayOfMonth(DateTime.Parse(_Time).Date).ToString();
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        #endregion
    }
}
