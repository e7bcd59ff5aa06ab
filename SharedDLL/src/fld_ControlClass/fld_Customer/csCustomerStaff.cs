/*
 * Holds one staff contact of a customer as settable properties. Names, phone numbers, internal
 * number, email and description are strings, alongside Row, the staff ID and a nullable customer
 * link.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Customer
{
    public class csCustomerStaff
    {
        public int Row { get; set; }
        public string Staff_Name { get; set; }
        public string Staff_Family { get; set; }
        public string Staff_mobile { get; set; }
        public string Staff_Tell { get; set; }
        public string Staff_Description { get; set; }
        public string Staff_InternalNumber { get; set; }
        public string Staff_Email { get; set; }
        public int Staff_ID { get; set; }
        public Nullable<int> Staff_CustomerID { get; set; }
    }
}
