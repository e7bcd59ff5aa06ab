/*
 * Records currency orders with their detail lines, cost entries against those orders, purchase
 * invoices that deliver an order, and notify-sell rows, all through one LINQ to SQL data context,
 * pairing most records with an accounting document. Public entry points either take the caller's
 * context or open one with GetContaxt().GetContaxta(1). Saves and edits wrap a TransactionScope
 * around a *Base method that queues inserts and updates, then call SubmitChanges and Complete only
 * when the base result signals success. An edit flags the old row recycled, deletes its document,
 * saves a fresh row, and moves dependent rows and document links across. Exceptions are passed to
 * ClassExceptions.exeption and become a 0 or false return.
 */
using AccountingDataContext;
using Kiccc.Ing.PcPos;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    /// <summary>
    /// Holds only helper objects, no per-call state; each method works on a data context passed in
    /// or created for that call.
    /// </summary>
    public class InsertEditDeleteCurrency
    {
        /// <summary>
        /// Gives the localized message and narrative text used in documents and message boxes.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Builds the accounting documents for orders and costs, and is called from
        /// SaveCurrencyOrdersBase, SaveCostCurrecyBase and SaveCostCurrecyBase_List.
        /// </summary>
        DocumentCurrencyOrder Doc = new DocumentCurrencyOrder();
        DocumentFactor doc = new DocumentFactor();
        /// <summary>
        /// Deletes the accounting document of a cost row in DeleteCostCurrencyBase.
        /// </summary>
        DocumentEngin1 DocEngein = new DocumentEngin1();
        #region Doc Currency Buy Order
        /// <summary>
        /// <filltable ss = "د_حسابی_سند" fc = "سند اصلی سر فاکتور ارزی"></filltable>
        /// <fillKala ss = "د_حسابی_سند" fc = "سند اصلی سر فاکتور ارزی"></filltable>
        /// </summary>
        /// <param name="dbCon"></param>
        /// <returns></returns>
        public int SaveCurrencyOrdersBase(AccountingDataContext.AccountingDataContextDataContext dbCon,
            AccountingDataContext.CurrencyOrder _CurrencyOrder,
            List<ClassFactorDetail> lstOrderDetail, long? _PrimeryFloatCoding, int CurrencyID, decimal CurrencyPrice, decimal TotalAmount,
            AccountingDataContext.AccountingDocument Documneta2, decimal TotalDiscountAmount
            , decimal TotalDues, decimal TotalTax, out Decimal DocumentNumber,
                    int EditID, decimal? DocNumber, int CurrencyOrderEditid)
        {
            #region|  DocumnetAccounting Insert From Function |
            #region Old
            #region Old1
            // The out value is set first so that every exit, including the catch, leaves it
            // assigned. The method queues the order, builds one detail per input line, and submits
            // once so that identity IDs exist. It moves the cost and tax rows of the replaced
            // order onto the new one, then has Doc create the accounting document. It returns the
            // new order ID, or 0 after logging. Changes made after the first submit are only
            // queued, so the caller must call SubmitChanges inside its own transaction.
            DocumentNumber = 0;
            try
            {
                // Detail rows are attached to this entity through their CurrencyOrder navigation
                // property, so LINQ to SQL inserts the order before the details and fills in their
                // foreign key.
                dbCon.CurrencyOrders.InsertOnSubmit(_CurrencyOrder);
                var Order = new List<CurrencyOrderDetail>();
                // An empty lstOrderDetail still saves the order header, just with no detail rows.
                foreach (var item in lstOrderDetail)
                {
                    var OrderDetail = new CurrencyOrderDetail();
                    OrderDetail.CurrencyOrderDetail_ClearingDuration = item.FactorDetail_ClearingDuration;
                    OrderDetail.CurrencyOrderDetail_Count = item.FactorDetail_Count;
                    OrderDetail.CurrencyOrderDetail_CurrencyID = CurrencyID;
                    OrderDetail.CurrencyOrderDetail_CurrencyPrice = CurrencyPrice;
                    OrderDetail.CurrencyOrderDetail_Description = item.FactorDetail_Description;
                    OrderDetail.CurrencyOrderDetail_DiscountAmount = item.FactorDetail_DiscountAmount;
                    OrderDetail.CurrencyOrderDetail_DiscountPercent = item.FactorDetail_DiscountPercent;
                    // Converts the entered fee into the third unit by dividing by the ratio chain
                    // from the selected unit. If none of unit1, unit2 or unit3 matches the
                    // selected unit, FeeAmount is left at its default value.
                    if (item.unit3 != 0 && item.unit3 == item.selectUnit.idUnit)
                        OrderDetail.CurrencyOrderDetail_FeeAmount = item.FactorDetail_Fee;
                    else if (item.unit2 != 0 && item.unit2 == item.selectUnit.idUnit)
                        OrderDetail.CurrencyOrderDetail_FeeAmount = item.FactorDetail_Fee / ((decimal)item.RatioThirdToSecond == 0 ? (decimal)1 : (decimal)item.RatioThirdToSecond);
                    else if (item.unit1 != 0 && item.unit1 == item.selectUnit.idUnit)
                    {
                        // A zero ratio product is replaced by 1 so the division cannot fail.
                        // Example: selected unit1, fee 1200, RatioThirdToSecond 4,
                        // RatioSecondTofirst 3 gives Myfee 12, so FeeAmount is 100.
                        var Myfee = (decimal)((item.RatioThirdToSecond * item.RatioSecondTofirst) == 0 ? 1 : item.RatioThirdToSecond * item.RatioSecondTofirst);
                        OrderDetail.CurrencyOrderDetail_FeeAmount = item.FactorDetail_Fee / Myfee;
                    }

                    // Setting the navigation property, rather than an ID, links the detail to an
                    // order that has no identity value yet.
                    OrderDetail.CurrencyOrder = _CurrencyOrder;
                    OrderDetail.CurrencyOrderDetail_ProductID = item.FactorDetail_ProductID;
                    OrderDetail.CurrencyOrderDetail_ReferID = item.FactorDetail_ReferFactoDetailID;
                    OrderDetail.CurrencyOrderDetail_TotalAmount = item.FactorDetail_TotalAmount;
                    OrderDetail.CurrencyOrderDetail_DiscountAmount12 = item.FactorDetail_DiscountAmount2;
                    OrderDetail.CurrencyOrderDetail_DiscountPercent12 = item.FactorDetail_DiscountPercent2;
                    OrderDetail.CurrencyOrderDetail_ExpireDate = item.ExpireDate;
                    OrderDetail.CurrencyOrderDetail_TaxAmount = item.FactorDetail_TaxAmount;
                    OrderDetail.CurrencyOrderDetail_TaxPercent = item.FactorDetail_TaxPercent;
                    OrderDetail.CurrencyOrderDetail_DuesAmount = item.FactorDetail_DuesAmount;
                    OrderDetail.CurrencyOrderDetail_DuesPercent = item.FactorDetail_DuesPercent;
                    OrderDetail.CurrencyOrderDetail_ProductUnit_ID = item.selectUnit?.idUnit;
                    OrderDetail.CurrencyOrderDetail_DisplayCount = item.DisplayCount;
                    // Displayfee keeps the fee as entered in the selected unit, while FeeAmount
                    // holds the converted value; DisplayCount likewise keeps the entered count.
                    OrderDetail.CurrencyOrderDetail_Displayfee = item.FactorDetail_Fee;
                    Order.Add(OrderDetail);
                }
                dbCon.CurrencyOrderDetails.InsertAllOnSubmit(Order);
                // This submit assigns CurrencyOrder_ID and each CurrencyOrderDetail_ID. The
                // reassignments below read those IDs, and without this submit they would still be
                // 0.
                dbCon.SubmitChanges();
                // Loads the detail rows of the order being replaced. On a plain new save
                // CurrencyOrderEditid is 0, so only rows whose order ID is 0 match.
                var MainCdDetail = dbCon.CurrencyOrderDetails.Where(w => w.CurrencyOrderDetail_OrderID == CurrencyOrderEditid).ToList();
                // Only active cost rows of the replaced order are carried over; recycled ones
                // (flag true) stay where they are.
                var DBCostCurrencies = dbCon.CostCurrencies.Where(w => w.CostCurrency_OrderID == CurrencyOrderEditid && (w.CostCurrency_Recycle == false || w.CostCurrency_Recycle == null)).ToList();
                var TaxCurrencys = dbCon.TaxCurrencies.Where(a => a.CurrencyOrderID == CurrencyOrderEditid && (a.Recycle == false || a.Recycle == null)).ToList();
                // Each carried cost row moves to the new order and to the new detail for the same
                // product as its old detail. If the old detail is not found, or no new line has
                // that product, the detail link becomes null. If several new lines share a
                // product, the first one wins.
                foreach (var item in DBCostCurrencies)
                {
                    var DBCostDetail = MainCdDetail.FirstOrDefault(w => w.CurrencyOrderDetail_ID == item.CostCurrency_OrderDetailID);
                    var DBCostDetail2 = DBCostDetail == null ? null : Order.FirstOrDefault(w => w.CurrencyOrderDetail_ProductID == DBCostDetail.CurrencyOrderDetail_ProductID);
                    item.CurrencyOrder = _CurrencyOrder;
                    item.CostCurrency_OrderDetailID = DBCostDetail2?.CurrencyOrderDetail_ID;
                }
                // Active tax rows of the replaced order take the new order ID, which is known only
                // because of the earlier submit.
                foreach (var item in TaxCurrencys)
                {
                    item.CurrencyOrderID = _CurrencyOrder.CurrencyOrder_ID;
                }
                // Narrative for the document: the localized prefix plus the order FishID formatted
                // "#.##". For example, 125 gives "125" and 12.5 gives "12.5", while 0 formats as
                // an empty string.
                string ShareheFactorMoin = Lang.ChangLanguage("PayRoll.ForTheCurrentOrderNumber", "بابت سفارش ارزی شماره") + " " + _CurrencyOrder.CurrencyOrder_FishID.Value.ToString("#.##");
                // Only lines whose FactorDetail_ReferFactoDetailID equals 42 count toward
                // TotalPriceCost, with a null amount counted as 0.
                var MyFactorDetail = lstOrderDetail.Where(w => w.FactorDetail_ReferFactoDetailID == 42).ToList();
                decimal TotalPriceCost = MyFactorDetail.Count > 0 ? MyFactorDetail.Sum(w => w.FactorDetail_TotalAmount ?? 0) : 0;
                // The cost total is passed as a magnitude, so a sum of -350 becomes 350.
                if (TotalPriceCost < 0)
                {
                    TotalPriceCost = TotalPriceCost * (-1);
                }
                int idout;
                // The order date is cast from a nullable value, so it must be set. Null customer
                // and floating-coding values are passed as 0, and EditID and DocNumber come
                // unchanged from the edit path. The returned value is the document number, and
                // idout is stored as the order's AccountDocID.
                DocumentNumber = Doc.InsertCurrencyOrders(dbCon, Documneta2,
                     _CurrencyOrder.CurrencyOrder_ID, (DateTime)_CurrencyOrder.CurrencyOrder_Date, ShareheFactorMoin,
                     _CurrencyOrder.CurrencyOrder_CustomerID ?? 0, _PrimeryFloatCoding ?? 0,
                     TotalAmount, TotalPriceCost, TotalTax, TotalDues, CurrencyID, CurrencyPrice, _CurrencyOrder.CurrencyOrder_FishID.Value.ToString("#.##"), out idout, EditID, DocNumber);
                // This assignment is only tracked here; it reaches the database with the caller's
                // SubmitChanges.
                _CurrencyOrder.CurrencyOrder_AccountDocID = Convert.ToInt32(idout);
                #region sabt tabdil forosh ta 1400/12/01
                // When both CurrencyID and CurrencyPrice exceed 1, a rate row pairing this
                // currency with unit 1 is queued for the order date, but only if none exists for
                // that currency and date. Example: CurrencyID 3 at price 52000 on a date with no
                // row inserts one row.
                if (CurrencyID > 1 && CurrencyPrice > 1)
                {
                    // The stored timestamp is reduced to its date before comparison. The query is
                    // deferred and runs on Any(), so rows still pending in the context are not
                    // seen.
                    var FluctuationsCommodityPricedate = dbCon.FluctuationsCommodityPrices.Where(w => w.FluctuationsCommodityPrices_CuurencyUnitID1 == CurrencyID && w.FluctuationsCommodityPrices_Date.Value.Date == _CurrencyOrder.CurrencyOrder_Date.Value);
                    if (!FluctuationsCommodityPricedate.Any())
                    {
                        #region
                        var cp = new FluctuationsCommodityPrice();
                        cp.FluctuationsCommodityPrices_CuurencyUnitID1 = CurrencyID;
                        cp.FluctuationsCommodityPrices_CurrencyUnitIID2 = 1;
                        cp.FluctuationsCommodityPrices_Date = _CurrencyOrder.CurrencyOrder_Date.Value;
                        cp.FluctuationsCommodityPrices_CuurencyUnitPrice = CurrencyPrice;
                        dbCon.FluctuationsCommodityPrices.InsertOnSubmit(cp);
                        #endregion
                    }
                }
                #endregion

                // The ID is real at this point because of the earlier submit; the document and
                // rate changes still await the caller's submit.
                return _CurrencyOrder.CurrencyOrder_ID;
                #endregion
            }
            catch (Exception ex)
            {
                // After an exception the return is 0 even if DocumentNumber was already filled, so
                // callers must judge success by the return value alone.
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                return 0;
            }
            #endregion
            #endregion
        }
        /// <summary>
        /// ثبت سفارش ارزی فروش
        /// <filltable ss="د_حسابی_سند" fc="سند اصلی سر فاکتور فروش"></filltable>
        /// <fillKala ss="د_حسابی_سند" fc="سند اصلی سر فاکتور فروش"></fillKala>
        /// </summary>
        /// <returns></returns>
        public int SaveCurrencyOrders(
            AccountingDataContext.CurrencyOrder _CurrencyOrder,
            long? _PrimeryFloatCoding,
            decimal TotalAmount,
           int CurrencyID, decimal CurrencyPrice,
            List<ClassFactorDetail> lstOrderDetail, decimal TotalDiscountAmount, decimal TotalDues, decimal TotalTax, int DocumentTypeId, out Decimal DocumentNumber,
            AccountingDataContext.AccountingDataContextDataContext dbCon1 = null)
        {
            // Saves a new order inside one transaction. A context passed by the caller is used but
            // not disposed; otherwise one is opened and disposed here. Both branches build the
            // same document header and run the same steps. Returns the new order ID, or 0 after
            // showing an error message or logging.
            int result = 0;
            DocumentNumber = 0;
            try
            {
                if (dbCon1 != null)
                {
                    // If Complete is not reached, because the base failed or an exception was
                    // thrown, disposing the scope rolls back everything, including the submit made
                    // inside the base method.
                    using (TransactionScope scop = new TransactionScope())
                    {
                        // Header for the new document, taken from the order. Its Date and DateSet
                        // are read with .Value, so both must be non-null.
                        var _Documneta2 = new AccountingDataContext.AccountingDocument();
                        _Documneta2.AccountingDocument_USID = SharedClassStatic.USID;
                        _Documneta2.AccountingDocument_ReferID = _CurrencyOrder.CurrencyOrder_ReferID;
                        _Documneta2.AccountingDocument_DocumentType = 1;
                        _Documneta2.AccountingDocument_DateDoc = _CurrencyOrder.CurrencyOrder_Date.Value;
                        _Documneta2.AccountingDocument_DateSet = _CurrencyOrder.CurrencyOrder_DateSet.Value;
                        _Documneta2.AccountingDocument_Recycle = false;
                        // A new save passes EditID 0 and no document number. The order's own
                        // EditID, or 0, is passed so that cost and tax rows of a replaced order,
                        // if named, are carried over.
                        var res1 = SaveCurrencyOrdersBase(dbCon1, _CurrencyOrder, lstOrderDetail, _PrimeryFloatCoding, CurrencyID, CurrencyPrice, TotalAmount,
                            _Documneta2, TotalDiscountAmount, TotalDues, TotalTax, out DocumentNumber, 0, null, _CurrencyOrder.CurrencyOrder_EditID ?? 0);
                        if (res1 != 0)
                        {
                            // This second submit flushes what the base queued after its own
                            // submit: cost and tax reassignments, the AccountDocID and any rate
                            // row.
                            dbCon1.SubmitChanges();
                            scop.Complete();
                            result = res1;
                        }
                        else
                        {
                            // Shown only when the base returned 0; the base has already logged any
                            // exception.
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عملیات به درستی انجام نشده است"), Lang.ChangLanguage("Message.Error", "خطا"));
                            result = 0;
                        }
                    }
                }
                else
                {
                    // Same sequence as the branch above, but on a context created and disposed
                    // here.
                    using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        using (TransactionScope scop = new TransactionScope())
                        {
                            var _Documneta2 = new AccountingDataContext.AccountingDocument();
                            _Documneta2.AccountingDocument_USID = SharedClassStatic.USID;
                            _Documneta2.AccountingDocument_ReferID = _CurrencyOrder.CurrencyOrder_ReferID;
                            _Documneta2.AccountingDocument_DocumentType = 1;
                            _Documneta2.AccountingDocument_DateDoc = _CurrencyOrder.CurrencyOrder_Date.Value;
                            _Documneta2.AccountingDocument_DateSet = _CurrencyOrder.CurrencyOrder_DateSet.Value;
                            _Documneta2.AccountingDocument_Recycle = false;

                            var res1 = SaveCurrencyOrdersBase(dbCon, _CurrencyOrder, lstOrderDetail, _PrimeryFloatCoding, CurrencyID, CurrencyPrice, TotalAmount,
                                _Documneta2, TotalDiscountAmount, TotalDues, TotalTax, out DocumentNumber, 0, null, _CurrencyOrder.CurrencyOrder_EditID ?? 0);
                            if (res1 != 0)
                            {
                                dbCon.SubmitChanges();
                                scop.Complete();
                                result = res1;
                            }
                            else
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "عملیات به درستی انجام نشده است"), Lang.ChangLanguage("Message.Error", "خطا"));
                                result = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception thrown inside the scope leaves it uncompleted, so the transaction
                // is rolled back before this handler runs.
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = 0;
            }
            return result;
        }
        public bool Can_DeleteCurrencyOrder(int CurrencyOrderid)
        {
            // Returns true only when no active cost row references the order. A database error
            // also returns false, so a failure reads as "cannot delete". Tax rows are not checked
            // here.
            bool result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    result = !dbCon.CostCurrencies.Where(p => p.CostCurrency_OrderID == CurrencyOrderid && (p.CostCurrency_Recycle == false || p.CostCurrency_Recycle == null)).Any();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = false;
            }
            return result;
        }
        public bool DeleteCurrencyOrder(int CurrencyOrderid)
        {
            // Soft-deletes the order on a fresh context without a TransactionScope, and calls
            // SubmitChanges only when the base reports success.
            bool result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (DeleteCurrencyOrderBase(dbCon, CurrencyOrderid))
                    {
                        dbCon.SubmitChanges();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = false;
            }
            return result;
        }
        public bool DeleteCurrencyOrderBase(AccountingDataContext.AccountingDataContextDataContext dbCon, int CurrencyOrderid)
        {
            // Flags the order recycled with time and user, then has DocumentCurrencyOrder delete
            // its accounting document. The result is that delete's result. The flag changes are
            // only queued, so the caller decides whether to submit them.
            bool result = false;
            try
            {


                // The lookup does not filter on the recycle flag, so any existing order with this
                // ID is found.
                AccountingDataContext.CurrencyOrder _CurrencyOrder = dbCon.CurrencyOrders.Where(w => w.CurrencyOrder_ID == CurrencyOrderid).FirstOrDefault();
                if (_CurrencyOrder != null)
                {
                    _CurrencyOrder.CurrencyOrder_Recycle = true;
                    _CurrencyOrder.CurrencyOrder_RecycleDateSet = DateTime.Now;
                    _CurrencyOrder.CurrencyOrder_RecycleUSID = SharedClassStatic.USID;
                    // An order with no AccountDocID passes 0 as the document ID.
                    result = new DocumentCurrencyOrder().DeleteDocument(dbCon, _CurrencyOrder.CurrencyOrder_AccountDocID ?? 0, _CurrencyOrder);
                }
                else
                {
                    // Shown when no order has this ID; false is returned and nothing changes.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.There is any Option to delete", "این سند قبلا ویرایش شده است"), "");
                    result = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = false;
            }
            return result;
        }
        public int EditCurrencyOrder(AccountingDataContext.CurrencyOrder _CurrencyOrder, long? _PrimeryFloatCoding,
            int CurrencyOrderEditid, int DocumentEditID,
            decimal TotalAmount,
            int CurrencyID, decimal CurrencyPrice, List<ClassFactorDetail> lstOrderDetail, decimal TotalDiscountAmount, decimal TotalDues, decimal TotalTax)
        {
            // Replaces an order in one transaction. It soft-deletes the old order and its
            // document, then saves the new order with a document linked to the old one. Cost and
            // tax rows move across, import records are re-pointed, and the new order ID is
            // returned, or 0 otherwise.
            int result = 0;
            int NewCurrOrderid = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var FisrtOrderDetail = dbCon.CurrencyOrderDetails.Where(a => a.CurrencyOrderDetail_CurrencyID == CurrencyOrderEditid && (a.CurrencyOrder.CurrencyOrder_Recycle == false || a.CurrencyOrder.CurrencyOrder_Recycle == null)).FirstOrDefault(); ;
                    // The scope covers the delete, the new save and the import re-pointing, so a
                    // failure in any of them undoes all three.
                    using (TransactionScope scop = new TransactionScope())
                    {
                        bool Ress = DeleteCurrencyOrderBase(dbCon, CurrencyOrderEditid);
                        if (Ress)
                        {
                            decimal RN1 = 0;
                            AccountingDataContext.AccountingDocument _Documneta2 = new AccountingDataContext.AccountingDocument();
                            _Documneta2.AccountingDocument_USID = SharedClassStatic.USID;
                            _Documneta2.AccountingDocument_ReferID = _CurrencyOrder.CurrencyOrder_ReferID;
                            _Documneta2.AccountingDocument_DocumentType = 1;
                            _Documneta2.AccountingDocument_DateDoc = _CurrencyOrder.CurrencyOrder_Date.Value;
                            _Documneta2.AccountingDocument_DateSet = _CurrencyOrder.CurrencyOrder_DateSet.Value;
                            _Documneta2.AccountingDocument_Recycle = false;
                            // RecycleID records which document this new one replaces.
                            _Documneta2.AccountingDocument_RecycleID = DocumentEditID;
                            // Reads the replaced document's IDCode and passes it to the save. If
                            // DocumentEditID matches no document, the value is null.
                            decimal? DocNumber = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == DocumentEditID).Select(w => w.AccountingDocument_IDCode).FirstOrDefault();
                            // Passing CurrencyOrderEditid makes the base method move the old
                            // order's active cost and tax rows to the new order.
                            result = SaveCurrencyOrdersBase(dbCon, _CurrencyOrder, lstOrderDetail, _PrimeryFloatCoding, CurrencyID, CurrencyPrice, TotalAmount,
                                _Documneta2, TotalDiscountAmount, TotalDues, TotalTax, out RN1, DocumentEditID, DocNumber, CurrencyOrderEditid);
                            if (result > 0)
                            {
                                // The new order's details must be in the database before
                                // Edit_ImportProduct queries them by the new order ID, so this
                                // submit comes first.
                                dbCon.SubmitChanges();
                                NewCurrOrderid = result;
                                // Import records are found by _CurrencyOrder.CurrencyOrder_EditID,
                                // not by CurrencyOrderEditid, so the caller must set EditID on the
                                // order to the replaced order's ID.
                                Edit_ImportProduct(_CurrencyOrder, NewCurrOrderid, dbCon);
                                // If the delete failed or the save returned 0, Complete is skipped
                                // and the scope rolls the whole edit back.
                                scop.Complete();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                NewCurrOrderid = 0;
            }
            return NewCurrOrderid;
        }

        /// <summary>
        /// Repoints the import record of the replaced order (the order's EditID) and its detail
        /// rows to the new order. Each import detail is matched to a new order detail by product.
        /// If a product is absent from the new order, that import detail keeps its current link.
        /// </summary>
        private static void Edit_ImportProduct(CurrencyOrder _CurrencyOrder, int NewCurrOrderid, AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            // Only the first import record that points to the replaced order is updated, even if
            // several do.
            var GetImportProduct = dbCon.CommercImportProducts.FirstOrDefault(p => p.ImportProduct_CurrencyOrderID == _CurrencyOrder.CurrencyOrder_EditID);
            if (GetImportProduct != null)
            {
                // بروز کردن شماره سند فاکتور ارزی پس از ویرایش 
                GetImportProduct.ImportProduct_CurrencyOrderID = NewCurrOrderid;
                // اصلاح شماره فاکتور ارزی در لیست کالاهای ترخیص شده
                var FindDetOrderComedi = dbCon.CommercImportProductDetails.Where(k => k.ImportProductDetails_ImportProductID == GetImportProduct.ImportProduct_ID);
                // پس از ایجاد سفارش ارزی جدید اصلاح ایدی فاکتور ارزی
                var ItemsOrderCurrency = dbCon.CurrencyOrderDetails.Where(p => p.CurrencyOrderDetail_OrderID == NewCurrOrderid);
                // ItemsOrderCurrency is a query, so each FirstOrDefault below sends its own
                // database query against the new order's submitted details.
                foreach (var item in FindDetOrderComedi)
                {
                    var MatchDetail = ItemsOrderCurrency.FirstOrDefault(p => p.CurrencyOrderDetail_ProductID == item.ImportProductDetails_ProductID);
                    if (MatchDetail != null)
                        item.ImportProductDetails_CurnncyOrderDetailID = MatchDetail.CurrencyOrderDetail_ID;
                }
                // Submits on the caller's context and therefore joins the caller's transaction.
                dbCon.SubmitChanges();
            }
        }
        #endregion
        #region Doc Currency Cost Order
        public int SaveCostCurrecy(AccountingDataContext.CostCurrency _costCurr, long CostCoding,
            long? CustomerCoding, AccountingDataContext.FluctuationsCommodityPrice _FluctuationsCommodityPrice, int _currencyID, out decimal DocumentNumber, AccountingDataContext.AccountingDataContextDataContext dbConNew = null)
        {
            // Saves one cost row with its accounting document inside one transaction, on the
            // caller's context or one opened here. When a rate row is given and its second unit ID
            // is positive, it is stored and linked to the cost. Returns the cost ID, or 0; unlike
            // the order save, no message is shown on failure.
            int result = 0;
            DocumentNumber = 0;
            try
            {
                if (dbConNew != null)
                {
                    using (TransactionScope scop = new TransactionScope())
                    {
                        var _Documneta2 = new AccountingDataContext.AccountingDocument();
                        _Documneta2.AccountingDocument_USID = SharedClassStatic.USID;
                        _Documneta2.AccountingDocument_DocumentType = 1;
                        _Documneta2.AccountingDocument_DateDoc = _costCurr.CostCurrency_Date.Value;
                        _Documneta2.AccountingDocument_DateSet = _costCurr.CostCurrency_Dateset.Value;
                        _Documneta2.AccountingDocument_Recycle = false;
                        // Document ID 0 and code null mark a new save. The customer passed to the
                        // document is the cost row's own customer, or 0 when it has none.
                        bool _resault = SaveCostCurrecyBase(dbConNew, _costCurr, CostCoding, CustomerCoding, _Documneta2, out DocumentNumber, 0, null,
                            _currencyID, _costCurr.CostCurrency_CustomerID ?? 0);
                        if (_resault)
                        {
                            // A rate row is stored only when one is supplied and its
                            // CurrencyUnitIID2 is above 0.
                            if (_FluctuationsCommodityPrice != null && _FluctuationsCommodityPrice.FluctuationsCommodityPrices_CurrencyUnitIID2 > 0)
                            {
                                _FluctuationsCommodityPrice.FluctuationsCommodityPrices_CostCurrencyID = _costCurr.CostCurrency_ID;
                                dbConNew.FluctuationsCommodityPrices.InsertOnSubmit(_FluctuationsCommodityPrice);
                            }
                            _costCurr.CostCurrency_DocumentID = _Documneta2.AccountingDocument_ID;
                            // One submit persists the cost row, its document link and the rate row
                            // together before the scope is completed.
                            dbConNew.SubmitChanges();
                            scop.Complete();
                            result = _costCurr.CostCurrency_ID;
                        }

                    }
                }
                else
                {
                    // Same steps as the branch above, but on a context created and disposed here.
                    using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        using (TransactionScope scop = new TransactionScope())
                        {
                            var _Documneta2 = new AccountingDataContext.AccountingDocument();
                            _Documneta2.AccountingDocument_USID = SharedClassStatic.USID;
                            _Documneta2.AccountingDocument_DocumentType = 1;
                            _Documneta2.AccountingDocument_DateDoc = _costCurr.CostCurrency_Date.Value;
                            _Documneta2.AccountingDocument_DateSet = _costCurr.CostCurrency_Dateset.Value;
                            _Documneta2.AccountingDocument_Recycle = false;
                            bool _resault = SaveCostCurrecyBase(dbCon, _costCurr, CostCoding, CustomerCoding, _Documneta2, out DocumentNumber, 0, null,
                                _currencyID, _costCurr.CostCurrency_CustomerID ?? 0);
                            if (_resault)
                            {
                                if (_FluctuationsCommodityPrice != null && _FluctuationsCommodityPrice.FluctuationsCommodityPrices_CurrencyUnitIID2 > 0)
                                {
                                    _FluctuationsCommodityPrice.FluctuationsCommodityPrices_CostCurrencyID = _costCurr.CostCurrency_ID;
                                    dbCon.FluctuationsCommodityPrices.InsertOnSubmit(_FluctuationsCommodityPrice);
                                }
                                _costCurr.CostCurrency_DocumentID = _Documneta2.AccountingDocument_ID;
                                dbCon.SubmitChanges();
                                scop.Complete();
                                result = _costCurr.CostCurrency_ID;
                            }

                        }
                    }
                }
            }


            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = 0;
            }
            return result;
        }
        public int EditCostCurrecy(AccountingDataContext.CostCurrency _costCurr, long CostCoding, long? CustomerCoding, AccountingDataContext.FluctuationsCommodityPrice _FluctuationsCommodityPrice, int _currencyID, int _Edit_Id, out decimal DocumentNumber)
        {
            // Replaces cost row _Edit_Id inside one transaction. It soft-deletes the old row and
            // its document, then saves the new row with a document header that points back to the
            // old document. Returns the new cost ID, or 0 otherwise.
            int result = 0;
            DocumentNumber = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    using (TransactionScope scop = new TransactionScope())
                    {
                        // The old row is read before the delete, because the delete flags it
                        // recycled and its DocumentID is needed afterwards. If no active row has
                        // _Edit_Id, the delete returns 0 and this value is never used.
                        var test = dbCon.CostCurrencies.Where(w => w.CostCurrency_ID == _Edit_Id && (w.CostCurrency_Recycle == false || w.CostCurrency_Recycle == null)).FirstOrDefault();
                        // DeleteCostCurrency submits on this same context, so the recycle flags
                        // are written inside the scope and rolled back if the new save fails.
                        int resDelete = DeleteCostCurrency(_Edit_Id, dbCon);
                        if (resDelete > 0)
                        {
                            var _Documneta2 = new AccountingDataContext.AccountingDocument();
                            _Documneta2.AccountingDocument_USID = SharedClassStatic.USID;
                            _Documneta2.AccountingDocument_RecycleID = test.CostCurrency_DocumentID;
                            _Documneta2.AccountingDocument_DocumentType = 1;
                            _Documneta2.AccountingDocument_DateDoc = _costCurr.CostCurrency_Date.Value;
                            _Documneta2.AccountingDocument_DateSet = _costCurr.CostCurrency_Dateset.Value;
                            _Documneta2.AccountingDocument_Recycle = false;
                            // ReferID 52 and the cost FishID as bill number are set on the header
                            // here, but not in SaveCostCurrecy.
                            _Documneta2.AccountingDocument_ReferID = 52;
                            _Documneta2.AccountingDocument_BillNumber = _costCurr.CostCurrency_FishID;
                            bool _resault = SaveCostCurrecyBase(dbCon, _costCurr, CostCoding, CustomerCoding, _Documneta2, out DocumentNumber, 0, null,
                                _currencyID, _costCurr.CostCurrency_CustomerID ?? 0);
                            if (_resault)
                            {
                                if (_FluctuationsCommodityPrice != null && _FluctuationsCommodityPrice.FluctuationsCommodityPrices_CurrencyUnitIID2 > 0)
                                {
                                    _FluctuationsCommodityPrice.FluctuationsCommodityPrices_CostCurrencyID = _costCurr.CostCurrency_ID;
                                    dbCon.FluctuationsCommodityPrices.InsertOnSubmit(_FluctuationsCommodityPrice);
                                }
                                _costCurr.CostCurrency_DocumentID = _Documneta2.AccountingDocument_ID;
                                // The document number is set to the new cost ID after the base
                                // save, and the following submit persists it.
                                _Documneta2.AccountingDocument_Number = _costCurr.CostCurrency_ID;
                                dbCon.SubmitChanges();
                                scop.Complete();
                                result = _costCurr.CostCurrency_ID;
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = 0;
            }
            return result;
        }
        public int SaveCostCurrecyList_withOther(List<AccountingDataContext.CostCurrency> _lstcostCurr, long CostCoding,
             long? CustomerCoding, AccountingDataContext.FluctuationsCommodityPrice _FluctuationsCommodityPrice, int _CurrencyID, int Customer_ID,
            decimal _FishID, decimal tax, decimal dues)
        {
            // Merges a list of costs into one summary cost row with a single document built from
            // the whole list plus tax and dues. The order, currency, date and customer come from
            // the first item, and CurrencyPrice and Price are sums. An empty list makes
            // FirstOrDefault return null, so the first property read throws and the method returns
            // 0.
            int result = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {

                    using (TransactionScope scop = new TransactionScope())
                    {


                        #region
                        var _costCurr = new AccountingDataContext.CostCurrency();
                        // The next FishID is the current maximum plus 1; an empty table yields
                        // null, so numbering starts at 1. Example: a maximum of 57 gives 58.
                        decimal Res = dbCon.CostCurrencies.Max(m => m.CostCurrency_FishID) ?? 0;
                        decimal TemId = Res + 1;
                        _costCurr.CostCurrency_FishID = TemId;
                        bool res = false;
                        decimal DocumentNumber = 0;
                        result = 0;

                        var _Documneta2 = new AccountingDataContext.AccountingDocument();
                        _Documneta2.AccountingDocument_USID = SharedClassStatic.USID;
                        _Documneta2.AccountingDocument_DocumentType = 1;
                        _Documneta2.AccountingDocument_DateDoc = _lstcostCurr.FirstOrDefault().CostCurrency_Date.Value;
                        _Documneta2.AccountingDocument_DateSet = _lstcostCurr.FirstOrDefault().CostCurrency_Dateset.Value;
                        _Documneta2.AccountingDocument_Recycle = false;
                        _Documneta2.AccountingDocument_ReferID = 52;
                        _Documneta2.AccountingDocument_BillNumber = _FishID;
                        _costCurr.CostCurrency_OrderID = _lstcostCurr.FirstOrDefault().CostCurrency_OrderID;
                        _costCurr.CostCurrency_CurrencyID = _lstcostCurr.FirstOrDefault().CostCurrency_CurrencyID;
                        _costCurr.CostCurrency_Date = _lstcostCurr.FirstOrDefault().CostCurrency_Date;
                        _costCurr.CostCurrency_CustomerID = _lstcostCurr.FirstOrDefault().CostCurrency_CustomerID;
                        // Sum skips null values. Example: prices 100, 250 and null give 350.
                        _costCurr.CostCurrency_CurrencyPrice = _lstcostCurr.Sum(p => p.CostCurrency_CurrencyPrice);
                        _costCurr.CostCurrency_Price = _lstcostCurr.Sum(p => p.CostCurrency_Price);
                        // Document ID 0 and code null mark a new save; tax and dues go only to the
                        // list document builder.
                        var _resault = SaveCostCurrecyBase_List(dbCon, _costCurr, _lstcostCurr, CostCoding, CustomerCoding, _Documneta2, out DocumentNumber, 0, null,
                                 _CurrencyID, Customer_ID, tax, dues);
                        if (_resault)
                        {
                            _costCurr.CostCurrency_DocumentID = _Documneta2.AccountingDocument_ID;
                            // The document number is set to the new cost ID once the base save has
                            // inserted the row.
                            _Documneta2.AccountingDocument_Number = _costCurr.CostCurrency_ID;
                            _Documneta2.AccountingDocument_BillNumber = _FishID;

                            dbCon.SubmitChanges();

                            result = _costCurr.CostCurrency_ID;
                            res = true;
                        }
                        // The rate row is stored as given, without linking it to the summary cost
                        // ID.
                        if (res)
                        {
                            if (_FluctuationsCommodityPrice != null && _FluctuationsCommodityPrice.FluctuationsCommodityPrices_CurrencyUnitIID2 > 0)
                            {
                                dbCon.FluctuationsCommodityPrices.InsertOnSubmit(_FluctuationsCommodityPrice);
                            }
                            dbCon.SubmitChanges();
                        }
                        // Only a successful list save completes the scope; otherwise the result is
                        // forced to 0 and everything rolls back.
                        if (res)
                        {
                            scop.Complete();
                        }
                        else
                        {
                            result = 0;

                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = 0;
            }
            return result;
        }
        public int SaveCostCurrecyList(List<AccountingDataContext.CostCurrency> _lstcostCurr, long CostCoding,
          long? CustomerCoding, AccountingDataContext.FluctuationsCommodityPrice _FluctuationsCommodityPrice, int _CurrencyID, int Customer_ID,
         decimal _FishID)
        {
            // Saves each cost of the list as its own row with its own document, all in one
            // transaction. The return is the last item's cost ID, or 0 if any item failed or the
            // list was empty. An empty list never sets res, so the method returns 0 without
            // changing anything.
            int result = 0;
            bool res = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {

                    using (TransactionScope scop = new TransactionScope())
                    {


                        #region
                        foreach (var _costCurr in _lstcostCurr)
                        {
                            // Because each successful item is submitted before the next pass, the
                            // maximum is read fresh and items get consecutive numbers. Example: a
                            // maximum of 57 gives 58, 59 and 60 for three items.
                            decimal Res = dbCon.CostCurrencies.Max(m => m.CostCurrency_FishID) ?? 0;
                            decimal TemId = Res + 1;
                            _costCurr.CostCurrency_FishID = TemId;
                            res = false;
                            decimal DocumentNumber = 0;
                            result = 0;

                            var _Documneta2 = new AccountingDataContext.AccountingDocument();
                            _Documneta2.AccountingDocument_USID = SharedClassStatic.USID;
                            _Documneta2.AccountingDocument_DocumentType = 1;
                            _Documneta2.AccountingDocument_DateDoc = _costCurr.CostCurrency_Date.Value;
                            _Documneta2.AccountingDocument_DateSet = _costCurr.CostCurrency_Dateset.Value;
                            _Documneta2.AccountingDocument_Recycle = false;
                            _Documneta2.AccountingDocument_ReferID = 52;
                            // Every document in the batch carries the same _FishID as bill number,
                            // even though each cost row gets its own CostCurrency_FishID.
                            _Documneta2.AccountingDocument_BillNumber = _FishID;
                            var _resault = SaveCostCurrecyBase(dbCon, _costCurr, CostCoding, CustomerCoding, _Documneta2, out DocumentNumber, 0, null,
                                     _CurrencyID, Customer_ID);
                            if (_resault)
                            {
                                _costCurr.CostCurrency_DocumentID = _Documneta2.AccountingDocument_ID;
                                _Documneta2.AccountingDocument_Number = _costCurr.CostCurrency_ID;
                                _Documneta2.AccountingDocument_BillNumber = _FishID;

                                // Each item is submitted on its own pass so that its FishID is
                                // visible to the next Max query.
                                dbCon.SubmitChanges();

                                result = _costCurr.CostCurrency_ID;
                                res = true;
                            }
                            else
                            {
                                break;
                            }
                        }
                        // res stays false when any line fails, because a failed line stops the
                        // loop, and the whole batch then rolls back.
                        if (res)
                        {
                            // A single rate row is stored for the whole batch, after all items,
                            // and it is not linked to any cost ID.
                            if (_FluctuationsCommodityPrice != null && _FluctuationsCommodityPrice.FluctuationsCommodityPrices_CurrencyUnitIID2 > 0)
                            {
                                dbCon.FluctuationsCommodityPrices.InsertOnSubmit(_FluctuationsCommodityPrice);
                            }
                            dbCon.SubmitChanges();
                        }
                        if (res)
                        {
                            scop.Complete();
                        }
                        else
                        {
                            result = 0;

                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = 0;
            }
            return result;
        }

        public bool EditCostCurrency(AccountingDataContext.CostCurrency _CostCurrency, int _Currency_ID, int? DocumentID,
            long CostCoding, long? CustomerCoding, AccountingDataContext.FluctuationsCommodityPrice _FluctuationsCommodityPrice, int _currencyID, int Customer_ID)
        {
            // Replaces the cost row named by _CostCurrency.CostCurrency_EditID inside one
            // transaction: it soft-deletes the old row, then saves _CostCurrency with the document
            // ID and code it carries. Returns true only when both steps succeed.
            bool result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    using (TransactionScope scop = new TransactionScope())
                    {
                        decimal DocumentNumber;
                        DocumentNumber = 0;
                        // If EditID is null or names no active row, the base shows its message and
                        // returns false, so nothing is saved.
                        bool _resaultDelete = DeleteCostCurrencyBase(dbCon, _CostCurrency.CostCurrency_EditID); // شماره فاکتور ورودی
                        if (_resaultDelete)
                        {
                            var _Documneta2 = new AccountingDataContext.AccountingDocument();
                            _Documneta2.AccountingDocument_USID = SharedClassStatic.USID;
                            _Documneta2.AccountingDocument_DocumentType = 1;
                            _Documneta2.AccountingDocument_DateDoc = _CostCurrency.CostCurrency_Date.Value;
                            _Documneta2.AccountingDocument_DateSet = _CostCurrency.CostCurrency_Dateset.Value;
                            _Documneta2.AccountingDocument_Recycle = false;
                            // The incoming row's DocumentIDCode and the DocumentID argument are
                            // passed to the base as document ID and code.
                            bool Res = SaveCostCurrecyBase(dbCon, _CostCurrency, CostCoding, CustomerCoding, _Documneta2, out DocumentNumber, DocumentID,
                                _CostCurrency.CostCurrency_DocumentIDCode, _currencyID, Customer_ID);
                            if (Res)
                            {
                                if (_FluctuationsCommodityPrice != null && _FluctuationsCommodityPrice.FluctuationsCommodityPrices_CurrencyUnitIID2 > 0)
                                {
                                    _FluctuationsCommodityPrice.FluctuationsCommodityPrices_CostCurrencyID = _CostCurrency.CostCurrency_ID;
                                    dbCon.FluctuationsCommodityPrices.InsertOnSubmit(_FluctuationsCommodityPrice);
                                }
                                // A single submit persists the delete flags, the removed rate row
                                // and the new cost row together.
                                dbCon.SubmitChanges();
                                scop.Complete();
                                result = true;
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = false;
            }
            return result;
        }
        public bool DeleteCostCurrencyBase(AccountingDataContext.AccountingDataContextDataContext dbCon, int? CostCurrencyID)
        {
            // Soft-deletes an active cost row by flagging it with time and user, deleting its
            // accounting document, and removing the rate row linked to it. Returns the document
            // delete's result. All changes are queued for the caller's submit. Rows already
            // recycled are not found, so a cost cannot be deleted or edited twice.
            bool result = false;
            try
            {
                AccountingDataContext.CostCurrency _CostCurrency = dbCon.CostCurrencies.Where(w => w.CostCurrency_ID == CostCurrencyID && (w.CostCurrency_Recycle == false || w.CostCurrency_Recycle == null)).FirstOrDefault();
                if (_CostCurrency != null)
                {
                    _CostCurrency.CostCurrency_Recycle = true;
                    _CostCurrency.CostCurrency_RecycleDateSet = DateTime.Now;
                    _CostCurrency.CostCurrency_RecycleUSID = SharedClassStatic.USID;
                    // DocumentID is cast from a nullable value; a row without a document throws
                    // here, and the catch returns false.
                    result = DocEngein.DeleteDocument((int)_CostCurrency.CostCurrency_DocumentID, dbCon);
                    // The rate row is queued for removal whatever DeleteDocument returned.
                    var FluctuationsCommodityPrice1 = dbCon.FluctuationsCommodityPrices.Where(w => w.FluctuationsCommodityPrices_CostCurrencyID == CostCurrencyID).FirstOrDefault();
                    if (FluctuationsCommodityPrice1 != null)
                    {
                        dbCon.FluctuationsCommodityPrices.DeleteOnSubmit(FluctuationsCommodityPrice1);
                    }
                }
                else
                {
                    // Shown when the ID is missing or already recycled.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.This document has been edited", "این سند قبلا ویرایش شده است"), "");
                    result = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = false;
            }
            return result;
        }
        public int DeleteCostCurrency(int CostCurrencyID, AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            // Soft-deletes a cost row and submits. A null dbCon makes the method open and dispose
            // its own context; otherwise it submits on the caller's context, inside any
            // transaction the caller holds. Returns the cost ID on success, or 0.
            int result = 0;
            try
            {
                if (dbCon == null)
                {
                    using (dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        if (DeleteCostCurrencyBase(dbCon, CostCurrencyID))
                        {
                            dbCon.SubmitChanges();
                            result = CostCurrencyID;
                        }
                    }
                }
                else
                {
                    if (DeleteCostCurrencyBase(dbCon, CostCurrencyID))
                    {
                        dbCon.SubmitChanges();
                        result = CostCurrencyID;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = 0;
            }
            return result;
        }
        public bool SaveCostCurrecyBase(AccountingDataContext.AccountingDataContextDataContext dbCon, AccountingDataContext.CostCurrency _CostCurrency, long CostCoding, long? CustomerCoding, AccountingDataContext.AccountingDocument _CostDocument, out decimal DocumentNumber, int? _documentID, decimal? DocumentIdCode, int _CurrencyID, int Customer_ID)
        {
            #region|  DocumnetAccounting Insert From Function |

            #region
            // Queues the cost row and builds its narrative from the owning order's FishID and the
            // cost description. It then has Doc create the document and copies the document ID and
            // number onto the cost. Returns true only when the document number is positive;
            // submitting is left to the caller.
            bool result = false;
            DocumentNumber = 0;
            try
            {
                dbCon.CostCurrencies.InsertOnSubmit(_CostCurrency);
                // The referenced order must exist and be active. Otherwise FirstOrDefault yields
                // null, the member access throws, and the catch returns false.
                string CurrencyOrderFish = dbCon.CurrencyOrders.Where(p => p.CurrencyOrder_ID == _CostCurrency.CostCurrency_OrderID && (p.CurrencyOrder_Recycle == false || p.CurrencyOrder_Recycle == null)).FirstOrDefault().CurrencyOrder_FishID.Value.ToString("#.##");
                // A positive Price selects the first fallback text; zero or negative selects the
                // second. Both use the same language key.
                string ShareheFactorMoin = _CostCurrency.CostCurrency_Price.Value > 0 ? Lang.ChangLanguage("PayRoll.TheOrderNumberForCurrency", "بابت هزینه سفارش ارزی شماره") + " " + CurrencyOrderFish :
                                            Lang.ChangLanguage("PayRoll.TheOrderNumberForCurrency", "بابت هزینه معکوس سفارش ارزی شماره") + " " + CurrencyOrderFish;
                // The description is appended only when it is non-blank after trimming.
                if ((_CostCurrency.CostCurrency_Description?.Trim() ?? "") != "")
                    ShareheFactorMoin += " به شرح " + _CostCurrency.CostCurrency_Description.Trim();
                int idout;
                // The nullable CurrencyPrice and Price are cast to decimal, so both must be set.
                // The returned value is the document number, and a value above 0 means success.
                DocumentNumber = Doc.InsertCostCurrency(dbCon, _CostDocument, Customer_ID,
                    _CostCurrency.CostCurrency_ID, (DateTime)_CostCurrency.CostCurrency_Date, CustomerCoding, CostCoding, _CurrencyID,
                    (decimal)_CostCurrency.CostCurrency_CurrencyPrice, (decimal)_CostCurrency.CostCurrency_Price, ShareheFactorMoin, ""
                    , out idout);
                if (DocumentNumber > 0)
                {
                    // DocumentID holds the accounting document ID, DocumentIDCode the voucher number.
                    _CostCurrency.CostCurrency_DocumentID = _CostDocument.AccountingDocument_ID;
                    _CostCurrency.CostCurrency_DocumentIDCode = DocumentNumber;
                    result = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = false;
            }
            return result;
            #endregion
            #endregion
        }
        public bool SaveCostCurrecyBase_List(AccountingDataContext.AccountingDataContextDataContext dbCon,
            AccountingDataContext.CostCurrency _CostCurrency,
            List<AccountingDataContext.CostCurrency> _CostCurrencyList,
            long CostCoding, long? CustomerCoding, AccountingDataContext.AccountingDocument _CostDocument, out decimal DocumentNumber, int? _documentID, decimal? DocumentIdCode
            , int _CurrencyID, int Customer_ID, decimal _tax, decimal _dues)
        {
            #region|  DocumnetAccounting Insert From Function |

            #region
            // Works like SaveCostCurrecyBase for one summary row, but the document is built from
            // the full list and the order FishID is passed separately. The wording is chosen by
            // the sum of the list prices. Example: prices 300 and -500 sum to -200, which selects
            // the second text. A null Price in the list throws on .Value and gives false.
            bool result = false;
            DocumentNumber = 0;
            try
            {
                dbCon.CostCurrencies.InsertOnSubmit(_CostCurrency);
                string CurrencyOrderFish = dbCon.CurrencyOrders.Where(p => p.CurrencyOrder_ID == _CostCurrency.CostCurrency_OrderID && (p.CurrencyOrder_Recycle == false || p.CurrencyOrder_Recycle == null)).FirstOrDefault().CurrencyOrder_FishID.Value.ToString("#.##");
                string ShareheFactorMoin = _CostCurrencyList.Sum(p => p.CostCurrency_Price.Value) > 0 ? Lang.ChangLanguage("PayRoll.TheOrderNumberForCurrency", "بابت هزینه سفارش ارزی شماره") + " " + CurrencyOrderFish :
                                            Lang.ChangLanguage("PayRoll.TheOrderNumberForCurrency", "بابت هزینه معکوس سفارش ارزی شماره") + " " + CurrencyOrderFish;
                if ((_CostCurrency.CostCurrency_Description?.Trim() ?? "") != "")
                    ShareheFactorMoin += " به شرح " + _CostCurrency.CostCurrency_Description.Trim();
                int idout;
                DocumentNumber = Doc.InsertDocumentCostCurrencyList(dbCon, _CostDocument, Customer_ID,
                    _CostCurrency.CostCurrency_ID, (DateTime)_CostCurrency.CostCurrency_Date, CustomerCoding, CostCoding, _CurrencyID,
                    ShareheFactorMoin, CurrencyOrderFish, _CostCurrencyList, out idout);
                if (DocumentNumber > 0)
                {
                    _CostCurrency.CostCurrency_DocumentID = _CostDocument.AccountingDocument_ID;
                    _CostCurrency.CostCurrency_DocumentIDCode = DocumentNumber;
                    result = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = false;
            }
            return result;
            #endregion
            #endregion
        }
        #endregion
        public decimal SaveCurrencyBuy(List<csPrimeryFloatCodingDetail> _lstfload, decimal FactorNumber, int OrderStatus, int OrderID,
            DateTime FactorDate, string Description, List<ClassFactorDetail> lstDetail, decimal CurrencyPrice, decimal? _TotalAmount, out int idfactor)
        {
            #region |  DocumnetAccounting Insert From Function |
            // Records a purchase invoice that delivers currency order OrderID inside one
            // transaction and sets the order's status. On success it returns the document number;
            // idfactor then also holds that document number as an int.
            idfactor = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    using (TransactionScope scop = new TransactionScope())
                    {
                        int outId = 0;
                        decimal res1 = SaveCurrencyBuyBase(dbCon, _lstfload, FactorNumber, OrderID, FactorDate, Description, lstDetail, CurrencyPrice, _TotalAmount, out outId);
                        // The order must exist; a missing order makes the next line throw, and the
                        // method returns 0.
                        var exe = dbCon.CurrencyOrders.Where(w => w.CurrencyOrder_ID == OrderID).FirstOrDefault();
                        exe.CurrencyOrder_Status = OrderStatus;
                        // The status change is submitted even when the save failed, but without
                        // Complete the scope rolls it back.
                        dbCon.SubmitChanges();
                        if (res1 > 0)
                        {
                            idfactor = outId;
                            scop.Complete();
                            return res1;
                        }
                        else
                        {
                            return res1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                idfactor = 0;
            }
            return 0;
            #endregion
        }
        private decimal SaveCurrencyBuyBase(AccountingDataContext.AccountingDataContextDataContext dbCon, List<csPrimeryFloatCodingDetail> _lstfload,
            decimal FactorNumber, int OrderID, DateTime FactorDate, string Description, List<ClassFactorDetail> lstDetail, decimal CurrencyPrice, decimal? _TotalAmount, out int idfactor)
        {
            // Finds or creates the customer account under the CurrencyOrders primary code. It then
            // builds the invoice and its document, overwrites the detail lines from their
            // delivered values, and saves the invoice through InsertEditFactor. Finally it records
            // the delivery against the order and returns the document number, or 0 when any step
            // fails.
            decimal DocumentNumber;
            DocumentNumber = 0;
            try
            {
                #region FactorBuyForign

                int inserid = 0;
                // The account is looked up by this coding among active customers; only when none
                // exists is a new one created below.
                long CodingOrderCurr = new DocumentEngin1().GetPrimaryCode(DocumentEngin1.PrimaryCode.CurrencyOrders, dbCon);
                var oCustomerS = dbCon.Customers
                    .Where(w => w.Customer_Coding == CodingOrderCurr && (w.Customer_Recycle == false || w.Customer_Recycle == null))
                    .FirstOrDefault();

                string code = "", FirstNumber = "";
                idfactor = 0;
                // The new customer's code is the first free value in 101 to 997, then in 101001 to
                // 101998, each checked with its own query. If every value is taken, code stays
                // empty, Convert.ToInt64 throws, and the method returns 0.
                if (oCustomerS == null)
                {

                    for (int i = 101; i < 998; i++)
                    {
                        if (!dbCon.Customers.Any(a => a.Customer_CustomerCode == i && (a.Customer_Recycle == false || a.Customer_Recycle == null)))
                        {
                            code = i.ToString();
                            FirstNumber = "0";
                            break;
                        }

                    }
                    if (code == "")
                    {
                        for (int i = 101001; i < 101999; i++)
                        {
                            if (!dbCon.Customers.Any(a => a.Customer_CustomerCode == i && (a.Customer_Recycle == false || a.Customer_Recycle == null)))
                            {
                                code = i.ToString();
                                FirstNumber = "0";
                                break;
                            }
                        }
                    }
                    var customer = new AccountingDataContext.Customer
                    {
                        Customer_CustomerCode = Convert.ToInt64(code),
                        Customer_ParentNum = Convert.ToInt64(FirstNumber),
                        Customer_Group_AccountNum = null,
                        Customer_Group_ID = null,
                        Customer_CustomerType_ID = null,
                        Customer_Acccount_Type = null,
                        Customer_CurrencyUnit_ID = 1,
                        Customer_Address = "",
                        Customer_Credit_ByDocument = null,
                        Customer_Credit_NoDocument = null,
                        Customer_Clearing_Duration = null,
                        Customer_ShowRemAcc_FacPrint = null,
                        Customer_AccountStatus_ID = null,
                        Customer_Description = Description,
                        Customer_Delivery_Place = "",
                        Customer_Access_Password = "",
                        Customer_Visitor_Id = null,
                        Customer_PostalRegion_ID = null,
                        Customer_Company_ID = null,
                        Customer_National_Code = null,
                        Customer_Name = "سفارشات ",
                        Customer_family = "ارزی",
                        Customer_Email = "",
                        Customer_Marital = null,
                        Customer_WebSite = "",
                        Customer_Postal_Code = "",
                        Customer_Duration = null,
                        Customer_Duration_Title = "",
                        Customer_BirthDate = null,
                        Customer_Clearing_Mounth = "",
                        Customer_Clearing_Week = "",
                        Customer_Remained = null,
                        Customer_Gurantee_Document = "",
                        Customer_Tell = "",
                        Customer_Mobile = "",
                        Customer_Fax = "",
                        Customer_USID = null,
                        Customer_DateSet = DateTime.Now,
                        Customer_Coding = CodingOrderCurr,
                        Customer_EconomicCode = "",
                        Customer_NationalNumber = "",
                        Customer_RegisterNumber = "",
                        Customer_Recycle = false
                    };
                    // The profile is saved on the same context, so it joins the caller's
                    // transaction. The returned ID becomes the invoice customer.
                    inserid = new InsertEditDeleteCustomer().SaveCustomerProfile(
                      customer, _lstfload, null, null, null, null, null, null, null, null, CodingOrderCurr, Convert.ToInt64(FirstNumber), DateTime.Now,
                       1, 0, false, SharedClassStatic.USID, 3, null, dbCon);
                }
                else
                    inserid = oCustomerS.Customer_ID;

                #region
                var _Factor = new AccountingDataContext.Factor();
                _Factor.Factor_CustomerID = inserid;

                _Factor.Factor_DateSet = DateTime.Now;
                _Factor.Factor_Description = Description;
                _Factor.Factor_FactorDate = FactorDate;
                _Factor.Factor_FactorNum = FactorNumber;
                _Factor.Factor_Recycle = false;
                _Factor.Factor_ReferID = 51;
                _Factor.Factor_USID = SharedClassStatic.USID;

                int _Factor_ID = 0;
                decimal outdocnum = 0;

                // The document header reuses the invoice's ReferID, date, DateSet and description.
                var _DocumentAccounting = new AccountingDataContext.AccountingDocument();
                _DocumentAccounting.AccountingDocument_USID = SharedClassStatic.USID;
                _DocumentAccounting.AccountingDocument_ReferID = _Factor.Factor_ReferID;
                _DocumentAccounting.AccountingDocument_DocumentType = 1;
                _DocumentAccounting.AccountingDocument_DateDoc = Convert.ToDateTime(_Factor.Factor_FactorDate);
                _DocumentAccounting.AccountingDocument_DateSet = Convert.ToDateTime(_Factor.Factor_DateSet);
                _DocumentAccounting.AccountingDocument_Recycle = false;
                _DocumentAccounting.AccountingDocument_Description = _Factor.Factor_Description;

                _Factor.Factor_TotalAmount = lstDetail.Sum(s => s.FeeLastUnit * s.DeliverCount);
                // Flushes pending work, including a newly created customer, before the invoice is
                // saved.
                dbCon.SubmitChanges();


                // The caller's detail objects are changed in place: fee, total and count take
                // their delivered values.
                foreach (var item in lstDetail)
                {
                    item.FactorDetail_Fee = item.FeeLastUnit;
                    item.FactorDetail_TotalAmount = item.FeeLastUnit * item.DeliverCount;
                    item.FactorDetail_Count = item.DeliverCount;
                }
                var Newinsertfactorf = new InsertEditFactor();

                // The returned string is not checked here; success is judged by the document
                // number, outdocnum, in the test further down.
                string Res5 = Newinsertfactorf.SaveFactorBase(dbCon, _Factor, 0, 0, lstDetail, null, _DocumentAccounting, 51, 0, null, _Factor.Factor_TotalAmount.Value, 1, CurrencyPrice, out _Factor_ID, out outdocnum);

                // Input line i is matched to the i-th saved invoice detail, and that detail's ID
                // is written into FactorDetail_FactorID. This relies on FactorDetails keeping
                // input order.
                for (int i = 0; i < lstDetail.Count; i++)
                {
                    lstDetail[i].FactorDetail_FactorID = _Factor.FactorDetails[i].FactorDetail_ID;
                }
                // Each pair links a saved invoice detail ID with the order detail it delivers; the
                // nullable ID is cast, so it must be set.
                var lstOrderDetail1 = lstDetail.Select(d => new csDeliverDetail { FactorDetailID = (int)d.FactorDetail_FactorID, OrderDetailID = d.OrderDetail_ID }).ToList();
                // A FishID of 0 makes SaveDeliverCurrencyOrders generate the next delivery number.
                int ResultIdDeliverCurrrency = SaveDeliverCurrencyOrders(dbCon, _Factor.Factor_ID, OrderID, _Factor.Factor_FactorNum ?? 0, FactorDate, 0, lstOrderDetail1); ;
                string ShareheFactorMoin = Lang.ChangLanguage("PayRoll.ForThePurchaseCurrencyIssue", "بابت خرید ارزی شماره") + " " + FactorNumber.ToString("#.##");
                dbCon.SubmitChanges();

                // Success needs both a positive document number and a saved delivery; otherwise 0
                // is returned and the caller does not complete its scope.
                if (outdocnum > 0 && ResultIdDeliverCurrrency > 0)
                {
                    _Factor.Factor_AccountDocID = _DocumentAccounting.AccountingDocument_ID;
                    idfactor = Convert.ToInt32(outdocnum);
                    dbCon.SubmitChanges();
                    _Factor_ID = _Factor.Factor_ID;
                    DocumentNumber = outdocnum;
                }
                return DocumentNumber;

                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                idfactor = 0;
            }
            return DocumentNumber;
        }
        public int SaveDeliverCurrencyOrders(AccountingDataContext.AccountingDataContextDataContext dbCon, int FactorID, int OrderID, Decimal FactorNumber, DateTime Date, decimal FishID, List<csDeliverDetail> lstDeliverDetail, int? EditID=null)
        {

            // Inserts one delivery header for an invoice and order, with one detail per invoice
            // and order detail pair, and submits on the caller's context. Returns the new delivery
            // ID, or 0 after logging an exception.
            int insert = 0;

            try
            {
                // A FishID of 0 means "take the next number": the maximum plus 1, or 1 on an empty
                // table. Example: a maximum of 14 gives 15.
                if (FishID == 0)
                {
                    var Res = dbCon.DeliverCurrencyOrders.Max(m => m.DeliverCurrencyOrder_FishID);
                    FishID = (Res ?? 0) + 1;
                }
                var item = new AccountingDataContext.DeliverCurrencyOrder();
                item.DeliverCurrencyOrder_Date = Date;
                item.DeliverCurrencyOrder_DateSet = DateTime.Now;
                item.DeliverCurrencyOrder_EditID = EditID;
                item.DeliverCurrencyOrder_FactorID = FactorID;
                item.DeliverCurrencyOrder_FactorNumber = FactorNumber;
                item.DeliverCurrencyOrder_FishID = FishID;
                item.DeliverCurrencyOrder_OrderID = OrderID;
                item.DeliverCurrencyOrder_Recycle = false;
                item.DeliverCurrencyOrder_USID = SharedClassStatic.USID;

                dbCon.DeliverCurrencyOrders.InsertOnSubmit(item);
                // An empty list stores the header alone; each detail is linked through its
                // navigation property, so it gets the header ID on submit.
                foreach (var det in lstDeliverDetail)
                {
                    var itemm = new AccountingDataContext.DeliverDetail();
                    itemm.DeliverCurrencyOrder = item;
                    itemm.DeliverDetail_FactorDetailID = det.FactorDetailID;
                    itemm.DeliverDetail_OrderDetailID = det.OrderDetailID;
                    dbCon.DeliverDetails.InsertOnSubmit(itemm);
                }
                dbCon.SubmitChanges();
                insert = item.DeliverCurrencyOrder_ID;
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
            }
            return insert;
        }
        public int InsertEditCurrencyNotifySell(int? _USID, AccountingDataContext.CurrencyNotifySell _CurrencyNotifySell, int? _EditID)
        {
            // With a positive _EditID the method only flags that row recycled, stamping the time
            // and _USID, and returns its ID; _CurrencyNotifySell is not saved in that branch. A
            // missing row returns 0. Without an edit ID it inserts _CurrencyNotifySell and returns
            // its new ID.
            int resault = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (_EditID != null && _EditID > 0)
                    {
                        var _res = dbcon.CurrencyNotifySells.Where(w => w.CurrencyNotifySell_ID == _EditID).FirstOrDefault();
                        if (_res != null)
                        {
                            _res.RecycleDateSet = DateTime.Now;
                            _res.RecycleUSID = _USID;
                            _res.Recycled = true;
                            dbcon.SubmitChanges();
                            resault = _res.CurrencyNotifySell_ID;
                        }
                    }
                    else
                    {
                        dbcon.CurrencyNotifySells.InsertOnSubmit(_CurrencyNotifySell);
                        dbcon.SubmitChanges();
                        resault = _CurrencyNotifySell.CurrencyNotifySell_ID;
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                resault = 0;
            }
            return resault;
        }
        /// <summary>
        /// One pair passed to SaveDeliverCurrencyOrders: an invoice detail ID and the order detail
        /// it delivers.
        /// </summary>
        public class csDeliverDetail
        {
            public int FactorDetailID { get; set; }
            public int OrderDetailID { get; set; }
        }
        public bool Can_DeleteCurrencyOrderWithTAX(int CurrencyOrderid)
        {
            // Returns true when the order has at least one active tax row, the opposite sense of
            // Can_DeleteCurrencyOrder. A database error returns false.
            bool result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    result = dbCon.TaxCurrencies.Any(a => a.CurrencyOrderID == CurrencyOrderid && (a.Recycle == false || a.Recycle == null));
                }
            }
            catch (Exception ex)
            {
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                result = false;
            }
            return result;
        }
    }
}
