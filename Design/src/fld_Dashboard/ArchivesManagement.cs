/*
 * Reads and updates PishFactor rows through a LINQ to SQL data context that comes from the shared
 * context factory. ChangeStatusPishfactor sets one row's status, saves it and reports success as a
 * bool. GetArchivedPishFactors lists the non-recycled rows with status 10, joined to their
 * customer, as numbered ArchivesModel items. Each call opens and disposes its own context, and
 * errors go to the shared exception handler instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Design.fld_Dashboard
{
    public class ArchivesManagement
    {
        /// <summary>
        /// Returns true once the new status is submitted. If no row matches, FirstOrDefault yields
        /// null, the assignment throws, and the method returns false without saving anything.
        /// </summary>
        public bool ChangeStatusPishfactor(int? PishFactorID, int Status)
        {
            try
            {
                // The using block disposes the context on every exit, including the early return
                // and a thrown exception.
                using (AccountingDataContext.AccountingDataContextDataContext Contaxt = (new SharedDLL.DatabaseContext.GetContaxt()).GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.PishFactor PishFactorRow = Contaxt.PishFactors.Where(X => X.PishFactor_ID == PishFactorID).FirstOrDefault();
                    PishFactorRow.PishFactor_Status = Status;
                    Contaxt.SubmitChanges();
                    return true;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
                return false;
            }
        }

        public List<ArchivesModel> GetArchivedPishFactors()
        {
            List<ArchivesModel> Archives = new List<ArchivesModel>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Contaxt = (new SharedDLL.DatabaseContext.GetContaxt()).GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // This is an inner join, so a PishFactor whose customer ID matches no customer
                    // is left out. The recycle test names null as well as false, because in SQL a
                    // NULL column does not equal false.
                    var query = (from PishFactors in Contaxt.PishFactors
                                 join cu in Contaxt.Customers on PishFactors.PishFactor_CustomerID
                                 equals cu.Customer_ID
                                 where
                                 PishFactors.PishFactor_Status == 10
                                 && (PishFactors.PishFactor_Recycle == false || PishFactors.PishFactor_Recycle == null)
                                 select new
                                 {
                                     // CustomerFullName is the customer's name and family joined
                                     // by a single space.
                                     PishFactors.PishFactor_FactorNum,
                                     PishFactors.PishFactor_FactorDate,
                                     CustomerFullName = cu.Customer_Name + " " + cu.Customer_family,
                                     PishFactors.PishFactor_TotalAmount,
                                     PishFactors.PishFactor_DateSet,
                                     PishFactors.PishFactor_Status,
                                     PishFactors.PishFactor_ID,
                                     PishFactors.PishFactor_ReferID
                                 }).ToList();

                    if (query != null)
                    {
                        // Rows are numbered from 1 in the order the database returns them, since
                        // the query has no orderby; three results get rows 1, 2 and 3.
                        int row = 1;
                        foreach (var Items in query)
                        {
                            Archives.Add(new ArchivesModel
                            {
                                Row = row,
                                FactorNumber = Items.PishFactor_FactorNum,
                                FactorDate = Items.PishFactor_FactorDate,
                                CustomerName = Items.CustomerFullName,
                                TotalAmount = Items.PishFactor_TotalAmount,
                                FactorSetDate = Items.PishFactor_DateSet,
                                PishFactorID = Items.PishFactor_ID,
                                ReferId = Items.PishFactor_ReferID
                            });
                            row++;
                        }
                        return Archives;
                    }
                    return Archives;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
                // Every path returns this list, so callers never get null; after a failure it
                // holds whatever was built before it, usually nothing.
                return Archives;
            }
        }
    }
}
