/*
 * Holds one customer phone entry: the number and title as strings, plus a nullable type code and a
 * nullable customer link.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Customer
{
    public class csCustomerTell
    {
        public Nullable<int> CustomerTell_CustomerID { get; set; }
        public int CustomerTell_ID { get; set; }
        public string CustomerTell_Tell { get; set; }
        public string CustomerTell_Title { get; set; }
        public Nullable<int> CustomerTell_Type { get; set; }
    }
}
