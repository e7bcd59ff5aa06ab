/*
 * Record linking a product to a fee, creation date, customer and currency, with copies of the
 * names for display.
 */
using System;
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csProductCalendar
    {
        public int ProductCalendarId { get; set; }
        public int Row { get; set; }
        public Nullable<int> ProductId { get; set; }
        public string ProductName { get; set; }
        public string Description { get; set; }
        public Nullable<decimal> ProductFee { get; set; }
        public Nullable<DateTime> CreatDate { get; set; }
        public Nullable<int> customerId { get; set; }
        public string customername { get; set; }
        /// <summary>
        /// A separate string from customername; neither is derived from the other.
        /// </summary>
        public string customernamecombobox { get; set; }
        public Nullable<int> CurrncyId { get; set; }
        public string currncyName { get; set; }
    }
}
