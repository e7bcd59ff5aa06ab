/*
 * Persists sales and purchase invoices, stock order points and the reversal of a passed cheque
 * through the shared data context in ClassDataBaseAsan7. SaveFactor builds an invoice header and
 * runs each line through stock updating and SaveFactorDetail, submits to get the header key, and
 * then posts an accounting document through DocumentEngine, all inside one TransactionScope. Every
 * method stages its changes on the same static context, so changes left pending by one call can be
 * written by the next SubmitChanges on it. Soft deletion sets a Recycle flag with the current
 * user's USID rather than removing rows, and lookups treat a null flag as not recycled.
 */
using SharedDLL;
using System;
using System.Collections.Generic;
using DataBase.Document;
using System.Linq;
using DataBase.Class;
using System.Transactions;
using DataBase.fld_Report;
using System.Data.SqlClient;
using System.Data;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace DataBase
{
    public partial class ClassEditionTables
    {
        /// <summary>
        /// Reverses a passed cheque in four steps and writes them in one SubmitChanges at the end.
        /// Each lookup that finds nothing is skipped silently, so a call with IDs that are already
        /// recycled or missing changes only the rows that still match. This method opens no
        /// TransactionScope of its own.
        /// </summary>
        public void DeletePassCheck(int _DocumentId, int _BankOperationID, int _CheckID)
        {
            // Only a live document (Recycle false or null) is picked up, so a second call for the
            // same document does not call DeleteDocument again.
            var h = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(c => c.AccountingDocument_ID == _DocumentId && (c.AccountingDocument_Recycle == false || c.AccountingDocument_Recycle == null)).FirstOrDefault();
            if (h != null)
            {
                h.AccountingDocument_Recycle = true;
                h.AccountingDocument_RecycleUSID = ClassDataBaseAsan7.USID;
                // The recycle flag is set on the tracked entity before DocumentEngine is called,
                // so both sets of changes sit on the shared context.
                DocumentEngine d=new DocumentEngine();
                d.DeleteDocument(h.AccountingDocument_ID);
            }

            var h1 = ClassDataBaseAsan7.asan_dbAsan7.BankOperations.Where(c => c.BankOperation_ID == _BankOperationID && (c.BankOperation_Recycle == null || c.BankOperation_Recycle == false)).FirstOrDefault();
            if (h1 != null)
            {
                h1.BankOperation_Recycle = true;
                h1.BankOperation_RecycleUSID = ClassDataBaseAsan7.USID;
            }

            // Only the performance row whose ReferID is 25 for this cheque is recycled;
            // performance rows of the cheque with other ReferIDs are left as they are.
            var h2 = ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances.Where(c => (c.CheckPerformance_Recycle == false || c.CheckPerformance_Recycle == null) && c.CheckPerformance_ReferID == 25 && c.CheckPerformance_CheckID == _CheckID).FirstOrDefault();
            if (h2 != null)
            {
                h2.CheckPerformance_Recycle = true;
                h2.CheckPerformance_RecycleUSID = ClassDataBaseAsan7.USID;
            }

            // The cheque itself is not recycled. Its ReferID is set to 23 and its recovery date
            // cleared, and unlike the lookups above this one does not filter on any recycle flag.
            var h3 = ClassDataBaseAsan7.asan_dbAsan7.Checks.Where(c => c.Check_ID == _CheckID).FirstOrDefault();
            if (h3 != null)
            {
                h3.Check_ReferID = 23;
                h3.Check_RecoveryDate = null;
            }

            ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
        }
        /// <summary>
        /// Upserts per-store order points for one product. Rows with ID &gt; 0 update the existing
        /// record, and an ID that matches no row is skipped. Rows with ID &lt;= 0 are inserted as
        /// new. Any exception is logged and swallowed, so callers get no signal of failure.
        /// </summary>
        void SaveOrderPoint(int Productid, List<csOrderPoint> lstOrderPoint)
        {
            try
            {
                foreach (var item in lstOrderPoint)
                {
                    if (item.ID > 0)
                    {
                        var res = ClassDataBaseAsan7.asan_dbAsan7.OrderPoints.Where(w => w.OrderPoint_ID == item.ID).FirstOrDefault();
                        if (res != null)
                        {
                            res.OrderPoint_MaxPoint = item.MaxOrderPoint;
                            res.OrderPoint_MinPoint = item.MinOrderPoint;
                            // The product ID comes from the parameter, not the list item, so every
                            // row is bound to Productid, even on update.
                            res.OrderPoint_ProductID = Productid;
                            res.OrderPoint_StoreID = item.Storeid;
                        }
                    }
                    else
                    {
                        OrderPoint Newres = new OrderPoint();
                        Newres.OrderPoint_MaxPoint = item.MaxOrderPoint;
                        Newres.OrderPoint_MinPoint = item.MinOrderPoint;
                        Newres.OrderPoint_ProductID = Productid;
                        Newres.OrderPoint_StoreID = item.Storeid;
                        ClassDataBaseAsan7.asan_dbAsan7.OrderPoints.InsertOnSubmit(Newres);

                    }
                }
                // A single submit writes all updates and inserts together after the loop.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e, "");
            }
        }

        #region SaveFactor
        /// <summary>
        /// Returns the saved invoice number formatted with thousands separators, or "" on failure,
        /// and sets FactorID to the new header key (0 on failure). When FactorNum is 0 a new number
        /// comes from GetFactorNumber. EditID links the new invoice to the one it replaces.
        /// </summary>
        public string SaveFactor(List<ClassFactorDetail> lstDeatail, int? visitorId, int ReferID, int CustomerID, int USID, string RequestID, Nullable<double> VisitorPer, Nullable<decimal> VisitorAmount,
            DateTime date, string Desc, System.DateTime Dateset, decimal FactorNum, bool Recycle, int? RecycleUSID, Nullable<int> EditID, decimal NetTotalAmountFactor, decimal TotalAmountFactor,
            decimal totalTax, decimal totalDues, decimal totalDiscount, decimal? IDcode, int? EditIDDocument, int idCurrency, decimal CurrencyPrice, out int FactorID, int? HavaleID = null, Nullable<DateTime> ClearingDate = null, int DocumentTypeID = 1, int FactorGroupid = 0)
        {
            FactorID = 0;
            // The scope is completed only at the end of the success path, and it is disposed in
            // finally. Any exception therefore leaves it uncompleted, and work enlisted in it is
            // rolled back.
            TransactionScope scope = new TransactionScope();
            try
            {
                Factor header = new Factor();
                header.Factor_VisitorID = visitorId;
                header.Factor_ReferID = ReferID;
                header.Factor_CustomerID = CustomerID;
                header.Factor_HavaleID = HavaleID;
                header.Factor_USID = USID;
                header.Factor_RequestID = RequestID;
                header.Factor_VisitorPercent = VisitorPer;
                header.Factor_VisitorAmount = VisitorAmount;
                header.Factor_FactorDate = date;
                header.Factor_Description = Desc;
                header.Factor_DateSet = Dateset;
                // For example, a caller passing 0 gets the next number for this ReferID and
                // FactorGroupid, while a nonzero number is kept as given.
                if (FactorNum == 0)
                    FactorNum = GetFactorNumber(ReferID, FactorGroupid);
                header.Factor_FactorNum = FactorNum;
                header.Factor_Recycle = Recycle;
                header.Factor_RecycleUSID = RecycleUSID;
                header.Factor_EditID = EditID;
                header.Factor_TotalAmount = NetTotalAmountFactor;
                header.Factor_ClearingDate = ClearingDate;
                header.Factor_CompanyID = ClassDataBaseAsan7.CompanyID;
                ClassDataBaseAsan7.asan_dbAsan7.Factors.InsertOnSubmit(header);

                bool isVisitor = true;
                // For ReferIDs 1, 34, 32 and 37 the flag passed to UpdateStoreProduct is false,
                // and for every other ReferID it is true.
                if (ReferID == 1 || ReferID == 34 || ReferID == 32 || ReferID == 37) isVisitor = false;
                // Visitor shares for the accounting document come from each line that has a
                // selected visitor, using that visitor's coding and the line's visitor amount.
                List<SharedDLL.DocumentEngine.VisitorKala> lstVisitor = lstDeatail.Where(w => w.SelectVisitor != null).Select(v => new SharedDLL.DocumentEngine.VisitorKala { CodingIDVisitor = v.SelectVisitor.VisitorCoding, AmountVisitor = v.FactorDetail_VisitorAmount }).ToList();
                // A header-level visitor adds one more entry, keyed by the coding of the customer
                // linked to the visitor. A null coding or amount becomes 0.
                if (visitorId != 0 && visitorId != null)
                {
                    var visitorHeader = ClassDataBaseAsan7.asan_dbAsan7.Visitors.Where(w => w.Visitor_Id == visitorId).FirstOrDefault();
                    var customer = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_ID == visitorHeader.Visitor_CustomerID).FirstOrDefault();
                    lstVisitor.Add(new SharedDLL.DocumentEngine.VisitorKala
                    {
                        CodingIDVisitor = customer.Customer_Coding != null ? customer.Customer_Coding.Value : 0,
                        AmountVisitor = VisitorAmount != null ? VisitorAmount.Value : 0
                    });
                }
                foreach (ClassFactorDetail item in lstDeatail)
                {
                    //بروزرسانی انبار محصولات
                    if (item.FactorDetail_StoreID != null && item.FactorDetail_StoreID != 0)
                        UpdateStoreProduct(isVisitor, item.FactorDetail_ProductID, item.FactorDetail_StoreID, item.FactorDetail_Count, USID, Dateset);
                    // For ReferIDs 34 to 37 lines are saved with count, store and description
                    // only. Money fields are zero, the currency and price are 1, and the returned
                    // ID is discarded. All other ReferIDs store the full pricing, tax, visitor and
                    // dues figures.
                    if (!(ReferID == 34 || ReferID == 35 || ReferID == 36 || ReferID == 37))
                    {
                        // A positive existing FactorDetail_ID is passed as the detail's EditID. It
                        // is read before the assignment overwrites it with SaveFactorDetail's
                        // return value.
                        item.FactorDetail_ID = SaveFactorDetail(header, item.FactorDetail_ReferFactoDetailID, item.FactorDetail_ProductID, item.SelectVisitor != null ? item.SelectVisitor.VisitorID : 0, item.FactorDetail_StoreID == 0 ? null : item.FactorDetail_StoreID, null, item.FactorDetail_Count, item.FactorDetail_TotalCurrencyAmount,
                     item.FactorDetail_DiscountPercent, item.FactorDetail_DiscountAmount, item.FactorDetail_ClearingDuration, item.FeeLastUnit, item.FactorDetail_TotalAmount, item.FactorDetail_Description,
                         item.ExpireDate, item.FactorDetail_DiscountPercent2, item.FactorDetail_DiscountAmount2, item.FactorDetail_TaxPercent, item.FactorDetail_TaxAmount, item.FactorDetail_VisitorPercent, item.FactorDetail_VisitorAmount,
                         item.FactorDetail_DuesPercent, item.FactorDetail_DuesAmount, idCurrency, CurrencyPrice, item.HavaleDetailID, item.FactorDetail_ID > 0 ? item.FactorDetail_ID : null, item.lstSerial);
                    }
                    else
                    {
                        SaveFactorDetail(header, item.FactorDetail_ReferFactoDetailID, item.FactorDetail_ProductID, null, item.FactorDetail_StoreID == 0 ? null : item.FactorDetail_StoreID, null,
                     item.FactorDetail_Count, 0, 0, 0, item.FactorDetail_ClearingDuration, 0, 0, item.FactorDetail_Description, null, 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, null, item.FactorDetail_ID > 0 ? item.FactorDetail_ID : null, item.lstSerial);
                    }

                }
                // This first submit inserts the header and its staged details together, and
                // header.Factor_ID is read only after it.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                FactorID = header.Factor_ID;
                // When this invoice replaces another, references to the old invoice are redirected
                // to the new header key, and those changes are submitted separately.
                if (EditID != 0 && EditID != null)
                {
                    UpdateFactorIDInHavale(EditID.Value, header);

                    UpdateFactorRecive(EditID.Value, header.Factor_ID, 0, 0);
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                }
                // The average stock price is recomputed for the product on each line and written
                // onto the tracked Product entity. A product that appears on several lines is
                // recomputed once per line.
                foreach (var item in lstDeatail.ToList())
                {
                    decimal afl = new AVGProduct().Get_AVG_Product(item.FactorDetail_ProductID);
                    var p = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_ID == item.FactorDetail_ProductID).FirstOrDefault();
                    p.Product_StockPrice = afl;
                }
                // For a foreign currency (id > 1) with a rate above 1, the rate is recorded for
                // that calendar day, unless a row for this currency already exists on the same
                // date.
                if (idCurrency > 1 && CurrencyPrice > 1)
                {
                    if (!ClassDataBaseAsan7.asan_dbAsan7.FluctuationsCommodityPrices.Where(w => w.FluctuationsCommodityPrices_CuurencyUnitID1 == idCurrency && w.FluctuationsCommodityPrices_Date.Value.Date == date.Date).Any())
                    {
                        FluctuationsCommodityPrice fluct = new FluctuationsCommodityPrice
                        {
                            FluctuationsCommodityPrices_CuurencyUnitID1 = idCurrency,
                            FluctuationsCommodityPrices_CurrencyUnitIID2 = 1,
                            FluctuationsCommodityPrices_Date = date,
                            FluctuationsCommodityPrices_CuurencyUnitPrice = CurrencyPrice
                        };
                        ClassDataBaseAsan7.asan_dbAsan7.FluctuationsCommodityPrices.InsertOnSubmit(fluct);
                    }
                }
                // For example, an invoice number of 57 becomes "57" with the "#.##" format, and
                // 57.5 becomes "57.5".
                decimal FNum = header.Factor_FactorNum != null ? Convert.ToDecimal(header.Factor_FactorNum) : 0;


                // The customer's accounting coding is converted to text and then parsed as a long
                // for DocumentEngine, so a null coding turns into an exception here.
                var accountingCoding = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_ID == CustomerID).Select(s => s.Customer_Coding).FirstOrDefault();

                // Only ReferIDs 1, 2, 31, 32 and 40 post an accounting document. ReferIDs 1 and 32
                // use InsertBuyFactor, while 2, 31 and 40 use InsertSellFactor. The boolean
                // argument is true only for 31 and 32, and the result is stored in AccountNum.
                // Every other ReferID saves the invoice without posting.
                if (ReferID == 1)
                {
                    var des = Lang.ChangLanguage("PayRoll.ForThePurchaseInvoiceNumber", "بابت فاکتور خرید شماره") + " " + FNum.ToString("#.##");
                   AccountNum = new DocumentEngine().InsertBuyFactor(long.Parse(accountingCoding.ToString()), lstVisitor, totalTax, totalDues, totalDiscount, TotalAmountFactor, des, date, header.Factor_ID, FNum.ToString("#.##"), IDcode, EditIDDocument, false, idCurrency, CurrencyPrice, DocumentTypeID);
                }
                else if (ReferID == 2)
                {
                    var des = Lang.ChangLanguage("PayRoll.ForSalesInvoiceNumber", "بابت فاکتور فروش شماره") + " " + FNum.ToString("#.##");
                    AccountNum = new DocumentEngine().InsertSellFactor(long.Parse(accountingCoding.ToString()), lstVisitor, TotalAmountFactor, totalTax, totalDues, totalDiscount, des, date, header.Factor_ID, FNum.ToString("#.##"), IDcode, EditIDDocument, false, idCurrency, CurrencyPrice, DocumentTypeID);
                }
                else if (ReferID == 31)
                {
                    var des = Lang.ChangLanguage("PayRoll.BackFromShoppingForNo", "بابت برگشت از خرید شماره") + " " + FNum.ToString("#.##");
                    AccountNum = new DocumentEngine().InsertSellFactor(long.Parse(accountingCoding.ToString()), lstVisitor, TotalAmountFactor, totalTax, totalDues, totalDiscount, des, date, header.Factor_ID, FNum.ToString("#.##"), IDcode, EditIDDocument, true, idCurrency, CurrencyPrice, DocumentTypeID);
                }
                else if (ReferID == 32)
                {
                    var des = Lang.ChangLanguage("PayRoll.ForSalesReturnsNumber", "بابت برگشت از فروش شماره") + " " + FNum.ToString("#.##");
                    AccountNum = new DocumentEngine().InsertBuyFactor(long.Parse(accountingCoding.ToString()), lstVisitor, totalTax, totalDues, totalDiscount, TotalAmountFactor, des, date, header.Factor_ID, FNum.ToString("#.##"), IDcode, EditIDDocument, true, idCurrency, CurrencyPrice, DocumentTypeID);
                }
                else if (ReferID == 40)
                {
                    var des = Lang.ChangLanguage("PayRoll.ForNumberOfInstallmentSale", "بابت فروش اقساطی شماره") + " " + FNum.ToString("#.##");
                    AccountNum = new DocumentEngine().InsertSellFactor(long.Parse(accountingCoding.ToString()), lstVisitor, TotalAmountFactor, totalTax, totalDues, totalDiscount, des, date, header.Factor_ID, FNum.ToString("#.##"), IDcode, EditIDDocument, false, idCurrency, CurrencyPrice, DocumentTypeID);

                }
                // With the "#,##" format, for example, 1234 gives "1,234".
                decimal col = Convert.ToDecimal(header.Factor_FactorNum);
                scope.Complete();
                return col.ToString("#,##");
            }
            catch (Exception e)
            {
                // Resetting FactorID tells the caller that no header key is valid, even if the
                // first submit had already produced one inside the rolled-back scope.
                FactorID = 0;
                ClassExceptions.exeption(e, "");
                return "";
            }
            finally
            {
                scope.Dispose();
            }
        }

        /// <summary>
        /// Stages one invoice line on the shared context and attaches it to the given header. It
        /// does not submit; the caller's next SubmitChanges inserts the line along with the header.
        /// Exceptions are logged and return 0 instead of being rethrown, so SaveFactor keeps going
        /// and its scope can still complete.
        /// </summary>
        private int SaveFactorDetail(Factor factor, int? ReferID, int ProductID, int? VisitorID, int? StoreID, int? FinalStoreID, decimal Count, decimal? TotalCurrency, double DiscountPer1, decimal DiscountAmount1, double Clearing,
            decimal Fee, decimal TotalAmount, string Desc, DateTime? Expire, double DiscountPer2, decimal DiscountAmount2, double TaxPer, decimal TaxAmount, double VisitorPer, decimal VisitorAmount, double DuesPercent, decimal DuesAmount
            , int currencyid, decimal CurrencyPrice, int? HavaleDetailID, int? EditID, List<csProductSerial> lstSerial)
        {
            try
            {
                int FactorDetail_ID = 0;
                FactorDetail fct = new FactorDetail();
                // Assigning the Factor entity, not a foreign key value, lets the line be linked to
                // a header that has not been inserted yet.
                fct.Factor = factor;
                fct.FactorDetail_ReferFactoDetailID = ReferID;
                fct.FactorDetail_ProductID = ProductID;
                fct.FactorDetail_VisitorID = VisitorID;
                fct.FactorDetail_StoreID = StoreID;
                fct.Factor_FinalStoreID = FinalStoreID;
                fct.Factor_VisitorPercent = VisitorPer;
                fct.Factor_VisitorAmount = VisitorAmount;
                fct.FactorDetail_Count = Count;
                fct.FactorDetail_TotalCurrencyAmount = TotalCurrency;
                fct.FactorDetail_DiscountPercent1 = DiscountPer1;
                fct.FactorDetail_DiscountAmount1 = DiscountAmount1;
                fct.FactorDetail_ClearingDuration = Clearing;
                fct.FactorDetail_FeeAmount = Fee;
                fct.FactorDetail_TotalAmount = TotalAmount;
                fct.FactorDetail_Description = Desc;
                fct.FactorDetail_ExpireDate = Expire;
                fct.FactorDetail_DiscountPercent12 = DiscountPer2;
                fct.FactorDetail_DiscountAmount12 = DiscountAmount2;
                fct.FactorDetail_TaxPercent = TaxPer;
                fct.FactorDetail_TaxAmount = TaxAmount;
                fct.FactorDetail_DuesAmount = DuesAmount;
                fct.FactorDetail_DuesPercent = DuesPercent;
                fct.FactorDetail_CurrencyID = currencyid;
                fct.FactorDetail_CurrencyPrice = CurrencyPrice;
                fct.FactorDetail_HavaleDetailID = HavaleDetailID;
                fct.FactorDetail_EditID = EditID;
                ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.InsertOnSubmit(fct);
                // The ID is read straight after InsertOnSubmit, before any SubmitChanges on the
                // context.
                FactorDetail_ID = fct.FactorDetail_ID;

                if (lstSerial != null && lstSerial.Count > 0)
                {
                    // Serials are saved against the staged detail entity. A missing header ReferID
                    // defaults to 2, and a missing invoice date defaults to the current time.
                    SaveProductSerial(lstSerial, factor.Factor_ReferID ?? 2, factor.Factor_FactorDate ?? DateTime.Now, fct);
                }

                return FactorDetail_ID;
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e, "");
                return 0;
            }
        }


        #endregion


    }
}
