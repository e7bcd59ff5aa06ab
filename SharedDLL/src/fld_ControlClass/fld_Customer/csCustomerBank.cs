/*
 * Carries one bank record of a customer as settable properties. The account, card and branch
 * values are strings, so any leading zeros in them are kept as entered.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Customer
{
    public class csCustomerBank
    {
        public string CustomerBank_AccountNumber { get; set; }
        public string CustomerBank_AccountOwner_Name { get; set; }
        public string CustomerBank_Branch { get; set; }
        public string CustomerBank_CardNumber { get; set; }
        public Nullable<int> CustomerBank_Customer_ID { get; set; }
        public int CustomerBank_ID { get; set; }
        public string CustomerBank_Name { get; set; }
        public int Row { get; set; }
    }
}
