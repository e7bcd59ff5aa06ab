/*
 * Builds a stock report that gives each active product its total quantity, display unit and a
 * count in every active storage. Products and storages whose recycle flag is null or false are
 * loaded into memory, then projected into ClassAmarProduct items numbered from 1. An optional
 * search text narrows the products first. Each item's lstCount left-joins all loaded storages to
 * the product's StoreProductAnbardaris rows, so a storage that has no row still appears with a
 * count of 0. Any exception is passed to ClassExceptions.exeption and the method returns null, not
 * an empty list.
 */
using AccountingDataContext;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;

using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.DatabaseContext;

namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        #region Storage
        /// <summary>
        /// Returns the report for _txt_Search, where "" means every active product. It returns null
        /// on failure, so callers must tell null apart from an empty list.
        /// </summary>
        public List<ClassAmarProduct> Search_Amar_Product_Storagr(string _txt_Search)
        {
            try
            {
                // The context is disposed when this block ends. Every query against dbCon,
                // including the per-product Units lookups, has to run before then; the ToList
                // calls make that happen. If the cast with as gives null, the first use of dbCon
                // throws, and the catch block handles it.
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                {
                    List<ClassAmarProduct> lstCount = new List<ClassAmarProduct>();
                    List<Product> lstProduct = new List<Product>();
                    List<Storage> lstStorage = new List<Storage>();

                    // A null recycle flag counts as not recycled, the same as false. ToList loads
                    // the rows, so the search filter further down runs in memory and not in the
                    // database.
                    lstProduct = dbCon.Products.Where(w => w.Product_Recycle==null || w.Product_Recycle==false).ToList();
                    // The whole active storage list is kept and reused for every product's join.
                    // As a result, every product's lstCount has one entry per active storage, in
                    // this list's order.
                    lstStorage = dbCon.Storages.Where(w => w.Storage_Receyle==null || w.Storage_Receyle==false).ToList();

                    // The lambdas below capture row, and the projection increments it. Where runs
                    // before Select, so only products that match are numbered. For example, three
                    // matches get Row 1, 2 and 3.
                    int row = 1;
                    // Only an exact empty string skips the filter. A null search text goes into
                    // the filter, where StartsWith(null) throws. The catch then makes the method
                    // return null.
                    if (_txt_Search != "")
                    {
                        // Filtering runs in memory on the loaded list: the code matches as a
                        // prefix, the names as substrings, case-sensitively. A null Latin or short
                        // name never matches; a null product name makes Contains throw.
                        lstCount = lstProduct.Where(w => w.Product_Code.ToString().StartsWith(_txt_Search) || (w.Product_LatinName != null && w.Product_LatinName.Contains(_txt_Search)) || w.Product_Name.Contains(_txt_Search) || (w.Product_ShortName != null && w.Product_ShortName.Contains(_txt_Search))).Select(p => new ClassAmarProduct
                                                    {
                                                        Row = row++,
                                                        Count = p.StoreProductAnbardaris == null ? 0 : p.StoreProductAnbardaris.Sum(s => s.StoreProduct_Count) ?? 0,
                                                        ProductCode = p.Product_Code == null ? 0 : (long)p.Product_Code,
                                                        ProductID = p.Product_ID,
                                                        ProductName = p.Product_Name,
                                                        Serial = p.Product_PrimerySerial,

                                                        Unit = p.Product_UnitThird == null || p.Product_UnitThird == 0 ? p.Product_UnitSecond == null || p.Product_UnitSecond == 0 ? p.Product_UnitFirst_ID == null || p.Product_UnitFirst_ID == 0 ? Lang.ChangLanguage("Message.Not","ندارد") : dbCon.Units.Where(w => w.Unit_ID == p.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()
                                                                               : dbCon.Units.Where(w => w.Unit_ID == p.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                                                               : dbCon.Units.Where(w => w.Unit_ID == p.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault(),

                                                        lstCount = (from c in lstStorage
                                                                    join pr in p.StoreProductAnbardaris on c.Storage_ID equals pr.StoreProduct_StorageID into prj
                                                                    from pj in prj.DefaultIfEmpty()
                                                                    select new CountProduct()
                                                                    {
                                                                        // By the time this list is built, row has already
                                                                        // been incremented for the current product, so
                                                                        // MasterID uses row - 1 to equal this product's Row
                                                                        // (first product: Row 1, MasterID 1).
                                                                        MasterID = row - 1,
                                                                        StoreID = c.Storage_ID,
                                                                        Count = pj == null ? 0 : pj.StoreProduct_Count == null ? 0 : (decimal)pj.StoreProduct_Count,
                                                                        StoreName = c.Storage_Name,
                                                                    }).ToList()
                                                    }
                                  ).ToList();
                    }
                    else
                    {
                        // This projection is the same as the search branch but without a filter,
                        // so every active product gets a row. The unit is the third unit if it is
                        // set and nonzero, otherwise the second, otherwise the first. If none is
                        // set, the text is the localized "Message.Not" text. Each chosen unit
                        // costs a separate Units query for that product.
                        lstCount = lstProduct.Select(p => new ClassAmarProduct
                                            {
                                                Row = row++,
                                                Count = p.StoreProductAnbardaris == null ? 0 : p.StoreProductAnbardaris.Sum(s => s.StoreProduct_Count) ?? 0,
                                                ProductCode = p.Product_Code == null ? 0 : (long)p.Product_Code,
                                                ProductID = p.Product_ID,
                                                ProductName = p.Product_Name,
                                                Serial = p.Product_PrimerySerial,

                                                Unit = p.Product_UnitThird == null || p.Product_UnitThird == 0 ? p.Product_UnitSecond == null || p.Product_UnitSecond == 0 ? p.Product_UnitFirst_ID == null || p.Product_UnitFirst_ID == 0 ? Lang.ChangLanguage("Message.Not","ندارد") : dbCon.Units.Where(w => w.Unit_ID == p.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()
                                                                        : dbCon.Units.Where(w => w.Unit_ID == p.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                                                            : dbCon.Units.Where(w => w.Unit_ID == p.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault(),

                                                lstCount = (from c in lstStorage
                                                            join pr in p.StoreProductAnbardaris on c.Storage_ID equals pr.StoreProduct_StorageID into prj
                                                            from pj in prj.DefaultIfEmpty()
                                                            select new CountProduct()
                                                            {
                                                                // As in the search branch, row has already moved
                                                                // past this product's Row when this runs, so
                                                                // MasterID uses row - 1 to equal Row.
                                                                MasterID = row - 1,
                                                                StoreID = c.Storage_ID,
                                                                Count = pj == null ? 0 : pj.StoreProduct_Count == null ? 0 : (decimal)pj.StoreProduct_Count,
                                                                StoreName = c.Storage_Name,
                                                            }).ToList()
                                            }
                                      ).ToList();
                    }

                    // The list is fully built before the return, so disposing the context on exit
                    // leaves the result usable.
                    return lstCount;

                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so execution falls through to the null return
                // below.
                ClassExceptions.exeption(ex, "");
            }
            // This is reached only after an exception, because the success path returns inside the
            // using block.
            return null;
           
        }
        #endregion
    }
}
