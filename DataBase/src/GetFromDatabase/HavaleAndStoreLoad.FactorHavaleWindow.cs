/*
 * Builds, for one invoice, the list of its lines still to be dispatched from stock, each row
 * carrying the ordered count, the count already delivered by that invoice's non-recycled dispatch
 * notes, and the difference. Each row also carries the product's display unit (third unit if set,
 * else second, else first, else a localized error text), its unit ratios, and the product's stock
 * count in every storage. The queries are composed lazily against one data context and run
 * together when the list is built. Any failure is reported through the shared exception handler
 * and yields null instead of a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DataBase.Class;
using AccountingDataContext;


namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        /// <summary>
        /// Only the invoice's Factor_ID is read from the argument. A non-empty result is a list
        /// with one row per selected invoice line, an invoice with no matching lines gives an empty
        /// list, and null means an exception occurred, so callers must handle both.
        /// </summary>
        public List<csHavaleFactor> Load_Factor_Havale_Window(AccountingDataContext.Factor _Factor)
        {
            try
            {
                // The context is disposed when this block ends, so every query built from it must
                // be materialized before then.
                using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var dbHavaleDetail = from w in dbCon.HavaleDetails where w.Havale.Havale_FactorID == _Factor.Factor_ID && w.Havale.Havale_Recycle != true select w;
                    // Only lines whose refer id equals 41 are selected; a missing recycle flag
                    // counts as not recycled.
                    var dbFactorDetail = from w in dbCon.FactorDetails where w.FactorDetail_FactorID == _Factor.Factor_ID && w.FactorDetail_ReferFactoDetailID == 41 && (w.Factor.Factor_Recycle == null || w.Factor.Factor_Recycle == false) select w;
                    // Delivered quantities across all non-deleted dispatch notes of this invoice:
                    // HavaleFactor per product, Allsendedhavale per invoice line (each dispatch
                    // line keeps the id of the invoice line it delivers).
                    var HavaleFactor = from s in dbHavaleDetail
                                       group s by s.HavaleDetail_ProductID into g
                                       select new
                                       {
                                           Sum = g.Sum(ss => ss.HavaleDetail_Count),
                                           productID = g.Key
                                       };
                    var Allsendedhavale = from s in dbHavaleDetail
                                          group s by s.HavaleDetail_FactorDetailID into g
                                          select new
                                          {
                                              // Dispatch counts are summed per invoice line across
                                              // all qualifying notes. Example: a line ordering 10
                                              // with dispatches of 4 and 3 in two notes gives
                                              // CountTahvil 7 and Remained 3.
                                              Sum = g.Sum(ss => ss.HavaleDetail_Count),
                                              FactorDetailid = g.Key
                                          };

                    // The left join keeps every selected invoice line, whether or not anything has
                    // been dispatched for it; each line gets only what was dispatched for it.
                    var q = from d in dbFactorDetail
                            join h in Allsendedhavale
                            on (int?)d.FactorDetail_ID equals h.FactorDetailid
                            into hj
                            from h0 in hj.DefaultIfEmpty()
                            select new csHavaleFactor
                            {
                                // A line with no delivery is absent from the grouped totals, so
                                // the left join yields null here and the delivered count falls
                                // back to 0. The remaining count then equals the ordered count.
                                CountTahvil = h0 != null ? (h0.Sum ?? 0) : 0,
                                ProductCode = d.Product.Product_Code.ToString(),
                                ProductName = d.Product.Product_Name,
                                TotalCount = d.FactorDetail_Count ?? 0,
                                Remained = (d.FactorDetail_Count ?? 0) - (h0 != null ? (h0.Sum ?? 0) : 0),
                                FactorDetailID = d.FactorDetail_ID,
                                Desc = d.FactorDetail_Description,
                                FactorID = d.FactorDetail_FactorID ?? 0,
                                ProductID = d.Product.Product_ID,
                                StoreID = d.Storage.Storage_ID,
                                CountEnetrExit = 0,
                                RatioSecondTofirst = d.Product.Product_RatioSecondTofirst ?? 1,
                                RatioThirdToSecond = d.Product.Product_RatioThirdToSecond ?? 1,
                                Unit = (d.Product.Product_UnitThird != null && d.Product.Product_UnitThird != 0) ? (from s in dbCon.Units where s.Unit_ID == d.Product.Product_UnitThird select s.Unit_Unit).FirstOrDefault() : ((d.Product.Product_UnitSecond != null && d.Product.Product_UnitSecond != 0) ? (from s in dbCon.Units where s.Unit_ID == d.Product.Product_UnitSecond select s.Unit_Unit).FirstOrDefault() : ((d.Product.Product_UnitFirst_ID != null && d.Product.Product_UnitFirst_ID != 0) ? (from s in dbCon.Units where s.Unit_ID == d.Product.Product_UnitFirst_ID select s.Unit_Unit).FirstOrDefault() : Lang.ChangLanguage("Message.Error", "خطا"))),
                                unit1 = d.Product.Product_UnitFirst_ID ?? 0,
                                unit2 = d.Product.Product_UnitSecond ?? 0,
                                unit3 = d.Product.Product_UnitThird ?? 0,
                                StoreName = d.Storage.Storage_Name,
                                StroePr = (from s in dbCon.Storages
                                           join p in dbCon.StoreProductAnbardaris.Where(w => w.StoreProduct_ProductID == d.Product.Product_ID)
                                           on s.Storage_ID equals p.StoreProduct_StorageID
                                           into sr
                                           from z in sr.DefaultIfEmpty()
                                           select new csHavaleFactor.StoreProduct
                                           {
                                               // Every storage appears for every line, because the
                                               // left join keeps storages with no stock row for the
                                               // product and those get a count of 0. Example: three
                                               // storages with stock 5 in only one give the entries
                                               // 5, 0 and 0.
                                               Count = z.StoreProduct_Count ?? 0,
                                               StoreID = s.Storage_ID,
                                               StoreName = s.Storage_Name
                                           }).ToList()
                            };

                    // ToList runs the whole composed query, including the per-line unit and
                    // storage subqueries, while the context is still open; returning the query
                    // itself would leave it to run against a disposed context.
                    return q.ToList();
                }
            }
            catch (Exception ex)
            {
                // The handler is given the exception and an empty string; execution then falls
                // through to the null return.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }
    }
}
