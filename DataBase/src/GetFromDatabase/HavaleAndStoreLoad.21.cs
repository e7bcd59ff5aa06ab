/*
 * Builds a per-product, per-customer balance of item counts from transfer rows and, outside year
 * 2, from factor rows as well. Transfer rows are always fetched and grouped by product and
 * customer first, and the year then chooses the path. For year 2 the balance uses transfer rows
 * only. Other years group factor rows and left-join the transfer groups onto them by the same key.
 * Both paths apply the same optional inclusive product and customer ID ranges and the same unit
 * lookup, and number the output rows from 1.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        //گزارش بدهکاران
        public static List<SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala> ReportBadehkarLoad(SharedDLL.fld_ControlClass.fld_Sanad.csReport_BadehkarKala Report)
        {

            // Units are loaded once, and each output row finds its unit name by an in-memory
            // search of this list.
            List<AccountingDataContext.Unit> List_Unit = AccountingDataContext.classFunction.GetData.GetUnit();


            List<SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala> ReportResult = new List<SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala>();
            // This counter is incremented inside each projection, and each projection is
            // materialized once by ToList, so rows are numbered 1, 2, 3 in output order.
            int row = 1;
            // The year ID is passed for both year arguments. This list also feeds the non-year-2
            // branch, where its groups are joined onto the factor groups.
            var HavaleList = AccountingDataContext.classFunction.GetData.GetAllHavaleListByFiltered(Report.FromDate, Report.UntilDate, Report.YearTitle_ID, Report.YearTitle_ID, 1, null, 33);
            // Callers get null, not an empty list, when there are no transfer rows for year 2.
            // Other years go on to the factor branch, so factor rows alone still produce a report.
            if (HavaleList.Count == 0 && Report.YearTitle_ID == 2)
                return null;

            // Grouping on the anonymous pair compares Product and Customer through their own
            // Equals, so rows share a group only when both objects compare equal.
            var group = HavaleList.GroupBy(q => new
            {
                q.Product,
                q.Customer
            }).ToList();

            // Year 2 reports from transfer rows alone, and any other year combines factor and
            // transfer counts.
            if (Report.YearTitle_ID == 2)
            {

                // The filter runs only when both ends are set, and both bounds are inclusive. With
                // only one end given, no product filtering happens.
                if (Report.ProductTitleFrm_Product_ID != null && Report.ProductTitleEnd_Product_ID != null)
                {
                    // The ?? 0 fallbacks never apply here, because both values were just checked
                    // for null.
                    int ProductFrm_Product_ID = Report.ProductTitleFrm_Product_ID ?? 0;
                    int ProductTitleEnd_Product_ID = Report.ProductTitleEnd_Product_ID ?? 0;

                    // Every row in a group shares the key's product, so the first row's product ID
                    // stands for the whole group. GroupBy yields no empty groups, so
                    // ElementAtOrDefault(0) never falls back to its default. For example, a range
                    // of 10 to 20 keeps a group with product ID 15 and drops one with 21.
                    group = (from w in @group
                             where (from d in w
                                    select d.Product.Product_ID).ElementAtOrDefault(0) >= ProductFrm_Product_ID
                                    && (from f in w
                                        select f.Product.Product_ID).ElementAtOrDefault(0) <= ProductTitleEnd_Product_ID
                             select w).ToList();
                }

                // This is the same inclusive rule as the product range, applied after it, so a
                // group must pass both filters when both are given.
                if (Report.CustomerTitleFrm_Customer_ID != null && Report.CustomerTitleEnd_Customer_ID != null)
                {
                    int CustomerFrm_Customer_ID = Report.CustomerTitleFrm_Customer_ID ?? 0;
                    int CustomerTitleEnd_Customer_ID = Report.CustomerTitleEnd_Customer_ID ?? 0;

                    group = (from w in @group
                             where (from s in w
                                    select s.Customer.Customer_ID).ElementAtOrDefault(0) >= CustomerFrm_Customer_ID
                                     && (from s in w
                                         select s.Customer.Customer_ID).ElementAtOrDefault(0) <= CustomerTitleEnd_Customer_ID
                             select w).ToList();
                }
                // Unit prefers the product's third unit, then its second, then its first, and
                // skips null or zero IDs. With none set it is an empty string, and an ID missing
                // from the unit list yields null. Balance is the count sum of rows with refer ID
                // 35 minus that of rows with refer ID 34. For example, counts of 10 and 4 against
                // 3 give 11.
                ReportResult = (from w in @group
                                select new SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala
                                {
                                    Row = row++,
                                    CustomerName = w.Key.Customer.Customer_Name + " " + w.Key.Customer.Customer_family,
                                    ProductName = w.Key.Product.Product_Name,
                                    Unit = (w.Key.Product.Product_UnitThird != null && w.Key.Product.Product_UnitThird != 0) ? (string)List_Unit.Where(w0 => w0.Unit_ID == w.Key.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()
                                            : (w.Key.Product.Product_UnitSecond != null && w.Key.Product.Product_UnitSecond != 0) ? (string)List_Unit.Where(w0 => w0.Unit_ID == w.Key.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                                            : (w.Key.Product.Product_UnitFirst_ID == null || w.Key.Product.Product_UnitFirst_ID == 0) ? ""
                                            : (string)List_Unit.Where(w0 => w0.Unit_ID == w.Key.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault(),
                                    Bedehkar = (w.Where(w0 => w0.Havale.Havale_ReferID == 35).Sum(s => s.HavaleDetail_Count) ?? 0) - (w.Where(w0 => w0.Havale.Havale_ReferID == 34).Sum(s => s.HavaleDetail_Count) ?? 0),
                                    ProductCode = w.Key.Product.Product_Code ?? 0,
                                    ProductID = w.Key.Product.Product_ID,
                                    CustomerCode = w.Key.Customer.Customer_CustomerCode ?? 0,
                                    CustomerID = w.Key.Customer.Customer_ID

                                }).ToList();


            }

            else
            {
                // Factor rows are fetched with the year passed as a string for both year
                // arguments, the same way the transfer call above passes it.
                var FactorList = AccountingDataContext.classFunction.GetData.GetFactorProductsByFilter(Report.FromDate, Report.UntilDate, Report.YearTitle_ID.ToString(), Report.YearTitle_ID.ToString(), 2, 1, 33);
                // Factor rows are grouped by the same anonymous product-customer shape as the
                // transfer groups, so the join below can match keys of the two.
                var group0 = FactorList.GroupBy(q => new
                {
                    q.Product,
                    q.Customer
                }).ToList();

                if (Report.ProductTitleFrm_Product_ID != null && Report.ProductTitleEnd_Product_ID != null)
                {
                    int ProductFrm_Product_ID = Report.ProductTitleFrm_Product_ID ?? 0;
                    int ProductTitleEnd_Product_ID = Report.ProductTitleEnd_Product_ID ?? 0;

                    // The ranges filter only the factor groups and leave the transfer groups
                    // unfiltered. The join still keeps only pairs that are present in the filtered
                    // factor groups.
                    group0 = (from w in group0
                              where (from d in w
                                     select d.Product.Product_ID).ElementAtOrDefault(0) >= ProductFrm_Product_ID
                                     && (from f in w
                                         select f.Product.Product_ID).ElementAtOrDefault(0) <= ProductTitleEnd_Product_ID
                              select w).ToList();
                }

                if (Report.CustomerTitleFrm_Customer_ID != null && Report.CustomerTitleEnd_Customer_ID != null)
                {
                    int CustomerFrm_Customer_ID = Report.CustomerTitleFrm_Customer_ID ?? 0;
                    int CustomerTitleEnd_Customer_ID = Report.CustomerTitleEnd_Customer_ID ?? 0;

                    group0 = (from w in group0
                              where (from s in w
                                     select s.Customer.Customer_ID).ElementAtOrDefault(0) >= CustomerFrm_Customer_ID
                                      && (from s in w
                                          select s.Customer.Customer_ID).ElementAtOrDefault(0) <= CustomerTitleEnd_Customer_ID
                              select w).ToList();
                }

//Join
                ReportResult = (from a in group0
                                join b0 in @group on a.Key equals b0.Key into bb
                                from hd in bb.DefaultIfEmpty()
                                select new SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala
                                {
                                    // Each factor group yields one row, and a transfer group with
                                    // an equal key, if any, adds to it. Pairs that have transfer
                                    // rows but no factor rows do not appear. Balance is factor
                                    // counts with refer ID 1 or 32, minus those with 2 or 31, plus
                                    // transfer 35, minus transfer 34. With no matching transfer
                                    // group, both transfer terms are 0. For example, factor 20 and
                                    // 5 against 8, with transfer 3 against 1, gives 17 + 2 = 19.
                                    Row = row++,
                                    CustomerName = a.Key.Customer.Customer_Name + " " + a.Key.Customer.Customer_family,
                                    ProductName = a.Key.Product.Product_Name,
                                    Unit = (a.Key.Product.Product_UnitThird != null && a.Key.Product.Product_UnitThird != 0) ? (string)List_Unit.Where(w0 => w0.Unit_ID == a.Key.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()
                                            : (a.Key.Product.Product_UnitSecond != null && a.Key.Product.Product_UnitSecond != 0) ? (string)List_Unit.Where(w0 => w0.Unit_ID == a.Key.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                                            : (a.Key.Product.Product_UnitFirst_ID == null || a.Key.Product.Product_UnitFirst_ID == 0) ? ""
                                            : (string)List_Unit.Where(w0 => w0.Unit_ID == a.Key.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault(),
                                    Bedehkar = ((a.Where(w0 => w0.Factor.Factor_ReferID == 1 || w0.Factor.Factor_ReferID == 32).Sum(s => s.FactorDetail_Count) ?? 0)
                                                - (a.Where(w0 => w0.Factor.Factor_ReferID == 2 || w0.Factor.Factor_ReferID == 31).Sum(s => s.FactorDetail_Count) ?? 0))
                                                + (hd == null ? 0 : hd.Where(w0 => w0.Havale.Havale_ReferID == 35).Sum(s => s.HavaleDetail_Count) ?? 0)
                                                - (hd == null ? 0 : hd.Where(w0 => w0.Havale.Havale_ReferID == 34).Sum(s => s.HavaleDetail_Count) ?? 0),
                                    ProductCode = a.Key.Product.Product_Code ?? 0,
                                    ProductID = a.Key.Product.Product_ID,
                                    CustomerCode = a.Key.Customer.Customer_CustomerCode ?? 0,
                                    CustomerID = a.Key.Customer.Customer_ID

                                }).ToList();

                // The non-year-2 path returns here, and year 2 falls through to the final return.
                return ReportResult;
            }

            
            // Year 2 with transfer rows reaches here. The list can be empty when the ranges filter
            // out every group.
            return ReportResult;
        }
    }
}
