/*
 * A reminder row for one customer with its identifiers, a display row number, a description and a
 * date.
 */
using SharedDLL;
using System;

namespace Report.SQLReport.Classess
{
    public class csReminderForSpecialCustomer
    {
        public int CustomerID { get; set; }
        public long CustomerCoding { get; set; }
        public int Row { get; set; }
        public string Discription { get; set; }
        public DateTime Date { get; set; }
    }
}
