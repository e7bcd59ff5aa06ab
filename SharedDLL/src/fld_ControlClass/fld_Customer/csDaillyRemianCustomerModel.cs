/*
 * Holds one row of a customer's daily remaining balance and derives a Persian-calendar year, month
 * and year-month key from its date.
 */
using System;
using System.Globalization;

namespace SharedDLL.fld_ControlClass.fld_Customer
{
    public class csDaillyRemianCustomerModel
    {

        public int row { get; set; }
        public DateTime remainAVG { get; set; }
        public double DayOffset { get; set; }
        public DateTime? RemainDate { get; set; }

        public decimal? price { get; set; }
        public decimal remain { get; set; }

        /// <summary>
        /// One calendar instance is shared by every object, and a null RemainDate makes month and
        /// year use the current time.
        /// </summary>
        static PersianCalendar pc = new PersianCalendar();

        public int month
        {
            get { return pc.GetMonth(RemainDate ?? DateTime.Now); }
        }

        public int year
        {
            get { return pc.GetYear(RemainDate ?? DateTime.Now); }
        }

        public String YearMonthPersian
        {
            // The month is zero-padded, so year 1402 month 3 gives "140203" rather than "14023",
            // which keeps keys the same length and sortable as text.
            get { return year.ToString() + (month < 10 ? "0" + month.ToString() : month.ToString()); }
        }
        public int CostCenter { get; set; }
    }
}
