/*
 * Loads currency orders through a LINQ to SQL data context and flattens their detail rows into
 * ClassFactorDetail objects for an order-detail view. GetCurrencyorder first reads the matching
 * orders, then loads the non-recycled storages and all units once, and uses them in memory while
 * projecting each detail row. Each projected row carries product data, amounts with nulls turned
 * into zero, its unit choices and a stock count for every non-recycled storage.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Data;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System.Windows;

namespace DataBase.GetFromDatabase
{
    public partial class GetCurrencyorderLoad
    {
        /// <summary>
        /// Passing null for CurrencyOrder_ID loads every currency order; a value loads only that
        /// order. The result is a List of ClassFactorDetail typed as dynamic, or null when nothing
        /// matches.
        /// </summary>
        public dynamic GetCurrencyorder(System.Nullable<int> CurrencyOrder_ID)
        {
            // A new context is created on each call from the static connection string. The
            // projection below reads d.Product and s.CurrencyOrderDetails through it and runs a
            // stock query on it for each row, so it is still used after the first query.
            AccountingDataContext.AccountingDataContextDataContext dbCon = new AccountingDataContext.AccountingDataContextDataContext(clsStaticINI.staticConnectionStr);




            // The null check sits inside the predicate, so a single query serves both "all orders"
            // and "one order".
            var CurrOrder = dbCon.CurrencyOrders
                .Where(w => CurrencyOrder_ID == null || w.CurrencyOrder_ID == CurrencyOrder_ID)
                .ToList();
            // Callers get null rather than an empty list when no order matches, so they must test
            // for null before using the result.
            if (CurrOrder.Count == 0)
                return null;

            // A null Storage_Receyle counts as not recycled, the same as false. The list is loaded
            // once so that each detail row can look up its store name in memory.
            var lstStorage = dbCon.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).ToList();
            // All units are loaded once; SetUnitList and the selected-unit title below both search
            // this list instead of querying per row.
            var lstUnit = dbCon.Units.ToList();


            // Missing numbers default to 0 and missing product ratios to 1. StoreName is "" when
            // the row has no store, and null when the store is not in the non-recycled list.
            // GrossAmount multiplies two nullables, so a null fee or count gives 0, while fee 2500
            // and count 4 give 10000. StroePr left-joins every non-recycled storage with this
            // product's StoreProducts rows, so a storage without a row still appears with Count 0.
            // That join runs as one query per detail row.
            var Detail = CurrOrder.SelectMany(s => s.CurrencyOrderDetails).Select(d => new ClassFactorDetail
                                          {
                                              FactorDetail_FactorID = CurrOrder.FirstOrDefault().CurrencyOrder_ID,
                                              FactorDetail_ID = d.CurrencyOrderDetail_ID,
                                              FactorDetail_ProductCode = d.Product.Product_Code,
                                              FactorDetail_ProductID = d.Product.Product_ID,
                                              FactorDetail_ProductName = d.Product.Product_Name,
                                              FactorDetail_ReferFactoDetailID = d.CurrencyOrderDetail_ReferID,
                                              FactorDetail_Fee = d.CurrencyOrderDetail_FeeAmount ?? 0,
                                              RatioSecondTofirst = d.Product.Product_RatioSecondTofirst == null ? 1 : Convert.ToDouble(d.Product.Product_RatioSecondTofirst),
                                              RatioThirdToSecond = d.Product.Product_RatioThirdToSecond == null ? 1 : Convert.ToDouble(d.Product.Product_RatioThirdToSecond),
                                              FactorDetail_StoreID = d.CurrencyOrderDetail_StoreID,
                                              FactorDetail_StoreName = d.CurrencyOrderDetail_StoreID == null ? "" : lstStorage.Where(w => w.Storage_ID == d.CurrencyOrderDetail_StoreID).Select(s => s.Storage_Name).FirstOrDefault(),
                                              FactorDetail_Count = d.CurrencyOrderDetail_Count ?? 0,
                                              FactorDetail_DiscountPercent = d.CurrencyOrderDetail_DiscountPercent ?? 0d,
                                              FactorDetail_DiscountAmount = d.CurrencyOrderDetail_DiscountAmount ?? 0,
                                              FactorDetail_DiscountAmount2 = d.CurrencyOrderDetail_DiscountAmount12 ?? 0,
                                              FactorDetail_DiscountPercent2 = d.CurrencyOrderDetail_DiscountPercent12 ?? 0d,
                                              FactorDetail_ClearingDuration = d.CurrencyOrderDetail_ClearingDuration ?? 0,
                                              FactorDetail_TotalAmount = d.CurrencyOrderDetail_TotalAmount ?? 0,
                                              FactorDetail_Description = d.CurrencyOrderDetail_Description,
                                              FactorDetail_TaxAmount = d.CurrencyOrderDetail_TaxAmount ?? 0,
                                              FactorDetail_TaxPercent = d.CurrencyOrderDetail_TaxPercent ?? 0,
                                              FactorDetail_DuesPercent = d.CurrencyOrderDetail_DuesPercent ?? 0d,
                                              FactorDetail_DuesAmount = d.CurrencyOrderDetail_DuesAmount ?? 0,
                                              unit1 = d.Product.Product_UnitFirst_ID == null || d.Product.Product_UnitFirst_ID == 0 ? 0 : Convert.ToInt32(d.Product.Product_UnitFirst_ID),
                                              unit2 = d.Product.Product_UnitSecond == null || d.Product.Product_UnitSecond == 0 ? 0 : Convert.ToInt32(d.Product.Product_UnitSecond),
                                              unit3 = d.Product.Product_UnitThird == null || d.Product.Product_UnitThird == 0 ? 0 : Convert.ToInt32(d.Product.Product_UnitThird),
                                              lstUnit = SetUnitList(d.Product, lstUnit)
                                              ,
                                              selectUnit = new ClassFactorDetail.csSelectUnit()
                                              {
                                                  idUnit = d.CurrencyOrderDetail_ProductUnit_ID ?? 0,
                                                  unitTitle = lstUnit.Where(q => q.Unit_ID == d.CurrencyOrderDetail_ProductUnit_ID).Select(q => q.Unit_Unit).FirstOrDefault()
                                              },
                                              ExpireDate = d.CurrencyOrderDetail_ExpireDate,
                                              visible = Visibility.Collapsed
                                              ,
                                              GrossAmount = (d.CurrencyOrderDetail_FeeAmount * d.CurrencyOrderDetail_Count) ?? 0,
                                              StroePr = dbCon.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).GroupJoin(dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == d.CurrencyOrderDetail_ProductID),
                                              s => s.Storage_ID,
                                              p => p.StoreProduct_StorageID,
                                              (s, dd) => new { s, dd }
                                              ).SelectMany(
                                              h => h.dd.DefaultIfEmpty(),
                                              (h, z) =>
                                              new ClassFactorDetail.StoreProduct
                                              {
                                                  Count = z != null ? (z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count)) : 0,
                                                  StoreID = h.s.Storage_ID,
                                                  StoreName = h.s.Storage_Name
                                              }).ToList()
                                          }).ToList();


            // The list is returned through the dynamic return type, so callers see no compile-time
            // type for it.
            return Detail;




        }





    }
}
