/*
 * Builds one ClassFactorDetail grid row from a stored production detail record, so a saved
 * production line can be shown and edited like an invoice line. The caller supplies the detail,
 * its header object, the data context, the unit list and the storage list. The storage list
 * resolves the store, and the unit list feeds the unit choices. The data context is queried for
 * the chosen unit and for the product's stock in each storage. Most nullable numeric columns are
 * flattened to 0 or 1, and a missing store name becomes an empty string.
 */
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using DevExpress.XtraPrinting;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class csGetProduceOperation
    {
        /// <summary>
        /// op.Product must be loaded, since its code, id, name, unit ratios and unit ids are read
        /// without a null check. The factor id comes from ProduceF, not from op. The stock join
        /// always queries dbCon, and the unit lookup adds a second query only when a positive unit
        /// is stored.
        /// </summary>
        public ClassFactorDetail GetProduceOp(PishProduceDetail op, AccountingDataContextDataContext dbCon, fld_Produce.fld_ProduceFactorDetails.ClassProduceFactor ProduceF, List<FactorUnitClass> lstUnitq, List<Storage> Allstorages)
        {
            // Currency is fixed here: price 1 and CurrencyId 1, so stored amounts are used as they
            // are.
            int CurrencyP = 1;
            // Fee is the absolute total divided by the count when the refer id is 42, 43 or 44 or
            // the count is positive. For example, a total of −150 and a count of 3 give 50, and a
            // null total or count gives 0. Otherwise the stored fee is used. An unknown or null
            // store gives id 0 and an empty name. A null or non-positive unit falls back to the
            // product's default unit; otherwise the unit row is read and is null if missing.
            // StroePr left-joins every non-recycled storage to this product's stock, so storages
            // without stock still appear, with a null count as 0.
            return new ClassFactorDetail
            {
                FactorDetail_FactorID = ProduceF.PishProduceId,
                FactorDetail_ID = op.PishProduceDetail_ID,
                FactorDetail_ProductCode = op.Product.Product_Code,
                FactorDetail_ProductID = op.Product.Product_ID,
                FactorDetail_Fee = op.PishProduceDetail_ReferFactoDetailID == 42 ||
                                 op.PishProduceDetail_ReferFactoDetailID == 43 ||
                                op.PishProduceDetail_ReferFactoDetailID == 44 || (op.PishProduceDetail_Count ?? 0) > 0
                                  ? Math.Abs((op.PishProduceDetail_TotalAmount / op.PishProduceDetail_Count) ?? 0) : op.PishProduceDetail_FeeAmount ?? 0,
                FactorDetail_ProductName = op.Product.Product_Name,
                FactorDetail_ReferFactoDetailID = op.PishProduceDetail_ReferFactoDetailID,
                RatioSecondTofirst = op.Product.Product_RatioSecondTofirst != null ? Convert.ToDouble(op.Product.Product_RatioSecondTofirst) : 1,
                RatioThirdToSecond = op.Product.Product_RatioThirdToSecond != null ? Convert.ToDouble(op.Product.Product_RatioThirdToSecond) : 1,
                FactorDetail_StoreID = Allstorages.Where(s => s.Storage_ID == (op.PishProduceDetail_StoreID ?? 0)).Select(s => s.Storage_ID).FirstOrDefault(),
                FactorDetail_StoreName = Allstorages.Where(s => s.Storage_ID == (op.PishProduceDetail_StoreID ?? 0)).Select(s => s.Storage_Name).FirstOrDefault() ?? "",
                FactorDetail_DisplayCount = op.PishProduceDetail_DisplayCount ?? 0,
                FactorDetail_DisplayFee = op.PishProduceDetail_DisplayFee ?? 0,
                FactorDetail_ProductUnit = op.PishProduceDetail_ProductUnit ?? 0,
                FactorDetail_Count = op.PishProduceDetail_Count != null ? Convert.ToDecimal(op.PishProduceDetail_Count) : 0,
                FactorDetail_ClearingDuration = op.PishProduceDetail_ClearingDuration != null ? Convert.ToDouble(op.PishProduceDetail_ClearingDuration) : 0,
                FactorDetail_TotalAmount = op.PishProduceDetail_TotalAmount != null ? Convert.ToDecimal(op.PishProduceDetail_TotalAmount) : 0,
                FactorDetail_Description = op.PishProduceDetail_Description,
                unit1 = op.Product.Product_UnitFirst_ID ?? 0,
                unit2 = op.Product.Product_UnitSecond ?? 0,
                unit3 = op.Product.Product_UnitThird ?? 0,
                lstUnit = new ClassFactorDetail().SetUnitList(op.Product, lstUnitq),
                selectUnit = op.PishProduceDetail_ProductUnit == null || op.PishProduceDetail_ProductUnit <= 0 ?
                                                   new ClassFactorDetail().GetDefaultUnit(op.Product, lstUnitq) :
                                                   dbCon.Units.Where(p => p.Unit_ID == (op.PishProduceDetail_ProductUnit < 0 ? 0 : op.PishProduceDetail_ProductUnit ?? 0))
                                                  .Select(s => new ClassFactorDetail.csSelectUnit
                                                  {
                                                      idUnit = s.Unit_ID,
                                                      unitTitle = s.Unit_Unit
                                                  }).FirstOrDefault(),
                CurrencyId = 1,
                CurrencyPrice = CurrencyP,
                visible = Visibility.Collapsed,
                StroePr = dbCon.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).GroupJoin(dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == op.PishProduceDetail_ProductID),
            s => s.Storage_ID, p => p.StoreProduct_StorageID, (s, dd) => new { s, dd }).
             SelectMany(h => h.dd.DefaultIfEmpty(), (h, z) => new ClassFactorDetail.StoreProduct
             {
                 Count = z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count),
                 StoreID = h.s.Storage_ID,
                 StoreName = h.s.Storage_Name
             }).ToList(),
                RequestCount = op.PishProduceDetail_RequestCount ?? 0,
                RealocationID = op.PishProduceDetail_RelocationID ?? 0,
                ProduceID = op.PishProduceDetail_ProduceID ?? 0,
            };
        }
    }
}
