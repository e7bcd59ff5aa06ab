/*
 * Builds a per-customer balance report for one product from factor-detail lines and havale-detail
 * lines. Factor lines are grouped by product and customer and then left-joined in memory to havale
 * groups that have the same key, so each factor group gives one row whose Bedehkar nets both
 * sources. Havale groups with no matching factor group are added as a second set, and the two
 * lists are then united. A shared Row counter numbers the rows across both sets. Any exception is
 * reported and turns the result into null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Havale;

namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad

    {

        /// <summary>
        /// Takes the product to report on and a unit list that is used only to look up display unit
        /// names. Returns the combined rows, or null when any step throws.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala> Search_Report_Bedehi_Kala_Three(int ProductFrm_Product_ID, List<AccountingDataContext.Unit> List_Unit)
        {
            try
            {
                // The context is disposed at the end of this block, so every query that needs it
                // is materialized with ToList inside the block.
                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Both projections capture Row and post-increment it, so numbering starts at 0
                    // and carries on into the second set. For example, three joined rows get 0, 1
                    // and 2, and the first havale-only row gets 3.
                    int Row = 0;
                    // Only factors whose recycle flag is false or null and whose refer ID is 1, 2,
                    // 31 or 32 are kept. ToList makes the later join and sums run in memory.
                    var FactorReport =
                    (from w in db.FactorDetails
                     where (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) && (w.Factor.Factor_ReferID == 1 || w.Factor.Factor_ReferID == 2 || w.Factor.Factor_ReferID == 31 || w.Factor.Factor_ReferID == 32) && w.FactorDetail_ProductID == ProductFrm_Product_ID
                     group w by new { w.Product, w.Factor.Customer }).ToList();


                    // This is a left join: each factor group appears once, with hd set to the
                    // havale group for the same product and customer, or null when that customer
                    // has no qualifying havale lines.
                    List<SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala> ReportResult1 =
                    (from f in FactorReport
                     join hg in
                         (from h in db.HavaleDetails
                          where (h.Havale.Havale_Recycle == false || h.Havale.Havale_Recycle == null) && (h.Havale.Havale_ReferID == 34 || h.Havale.Havale_ReferID == 35) && h.HavaleDetail_ProductID == ProductFrm_Product_ID
                          group h by
                          new
                          {
                              Product = h.Product,
                              Customer = h.Havale.Customer
                          }).ToList()
                     on f.Key equals hg.Key into hnew
                     from hd in hnew.DefaultIfEmpty()
                     select new SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala
                     {
                         // Unit uses the third unit first, then the second, then the first,
                         // skipping IDs that are null or 0. It is empty when none is set and null
                         // when the ID is missing from List_Unit. Bedehkar example: counts 10
                         // under refer ID 1, 2 under 32, 3 under 2, 4 under havale 35 and 1 under
                         // havale 34 give 10+2-3+4-1 = 12. A null hd adds nothing.
                         Row = Row++,
                         CustomerName = f.Key.Customer.Customer_Name + " " + f.Key.Customer.Customer_family,
                         ProductName = f.Key.Product.Product_Name,
                         Unit = (f.Key.Product.Product_UnitThird == null || f.Key.Product.Product_UnitThird == 0) ? (f.Key.Product.Product_UnitSecond == null || f.Key.Product.Product_UnitSecond == 0) ? (f.Key.Product.Product_UnitFirst_ID == null || f.Key.Product.Product_UnitFirst_ID == 0) ? "" : List_Unit.Where(s => s.Unit_ID == f.Key.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault() :
                               List_Unit.Where(s => s.Unit_ID == f.Key.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault() : List_Unit.Where(s => s.Unit_ID == f.Key.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault(),
                         Bedehkar = (f.Where(w => w.Factor.Factor_ReferID == 1 || w.Factor.Factor_ReferID == 32).Sum(s => s.FactorDetail_Count) ?? 0)
                         - (f.Where(w => w.Factor.Factor_ReferID == 2 || w.Factor.Factor_ReferID == 31).Sum(s => s.FactorDetail_Count) ?? 0)
                         + (hd == null ? 0 : hd.Where(w => w.Havale.Havale_ReferID == 35).Sum(s => s.HavaleDetail_Count) ?? 0)
                         - (hd == null ? 0 : hd.Where(w => w.Havale.Havale_ReferID == 34).Sum(s => s.HavaleDetail_Count) ?? 0),
                         ProductCode = f.Key.Product.Product_Code ?? 0,
                         ProductID = f.Key.Product.Product_ID,
                         CustomerCode = f.Key.Customer.Customer_CustomerCode ?? 0,
                         CustomerID = f.Key.Customer.Customer_ID
                     }


                   ).ToList();

                    // The product is fixed here, so a havale group's customer appears in the first
                    // set only when it matched a factor group. The filter therefore keeps just the
                    // unmatched groups, and every group when the first set is empty. Their
                    // Bedehkar is the havale sum under refer ID 35 minus the sum under 34.
                    var HavaleDetailOnly = (from w in db.HavaleDetails
                                            where w.HavaleDetail_ProductID == ProductFrm_Product_ID
                                                && (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null) && (w.Havale.Havale_ReferID == 34 || w.Havale.Havale_ReferID == 35)
                                            group w by new
                                            {
                                                // Uses the same product/customer key as the joined
                                                // query, so the IDs checked in the filter line up
                                                // with the first set.
                                                Product = w.Product,
                                                Customer = w.Havale.Customer
                                            }).

                                            Where(w => !ReportResult1.Select(s => s.CustomerID).Contains(w.Key.Customer.Customer_ID) || !ReportResult1.Select(s => s.ProductID).Contains(w.Key.Product.Product_ID))

                                            .ToList()

                                            .Select(h => new SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala
                                            {
                                                Row = Row++,
                                                CustomerName = h.Key.Customer.Customer_Name + " " + h.Key.Customer.Customer_family,
                                                ProductID = h.Key.Product.Product_ID,
                                                ProductCode = h.Key.Product.Product_Code ?? 0,
                                                CustomerCode = h.Key.Customer.Customer_CustomerCode ?? 0,
                                                ProductName = h.Key.Product.Product_Name,
                                                Unit = (h.Key.Product.Product_UnitThird == null || h.Key.Product.Product_UnitThird == 0) ? (h.Key.Product.Product_UnitSecond == null || h.Key.Product.Product_UnitSecond == 0) ? (h.Key.Product.Product_UnitFirst_ID == null || h.Key.Product.Product_UnitFirst_ID == 0) ? "" : List_Unit.Where(w => w.Unit_ID == h.Key.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault() :
                                                       List_Unit.Where(w => w.Unit_ID == h.Key.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault() : List_Unit.Where(w => w.Unit_ID == h.Key.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault(),
                                                Bedehkar = (h.Where(w => w.Havale.Havale_ReferID == 35).Sum(s => s.HavaleDetail_Count) ?? 0)
                                                - (h.Where(w => w.Havale.Havale_ReferID == 34).Sum(s => s.HavaleDetail_Count) ?? 0),
                                                CustomerID = h.Key.Customer.Customer_ID

                                            }).ToList();



                    // Union joins both sets and drops any entries that the report type's equality
                    // treats as duplicates.
                    List<SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala> Result = ReportResult1.Union(HavaleDetailOnly).ToList();
                    return Result;

                }
            }
            catch (Exception ex)
            {
                // The error is passed to the shared exception handler and falls through to the
                // null return, so callers must check for null rather than for an empty list.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }
    }
}
