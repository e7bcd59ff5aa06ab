/*
 * Data row for one customer in an SMS group: a row number, detail ID, customer group ID, a long
 * customer code, name, mobile, address, an optional birthday and group name.
 */
using System;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public class csSMSGroupDetail
    {
        public int Row { set; get; }
        public int SMSGroupDetail_Id { set; get; }
        public int SMSGroupDetail_CustomerGroupId { set; get; }
        public long SMSGroupDetail_CustomerCode { set; get; }
        public string SMSGroupDetail_CustomerName { set; get; }
        public string SMSGroupDetail_CustomerMobile { set; get; }
        public string SMSGroupDetail_CustomerAddress { set; get; }
        public DateTime? SMSGroupDetail_Birthday { set; get; }
        public string SMSGroupDetail_GroupName { set; get; }
    }
}
