/*
 * Computes one customer's outstanding balance for one product, as a list of report rows. It starts
 * from non-recycled invoice lines for the pair, with refer IDs 1, 2, 31 and 32. It left-joins the
 * non-recycled transfer lines with refer IDs 34 and 35 to those invoice lines. It then appends a
 * transfer-only row when no invoice row was produced. A single row counter numbers rows across
 * both parts, and any exception is logged and turns into a null result.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Havale;
using System.Windows;
using System.Data.Linq;
using AccountingDataContext;



namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        /// <summary>
        /// List_Unit is only read to turn the product's chosen unit ID into its display text; an ID
        /// with no match there yields a null Unit.
        /// </summary>
        public List<csReportBedehiKala> Search_Report_Bedehi_Kala_One(int CustomerFrm_Customer_ID,int ProductFrm_Product_ID, List<Unit> List_Unit)
        {
            try
            {
                // Every query below runs through this one context, so the product and customer
                // entities it returns are shared by both the invoice grouping and the transfer
                // grouping.
                using (var du = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // Shared by both result-building queries, so transfer-only rows continue the
                    // numbering after invoice rows.
                    int row = 1;

                    // The filter pins a single customer and product, so this grouping yields at
                    // most one group. The ToList means the join and projection below run in
                    // memory.
                    var query = (from t in du.FactorDetails
                                 where (t.Factor.Factor_Recycle == false || t.Factor.Factor_Recycle == null) &&
                                 (t.Factor.Factor_ReferID == 1 || t.Factor.Factor_ReferID == 2 || t.Factor.Factor_ReferID == 31 || t.Factor.Factor_ReferID == 32)
                                 && t.Factor.Factor_CustomerID == CustomerFrm_Customer_ID && t.FactorDetail_ProductID == ProductFrm_Product_ID
                                 group t by new { t.Product, t.Factor.Customer }).ToList();

                    // Left join on the same product and customer pair; s2 is null when that pair
                    // has no transfers. Bedehkar adds counts with refer 1 and 32, subtracts 2 and
                    // 31, adds transfer 35 and subtracts 34. For example, 10 under refer 1, 2
                    // under 32, 3 under 2, 4 under transfer 35 and 1 under 34 gives 10+2-3+4-1 =
                    // 12.
                    List<csReportBedehiKala> ReportResult = (from g in query
                                    join w2 in
                                        (from h in du.HavaleDetails
                                         where (h.Havale.Havale_Recycle == false || h.Havale.Havale_Recycle == null)
                                         && (h.Havale.Havale_ReferID == 34 || h.Havale.Havale_ReferID == 35)
                                          && h.Havale.Havale_CustomerID == CustomerFrm_Customer_ID && h.HavaleDetail_ProductID == ProductFrm_Product_ID
                                         group h by new { h.Product, h.Havale.Customer }).ToList() on g.Key equals w2.Key into x
                                    from s2 in x.DefaultIfEmpty()

                                    select new csReportBedehiKala
                                    {
                                        // Row++ runs per projected element here because the source
                                        // is already in memory.
                                        Row = row++,
                                        CustomerName = g.Key.Customer.Customer_Name + " " + g.Key.Customer.Customer_family,
                                        ProductName = g.Key.Product.Product_Name,
                                        Unit = g.Key.Product.Product_UnitThird != null && g.Key.Product.Product_UnitThird != 0 ?
                                             (List_Unit.Where(s => s.Unit_ID == g.Key.Product.Product_UnitThird).Select(s => s.Unit_Unit)).FirstOrDefault() : g.Key.Product.Product_UnitSecond != null && g.Key.Product.Product_UnitSecond != 0 ?
                                             (List_Unit.Where(s => s.Unit_ID == g.Key.Product.Product_UnitSecond).Select(s => s.Unit_Unit)).FirstOrDefault() : g.Key.Product.Product_UnitFirst_ID != null && g.Key.Product.Product_UnitFirst_ID != 0 ?
                                            (List_Unit.Where(s => s.Unit_ID == g.Key.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit)).FirstOrDefault() : "",
                                        Bedehkar = (g.Where(w => w.Factor.Factor_ReferID == 1 || w.Factor.Factor_ReferID == 32).Sum(s => s.FactorDetail_Count) ?? 0)
                                        - (g.Where(w => w.Factor.Factor_ReferID == 2 || w.Factor.Factor_ReferID == 31).Sum(s => s.FactorDetail_Count) ?? 0)
                                        + (s2 == null ? 0 : s2.Where(w => w.Havale.Havale_ReferID == 35).Sum(s => s.HavaleDetail_Count) ?? 0)
                                        - (s2 == null ? 0 : s2.Where(w => w.Havale.Havale_ReferID == 34).Sum(s => s.HavaleDetail_Count) ?? 0),
                                        ProductCode = g.Key.Product.Product_Code == null ? 0 : (long)g.Key.Product.Product_Code,
                                        ProductID = g.Key.Product.Product_ID,
                                        CustomerCode = g.Key.Customer.Customer_CustomerCode == null ? 0 : (long)g.Key.Customer.Customer_CustomerCode,
                                        CustomerID = g.Key.Customer.Customer_ID
                                    }).ToList();

                    // Builds rows only from transfers, skipping a group whose customer ID or
                    // product ID already appears in ReportResult. Since ReportResult holds at most
                    // this one pair, a transfer row is added only when no invoice row exists.
                    var query2 = (from p in du.HavaleDetails
                                  where p.HavaleDetail_ProductID == ProductFrm_Product_ID &&
                                  p.Havale.Havale_CustomerID == CustomerFrm_Customer_ID && (p.Havale.Havale_Recycle == false || p.Havale.Havale_Recycle == null)
                                  && (p.Havale.Havale_ReferID == 34 || p.Havale.Havale_ReferID == 35)
                                  group p by new { p.Product, p.Havale.Customer } into g
                                  where !ReportResult.Select(s => s.CustomerID).Contains(g.Key.Customer.Customer_ID) ||
                                     !ReportResult.Select(s => s.ProductID).Contains(g.Key.Product.Product_ID)
                                  select g).ToList()
                                  .Select(g => new csReportBedehiKala
                                  {
                                      // The unit is chosen the same way as above: the third unit
                                      // if set and non-zero, else the second, else the first, else
                                      // an empty string.
                                      Row = row++,
                                      CustomerName = g.Key.Customer.Customer_Name + " " + g.Key.Customer.Customer_family,
                                      ProductID = g.Key.Product.Product_ID,
                                      ProductCode = g.Key.Product.Product_Code == null ? 0 : (long)g.Key.Product.Product_Code,
                                      CustomerCode = g.Key.Customer.Customer_CustomerCode == null ? 0 : (long)g.Key.Customer.Customer_CustomerCode,
                                      ProductName = g.Key.Product.Product_Name,
                                      Unit = g.Key.Product.Product_UnitThird != null && g.Key.Product.Product_UnitThird != 0 ?
                                         (List_Unit.Where(w => w.Unit_ID == g.Key.Product.Product_UnitThird).Select(s => s.Unit_Unit)).FirstOrDefault() : g.Key.Product.Product_UnitSecond != null && g.Key.Product.Product_UnitSecond != 0 ?
                                         (List_Unit.Where(w => w.Unit_ID == g.Key.Product.Product_UnitSecond).Select(s => s.Unit_Unit)).FirstOrDefault() : g.Key.Product.Product_UnitFirst_ID != null && g.Key.Product.Product_UnitFirst_ID != 0 ?
                                        (List_Unit.Where(w => w.Unit_ID == g.Key.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit)).FirstOrDefault() : "",
                                      Bedehkar = (g.Where(w => w.Havale.Havale_ReferID == 35).Sum(s => s.HavaleDetail_Count) ?? 0) - (g.Where(w => w.Havale.Havale_ReferID == 34).Sum(s => s.HavaleDetail_Count) ?? 0),
                                      CustomerID = g.Key.Customer.Customer_ID
                                  }).ToList();

                    // The result is the invoice-based rows followed by the transfer-only rows.
                    List<csReportBedehiKala> Result = ReportResult.Union(query2).ToList();


                    return Result;

                }
            }
            catch (Exception ex)
            {
                // Any failure, including one in the context lookup, is reported here instead of
                // being rethrown.
                ClassExceptions.exeption(ex, "");
            }
            // Reached only after an exception, so callers must handle a null list as distinct from
            // an empty one.
            return null;
        }
    }
}
