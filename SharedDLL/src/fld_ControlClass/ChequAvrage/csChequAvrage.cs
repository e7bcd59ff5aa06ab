/*
 * Holds one row of cheque values (amount, dates, day count, serial, customer name) with no logic
 * of its own.
 */
using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    public class csChequAvrage
    {
        public decimal Amount { get; set; }
        public DateTime? AverageDate { get; set; }
        public DateTime? AverageDateSet { get; set; }
        public int AvrageDay { get; set; }
        public int AvrageID { get; set; }
        public decimal? AvrageNumber { get; set; }
        public DateTime? CalendarDate { get; set; }
        public string CustomerName { get; set; }
        public int Row { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// A WPF Visibility, so a bound view can show or hide the row by this value.
        /// </summary>
        public System.Windows.Visibility visible { get; set; }
    }
}
