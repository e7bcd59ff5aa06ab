using System;
using System.Windows;
using System.Windows.Forms;


namespace Setting.Class
{
    public class GetTimeDate
    {
        //   پس اگر فراخوانی تاریخ بخواهد فقط تاریخ رو رد میکند و اگر بخواهد فقط زمان بخواهد فقط رد میکند
        public string clock(bool ct)
        {

            System.DateTime Now = DateTime.Now;
            System.Globalization.PersianCalendar pCalendar = new System.Globalization.PersianCalendar();
            if (ct == true) //اگر مقدار پارامتر روتیون برابر با حالت تاریخی باشد
                return pCalendar.GetYear(Now) + "/" + pCalendar.GetMonth(Now) + "/" + pCalendar.GetDayOfMonth(Now);
            else //اگر مقدار پارامتر روتیون برابر با حالت ساعتی باشد
                if (pCalendar.GetMinute(Now) < 10)
                    return pCalendar.GetHour(Now) + ":0" + pCalendar.GetMinute(Now) + ":00";
                else
                    return pCalendar.GetHour(Now) + ":" + pCalendar.GetMinute(Now) + ":00";
        }//روتین خروجی میگیرد توضیحات در بالای صفحه است

        /// <summary>
        /// Returns only the current Persian year as text.
        /// </summary>
        public string clock()
        {
            System.DateTime Now = DateTime.Now;
            System.Globalization.PersianCalendar pCalendar = new System.Globalization.PersianCalendar();
            return pCalendar.GetYear(Now).ToString();
        }//روتین خروجی میگیرد توضیحات در بالای صفحه است
    }
}
