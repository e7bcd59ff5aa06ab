/*
 * Holds one customer address as settable properties with no logic. The city and province names sit
 * beside nullable integer codes, and the link to the customer is nullable too.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Customer
{
   public class csCustomerAddresses
   {
       public string CustomerAddress_City { get; set; }
       public Nullable<int> CustomerAddress_CityCode { get; set; }
       public string CustomerAddress_Content { get; set; }
       public Nullable<int> CustomerAddress_CustomerID { get; set; }
       public int CustomerAddress_ID { get; set; }
       public string CustomerAddress_province { get; set; }
       public Nullable<int> CustomerAddress_provinceCode { get; set; }
       public string CustomerAddress_Title { get; set; }
   }
}
