/*
 * Pulls report data from the shared database layer and shapes it into view objects. Two methods
 * only forward to stored procedures on the shared static context. GetFactorsDetail runs a count
 * query and a detail query with identical filters. It returns one page of ClassFactorDetail rows,
 * with amounts scaled by each line's currency rate, and reports all-page totals through out
 * parameters. GetFormualConsumeProduceCount_forStoreGroupMojodi expands production formulas into
 * the products they consume. It pairs each product with its stock in a store group and then with
 * its minimum order point.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Runs the stored procedure through the shared static context; nothing is returned or
        /// checked here.
        /// </summary>
        public void TarmimPrimaryFloatCode()
        {
            SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_TarmimPrimaryFloatCode();
        }

        /// <summary>
        /// Same pattern as above: a direct call on the shared context with no parameters and no
        /// result used.
        /// </summary>
        public void TarmimStorageProductAttribute()
        {

            SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.usp_Tarmim_StorageProductAttribute();

        }

        /// <summary>
        /// Returns one page of invoice detail rows for the given filters; nullable filters are
        /// passed unchanged to both stored procedures. RowCountAll and ReminAll carry totals across
        /// every page, not just the returned page. If the price option blocks the user, an empty
        /// list is returned and both outputs stay 0.
        /// </summary>
        public System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> GetFactorsDetail(int? _User, int? TypeDocumentId, int? _CustomerId,
                                                             System.DateTime? _FromDate, System.DateTime? _toDate, int? _FromNum, int? _toNum,
                                                             int? _referId, System.TimeSpan? _fromtime, System.TimeSpan? _toTime, int? _visitorId,
                                                                        int? _productId, int? _productGroupID, long? _ProductParentCode, int? _AvarezMaliatStatus
                                                                , string lstSearchAttribute, int? _StartPagt, int? _PageCount, out int RowCountAll, out decimal ReminAll)
        {
            var _List = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();

            // Out parameters must be assigned before the early return below, so they start at 0.
            RowCountAll = 0;
            ReminAll = 0;
            bool optionPriceLimited = false;
            // The option is only looked up when the shared USID is not 1; for USID 1 the flag
            // stays false and the block below never applies.
            if (SharedDLL.SharedClassStatic.USID != 1)

                optionPriceLimited = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(420, null);

            // Blocking applies only to these three refer ids; other refer ids are still listed
            // when option 420 is on.
            if (optionPriceLimited && (_referId == 1 || _referId == 31 || _referId == 51))
            {

                SharedDLL.AsanMessageBox.csAsanMessageBox.ShowBaloon("به دلیل محدودیت قیمت خرید امکان مشاهده لیست فاکتور ها را ندارید" , "هشدار");
                // Returning here skips both database calls.
                return _List;
            }


            // Receives the same arguments as sp_SaleBuyDetail below, so the totals describe the
            // same filter; its first row supplies the all-page count and amount. The parent code
            // is sent as a string, or as null when absent.
            List<SharedDLL.sp_SaleBuyDetailRowCountResult> _rowCOunt = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_SaleBuyDetailRowCount(
                  SharedDLL.SharedClassStatic.USID,
                  _User,
                  _CustomerId,
                   _FromDate,
                  _toDate,
                  _FromNum,
                  _toNum,
                  _fromtime,
                  _toTime,
                  _visitorId,
                  _referId,
                  _productId,
                  _productGroupID,
                  _ProductParentCode != null ? _ProductParentCode.ToString() : null,
                  _AvarezMaliatStatus,
                  TypeDocumentId, lstSearchAttribute,
                  _StartPagt, _PageCount

                  ).ToList();
            // The page rows themselves; _StartPagt and _PageCount choose which slice is returned.
            var _FactorDetails = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_SaleBuyDetail(
                SharedDLL.SharedClassStatic.USID,
                _User,
                _CustomerId,
                   _FromDate,
                  _toDate,
                  _FromNum,
                  _toNum,
                  _fromtime,
                  _toTime,
                  _visitorId,
                  _referId,
                  _productId,
                  _productGroupID,
                  _ProductParentCode != null ? _ProductParentCode.ToString() : null,
                  _AvarezMaliatStatus,
                  TypeDocumentId, lstSearchAttribute,
                  _StartPagt, _PageCount
                ).ToList();

            // Only the first row of the count result is read; a null count becomes 0.
            RowCountAll = _rowCOunt.FirstOrDefault().CountAllRow != null ? (int)_rowCOunt.FirstOrDefault().CountAllRow : 0;

            // Same for the total amount; a null sum becomes 0.
            ReminAll = _rowCOunt.FirstOrDefault().TotalAmountAll != null ? (decimal)_rowCOunt.FirstOrDefault().TotalAmountAll : 0;



            // Every monetary field is multiplied by the same currency factor. That factor is 1
            // when FactorDetail_CurrencyID is null or at most 1, otherwise
            // FactorDetail_CurrencyPrice, or 1 if that price is null. Example: fee 10, currency id
            // 3 and price 50000 give FactorDetail_Fee 500000. Percentages are not scaled.
            // GrossAmount is the scaled fee times the count, so fee 2, factor 1000 and count 3
            // give 6000. Product_Type 41, 42 and 55 map to fixed labels, and any other value, null
            // included, maps to a fourth label. Null other-customer fields become empty strings.
            _List = _FactorDetails.Select(d => new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail
            {
                row = d.RowNum,
                Customer_Address = d.Customer_Address,
                Customer_CodePosti = d.Customer_Postal_Code,
                Customer_NationalCode = d.Customer_National_Code,
                Customer_Tel = d.Customer_Tell,
                Product_Serial = (d.Product_PrimerySerial),
                CustomerName = d.Customer_Name + " " + d.Customer_family
                 ,
                FactorNumber = d.Factor_FactorNum != null ? (decimal)d.Factor_FactorNum : 0,
                FactorDetail_FactorID = d.Factor_ID,
                FactorDetail_ID = d.FactorDetail_ID,
                FactorDetail_ProductCode = d.Product_Code,
                FactorDetail_ProductID = d.Product_ID,
                FactorDetail_ProductName = d.Product_Name,
                FactorDetail_ReferFactoDetailID = d.FactorDetail_ReferFactoDetailID,
                FactorDetail_Fee = (d.FactorDetail_FeeAmount != null ? (decimal)d.FactorDetail_FeeAmount : 0) * (d.FactorDetail_CurrencyID == null || d.FactorDetail_CurrencyID <= 1 ? 1 : (d.FactorDetail_CurrencyPrice ?? 1)),
                FactorDetail_StoreID = d.FactorDetail_StoreID,
                FactorDetail_VisitorAmount = (d.Factor_VisitorAmount != null ? (decimal)d.Factor_VisitorAmount : 0) * (d.FactorDetail_CurrencyID == null || d.FactorDetail_CurrencyID <= 1 ? 1 : (d.FactorDetail_CurrencyPrice ?? 1)),
                FactorDetail_VisitorPercent = (d.Factor_VisitorPercent != null ? Convert.ToDouble(d.Factor_VisitorPercent) : 0),
                FactorDetail_TotalCurrencyAmount = d.FactorDetail_TotalCurrencyAmount != null ? Convert.ToDecimal(d.FactorDetail_TotalCurrencyAmount) *
                   (d.FactorDetail_CurrencyID == null || d.FactorDetail_CurrencyID <= 1 ? 1 : (d.FactorDetail_CurrencyPrice ?? 1)) : 0,
                FactorDetail_DiscountPercent = (d.FactorDetail_DiscountPercent1 != null ? Convert.ToDouble(d.FactorDetail_DiscountPercent1) : 0),
                FactorDetail_DiscountAmount = (d.FactorDetail_DiscountAmount1 != null ? (decimal)d.FactorDetail_DiscountAmount1 : 0) * (d.FactorDetail_CurrencyID == null || d.FactorDetail_CurrencyID <= 1 ? 1 : (d.FactorDetail_CurrencyPrice ?? 1)),
                FactorDetail_DiscountAmount2 = (d.FactorDetail_DiscountAmount12 != null ? (decimal)d.FactorDetail_DiscountAmount12 : 0) * (d.FactorDetail_CurrencyID == null || d.FactorDetail_CurrencyID <= 1 ? 1 : (d.FactorDetail_CurrencyPrice ?? 1)),
                FactorDetail_DiscountPercent2 = (d.FactorDetail_DiscountPercent12 != null ? Convert.ToDouble(d.FactorDetail_DiscountPercent12) : 0),
                FactorDetail_ClearingDuration = d.FactorDetail_ClearingDuration != null ? Convert.ToDouble(d.FactorDetail_ClearingDuration) : 0,
                FactorDetail_TotalAmount = ((d.FactorDetail_TotalAmount != null ? (decimal)d.FactorDetail_TotalAmount : 0) * (d.FactorDetail_CurrencyID == null || d.FactorDetail_CurrencyID <= 1 ? 1 : (d.FactorDetail_CurrencyPrice ?? 1))),
                FactorDetail_Description = d.FactorDetail_Description,
                FactorDetail_TaxAmount = ((d.FactorDetail_TaxAmount != null ? (decimal)d.FactorDetail_TaxAmount : 0) * (d.FactorDetail_CurrencyID == null || d.FactorDetail_CurrencyID <= 1 ? 1 : (d.FactorDetail_CurrencyPrice ?? 1))),
                FactorDetail_TaxPercent = (d.FactorDetail_TaxPercent != null ? Convert.ToDouble(d.FactorDetail_TaxPercent) : 0),
                FactorDetail_DuesAmount = ((d.FactorDetail_DuesAmount != null ? (decimal)d.FactorDetail_DuesAmount : 0) * (d.FactorDetail_CurrencyID == null || d.FactorDetail_CurrencyID <= 1 ? 1 : (d.FactorDetail_CurrencyPrice ?? 1))),
                FactorDetail_DuesPercent = (d.FactorDetail_DuesPercent != null ? Convert.ToDouble(d.FactorDetail_DuesPercent) : 0),
                FactorDetail_Unit = d.Unit_Unit,
                FactorDate = (d == null ? (DateTime?)null : d.Factor_FactorDate),
                ExpireDate = d.FactorDetail_ExpireDate,
                visible = System.Windows.Visibility.Collapsed,
                FactorDetail_Count = (decimal)d.FactorDetail_Count,
                FinalStoreName = d.Storage_Name,
                FactorDetail_StoreName = d.Storage_Name,
                RemainAmount = d.RemainRunningTotal,
                FactorDetail_VisitorName = d.Visitor_Name + " " + d.Visitor_Family,
                GrossAmount = ((d.FactorDetail_FeeAmount != null ? (decimal)d.FactorDetail_FeeAmount : 0) * (d.FactorDetail_CurrencyID == null || d.FactorDetail_CurrencyID <= 1 ? 1 : (d.FactorDetail_CurrencyPrice ?? 1))) * (decimal)d.FactorDetail_Count,
                Document_Type = d.DocumentType_Title,
                CustomerAddress = d.Customer_Address,
                CustomerMobile = d.Customer_Mobile,
                CustomerTell = d.Customer_Tell,
                CustomerNationalCode = d.Customer_National_Code,
                Customer_Group = d.CustomerGroup_title,
                AttributesTitle = d.AttributeVlue_StringValue,
                FactorDetail_HavaleStore = d.FactorDetail_HavaleStore,
                FactorDetail_RowStore = d.FactorDetail_RowStore,
                FactorDetail_PrimarySerial = d.Product_PrimerySerial,
                FactorDetail_ProductShortName = d.Product_ShortName,
                FactorDetail_ProductMinimumValue = d.Product_MinimumValue,
                FactorDetail_ProductTypeInt = d.Product_Type == null ? 0 : (int)d.Product_Type,
                FactorDetail_ProductTypeString = (d.Product_Type == 41 ? "کالا" : (d.Product_Type == 42 ? "تخفیف" : (d.Product_Type == 55 ? "خدمات" : "خدمات تعدادی"))),
                OtherCustomerName = d.OtherCustomer_CustomerName == null ? "" : d.OtherCustomer_CustomerName,
                OtherCustomerTell = d.OtherCustomer_CustomerTell == null ? "" : d.OtherCustomer_CustomerTell,
                OtherCustomerMobile = d.OtherCustomer_CustomerMobile == null ? "" : d.OtherCustomer_CustomerMobile,
                OtherCustomerAddress = d.OtherCustomer_CustomerAddress == null ? "" : d.OtherCustomer_CustomerAddress
            }).ToList();

            // The list holds exactly the rows of the requested page, in the order the stored
            // procedure returned them.
            return _List;
        }

        /// <summary>
        /// Expands each selected formula into the products it consumes, scaled by the formula
        /// count. Each product carries its stock in the store group and its minimum order point. A
        /// product used by several formulas appears once per formula; entries are not merged.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct> GetFormualConsumeProduceCount_forStoreGroupMojodi(
            int uSID,
            List<SharedDLL.fld_ControlClass.fld_Produce.csProduceFormula> formula_ids, int? storeGroupID, bool isAnbardariCountCalc)
        {
            // Collects one entry per consumed detail row across all formulas, in formula order.
            List<SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct> consumeProduct = new List<SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct>();

            List<SharedDLL.sp_ProductFormuleProduceResult> formula = new List<SharedDLL.sp_ProductFormuleProduceResult>();

            // When isAnbardariCountCalc is true, stock per product comes from
            // usp_Amarkala_Anbardari; otherwise it comes from sp_AmarProduct2 for uSID. Both are
            // reduced to the same csStoreProductAnbardari shape, so the loop below reads one type.
            // In the first source a null remain becomes 0.
            List<csStoreProductAnbardari> productAnbardari = null;
            if (isAnbardariCountCalc)
                productAnbardari = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.usp_Amarkala_Anbardari(null, null, storeGroupID, null)
                                    .Select(p => new csStoreProductAnbardari { Count = p.remain == null ? 0 : (decimal)p.remain, ProductID = p.Product_ID, ProductName = p.Product_Name, productCode = p.Product_Code }
               ).ToList();
            else
                productAnbardari = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_AmarProduct2(uSID, null, null, storeGroupID, null, null, null, true)
                                      .Select(p => new csStoreProductAnbardari { ProductID = p.Product_ID, Count = p.SumProduct_Count, ProductName = p.Product_Name, productCode = p.Product_Code }
                                             ).ToList();

            // The context is disposed at the end of the block, so formula details, products and
            // order points are all read inside it.
            using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                foreach (SharedDLL.fld_ControlClass.fld_Produce.csProduceFormula item in formula_ids)
                {
                    // Detail rows belong to a formula when ProduceDetail_HeaderID equals the
                    // formula ID; this runs one query per formula.
                    var formulDetail = (from p in db.ProduceDetails where p.ProduceDetail_HeaderID == item.ID select p).ToList();
                    foreach (var item2 in formulDetail)
                    {
                        // Only detail rows of type 1 are expanded; all other types are skipped.
                        if (item2.ProduceDetail_Type != 1)
                            continue;

                        // Matches by product id against the preloaded stock list; the first match
                        // wins.
                        var ps = productAnbardari.FirstOrDefault(p => p.ProductID == item2.ProduceDetail_ProductOrCustomerID);
                        SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct consumeItem = new SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct();
                        // When the product has no stock row, name and code are read from the
                        // Products table and the remaining quantity is 0.
                        if (ps == null)
                        {
                            var product = db.Products.FirstOrDefault(p => p.Product_ID == item2.ProduceDetail_ProductOrCustomerID);
                            consumeItem.Product_Name = product.Product_Name;
                            consumeItem.QTYRemain = 0;
                            consumeItem.Product_Code = product.Product_Code;
                        }
                        else
                        {
                            consumeItem.Product_Name = ps.ProductName;
                            consumeItem.QTYRemain = (double)ps.Count;
                            consumeItem.Product_Code = ps.productCode;
                        }
                        // The product id comes from the formula detail, not from the stock row, so
                        // both branches above set it the same way.
                        consumeItem.Product_ID = item2.ProduceDetail_ProductOrCustomerID;
                        // Required quantity is the per-formula quantity times how many of that
                        // formula are planned; for example, 2.5 per unit and a formula count of 4
                        // give 10.
                        consumeItem.QTY = item2.ProduceDetail_QTY * item.Formula_count;
                        // Type is set to 1 for every entry this method builds.
                        consumeItem.Type = 1;
                        consumeProduct.Add(consumeItem);
                    }
                }

                foreach (var item in consumeProduct)
                {

                    // Runs one query per collected entry. The store id compared is the negative of
                    // storeGroupID, so group 5 matches order points stored under -5. When no order
                    // point is found, the minimum is 0.
                    item.QTYMinOrderPoint = Convert.ToDouble(db.OrderPoints.Where(p => p.OrderPoint_ProductID == item.Product_ID && p.OrderPoint_StoreID == -1 * storeGroupID).FirstOrDefault()?.OrderPoint_MinPoint ?? 0);
                }
            }
            // Entries are plain objects already filled, so they remain usable after the context is
            // disposed.
            return consumeProduct;
        }

    }
}
