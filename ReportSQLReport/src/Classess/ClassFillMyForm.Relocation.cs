/*
 * Turns a set of transfer slip ids into one summed line per product and route for a report grid.
 * The method loads the matching slip lines, then loads the products they name and all stores and
 * units, so the grouping and name lookups run in memory after the queries. The row counter is
 * shared by the projection and gives each group its number.
 */
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Aggregated list of the given product relocations (the transfer slips, Havale_ID, that
        /// production-order lines point to): one row per product and route (from store, to store)
        /// with the moved counts summed, numbered from 1. An error is logged and gives an empty list.
        /// </summary>
        public List<ClassFactorDetail> GetRealocationDetial(List<int> _RelocationIDs)
        {
            List<ClassFactorDetail> result = new List<ClassFactorDetail>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Lines without a slip id are dropped before the Contains test, which needs
                    // the id's value.
                    List<AccountingDataContext.HavaleDetail> details = db.HavaleDetails
                        .Where(d => d.HavaleDetail_HavaleID != null && _RelocationIDs.Contains(d.HavaleDetail_HavaleID.Value)).ToList();
                    // The distinct product ids limit the product query to what the lines use. A
                    // null id matches no product.
                    List<int?> productIds = details.Select(d => d.HavaleDetail_ProductID).Distinct().ToList();
                    List<AccountingDataContext.Product> products = db.Products.Where(p => productIds.Contains(p.Product_ID)).ToList();
                    // Stores and units are read in full once, so the lookups per group below do
                    // not query again.
                    List<AccountingDataContext.Storage> storages = db.Storages.ToList();
                    List<AccountingDataContext.Unit> units = db.Units.ToList();

                    // Incremented inside Select. Because ToList runs at once, each group gets the
                    // next number in order of first appearance.
                    int row = 1;
                    // For example, product 7 from store 1 to 3 with counts 5 and 2, plus product 7
                    // from store 1 to 4 with count 1, gives row 1 with count 7 and row 2 with
                    // count 1.
                    result = details
                        .GroupBy(d => new { d.HavaleDetail_ProductID, d.HavaleDetail_StoreID, d.HavaleDetail_FinalStoreID })
                        .Select(g =>
                        {
                            AccountingDataContext.Product product = products.FirstOrDefault(p => p.Product_ID == g.Key.HavaleDetail_ProductID);
                            return new ClassFactorDetail
                            {
                                Row = row++,
                                FactorDetail_ProductID = g.Key.HavaleDetail_ProductID,
                                FactorDetail_ProductCode = product?.Product_Code,
                                FactorDetail_ProductName = product?.Product_Name,
                                FactorDetail_Unit = units.FirstOrDefault(u => u.Unit_ID == product?.Product_UnitFirst_ID)?.Unit_Unit,
                                FactorDetail_StoreID = g.Key.HavaleDetail_StoreID,
                                FactorDetail_StoreName = storages.FirstOrDefault(s => s.Storage_ID == g.Key.HavaleDetail_StoreID)?.Storage_Name,
                                FinalStoreID = g.Key.HavaleDetail_FinalStoreID,
                                FinalStoreName = storages.FirstOrDefault(s => s.Storage_ID == g.Key.HavaleDetail_FinalStoreID)?.Storage_Name,
                                FactorDetail_Count = g.Sum(d => d.HavaleDetail_Count ?? 0)
                            };
                        }).ToList();
                }
            }
            catch (Exception ex)
            {
                // The result is assigned only after ToList completes, so an error leaves the list
                // empty.
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
    }
}
