/*
 * Formats a date as a Persian-calendar year/month/day string with no zero padding, taking either a
 * DateTime or a text date that is parsed first.
 */
using DataBase;
using System;


namespace Setting.Class
{
    public class ChangeTime
    {
        public ChangeTime() { }
     
        public string ShowTime(DateTime _Time)
        {
            System.Globalization.PersianCalendar pcal = new System.Globalization.PersianCalendar();
            return (pcal.GetYear(_Time)+"/"+ pcal.GetMonth(_Time) + "/"+ pcal.GetDayOfMonth(_Time));

        }
        public string ShowTime(string _Time)
        {
            try
            {
                System.Globalization.PersianCalendar pcal = new System.Globalization.PersianCalendar();
                // The text is parsed three times, once for each part, and any parse failure
                // returns an empty string instead of throwing.
                return (pcal.GetYear(DateTime.Parse(_Time).Date) + "/" + pcal.GetMonth(DateTime.Parse(_Time).Date) + "/" + pcal.GetDayOfMonth(DateTime.Parse(_Time).Date));
            
            }
            catch {
                return "";
            }

        }
    }
}
