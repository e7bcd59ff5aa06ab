/*
 * Holds one sponsor entry of a customer as settable properties. Name, family, phone numbers,
 * address, postal code and description are strings, alongside Row, the sponsor ID and a nullable
 * customer link.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Customer
{
   public class csCustomerSponser
   {
        public int Row { get; set; }
        public string Sponsor_Name { get; set; }
        public string Sponsor_Family { get; set; }
        public string Sponsor_mobile { get; set; }
        public string Sponsor_Tell { get; set; }
        public string Sponsor_Description { get; set; }
        public string Sponsor_Address { get; set; }
        public string Sponsor_Postal_Code { get; set; }
        public int Sponsor_ID { get; set; }
        public Nullable<int> Sponsor_CustomerID { get; set; }
        public string Sponsor_Reagent { get; set; }
    }
}
