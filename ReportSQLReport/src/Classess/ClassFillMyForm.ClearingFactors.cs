/*
 * Reads the invoices that carry a clearing date, left-joined to their customer, and turns each one
 * into a ClassFactor for the clearing-status list. Filtering, sorting and the projection all run
 * as one query. Its result replaces the list in a single assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Invoices that carry a clearing date, for setting their clearing status: clearStatus null
        /// lists those not yet being settled (status null or 0), 1 those being settled and 2 the
        /// settled ones. Recycled invoices are left out; the list is ordered by clearing date.
        /// </summary>
        public List<ClassFactor> ListClearingFactors(int? clearStatus)
        {
            List<ClassFactor> result = new List<ClassFactor>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // A null clearStatus matches stored statuses of null and 0, while a number
                    // matches only that exact status. Passing 0 therefore misses invoices whose
                    // status is still null. The left join keeps an invoice whose customer row is
                    // missing, with a null CustomerName.
                    result = (from f in dbCon.Factors
                              join c in dbCon.Customers on f.Factor_CustomerID equals c.Customer_ID into cj
                              from c in cj.DefaultIfEmpty()
                              where (f.Factor_Recycle == false || f.Factor_Recycle == null)
                                    && f.Factor_ClearingDate != null
                                    && (clearStatus == null ? (f.Factor_ClearStatus == null || f.Factor_ClearStatus == 0) : f.Factor_ClearStatus == clearStatus)
                              orderby f.Factor_ClearingDate
                              select new ClassFactor
                              {
                                  // Only these eleven members are filled; any other ClassFactor
                                  // member keeps its default.
                                  Factor_ID = f.Factor_ID,
                                  Factor_ReferID = f.Factor_ReferID,
                                  Factor_CustomerID = f.Factor_CustomerID,
                                  CustomerName = c != null ? c.Customer_Name + " " + c.Customer_family : null,
                                  Factor_FactorNum = f.Factor_FactorNum,
                                  Factor_FactorDate = f.Factor_FactorDate,
                                  Factor_ClearingDate = f.Factor_ClearingDate,
                                  Factor_ClearStatus = f.Factor_ClearStatus,
                                  Factor_TotalAmount = f.Factor_TotalAmount,
                                  Factor_AccountDocID = f.Factor_AccountDocID,
                                  Factor_Description = f.Factor_Description
                              }).ToList();
                }
            }
            catch (Exception ex)
            {
                // The assignment above takes effect only after ToList completes, so after any
                // failure the returned list is still the empty one created at the start.
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
    }
}
