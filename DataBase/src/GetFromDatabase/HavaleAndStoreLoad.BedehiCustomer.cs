/*
 * Builds a per-product balance report for one customer from Factor detail lines and Havale detail
 * lines. Factor lines are grouped by product and customer and left-joined to the Havale groups
 * with the same key, and each pair becomes a row whose balance nets both sources. Havale groups
 * whose product or customer has no row yet are then added as rows of their own. One counter
 * numbers rows across both passes. Any exception goes to the shared handler and the method returns
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.fld_ControlClass.fld_Havale;
using AutoMapper;
using AccountingDataContext;


namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {

        /// <summary>
        /// Returns one row per product for the given customer ID. List_Unit must hold the Unit
        /// records that the products reference, or the unit text comes back null.
        /// </summary>
        public List<csReportBedehiKala> Search_Report_Bedehi_Kala_Two(int CustomerFrm_Customer_ID,
            List<AccountingDataContext.Unit> List_Unit)
        {
            try
            {
                // The context is disposed when the using block ends, so both queries and all
                // entity navigation in the projections must finish inside it.
                using (var Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Both projections share this counter. If ReportResult1 gets rows 0, 1 and 2,
                    // ReportResult2 starts at 3.
                    int row = 0;
                    // Selects Factor lines that are not recycled (false or null) and have ReferID
                    // 1, 2, 31 or 32. They are grouped by the Product and Customer pair and loaded
                    // into memory, so the join and sums below run as LINQ to objects.
                    var prs1 = (from w in Context.FactorDetails
                                where (w.Factor.Factor_Recycle == false ||
                                      w.Factor.Factor_Recycle == null)
                                      && (w.Factor.Factor_ReferID == 1 ||
                                          w.Factor.Factor_ReferID == 2 ||
                                          w.Factor.Factor_ReferID == 31 ||
                                          w.Factor.Factor_ReferID == 32)
                                      && w.Factor.Factor_CustomerID == CustomerFrm_Customer_ID
                                select w).GroupBy(g => new {g.Product, g.Factor.Customer}).ToList();

                    // Selects Havale lines for the same customer with ReferID 34 or 35. They are
                    // grouped the same way so their keys can match the Factor groups.
                    var prs2 = (from w in Context.HavaleDetails
                                where
                                    (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null)
                                                                     && (w.Havale.Havale_ReferID == 34 ||
                                                                         w.Havale.Havale_ReferID == 35)
                                                                     && w.Havale.Havale_CustomerID ==
                                                                     CustomerFrm_Customer_ID
                                select w).GroupBy(g => new {g.Product, g.Havale.Customer}).ToList();
                    // This is a left join: each Factor group is paired with the Havale group that
                    // has the same key, or with null through DefaultIfEmpty. Unit uses the third
                    // unit ID, else the second, else the first, skipping 0 or null, and all empty
                    // gives "". Bedehkar adds Factor counts for 1 and 32, subtracts 2 and 31, adds
                    // Havale 35 and subtracts 34. For example, 10, 3, 4 and 2 give 9.
                    var ReportResult1 =
                        prs1.GroupJoin(prs2, f => f.Key,
                            h => h.Key, (f, hnew) => new {f, hnew})
                            .SelectMany(a => a.hnew.DefaultIfEmpty(), (a, hd) => new csReportBedehiKala
                            {
                                Row = row++,
                                CustomerName = a.f.Key.Customer.Customer_Name + " " +
                                               a.f.Key.Customer.Customer_family,
                                ProductName = a.f.Key.Product.Product_Name,
                                Unit = a.f.Key.Product.Product_UnitThird == 0 ||
                                       a.f.Key.Product.Product_UnitThird == null
                                    ? a.f.Key.Product.Product_UnitSecond == 0 ||
                                      a.f.Key.Product.Product_UnitSecond == null
                                        ? a.f.Key.Product.Product_UnitFirst_ID == 0 ||
                                          a.f.Key.Product.Product_UnitFirst_ID == null
                                            ? ""
                                            : (List_Unit.Where(s => s.Unit_ID ==
                                                                    a.f.Key.Product.Product_UnitFirst_ID)
                                                .Select(s => s.Unit_Unit)).FirstOrDefault()
                                        : (List_Unit.Where(s => s.Unit_ID == a.f.Key.Product.Product_UnitSecond).Select(s => s.Unit_Unit)).FirstOrDefault()
                                    : (List_Unit.Where(s => s.Unit_ID == a.f.Key.Product.Product_UnitThird).Select(s => s.Unit_Unit)).FirstOrDefault(),
                                Bedehkar = (a.f.Where(w => w.Factor.Factor_ReferID == 1 || w.Factor.Factor_ReferID == 32).Sum(s => s.FactorDetail_Count) ?? 0) -
                                           (a.f.Where(w => w.Factor.Factor_ReferID == 2 || w.Factor.Factor_ReferID == 31).Sum(s => s.FactorDetail_Count) ?? 0) +
                                           (hd == null ? 0 : hd.Where(w => w.Havale.Havale_ReferID == 35).Sum(s => s.HavaleDetail_Count) ?? 0) -
                                           (hd == null ? 0 : hd.Where(w => w.Havale.Havale_ReferID == 34).Sum(s => s.HavaleDetail_Count) ?? 0),
                                ProductCode = a.f.Key.Product.Product_Code ?? 0,
                                ProductID = a.f.Key.Product.Product_ID,
                                CustomerCode = a.f.Key.Customer.Customer_CustomerCode ?? 0,
                                CustomerID = a.f.Key.Customer.Customer_ID,
                            }).ToList();
                    // Queries the Havale groups again with the same filter. A group is kept when
                    // its customer ID or product ID is absent from ReportResult1, so products
                    // found only in Havale lines still get a row.
                    var ReportResult2 =
                        (from w in Context.HavaleDetails
                                  where w.Havale.Havale_CustomerID ==
                                        CustomerFrm_Customer_ID &&
                                        (w.Havale.Havale_Recycle == false ||
                                         w.Havale.Havale_Recycle == null) &&
                                        (w.Havale.Havale_ReferID == 34 ||
                                            w.Havale.Havale_ReferID == 35)
                                  select w).GroupBy(g => new {g.Product, g.Havale.Customer})
                            .Where(w => !ReportResult1.Select(s => s.CustomerID).Contains(w.Key.Customer.Customer_ID) ||
                                        !ReportResult1.Select(s => s.ProductID).Contains(w.Key.Product.Product_ID))
                            .ToList()
                            .Select(h =>
                            {
                                var p = new csReportBedehiKala();
                                // Continues numbering from where ReportResult1 stopped.
                                p.Row = row++;
                                p.CustomerName = h.Key.Customer.Customer_Name + " " +
                                                 h.Key.Customer.Customer_family;
                                p.ProductID = h.Key.Product.Product_ID;
                                p.ProductCode = h.Key.Product.Product_Code ?? 0;
                                p.CustomerCode = h.Key.Customer.Customer_CustomerCode ?? 0;

                                p.ProductName = h.Key.Product.Product_Name;

                                // Uses the same unit precedence as the first pass. A product with
                                // third unit 0 and second unit 7 shows the text of Unit_ID 7, and
                                // no match in List_Unit yields null.
                                p.Unit = h.Key.Product.Product_UnitThird == 0 ||
                                         h.Key.Product.Product_UnitThird == null
                                    ? h.Key.Product.Product_UnitSecond == 0 ||
                                      h.Key.Product.Product_UnitSecond == null
                                        ? h.Key.Product.Product_UnitFirst_ID == 0 ||
                                          h.Key.Product.Product_UnitFirst_ID == null
                                            ? ""
                                            : (List_Unit.Where(w => w.Unit_ID ==
                                                                    (h.Key.Product.Product_UnitFirst_ID))
                                                .Select(s => s.Unit_Unit)).FirstOrDefault()
                                        : (List_Unit.Where(w => w.Unit_ID ==
                                                                (h.Key.Product.Product_UnitSecond))
                                            .Select(s => s.Unit_Unit)).FirstOrDefault()
                                    : (List_Unit.Where(w => w.Unit_ID ==
                                                            (h.Key.Product.Product_UnitThird))
                                        .Select(s => s.Unit_Unit)).FirstOrDefault();

                                // With no Factor lines, only Havale counts enter the balance: 35
                                // adds and 34 subtracts, so 6 and 2 give 4.
                                p.Bedehkar = (h.Where(w => w.Havale.Havale_ReferID == 35)
                                                  .Sum(s => s.HavaleDetail_Count) ?? 0) -
                                             (h.Where(w => w.Havale.Havale_ReferID == 34)
                                                  .Sum(s => s.HavaleDetail_Count) ?? 0);
                                p.CustomerID = h.Key.Customer.Customer_ID;
                                return p;
                            }).ToList();

                    // Union drops rows that csReportBedehiKala equality treats as duplicates.
                    // First-pass rows come before second-pass rows.
                    List<csReportBedehiKala> result = ReportResult1.Union(ReportResult2).ToList();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are handed to the shared handler and not rethrown, so control falls
                // through to the null return.
                SharedDLL.ClassExceptions.exeption(ex);
            }
            // Null, not an empty list, tells the caller the report failed.
            return null;
        }


    }
}
