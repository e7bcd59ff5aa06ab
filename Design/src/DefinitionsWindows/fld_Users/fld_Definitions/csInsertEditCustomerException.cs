using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass;

namespace Design.DefinitionsWindows.fld_Users.fld_Definitions
{
    /// <summary>
    /// Stores the people excepted from the user access limits (ucExceptionPeople). The ticked set
    /// replaces the stored one: live rows of people no longer ticked are recycled, ticked people
    /// without a live row get a new one. RepositoryService.GetExceptionCustomer reads them back.
    /// </summary>
    public class csInsertEditCustomerException
    {
        /// <summary>
        /// Returns true when the changes were submitted, false when an error was logged.
        /// </summary>
        public bool SaveAndEdit(List<csCustomer> lstCustomers)
        {
            try
            {
                List<int> selected = (lstCustomers ?? new List<csCustomer>()).Select(p => p.Customer_ID).Distinct().ToList();
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<AccountingDataContext.CustomerException> live = db.CustomerExceptions.Where(a => a.CustomerException_Recycle == null || a.CustomerException_Recycle == false).ToList();
                    foreach (var item in live.Where(a => !selected.Contains(a.CustomerException_CustomerID ?? 0)))
                    {
                        item.CustomerException_Recycle = true;
                        item.CustomerException_RecycleDate = DateTime.Now;
                        item.CustomerException_RecycleUSID = SharedClassStatic.USID;
                    }
                    foreach (int customerId in selected.Where(id => !live.Any(a => a.CustomerException_CustomerID == id)))
                    {
                        db.CustomerExceptions.InsertOnSubmit(new AccountingDataContext.CustomerException
                        {
                            CustomerException_CustomerID = customerId,
                            CustomerException_USID = SharedClassStatic.USID,
                            CustomerException_DateSet = DateTime.Now,
                            CustomerException_Recycle = false
                        });
                    }
                    db.SubmitChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return false;
            }
        }
    }
}
