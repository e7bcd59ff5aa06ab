using System;
using System.Collections.Generic;
using System.Linq;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    public partial class ucShowSMSGroupAndEdititing
    {
        /// <summary>
        /// Opens one SMS group for editing, as ucEditSMSGroup.SelectGroup does: the title goes to
        /// txtGroupName and the group's members are ticked in the customer search list, so that
        /// EditSMSGroup stores the ticked customers again. The parent's list is refreshed after an
        /// edit or delete.
        /// </summary>
        public ucShowSMSGroupAndEdititing(int _SMSGroupID, string _SMSGroupTitle, ucEditSMSGroup _parent)
        {
            InitializeComponent();
            SMSGroupID = _SMSGroupID;
            ucEditSMSGroupParent = _parent;
            txtGroupName.Text = _SMSGroupTitle;
            try
            {
                List<long> members;
                using (AccountingDataContext.AccountingDataContextDataContext contex = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    members = contex.SMSCustomerGroupDetails.Where(d => d.SMSCustomerGroupDetail_SMSCustomerGroupId == SMSGroupID)
                        .Select(d => d.SMSCustomerGroupDetail_CustomerCode).ToList();
                }
                // With empty search text SearchCustomer loads every customer into lstAllCustomer.
                ucCustomer.SearchCustomer();
                foreach (var item in ucCustomer.lstAllCustomer.Where(p => members.Contains(p.Code ?? 0)))
                {
                    item.Select = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
