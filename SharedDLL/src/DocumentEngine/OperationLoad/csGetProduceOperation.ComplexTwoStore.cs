/*
 * Builds production-detail rows for a chosen product and reports its stock in each storage. One
 * method adds a single row to the caller's list, filling in the code, the name, a unit label, the
 * three unit IDs and ratios, and the stock in each storage. The other returns only that stock
 * list. Both open their own data context and left-join non-recycled storages to the product's
 * store records, so a storage with no record shows a count of zero. On any exception both pass it
 * to the exception handler and return null.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class csGetProduceOperation
    {
        /// <summary>
        /// لیست کدینگ پیشرفته و تولید
        /// </summary>
        /// <param name="prodSelected">کالا</param>
        /// <param name="prodAndCustomlist">لیست کدینگ پیشرفته و تولید</param>
        /// <returns></returns>
        public List<csProduceDetail> MoveProducttoChsenComplexTwo(Product prodSelected, List<csProduceDetail> prodAndCustomlist)
        {
            try
            {
                // The context is disposed when the using block ends, so every lookup for the row
                // has to happen inside it.
                using (var dbContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    csProduceDetail row = new csProduceDetail();

                    // Every row built here gets this fixed type and the fixed coding value below,
                    // with a starting count of 1.
                    row.ProduceDetail_ProductAndCustomerType = 4;
                    // A null product code is stored as 0.
                    row.ProduceDetail_ProductAndCustomerCode = prodSelected.Product_Code != null ? (long)(prodSelected.Product_Code) : 0;
                    row.ProduceDetail_ProductAndCustomerName = prodSelected.Product_Name;
                    row.ProduceDetail_Coding = 70101;
                    row.ProduceDetail_Count = 1;

                    // The unit label comes from the most specific unit that is set: the third,
                    // then the second, then the first, skipping any that is null or 0. For
                    // example, third = 0 and second = 5 gives the label of unit 5. If none is set,
                    // the unit stays unassigned. If no Units row matches, the exception path
                    // returns null.
                    if (prodSelected.Product_UnitThird != null && prodSelected.Product_UnitThird != 0)
                        row.ProduceDetail_Unit = dbContext.Units.Where(w=>w.Unit_ID==prodSelected.Product_UnitThird).FirstOrDefault().Unit_Unit;
                    else if (prodSelected.Product_UnitSecond != null && prodSelected.Product_UnitSecond != 0)
                        row.ProduceDetail_Unit = dbContext.Units.Where(w => w.Unit_ID == prodSelected.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                    else if (prodSelected.Product_UnitFirst_ID != null && prodSelected.Product_UnitFirst_ID != 0)
                        row.ProduceDetail_Unit = dbContext.Units.Where(w => w.Unit_ID == prodSelected.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;

                    // A storage counts as active when its recycle flag is false or null. Each
                    // active storage appears once for each matching store record, or once with no
                    // record.
                    row.StroePr = (from s in dbContext.Storages
                                   where s.Storage_Receyle == false || s.Storage_Receyle == null
                                   join sr in dbContext.StoreProducts.Where(w=>w.StoreProduct_ProductID== (prodSelected.Product_ID))
                                   on s.Storage_ID equals sr.StoreProduct_StorageID into g
                                   from z in g.DefaultIfEmpty()
                                   select new csProduceDetail.StoreProduct
                                   {
                                       // A storage without a store record, or with a null count,
                                       // reports 0.
                                       Count = z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count),
                                       StoreID = s.Storage_ID,
                                       StoreName = s.Storage_Name
                                   }).ToList();

                    // Null unit IDs and ratios become 0, so the row always carries numbers.
                    row.unit1 = (prodSelected.Product_UnitFirst_ID != null ? (int)prodSelected.Product_UnitFirst_ID : 0);
                    row.unit2 = (prodSelected.Product_UnitSecond != null ? (int)prodSelected.Product_UnitSecond : 0);
                    row.unit3 = (prodSelected.Product_UnitThird != null ? (int)prodSelected.Product_UnitThird : 0);
                    row.RatioSecondTofirst = (prodSelected.Product_RatioSecondTofirst != null ? (double)prodSelected.Product_RatioSecondTofirst : 0);
                    row.RatioThirdToSecond = (prodSelected.Product_RatioThirdToSecond != null ? (double)prodSelected.Product_RatioThirdToSecond : 0);

                    // The caller's list is changed in place, and the same list is returned.
                    prodAndCustomlist.Add(row);

                    return prodAndCustomlist;
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); return null; }

        }

        /// <summary>
        /// Gives the same per-storage stock list as StroePr above, for a product ID. The two
        /// queries should be kept alike.
        /// </summary>
        public List<csProduceDetail.StoreProduct> storeproduce(int _productID)
        {
            try
            {
                using (var dbContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                  List<csProduceDetail.StoreProduct> Row = (from s in dbContext.Storages
                               where s.Storage_Receyle == false || s.Storage_Receyle == null
                               join sr in dbContext.StoreProducts.Where(w => w.StoreProduct_ProductID == _productID)
                               on s.Storage_ID equals sr.StoreProduct_StorageID into g
                               from z in g.DefaultIfEmpty()
                               select new csProduceDetail.StoreProduct
                               {
                                   // A missing store record or a null count gives 0, so every
                                   // active storage is listed.
                                   Count = z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count),
                                   StoreID = s.Storage_ID,
                                   StoreName = s.Storage_Name
                               }).ToList();
                    return Row;

                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); return null; }

        }
    }
}
