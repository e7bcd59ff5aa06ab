/*
 * Builds the grid rows for open invoices in two steps. One query reads the matching Factors
 * ordered by date. Then each invoice becomes a csFactorClear with a running row number, a customer
 * name looked up in the caller's list, and a receipt total from a separate FactorRecives query.
 * Errors are reported, and the rows built so far are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;

namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        /// <summary>
        /// The unsettled invoices (clear status null, 0 or 1, refer 1 or 2, not recycled) of a
        /// visitor and/or a customer; 0 leaves that filter off. Rows are numbered from 1 and named
        /// from the given customer list; the received amount is the sum of the invoice's receipts.
        /// </summary>
        public List<csFactorClear> GetNotClearFactor(int VisitorID, int CustomerID, List<csCustomer> lstCustomer)
        {
            // Created outside the try so that a failure partway through the loop still returns the
            // rows already added, rather than null.
            List<csFactorClear> lstHa = new List<csFactorClear>();
            try
            {
                using (AccountingDataContextDataContext contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Sorting by date sets the numbering, so the earliest invoice gets Row 1. A
                    // zero VisitorID or CustomerID makes its condition true, so that filter is
                    // dropped.
                    var factors = contaxt.Factors.Where(w => (w.Factor_ClearStatus == null || w.Factor_ClearStatus == 0 || w.Factor_ClearStatus == 1)
                                                             && (w.Factor_ReferID == 2 || w.Factor_ReferID == 1)
                                                             && (w.Factor_Recycle == false || w.Factor_Recycle == null)
                                                             && (VisitorID == 0 || w.Factor_VisitorID == VisitorID)
                                                             && (CustomerID == 0 || w.Factor_CustomerID == CustomerID))
                                                 .OrderBy(o => o.Factor_FactorDate).ToList();
                    int row = 1;
                    foreach (Factor f in factors)
                    {
                        // A null list or an unlisted customer leaves CustomerNameFamily as "".
                        csCustomer cu = lstCustomer == null ? null : lstCustomer.FirstOrDefault(c => c.Customer_ID == f.Factor_CustomerID);
                        // The receipt total is a nullable Sum, which gives null when an invoice
                        // has no receipts, so ?? 0 turns that into 0. For example, receipts of 300
                        // and 200 give 500.
                        lstHa.Add(new csFactorClear
                        {
                            Row = row++,
                            FactorID = f.Factor_ID,
                            FactorNumber = f.Factor_FactorNum ?? 0,
                            FactorDate = f.Factor_FactorDate ?? DateTime.Now,
                            TotalAmount = f.Factor_TotalAmount ?? 0,
                            VisitorName = f.Visitor != null ? f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family : "",
                            CustomerID = f.Factor_CustomerID,
                            CustomerNameFamily = cu != null ? cu.NameFamily : "",
                            ReciveAmount = contaxt.FactorRecives.Where(w => w.FactorRecive_FactorID == f.Factor_ID).Sum(s => s.FactorRecive_Amount) ?? 0,
                            isSelect = false
                        });
                    }
                }
            }
            catch (Exception ext)
            {
                // After reporting the error, execution falls through to the return with a possibly
                // partial list.
                ClassExceptions.exeption(ext, "");
            }
            return lstHa;
        }
    }
}
