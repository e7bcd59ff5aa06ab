/*
 * Turns a chosen Product into a new csProduceDetail row, appends it to the caller's list and
 * returns that same list. Each method opens a data context, takes a unit label from the product's
 * units, and builds one stock entry per storage that is not marked recycled. The two methods
 * differ only in the row's type code, the fixed coding value and whether the product ID is copied.
 * Any exception is passed to ClassExceptions.exeption and the method returns null instead of the
 * list.
 */
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.DatabaseContext;



namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class csGetProduceOperation
    {
        /// <summary>
        /// Row type comes from formCode as given, which may be null; the product ID is not copied
        /// onto the row here.
        /// </summary>
        public List<csProduceDetail> MoveProducttoChsen(Product prodSelected, csProduceDetail searchoosen, int? formCode, List<csProduceDetail> prodAndCustomlist)
        {
            try
            {

                // The context is disposed when the using block ends, so the stock list is
                // materialised with ToList before leaving it.
                using (AccountingDataContextDataContext dbRequest = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {

                    csProduceDetail OrderRow = new csProduceDetail();
                    OrderRow.ProduceDetail_ProductAndCustomerType = formCode;

                    OrderRow.ProduceDetail_ProductAndCustomerCode = prodSelected.Product_Code ?? 0;
                    OrderRow.ProduceDetail_ProductAndCustomerName = prodSelected.Product_Name;
                    // A newly chosen product always starts with a count of 1.
                    OrderRow.ProduceDetail_Count = 1;
                    // Picks the unit label from the highest unit level that is set, where null and
                    // 0 both mean unset; with UnitThird 0 and UnitSecond 5 the label of unit 5 is
                    // used, and with none set the row's unit keeps its default.
                    if (prodSelected.Product_UnitThird != null && prodSelected.Product_UnitThird != 0)
                    {
                        OrderRow.ProduceDetail_Unit = dbRequest.Units.Where(w => w.Unit_ID == prodSelected.Product_UnitThird).FirstOrDefault().Unit_Unit;

                    }
                    else if (prodSelected.Product_UnitSecond != null && prodSelected.Product_UnitSecond != 0)
                    {
                        OrderRow.ProduceDetail_Unit = dbRequest.Units.Where(w => w.Unit_ID == prodSelected.Product_UnitSecond).FirstOrDefault().Unit_Unit;

                    }
                    else if (prodSelected.Product_UnitFirst_ID != null && prodSelected.Product_UnitFirst_ID != 0)
                    {
                        OrderRow.ProduceDetail_Unit = dbRequest.Units.Where(w => w.Unit_ID == prodSelected.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;

                    }
                    // Left join of storages to this product's stock rows: every storage whose
                    // recycle flag is false or null yields an entry, and one with several stock
                    // rows for the product yields one entry per row; recycled storages are left
                    // out even if they hold stock.
                    OrderRow.StroePr = (from s in dbRequest.Storages
                                        join sr in
                                            (from p in dbRequest.StoreProducts
                                             where p.StoreProduct_ProductID == prodSelected.Product_ID

                                             select p)
                                        on s.Storage_ID equals sr.StoreProduct_StorageID
                                        into frmsr
                                        from z in frmsr.DefaultIfEmpty()
                                        where s.Storage_Receyle == false || s.Storage_Receyle == null
                                        select new csProduceDetail.StoreProduct()
                                        {
                                            // Storages with no stock row for the product get 0, so
                                            // storages A holding 12, B with no row and C recycled
                                            // give [A:12, B:0].
                                            Count = (z.StoreProduct_Count == null) ? 0 : Convert.ToDecimal(z.StoreProduct_Count),
                                            StoreID = s.Storage_ID,
                                            StoreName = s.Storage_Name,
                                        }).ToList();



                    // Raw unit IDs and conversion ratios are copied with null turned into 0, so
                    // the row carries the product's unit chain alongside the chosen label.
                    OrderRow.unit1 = prodSelected.Product_UnitFirst_ID ?? 0;
                    OrderRow.unit2 = prodSelected.Product_UnitSecond ?? 0;
                    OrderRow.unit3 = prodSelected.Product_UnitThird ?? 0;
                    OrderRow.RatioSecondTofirst = prodSelected.Product_RatioSecondTofirst ?? 0;
                    OrderRow.RatioThirdToSecond = prodSelected.Product_RatioThirdToSecond ?? 0;
                    // The caller's list is changed in place; the returned reference is the same
                    // list, not a copy.
                    prodAndCustomlist.Add(OrderRow);
                    return prodAndCustomlist;
                }
            }

            catch (Exception ex)
            {

                // After reporting, control falls through to return null, so callers cannot rely on
                // getting their list back on failure.
                ClassExceptions.exeption(ex);
            }
            return null;
        }

        /// <summary>
        /// Same row construction as MoveProducttoChsen, but the type is fixed instead of coming
        /// from formCode, and the product ID is also set.
        /// </summary>
        public List<csProduceDetail> MoveProducttoChsenComplex(Product prodSelected, csProduceDetail searchoosen, int? formCode, List<csProduceDetail> prodAndCustomlist)
        {
            try
            {

                using (AccountingDataContextDataContext dbRequest = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {

                    csProduceDetail OrderRow = new csProduceDetail();
                    // Type is always 4 here; the formCode argument is not used for the row.
                    OrderRow.ProduceDetail_ProductAndCustomerType = 4;
                    OrderRow.ProduceDetail_ProductAndCustomerCode = prodSelected.Product_Code ?? 0;
                    OrderRow.ProduceDetail_ProductAndCustomerName = prodSelected.Product_Name;
                    // Every row built by this method gets the fixed coding 70101.
                    OrderRow.ProduceDetail_Coding = 70101;

                    OrderRow.ProduceDetail_Count = 1;
                    if (prodSelected.Product_UnitThird != null && prodSelected.Product_UnitThird != 0)
                    {
                        OrderRow.ProduceDetail_Unit = dbRequest.Units.Where(w => w.Unit_ID == prodSelected.Product_UnitThird).FirstOrDefault().Unit_Unit;

                    }
                    else if (prodSelected.Product_UnitSecond != null && prodSelected.Product_UnitSecond != 0)
                    {
                        OrderRow.ProduceDetail_Unit = dbRequest.Units.Where(w => w.Unit_ID == prodSelected.Product_UnitSecond).FirstOrDefault().Unit_Unit;

                    }
                    else if (prodSelected.Product_UnitFirst_ID != null && prodSelected.Product_UnitFirst_ID != 0)
                    {
                        OrderRow.ProduceDetail_Unit = dbRequest.Units.Where(w => w.Unit_ID == prodSelected.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;

                    }
                    OrderRow.StroePr = (from s in dbRequest.Storages
                                        join sr in
                                            (from p in dbRequest.StoreProducts
                                             where p.StoreProduct_ProductID == prodSelected.Product_ID

                                             select p)
                                        on s.Storage_ID equals sr.StoreProduct_StorageID
                                        into frmsr
                                        from z in frmsr.DefaultIfEmpty()
                                        where s.Storage_Receyle == false || s.Storage_Receyle == null
                                        select new csProduceDetail.StoreProduct()
                                        {
                                            Count = (z.StoreProduct_Count == null) ? 0 : Convert.ToDecimal(z.StoreProduct_Count),
                                            StoreID = s.Storage_ID,
                                            StoreName = s.Storage_Name,
                                        }).ToList();



                    OrderRow.unit1 = prodSelected.Product_UnitFirst_ID ?? 0;
                    OrderRow.unit2 = prodSelected.Product_UnitSecond ?? 0;
                    OrderRow.unit3 = prodSelected.Product_UnitThird ?? 0;
                    OrderRow.RatioSecondTofirst = prodSelected.Product_RatioSecondTofirst ?? 0;
                    OrderRow.RatioThirdToSecond = prodSelected.Product_RatioThirdToSecond ?? 0;
                    // Unlike MoveProducttoChsen, the row keeps the product's ID as well as its
                    // code and name.
                    OrderRow.ProduceDetail_ProductAndCustomerID = prodSelected.Product_ID;
                    prodAndCustomlist.Add(OrderRow);
                    // Returns the caller's list with the new row at its end.
                    return prodAndCustomlist;
                }
            }

            catch (Exception ex)
            {

                ClassExceptions.exeption(ex);
            }
            // Reached only after an exception has been reported in the catch block.
            return null;
        }
    }
}
