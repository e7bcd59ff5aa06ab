/*
 * A plain data record holding a date, a decimal total and day value, a customer name, a count and
 * an optional start date.
 */
using System;
using System.Data.Entity;
using System.Data.SqlClient;

namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    public class csChequHeadUp
    {
        public DateTime AvrageDate { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal AvrageDays { get; set; }
        /// <summary>
        /// Nullable, so null means no start date was set.
        /// </summary>
        public DateTime? HeadUpStartDate { get; set; }
        public string CustomerName { get; set; }
        public int AverageNumber { get; set; }
    }
}
