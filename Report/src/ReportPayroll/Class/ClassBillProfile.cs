/*
 * Holds the header data for a bill printout: a print date, a from/to date range and five free-form
 * strings. It is filled either by the eight-argument constructor or, after the empty constructor,
 * property by property.
 */
using System;
using DataBase;

namespace ReportPayroll.Class
{
   public class ClassBillProfile
    {
        public DateTime PrintDate { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime Todate { get; set; }
        public string string1 { get; set; }
        public string string2 { get; set; }
        public string string3 { get; set; }
        public string string4 { get; set; }
        public string string5 { get; set; }

        public ClassBillProfile(DateTime _PrintDate, DateTime _FromDate, DateTime _Todate, string _string1, string _string2, string _string3, string _string4, string _string5)
        {
            PrintDate = _PrintDate;
            FromDate = _FromDate;
            Todate = _Todate;
            string1 = _string1;
            string2 = _string2;
            string3 = _string3;
            string4 = _string4;
            string5 = _string5;
        }
        /// <summary>
        /// Leaves the three dates at DateTime.MinValue and the strings null until the caller sets
        /// them.
        /// </summary>
        public ClassBillProfile() { }    
    }
}
