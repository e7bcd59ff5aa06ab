/*
 * Builds the row lists behind the storage stock, currency rate, sale price list and purchase price
 * list reports. Stock and most price rows come from stored procedures on the shared static
 * connection, scoped to SharedClassStatic.USID. Units, products, currency rates and saved price
 * details come from an accounting data context that each method opens and disposes with a using
 * block. Null numeric columns are turned into 0 as rows are copied into the report types. Methods
 * that open a context catch any exception and pass it to SharedDLL.ClassExceptions.exeption; the
 * price list methods then return null.
 */
using SharedDLL;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Returns one report row per row of sp_PrintAllStorage for the current USID, in the order
        /// the procedure returns them. No exception is caught here, so a failing procedure call
        /// reaches the caller.
        /// </summary>
        public List<fld_ControlClass.fld_ListClass.ClassAmarProduct> AmarProductStorageAll()
        {
            List<fld_ControlClass.fld_ListClass.ClassAmarProduct> Amar = new List<fld_ControlClass.fld_ListClass.ClassAmarProduct>();
            List<sp_PrintAllStorageResult> List = SharedClassStatic.asan_dbAsan7_Shared.sp_PrintAllStorage(SharedClassStatic.USID).ToList();
            // Both projections run in memory over the already loaded list: first an anonymous row
            // that maps nulls to zero, then a copy of that into ClassAmarProduct. For example, a
            // null Product_Code becomes 0L and a null StoreProduct_Count becomes 0m.
            Amar = (from p in List
                    select new
                    {
                        ProductStoreName = p.Storage_Name, Row = p.radif, ProductCode = (long)(p.Product_Code == null ? 0 : p.Product_Code), ProductName = p.Product_Name,
                        Serial = p.Product_PrimerySerial, Count = (decimal)(p.StoreProduct_Count == null ? 0 : p.StoreProduct_Count), ProductID = (int)p.Product_ID, ProductStoreID = p.Storage_ID,
                        AverageFeeBuy = (decimal)(p.Product_AvgFeeBuy == null ? 0 : p.Product_AvgFeeBuy), LastFeeBuy = (decimal) (p.LastFee == null ? 0 : p.LastFee),
                        Product_PrimeryFiSale = p.Product_PrimeryFiSale
                    }).ToList().Select(p => new fld_ControlClass.fld_ListClass.ClassAmarProduct
                    {
                        ProductStoreName = p.ProductStoreName,
                        Row = p.Row,
                        ProductCode = p.ProductCode,
                        ProductName = p.ProductName,
                        Serial = p.Serial,
                        Count = p.Count,
                        ProductID = p.ProductID,
                        ProductStoreID = p.ProductStoreID,
                        AverageFeeBuy = p.AverageFeeBuy,
                        LastFeeBuy = p.LastFeeBuy,
                        Product_PrimeryFiSale = p.Product_PrimeryFiSale
                    }).ToList();
            return Amar;
        }
        /// <summary>
        /// Returns stock rows only for the storages whose ids are in AnbarId, grouped in the order
        /// of that list. With AnbarId [3, 1], every storage 3 row comes before every storage 1 row.
        /// An empty list gives an empty result, an id with no rows adds nothing, and a repeated id
        /// adds its rows again.
        /// </summary>
        public List<fld_ControlClass.fld_ListClass.ClassAmarProduct> AmarProductStorageAllNotChose(List<int> AnbarId)
        {
            List<fld_ControlClass.fld_ListClass.ClassAmarProduct> Amar = new List<fld_ControlClass.fld_ListClass.ClassAmarProduct>();
            // The procedure is called once, before the loop, so each storage is filtered from the
            // same in-memory result without another database call.
            List<sp_PrintAllStorageResult> List = SharedClassStatic.asan_dbAsan7_Shared.sp_PrintAllStorage(SharedClassStatic.USID).ToList();
            foreach (int item in AnbarId)
            {
                // Same null-to-zero mapping as AmarProductStorageAll, applied only to the rows
                // whose Storage_ID equals the current id.
                var List2 = List.Where(k => k.Storage_ID == item).Select(k => new
                {
                    ProductStoreName = k.Storage_Name, Row = k.radif, ProductCode = (long)(k.Product_Code == null ? 0 : k.Product_Code), ProductName = k.Product_Name, Serial = k.Product_PrimerySerial,
                    Count = (decimal)(k.StoreProduct_Count == null ? 0 : k.StoreProduct_Count), ProductID = (int)k.Product_ID, ProductStoreID = k.Storage_ID,
                    AverageFeeBuy = (decimal)(k.Product_AvgFeeBuy == null ? 0 : k.Product_AvgFeeBuy), LastFeeBuy = (decimal)(k.LastFee == null ? 0 : k.LastFee),
                    Product_PrimeryFiSale = k.Product_PrimeryFiSale
                }).ToList().Select(k => new fld_ControlClass.fld_ListClass.ClassAmarProduct
                {
                    ProductStoreName = k.ProductStoreName,
                    Row = k.Row,
                    ProductCode = k.ProductCode,
                    ProductName = k.ProductName,
                    Serial = k.Serial,
                    Count = k.Count,
                    ProductID = k.ProductID,
                    ProductStoreID = k.ProductStoreID,
                    AverageFeeBuy = k.AverageFeeBuy,
                    LastFeeBuy = k.LastFeeBuy,
                    Product_PrimeryFiSale = k.Product_PrimeryFiSale
                }).ToList();
                // AddRange appends each storage's block after the previous one, which gives the
                // grouped order.
                Amar.AddRange(List2);
            }
            return Amar;
        }
        /// <summary>
        /// Lists the most recent price of each currency unit found in the price history, numbered
        /// from 1 in the order the groups come back. On an exception the rows added so far are
        /// still returned, not null.
        /// </summary>
        public List<fld_ControlClass.classes.csCurrencyUnit> GetListCurrencyLastFee()
        {
            List<fld_ControlClass.classes.csCurrencyUnit> _List = new List<fld_ControlClass.classes.csCurrencyUnit>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta((int)fld_ControlClass.fld_Statics.stc_Database.Enm_Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Groups every price history row by
                    // FluctuationsCommodityPrices_CuurencyUnitID1. Each group becomes one output
                    // row.
                    List<IGrouping<int?, AccountingDataContext.FluctuationsCommodityPrice>> Ha = dbCon.FluctuationsCommodityPrices.GroupBy(p => p.FluctuationsCommodityPrices_CuurencyUnitID1).ToList();
                    // All currency units are loaded once, so the title lookup below runs in
                    // memory.
                    List<AccountingDataContext.CurrencyUnit> cur = dbCon.CurrencyUnits.ToList();
                    int row = 0;
                    foreach (var item in Ha)
                    {
                        // Sorting the group by date, newest first, and taking the first row gives
                        // the latest price. Each group has at least one row, so fee is not null
                        // here.
                        var fee = item.OrderByDescending(s => s.FluctuationsCommodityPrices_Date).FirstOrDefault();
                        fld_ControlClass.classes.csCurrencyUnit cd = new fld_ControlClass.classes.csCurrencyUnit();
                        // Pre-increment numbers the rows 1, 2, 3 and so on.
                        cd.Row = ++row;
                        cd.Currency_id = fee.FluctuationsCommodityPrices_CuurencyUnitID1;
                        // If no currency unit matches the key, FirstOrDefault gives null and
                        // reading the title throws. The catch below then ends the loop, and the
                        // list keeps only the rows added before that group.
                        cd.Currency_Title = cur.Where(w => w.CurrencyUnit_ID == item.Key).FirstOrDefault().CurrencyUnit_Title;
                        cd.Date = fee.FluctuationsCommodityPrices_Date;
                        cd.Price = fee.FluctuationsCommodityPrices_CuurencyUnitPrice;
                        _List.Add(cd);
                    }
                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
            return _List;
        }
        /// <summary>
        /// Builds the product list for sale price lists. The TitlePrice text is filled in when
        /// empty, sp_SetPriceList is run, and the result is shaped by whether any price titles
        /// exist and by isShownParent. ParentCode "0" means no code prefix filter.
        /// </summary>
        public List<fld_ControlClass.csProduct> GetListPrice(string ParentCode, string GroupProduct, string TitlePrice, bool isShownParent)
        {
            try
            {
                List<AccountingDataContext.Unit> lstunit = new List<AccountingDataContext.Unit>();
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta((int)fld_ControlClass.fld_Statics.stc_Database.Enm_Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<fld_ControlClass.csProduct> _List = new List<fld_ControlClass.csProduct>();
                    List<AccountingDataContext.TitlePriceList> Check = dbCon.TitlePriceLists.Where(w => w.TitlePriceList_IsActiv == true).ToList();
                    // Only an empty string triggers the fill-in. A null TitlePrice is passed on to
                    // the procedure unchanged.
                    if (TitlePrice == "")
                        foreach (var item in Check)
                        {
                            string s1 = "[" + item.ID.ToString() + "]";
                            // Joins each active title id in brackets and puts a comma only between
                            // entries. Active ids 2 and 5 give "[2],[5]".
                            TitlePrice = TitlePrice != "" ? TitlePrice + "," + s1 : TitlePrice + s1;
                        }
                    lstunit = dbCon.Units.ToList();
                    int row = 1;
                    // The procedure result is read only in the branch that runs when price titles
                    // exist.
                    var Amar = SharedClassStatic.asan_dbAsan7_Shared.sp_SetPriceList(GroupProduct, TitlePrice, null, ParentCode).ToList();
                    var _listTitle = new fld_ControlClass.fld_Repository.RepositoryService().GetTitlePriceList();
                    if (_listTitle.Count == 0)
                    {
                        
                        // With no price titles, lists products straight from the table instead.
                        // Recycled products are skipped, and codes are matched by their decimal
                        // text prefix: ParentCode "12" keeps codes 12, 125 and 1203. Rows are
                        // copied through ToCsProduct, so Row is left at its default.
                        _List = dbCon.Products.ToList().Where(a => (a.Product_Recycle != true || a.Product_Recycle == null) && (a.Product_Code.ToString().StartsWith(ParentCode) || ParentCode =="0")).
                            Select(ToCsProduct).ToList();
                    }
                    else
                    {
                        if (isShownParent)
                        {
                            // Amar is an in-memory list, so this is a LINQ to Objects join, and
                            // the whole Products table is read to match product_code to
                            // Product_Code. Procedure rows without a matching product are dropped.
                            // A code that matches several products yields one row for each.
                            _List = Amar.Join(dbCon.Products,
                                p => p.product_code,
                               q => q.Product_Code,
                              (p, q) => new { product_Student = p, products = q })
                                .Where(w => w.products.Product_Code.ToString().StartsWith(ParentCode) || ParentCode == "0").Select(w => new fld_ControlClass.csProduct
                             {
                                 Product_ID = w.products.Product_ID,
                                 IsStorePrice = w.product_Student.IsHaveInStore == 1 ? true : false,
                                 Row = row++,
                                 Product_Code = w.product_Student.product_code,
                                 Product_Name = w.product_Student.GProduct_Name,
                                 Product_PrimerySerial = w.product_Student.GProduct_PrimerySerial,
                                 Product_IsShareology = w.products.Product_IsShareology
                             }).ToList();
                        }
                        else
                        {
                            // Without parent details, procedure rows are copied directly.
                            // Product_ID and Product_IsShareology keep their default values here.
                            _List = Amar.Select(a => new fld_ControlClass.csProduct
                            {
                                Row = row++,
                                Product_Code = a.product_code,
                                Product_Name = a.GProduct_Name,
                                IsStorePrice = a.IsHaveInStore == 1 ? true : false,

                                Product_PrimerySerial = a.GProduct_PrimerySerial
                            }).ToList();
                        }
                    }
                    // The list is fully built by ToList before the using block disposes the
                    // context.
                    return _List;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            // Reached only after an exception has been reported.
            return null;
        }
         
        /// <summary>
        /// Lists purchase price list headers from sp_FeeBuyListAllCustomer for the current USID.
        /// The customer and date limits are passed through unchanged, so a null value goes to the
        /// procedure as null. The second procedure argument is always null.
        /// </summary>
        public List<fld_ControlClass.fld_Product.csFeeBuy> GetListAllFeePrice(int? CustomerID, DateTime? _StartDate, DateTime? _EndDate)
        {
            try
            {
                List<AccountingDataContext.Unit> lstunit = new List<AccountingDataContext.Unit>();
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta((int)fld_ControlClass.fld_Statics.stc_Database.Enm_Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    int row = 1;
                    List<fld_ControlClass.fld_Product.csFeeBuy> _List = new List<fld_ControlClass.fld_Product.csFeeBuy>();
                    var _ListShow = SharedClassStatic.asan_dbAsan7_Shared.sp_FeeBuyListAllCustomer(SharedClassStatic.USID, null, CustomerID, _StartDate, _EndDate).ToList();
                    _List = _ListShow.Select(p => new fld_ControlClass.fld_Product.csFeeBuy
                    {
                        Row = row++,
                        Customer_Code = (long)(p.Customer_CustomerCode == null ? 0 : p.Customer_CustomerCode),
                        Customer_Name = p.CustomerNameFamily,
                        FeeBuy_Title = p.ProductFeeBuyHeader_Title,
                        FeeBuy_Description = p.ProductFeeBuyHeader_Description,
                        Customer_ID = (int)(p.ProductFeeBuyHeader_CustomerID==null ?0: p.ProductFeeBuyHeader_CustomerID),
                        FeeBuy_StartDate = p.ProductFeeBuyHeader_StartDate,
                        FeeBuy_EndDate = p.ProductFeeBuyHeader_EndDate,
                        FeeBuy_HeaderID = p.ProductFeeBuyHeader_ID,
                    }).ToList();

                    return _List;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// Builds the product rows for a purchase price list that has not been saved yet, from
        /// sp_LoadFeeBuy. When _IsNew is true every price starts at 0; otherwise the procedure's
        /// detail amount is used, or 0 when it is null.
        /// </summary>
        public List<fld_ControlClass.csProduct> GetListFeePrice(long? ParentCode, int? GroupProduct, int? CustomerID, bool _IsNew)
        {
            try
            {
                List<AccountingDataContext.Unit> lstunit = new List<AccountingDataContext.Unit>();
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta((int)fld_ControlClass.fld_Statics.stc_Database.Enm_Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<fld_ControlClass.csProduct> _List = new List<fld_ControlClass.csProduct>();
                    var _ListShow = SharedClassStatic.asan_dbAsan7_Shared.sp_LoadFeeBuy(SharedClassStatic.USID, ParentCode, GroupProduct, CustomerID).ToList();
                    // Units are loaded once so the default unit name can be found in memory for
                    // each row.
                    lstunit = dbCon.Units.ToList();
                   _List = _ListShow.Select(p => new fld_ControlClass.csProduct
                        {
                            Product_Code = p.Product_Code == null ? 0 : p.Product_Code,
                            Product_Name = p.Product_Name,
                            Product_PrimerySerial = p.Product_PrimerySerial,
                            Product_PrimeryFiBuy = !_IsNew ? (decimal?)(p == null ? 0 : (p.ProductFeeBuyDetial_Amount ?? 0)) : 0,
                            Product_ID = (int)p.Product_ID,
                            modify = false,
                            UnitDefault = p.Product_UnitThird > 0 ? lstunit.Where(w => w.Unit_ID == p.Product_UnitThird).Select(w => w.Unit_Unit).FirstOrDefault() : p.Product_UnitSecond > 0 ? lstunit.Where(w => w.Unit_ID == p.Product_UnitSecond).Select(w => w.Unit_Unit).FirstOrDefault() : lstunit.Where(w => w.Unit_ID == p.Product_UnitFirst_ID).Select(w => w.Unit_Unit).FirstOrDefault(),
                        }).ToList();
                    return _List;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Rows of a saved purchase price list: every product of the header's detail rows with the
        /// amount saved for it, in the same shape as the unsaved list (largest unit as default).
        /// </summary>
        public List<fld_ControlClass.csProduct> GetListFeePrice(int HeaderID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta((int)fld_ControlClass.fld_Statics.stc_Database.Enm_Accounting, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<AccountingDataContext.Unit> lstunit = dbCon.Units.ToList();
                    // Inner join of the header's detail rows with their products, sorted by
                    // product code and run as one query. A detail row whose product no longer
                    // exists is left out.
                    var rows = (from d in dbCon.ProductFeeBuyDetials
                                join p in dbCon.Products on d.ProductFeeBuyDetial_ProductID equals p.Product_ID
                                where d.ProductFeeBuyDetial_HeaderID == HeaderID
                                orderby p.Product_Code
                                select new { d, p }).ToList();
                    // Same row shape and default unit rule as the other overload, but the price is
                    // the saved detail amount, or 0 when it is null.
                    return rows.Select(r => new fld_ControlClass.csProduct
                    {
                        Product_Code = r.p.Product_Code ?? 0,
                        Product_Name = r.p.Product_Name,
                        Product_PrimerySerial = r.p.Product_PrimerySerial,
                        Product_PrimeryFiBuy = r.d.ProductFeeBuyDetial_Amount ?? 0,
                        Product_ID = r.p.Product_ID,
                        modify = false,
                        UnitDefault = r.p.Product_UnitThird > 0 ? lstunit.Where(w => w.Unit_ID == r.p.Product_UnitThird).Select(w => w.Unit_Unit).FirstOrDefault() : r.p.Product_UnitSecond > 0 ? lstunit.Where(w => w.Unit_ID == r.p.Product_UnitSecond).Select(w => w.Unit_Unit).FirstOrDefault() : lstunit.Where(w => w.Unit_ID == r.p.Product_UnitFirst_ID).Select(w => w.Unit_Unit).FirstOrDefault(),
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Copies a product row into the list shape used by the price lists.
        /// </summary>
        private static fld_ControlClass.csProduct ToCsProduct(AccountingDataContext.Product p)
        {
            // Row, IsStorePrice and the unit fields are left at their defaults. GetListPrice
            // passes this method as a method group for its fallback product list.
            return new fld_ControlClass.csProduct
            {
                Product_ID = p.Product_ID,
                Product_Code = p.Product_Code,
                Product_Name = p.Product_Name,
                Product_PrimerySerial = p.Product_PrimerySerial
            };
        }
    }
}
