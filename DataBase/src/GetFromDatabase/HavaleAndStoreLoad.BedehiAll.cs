/*
 * Builds a per-customer, per-product balance of item quantities from invoice details and transfer
 * details, and returns one page of it. Invoice lines that are not recycled are grouped by product
 * and customer and then matched in memory to grouped transfer lines. Transfer-only pairs are added
 * after them, and both sets share one running row number. Paging happens only after both lists are
 * fully built. The data context lives only inside the method, so every query is materialised
 * before the context is disposed.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Havale;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {

        /// <summary>
        /// Returns up to _RowCount report rows after skipping _initialRow rows of the combined
        /// list. List_Unit is searched in memory to turn a product's unit ID into its unit text.
        /// Row numbers are assigned before paging, so a later page starts at a number above 1. On
        /// any exception the method returns null rather than an empty list, and callers must handle
        /// both.
        /// </summary>
        public List<csReportBedehiKala> Search_Report_Bedehi_Kala_Four(int _initialRow, int _RowCount, List<AccountingDataContext.Unit> List_Unit)
        {
            // The try also covers creating the context, so a failure there takes the same
            // null-returning path as a failing query.
            try
            {
                // Disposing the context at the end of the using block is safe only because every
                // result is built with ToList, and its navigation properties are read, before the
                // block ends.
                using (AccountingDataContextDataContext AccountingDataContext = new GetContaxt().GetContaxta(1, new string(' ', 1)) as AccountingDataContextDataContext)
                {
                    #region 1

                    // The row counter is shared by both sections, so transfer-only rows continue
                    // numbering after the invoice rows.
                    int row = 1;
                    // Because the invoice groups are loaded with ToList before GroupJoin, the join
                    // runs in memory and keys match on the Product and Customer objects. Each key
                    // is unique after grouping, so DefaultIfEmpty gives exactly one row per
                    // invoice group, with hd null when the pair has no transfers. Bedehkar adds
                    // quantities of ReferID 1 and 32, subtracts 2 and 31, adds transfer 35 and
                    // subtracts 34. Null sums count as 0. For example, counts 10 (ReferID 1), 3
                    // (ReferID 2), 4 (transfer 35) and 1 (transfer 34) give 10 − 3 + 4 − 1 = 10.
                    // Unit takes the third unit if it is set and non-zero, else the second, else
                    // the first, else the empty string. A unit ID that is missing from List_Unit
                    // yields null.
                    var h1 = AccountingDataContext.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) &&
                                                                            (w.Factor.Factor_ReferID == 1 || w.Factor.Factor_ReferID == 2 ||
                                                                              w.Factor.Factor_ReferID == 31 || w.Factor.Factor_ReferID == 32)).
                                                GroupBy(g => new { g.Product, g.Factor.Customer }).ToList()

                        .GroupJoin(
                              AccountingDataContext.HavaleDetails.Where(w => (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null) &&
                                                                             (w.Havale.Havale_ReferID == 34 || w.Havale.Havale_ReferID == 35)).
                              GroupBy(g => new { g.Product, g.Havale.Customer }).ToList(),
                              f => f.Key,
                              h => h.Key, (f, hnew) => new { f, hnew }).
                        SelectMany(a => a.hnew.DefaultIfEmpty(),
                                    (a, hd) => new csReportBedehiKala
                                    {
                                        Row = row++,
                                        CustomerName = a.f.Key.Customer.Customer_Name + " " + a.f.Key.Customer.Customer_family,
                                        ProductName = a.f.Key.Product.Product_Name,
                                        Unit = a.f.Key.Product.Product_UnitThird == 0 || a.f.Key.Product.Product_UnitThird == null ?
                                        (a.f.Key.Product.Product_UnitSecond == 0 || a.f.Key.Product.Product_UnitSecond == null ?
                                        (a.f.Key.Product.Product_UnitFirst_ID == 0 || a.f.Key.Product.Product_UnitFirst_ID == null ? ""
                                        : List_Unit.Where(s => s.Unit_ID == a.f.Key.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()) :
                                        List_Unit.Where(s => s.Unit_ID == a.f.Key.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()) :
                                        List_Unit.Where(s => s.Unit_ID == a.f.Key.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault(),

                                        Bedehkar = (a.f.Where(w => w.Factor.Factor_ReferID == 1 || w.Factor.Factor_ReferID == 32).Sum(s => s.FactorDetail_Count) ?? default(decimal)) - (a.f.Where(w => w.Factor.Factor_ReferID == 2 || w.Factor.Factor_ReferID == 31).Sum(s => s.FactorDetail_Count) ?? default(decimal)) + (hd == null ? default(decimal) : hd.Where(w => w.Havale.Havale_ReferID == 35).Sum(s => s.HavaleDetail_Count) ?? default(decimal)) - (hd == null ? default(decimal) : hd.Where(w => w.Havale.Havale_ReferID == 34).Sum(s => s.HavaleDetail_Count) ?? default(decimal)),

                                        ProductCode = a.f.Key.Product.Product_Code ?? default(long),
                                        ProductID = a.f.Key.Product.Product_ID,

                                        CustomerCode = a.f.Key.Customer.Customer_CustomerCode ?? default(long),
                                        CustomerID = a.f.Key.Customer.Customer_ID,

                                    }).ToList();
                    #endregion
                    #region 2
                    // Transfer-only pairs are paged together with the invoice rows. A group is kept
                    // when no invoice row has both its customer ID and its product ID.
                    var h2 = AccountingDataContext.HavaleDetails.Where(w => (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null) &&
                                                                     (w.Havale.Havale_ReferID == 34 || w.Havale.Havale_ReferID == 35)).
                                       GroupBy(g => new { g.Product, g.Havale.Customer }).
                                       ToList().Where(w => !h1.Any(s => s.CustomerID == w.Key.Customer.Customer_ID &&
                                                  s.ProductID == w.Key.Product.Product_ID)).Select(h => new csReportBedehiKala
                                                  {
                                                      Row = row++,
                                                      CustomerName = h.Key.Customer.Customer_Name + " " + h.Key.Customer.Customer_family,
                                                      ProductID = h.Key.Product.Product_ID,
                                                      ProductCode = h.Key.Product.Product_Code ?? default(long),
                                                      CustomerCode = h.Key.Customer.Customer_CustomerCode ?? default(long),
                                                      ProductName = h.Key.Product.Product_Name,
                                                      Unit =
                                                             h.Key.Product.Product_UnitThird == 0 || h.Key.Product.Product_UnitThird == null ?
                                                             (h.Key.Product.Product_UnitSecond == 0 || h.Key.Product.Product_UnitSecond == null ?
                                                             (h.Key.Product.Product_UnitFirst_ID == 0 || h.Key.Product.Product_UnitFirst_ID == null ? "" :
                                                             List_Unit.Where(w => w.Unit_ID == h.Key.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()) :
                                                             List_Unit.Where(w => w.Unit_ID == h.Key.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()) :
                                                             List_Unit.Where(w => w.Unit_ID == h.Key.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault(),
                                                      Bedehkar = (h.Where(w => w.Havale.Havale_ReferID == 35).Sum(s => s.HavaleDetail_Count) ?? default(decimal)) -
                                                                 (h.Where(w => w.Havale.Havale_ReferID == 34).Sum(s => s.HavaleDetail_Count) ?? default(decimal)),
                                                      CustomerID = h.Key.Customer.Customer_ID
                                                  }).ToList();
                    #endregion
                    #region 3
                    // Union keeps invoice rows first, then transfer-only rows, and drops elements
                    // equal under csReportBedehiKala's equality. Skip and Take then page in
                    // memory. For example, _initialRow 20 and _RowCount 10 return the 21st to 30th
                    // items. A negative skip acts as zero, and a zero or negative count gives an
                    // empty list.
                    var h3 = h1.Union(h2).Skip(_initialRow).Take(_RowCount).ToList();


                    #endregion
                    // The page is a materialised list, so it stays usable after the context is
                    // disposed.
                    return h3;

                }
            }
            catch (Exception exc)
            {
                // The exception is handed to ClassExceptions.exeption together with a one-space
                // string, the same argument passed when the context is created.
                ClassExceptions.exeption(exc, new string(' ', 1));
                // A null return marks failure, which differs from an empty page when no rows
                // match.
                return null;
            }
        }
    }
}
