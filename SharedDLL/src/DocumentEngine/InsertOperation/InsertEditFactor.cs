/*
 * Records invoices (factors), pre-invoices and guarantees through a LINQ to SQL data context while
 * keeping store stock, product prices, customer and ledger balances and accounting documents in
 * step. The public save, edit and delete methods open a context and a TransactionScope, then drive
 * SaveFactorBase and DeleteFactorBase on that same context. SaveFactorBase queues the header,
 * moves stock through UpdateStoreProduct, writes each row through SaveFactorDetail and then has
 * the shared DocumentFactor build the accounting document chosen by ReferID. An edit is a soft
 * delete followed by a fresh save that carries the old document's IDCode, so the stock reversal
 * and the new rows commit or roll back together. Failures are logged through ClassExceptions and
 * reported as 0, "" or false, while the pre-invoice, status and factor group methods are short
 * single-context updates.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Packing;
using SharedDLL.fld_ControlClass.classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Transactions;
using Telerik.Windows.Controls;
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.AsanMessageBox;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    /// <summary>
    ///  کلاس اضافه و ویرایش کردن فاکتور-اسناد حسابداری
    /// </summary>
    public class InsertEditFactor
    {
        public InsertEditFactor()
        {

        }

        /// <summary>
        /// Values are stored as ints: Free and Else are 0, HavaleBase and Havale are 1,
        /// FactorBase_SecondHavale is 2 and Orginal is 3. EditFactor tests the incoming status
        /// against FactorBase_SecondHavale in its document branch and against the name "HavaleBase"
        /// in its no-document branch, so renaming either member changes which havale links are
        /// moved to the new factor.
        /// </summary>
        public enum FactorStatus
        {
            Free = 0,
            HavaleBase = 1,
            FactorBase_SecondHavale = 2,

            // The invoice edit screen's names: Else is the free state it starts in and Havale the
            // voucher-based one; Orginal, Returned, EditFactor and EditTarh are written down
            // nowhere and take the default numbering after the known values.
            Else = Free,
            Havale = HavaleBase,
            /// <summary>
            /// Counting on from 3, Returned is 4, EditFactor is 5 and EditTarh is 6; inserting a
            /// member before them renumbers them.
            /// </summary>
            Orginal = 3,
            Returned,
            EditFactor,
            EditTarh
        }

        private TranslateLanguage.Classes.csLanguageManage Lang = new TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Single DocumentFactor shared by every SaveFactorBase call on this instance; it builds
        /// the accounting document lines and returns the account number that decides whether a save
        /// counts as successful.
        /// </summary>
        private DocumentFactor doc = new DocumentFactor();

        /// <summary>
        /// ثبت طلب-ثبت فاکتور فروش- ثبت فاکتور خرید- ثبت برگشت از فروش-ثبت برگشت از فاکتور خرید
        /// </summary>
        /// <param name="dbCon"></param>
        /// <param name="_factor"></param>
        /// <param name="PrimeryFloatCoding"></param>
        /// <param name="PrimeryFloatCodingVisitor"></param>
        /// <param name="lstDeatail"></param>
        /// <param name="_csCodingfloatRefer"></param>
        /// <param name="Documneta2"></param>
        /// <param name="ReferID"> 1:فاکتور خرید   2:فاکتور فروش 31:برگشت از خرید 32:برگشت از فروش 33:پیش فاکتور</param>
        /// <param name="_IDCode"></param>
        /// <param name="RequestID"></param>
        /// <param name="TotalAmountFactor"></param>
        /// <param name="idCurrency"></param>
        /// <param name="CurrencyPrice"></param>
        /// <param name="FactorID"></param>
        /// <param name="_AccountNum"></param>
        /// <param name="HavaleID"></param>
        /// <param name="DocumentTypeID"></param>
        /// <param name="FactorGroupid"></param>
        /// <returns></returns>
        public string SaveFactorBase(AccountingDataContextDataContext dbCon, Factor _factor,
                                              long PrimeryFloatCoding, long PrimeryFloatCodingVisitor,
                                              List<ClassFactorDetail> lstDeatail,
                                              List<csCodingfloatRefer> _csCodingfloatRefer, AccountingDocument Documneta2, int ReferID,
                                              decimal? _IDCode, string RequestID, decimal TotalAmountFactor, int idCurrency, decimal CurrencyPrice
                                              , out int FactorID, out decimal _AccountNum, int? HavaleID = null
                                              , int DocumentTypeID = 1, int FactorGroupid = 0)
        {
            // Both out values start at 0. The method queues the header, updates stock and rows,
            // submits, then builds the accounting document; it returns the factor number as text
            // on success and "" on failure or exception. FactorID is not assigned again below, so
            // callers take the new id from _factor.Factor_ID after submitting. Nothing is
            // committed here: the caller's TransactionScope decides whether these changes survive.
            _AccountNum = 0;
            FactorID = 0;
            try
            {

                // A null or 0 number is replaced by the next free one for this ReferID with no
                // factor group, e.g. highest active number 41 gives 42. A null Factor_ReferID
                // makes .Value throw, which the catch below turns into "".
                if (_factor.Factor_FactorNum == null || _factor.Factor_FactorNum == 0)
                {
                    _factor.Factor_FactorNum = GetFactorNumber(_factor.Factor_ReferID.Value, 0, dbCon);
                    // Writes the chosen number to a debug log, but only when that log file already
                    // exists on disk.
                    if (File.Exists(@"D:\DebugRecive.txt"))
                        writeError("4.1.1 = get factorNumberD =" + _factor.Factor_FactorNum);
                }
                // Only queued; the header is written by the first SubmitChanges, which happens
                // inside SaveFactorDetail because each row is attached to this entity.
                dbCon.Factors.InsertOnSubmit(_factor);
                // RecordPrice marks the ReferIDs 1, 32, 34, 37 and 51 whose quantities enter
                // stock. It is passed negated as UpdateStoreProduct's Sale flag, so for ReferID 1
                // a row of 5 adds 5 to the store while for ReferID 2 it subtracts 5.
                // DeleteFactorBase uses the same five IDs with the flag not negated, which is what
                // undoes the movement.
                bool RecordPrice = false;
                if (ReferID == 1 || ReferID == 32 || ReferID == 34 || ReferID == 37 || ReferID == 51)
                {
                    RecordPrice = true;
                }
                List<VisitorKala> visitorKala = new List<VisitorKala>();
                // Visitor lines are built only when the factor names a visitor; otherwise the list
                // stays empty and is passed empty to the document builder.
                if (_factor.Factor_VisitorID != null && _factor.Factor_VisitorID != 0)
                {
                    // The visitor's customer record supplies the ledger coding; when no customer
                    // is found the coding becomes 0 rather than failing.
                    Visitor visitorHeader = dbCon.Visitors.Where(w => w.Visitor_Id == _factor.Factor_VisitorID).FirstOrDefault();
                    Customer CodingVisitor = dbCon.Customers.Where(w => w.Customer_ID == visitorHeader.Visitor_CustomerID).FirstOrDefault();
                    // One VisitorKala per detail row carries that row's visitor amount and
                    // percent, and one extra entry appended last carries the factor-level visitor
                    // amount and percent without a product name, with nulls becoming 0.
                    visitorKala = lstDeatail.Select(v => new VisitorKala()
                    {
                        CodingIDVisitor = CodingVisitor != null ? CodingVisitor.Customer_Coding ?? 0 : 0,
                        AmountVisitor = v.FactorDetail_VisitorAmount,
                        PercentVisitor = v.FactorDetail_VisitorPercent,
                        ProductName = v.FactorDetail_ProductName
                    }).ToList();
                    visitorKala.Add(new VisitorKala()
                    {
                        CodingIDVisitor = CodingVisitor != null ? CodingVisitor.Customer_Coding ?? 0 : 0,
                        AmountVisitor = _factor.Factor_VisitorAmount ?? 0,
                        PercentVisitor = _factor.Factor_VisitorPercent ?? 0
                    });
                }
                // Each row first moves stock, then is saved; stock moves only for rows that name a
                // store, so a row with StoreID null or 0 is saved but leaves StoreProducts
                // untouched.
                foreach (ClassFactorDetail item in lstDeatail)
                {
                    if (item.FactorDetail_StoreID != null && item.FactorDetail_StoreID != 0)
                    {
                        List<csDynamicAttributeProduct> lstAV = new List<csDynamicAttributeProduct>();
                        // Attribute ids are resolved only when the row carries attributes and its
                        // first entry has AttributeID 0. Since the test looks at the first entry
                        // alone, the whole list is either looked up in AttributeValues or passed
                        // through unchanged; UpdateStoreProduct needs the attribute id to place
                        // each value into its slot.
                        if (item.lstAttributeDynamic != null && item.lstAttributeDynamic.Count > 0)
                        {

                            foreach (var itematt in item.lstAttributeDynamic)
                            {
                                if (item.lstAttributeDynamic.FirstOrDefault().AttributeID == 0)
                                {
                                    var Attlue = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.AttributeVauleID).FirstOrDefault();
                                    csDynamicAttributeProduct av = new csDynamicAttributeProduct()
                                    {
                                        AttributeID = Attlue.AttributeVlue_Attribute_ID ?? 0,
                                        AttributeVauleID = itematt.AttributeVauleID
                                    };
                                    lstAV.Add(av);
                                }
                            }
                        }
                        // The resolved list is used when anything was resolved, otherwise the
                        // row's own list. The user id falls back to SharedClassStatic.USID when
                        // the factor carries none.
                        UpdateStoreProduct(dbCon, !RecordPrice, item.FactorDetail_ProductID, item.FactorDetail_StoreID, item.FactorDetail_Count,
                            _factor.Factor_USID ?? SharedClassStatic.USID, DateTime.Now, lstAV.Count > 0 ? lstAV : item.lstAttributeDynamic);
                    }
                    // Rows of ReferIDs 34 to 37 are saved with fee and total forced to 0, the
                    // visitor cleared and final store 0; these assignments change the caller's
                    // ClassFactorDetail objects too. Other ReferIDs save the row as given. The
                    // row's own ReferFactoDetailID is what SaveFactorDetail receives as ReferID.
                    if (ReferID != 34 && ReferID != 35 && ReferID != 36 && ReferID != 37)
                        SaveFactorDetail(dbCon, _factor, item.FactorDetail_ReferFactoDetailID, item, CurrencyPrice, idCurrency);
                    else
                    {
                        item.FactorDetail_Fee = 0;
                        item.FactorDetail_TotalAmount = 0;
                        if (item.SelectVisitor != null)
                            item.SelectVisitor.VisitorID = 0;
                        item.FinalStoreID = 0;
                        SaveFactorDetail(dbCon, _factor, item.FactorDetail_ReferFactoDetailID, item, CurrencyPrice, idCurrency);
                    }
                }
                // Every product on the factor gets Product_StockPrice reset to 0; the change is
                // tracked and written by the SubmitChanges below. A product id with no product
                // record throws, and the catch returns "".
                foreach (var item in lstDeatail.ToList())
                {
                    var kala = dbCon.Products.Where(w => w.Product_ID == item.FactorDetail_ProductID).FirstOrDefault();
                    kala.Product_StockPrice = 0;
                }
                // posMCount totals the rows typed as Discount and is made positive, e.g. rows of
                // -200 and -50 give -250, then 250; with no such rows it is 0.
                var lstPosM = lstDeatail.Where(w => w.FactorDetail_ReferFactoDetailID == (int)Insert_Retail_SaleFactor.FactorDetailType.Discount).ToList();
                decimal posMCount = lstPosM.Count > 0 ? lstPosM.Sum(w => w.FactorDetail_TotalAmount ?? 0) : 0;
                if (posMCount < 0)
                {
                    posMCount *= -1;
                }
                // posMtaxCount totals rows typed 55 or 56 as fee times count minus (discount minus
                // second discount); fee 100, count 3, discount 20 and second discount 5 give 300 -
                // 15 = 285. Both totals go to the document builder.
                var lstPosMtax = lstDeatail.Where(w => w.FactorDetail_ReferFactoDetailID == 55 || w.FactorDetail_ReferFactoDetailID == 56).ToList();
                decimal posMtaxCount = lstPosMtax.Count > 0 ? lstPosMtax.Sum(w => (w.FactorDetail_Fee * w.FactorDetail_Count) - (w.FactorDetail_DiscountAmount - w.FactorDetail_DiscountAmount2)) : 0;
                // For a currency id above 1 with a rate above 1, one rate row against currency
                // unit 1 is added for the factor date unless a row for that currency already
                // exists on that day, so repeated saves on the same day keep the first recorded
                // rate.
                if (idCurrency > 1 && CurrencyPrice > 1)
                {
                    if (!dbCon.FluctuationsCommodityPrices.Any(w => w.FluctuationsCommodityPrices_CuurencyUnitID1 == idCurrency && w.FluctuationsCommodityPrices_Date.Value.Date == _factor.Factor_FactorDate))
                    {
                        FluctuationsCommodityPrice fluctuationsCommodityPrice = new FluctuationsCommodityPrice()
                        {
                            FluctuationsCommodityPrices_CuurencyUnitID1 = idCurrency,
                            FluctuationsCommodityPrices_CurrencyUnitIID2 = 1,
                            FluctuationsCommodityPrices_Date = _factor.Factor_FactorDate,
                            FluctuationsCommodityPrices_CuurencyUnitPrice = CurrencyPrice
                        };
                        dbCon.FluctuationsCommodityPrices.InsertOnSubmit(fluctuationsCommodityPrice);
                    }
                }
                // Stays false for every ReferID except 34 to 38, where it becomes true so a save
                // that builds no accounting document still counts as success. Its value at that
                // point, false, is also what the installment, proforma and order branches pass as
                // the document builder's flag.
                bool IsAlwaysSubmit = false;
                // Persists the stock, price reset and rate changes; by this point SaveFactorDetail
                // has already inserted the header, so Factor_ID and the row ids exist for the
                // document builder.
                dbCon.SubmitChanges();



                // The number is formatted with "#.##", so 125 becomes "125" and 12.5 becomes
                // "12.5"; a 0 number formats as an empty string inside the description.
                decimal NumFactor = _factor.Factor_FactorNum != null ? Convert.ToDecimal(_factor.Factor_FactorNum) : 0;
                // Customer ledger coding for the document, passed on as 0 when the customer or its
                // coding is not found.
                long? CodintIDCustomer = dbCon.Customers.Where(w => w.Customer_ID == _factor.Factor_CustomerID).Select(s => s.Customer_Coding).FirstOrDefault();
                // ReferID picks both the document builder and its return flag: 1 and 32 go to
                // InsertBuyFactor with the flag false and true respectively, 2 and 31 to
                // InsertSellFactor likewise. Each description is a fixed prefix, the number and,
                // when the factor description is not "", that description after a fixed joining
                // phrase.
                if (ReferID == 1)
                {
                    string descriptionsanad = " فاکتور خرید  " + NumFactor.ToString("#.##") + (_factor.Factor_Description != "" ? " به شرح " + _factor.Factor_Description : "");
                    _AccountNum = doc.InsertBuyFactor(dbCon, PrimeryFloatCoding, PrimeryFloatCodingVisitor, _csCodingfloatRefer,
                        Documneta2, _factor, CodintIDCustomer != null ? (long)CodintIDCustomer : 0, visitorKala, (int)NumFactor,
                        descriptionsanad, _IDCode, false,
                        idCurrency, CurrencyPrice, DocumentTypeID, posMCount, posMtaxCount);
                }
                else if (ReferID == 2)
                {
                    string descriptionsanad = " فاکتور فروش  " + NumFactor.ToString("#.##") + (_factor.Factor_Description != "" ? " به شرح " + _factor.Factor_Description : "");
                    _AccountNum = doc.InsertSellFactor(dbCon, PrimeryFloatCoding, PrimeryFloatCodingVisitor, _csCodingfloatRefer,
                       Documneta2, _factor, CodintIDCustomer != null ? (long)CodintIDCustomer : 0, visitorKala, (int)NumFactor,
                       descriptionsanad, _IDCode, false,
                       idCurrency, CurrencyPrice, DocumentTypeID, posMCount, posMtaxCount);
                }
                else if (ReferID == 31)
                {
                    string descriptionsanad = " برگشت از خرید  " + NumFactor.ToString("#.##") + (_factor.Factor_Description != "" ? " به شرح " + _factor.Factor_Description : "");
                    _AccountNum = doc.InsertSellFactor(dbCon, PrimeryFloatCoding, PrimeryFloatCodingVisitor, _csCodingfloatRefer,
                       Documneta2, _factor, CodintIDCustomer != null ? (long)CodintIDCustomer : 0, visitorKala, (int)NumFactor,
                       descriptionsanad, _IDCode, true,
                       idCurrency, CurrencyPrice, DocumentTypeID, posMCount, posMtaxCount);
                }
                else if (ReferID == 32)
                {
                    string descriptionsanad = " برگشت از فروش  " + NumFactor.ToString("#.##") + (_factor.Factor_Description != "" ? " به شرح " + _factor.Factor_Description : "");
                    _AccountNum = doc.InsertBuyFactor(dbCon, PrimeryFloatCoding, PrimeryFloatCodingVisitor, _csCodingfloatRefer,
                      Documneta2, _factor, CodintIDCustomer != null ? (long)CodintIDCustomer : 0, visitorKala, (int)NumFactor,
                      descriptionsanad, _IDCode, true,
                      idCurrency, CurrencyPrice, DocumentTypeID, posMCount, posMtaxCount);
                }
                else if (ReferID == (int)InsertFishFactor.ReferFactor.Last_Sales_Installment)
                {
                    // Unlike the other branches, the installment description carries only the
                    // number and never the factor's own description.
                    string descriptionsanad = "بابت فروش اقساطی شماره " + NumFactor.ToString("#.##");
                    _AccountNum = doc.InsertSellFactor(dbCon, PrimeryFloatCoding, PrimeryFloatCodingVisitor, _csCodingfloatRefer,
                       Documneta2, _factor, CodintIDCustomer != null ? (long)CodintIDCustomer : 0, visitorKala, (int)NumFactor,
                       descriptionsanad, _IDCode, IsAlwaysSubmit,
                       idCurrency, CurrencyPrice, DocumentTypeID, posMCount, posMtaxCount);
                }
                else if (ReferID == (int)InsertFishFactor.ReferFactor.Last_Factor_Proforma)
                {
                    string descriptionsanad = " پیش فاکتور شماره " + NumFactor.ToString("#.##") + (_factor.Factor_Description != "" ? " به شرح " + _factor.Factor_Description : "");
                    _AccountNum = doc.InsertSellFactor(dbCon, PrimeryFloatCoding, PrimeryFloatCodingVisitor, _csCodingfloatRefer,
                       Documneta2, _factor, CodintIDCustomer != null ? (long)CodintIDCustomer : 0, visitorKala, (int)NumFactor,
                       descriptionsanad, _IDCode, IsAlwaysSubmit,
                       idCurrency, CurrencyPrice, DocumentTypeID, posMCount, posMtaxCount);
                }
                else if (ReferID == (int)InsertFishFactor.ReferFactor.Last_Order)
                {
                    string descriptionsanad = "بابت سفارش شماره " + NumFactor.ToString("#.##") + (_factor.Factor_Description != "" ? " به شرح " + _factor.Factor_Description : "");
                    _AccountNum = doc.InsertBuyFactor(dbCon, PrimeryFloatCoding, PrimeryFloatCodingVisitor, _csCodingfloatRefer,
                       Documneta2, _factor, CodintIDCustomer != null ? (long)CodintIDCustomer : 0, visitorKala, (int)NumFactor,
                       descriptionsanad, _IDCode, IsAlwaysSubmit,
                       idCurrency, CurrencyPrice, DocumentTypeID, posMCount, posMtaxCount);
                }
                else if (ReferID == (int)DocumentFactor.FactorReferId.Factor_Currency_Buy)
                {
                    // The currency purchase branch passes factor fields directly; a null date,
                    // number or total makes .Value throw, so the save ends in the catch with "".
                    string descriptionsanad = "بابت خرید ارزی  " + NumFactor.ToString("#.##") + (_factor.Factor_Description != "" ? " به شرح " + _factor.Factor_Description : "");
                    _AccountNum = doc.InsertCurrencyBuy(dbCon, Documneta2, _factor.Factor_ID, _factor.Factor_FactorDate.Value, descriptionsanad, _factor.Factor_FactorNum.Value, _factor.Factor_TotalAmount.Value, ReferID
                        , idCurrency, CurrencyPrice, DocumentTypeID, _factor.Factor_CustomerID ?? 0);
                }
                else if (ReferID == 34 || ReferID == 35 || ReferID == 36 || ReferID == 37 || ReferID == 38)
                {
                    IsAlwaysSubmit = true;
                }
                // A ReferID that matched no branch, or a builder that returned 0 or less, yields
                // "" so the caller skips TransactionScope.Complete and every queued change rolls
                // back.
                if (_AccountNum <= 0 && !IsAlwaysSubmit)
                {
                    return "";
                }
                // The result string is the factor number, e.g. "42"; callers only test it against
                // "".
                NumFactor = Convert.ToDecimal(_factor.Factor_FactorNum);
                return NumFactor.ToString();
            }
            catch (Exception x)
            {
                // Any exception is logged and turned into ""; changes already submitted stay
                // inside the ambient transaction, which each caller then leaves uncompleted.
                ClassExceptions.exeption(x, "");
                return "";
            }


        }

        /// <summary>
        /// بررسی تعداد و تعداد نمایشی فاکتوراصلی
        /// </summary>
        /// <param name="_lstClassFactorDetail"></param>
        /// <returns></returns>
        public string IsCountAndDisplayCountOk(List<ClassFactorDetail> _lstClassFactorDetail)
        {
            // Returns one message line per row whose base count disagrees with display count times
            // its unit ratio, or "" when every checked row agrees. Rows whose unit matches none of
            // unit1, unit2 or unit3 are not checked, and a unit value of 0 never matches.
            string message = "";
            try
            {
                foreach (ClassFactorDetail item in _lstClassFactorDetail)
                {
                    if (item.unit1 != 0 && item.unit1 == item.FactorDetail_ProductUnit)
                    {
                        // For unit1 the factor is the product of both ratios, with 0 treated as 1:
                        // ratios 12 and 10 with DisplayCount 2 expect FactorDetail_Count 240,
                        // while ratios 12 and 0 expect 24.
                        decimal count = Convert.ToDecimal(((item.RatioSecondTofirst != 0 ? item.RatioSecondTofirst : 1) *
                            (item.RatioThirdToSecond != 0 ? item.RatioThirdToSecond : 1)));
                        if (item.FactorDetail_Count != item.DisplayCount * (Convert.ToDecimal(count)))
                        {
                            message += " عدم تطابق تعداد کالای   " + item.FactorDetail_ProductName + "\n";
                        }
                    }
                    else if (item.unit2 != 0 && item.unit2 == item.FactorDetail_ProductUnit)
                    {
                        // For unit2 only the third-to-second ratio applies, e.g. ratio 10 and
                        // DisplayCount 3 expect a count of 30.
                        decimal count = Convert.ToDecimal((item.RatioThirdToSecond != 0 ? item.RatioThirdToSecond : 1));
                        if (item.FactorDetail_Count != item.DisplayCount * (Convert.ToDecimal(count)))
                        {
                            message += " عدم تطابق تعداد کالای   " + item.FactorDetail_ProductName + "\n";
                        }
                    }
                    else if (item.unit3 != 0 && item.unit3 == item.FactorDetail_ProductUnit)
                    {
                        // For unit3 the display count must equal the base count exactly.
                        if (item.DisplayCount != item.FactorDetail_Count)
                        {
                            message += " عدم تطابق تعداد کالای   " + item.FactorDetail_ProductName + "\n";
                        }
                    }
                }
                return message;
            }
            catch (Exception x)
            {
                // An exception returns the messages gathered so far.
                ClassExceptions.exeption(x, "");
                return message;
            }

        }

        /// <summary>
        /// ایجاد لیست شماره فاکتور ها
        /// </summary>
        /// <param name="ReferFactor">نوع فاکتور</param>
        /// <param name="FactorGroupID">گروه فاکتور</param>
        /// <param name="dbCon"></param>
        /// <returns></returns>
        public decimal GetFactorNumber(int ReferFactor, int FactorGroupID, AccountingDataContextDataContext dbCon)
        {
            // Starts at 1, which is what is returned when a table has no active rows, when the
            // group id is unknown or when an exception is logged. Recycled rows are ignored in
            // every query, so a recycled number is issued again when the highest active number is
            // just below it.
            decimal numFactor = 1;
            try
            {
                // ReferID 33 and Last_Order are numbered from PishFactors of the same ReferID,
                // e.g. highest 17 gives 18, and return at once.
                if (ReferFactor == 33 | ReferFactor == (int)InsertFishFactor.ReferFactor.Last_Order)
                {
                    var count = dbCon.PishFactors.Where(w => (w.PishFactor_Recycle == false || w.PishFactor_Recycle == null) && w.PishFactor_ReferID == ReferFactor).Max(s => s.PishFactor_FactorNum);
                    decimal f = count != null ? (decimal)count : 0;
                    numFactor = (f) + 1;
                    return numFactor;
                }
                else if (ReferFactor == (int)DocumentFactor.FactorReferId.Factor_Currency_Buy)//فاکتور خرید ارزی
                {
                    // Currency purchases continue from the highest CurrencyOrder_FishID of the
                    // same ReferID.
                    var count = dbCon.CurrencyOrders.Where(w => (w.CurrencyOrder_Recycle == false || w.CurrencyOrder_Recycle == null) && w.CurrencyOrder_ReferID == ReferFactor).Max(m => m.CurrencyOrder_FishID);
                    decimal f2 = count != null ? (decimal)count : 0;
                    numFactor = f2 + 1;
                    return numFactor;
                }
                else if (FactorGroupID == 0)
                {
                    // With no group, numbering continues past the highest active factor number of
                    // this ReferID across all groups.
                    var count = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == ReferFactor).Max(s => s.Factor_FactorNum);
                    decimal f = count != null ? (decimal)count : 0;
                    numFactor = f + 1;
                }
                else
                {
                    // With a group, numbering stays inside its StartNumber to EndNumber range; an
                    // unknown group id leaves the result at 1.
                    var facGroup = dbCon.FactorGroups.Where(w => w.FactorGroup_ID == FactorGroupID).FirstOrDefault();
                    if (facGroup != null)
                    {
                        var count = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == ReferFactor
                            && w.Factor_FactorNum >= facGroup.FactorGroup_StartNumber && w.Factor_FactorNum <= facGroup.FactorGroup_EndNumber).Max(s => s.Factor_FactorNum);
                        // Example with range 1000 to 1999: highest 1500 gives 1501; no factor in
                        // range gives f 0 and so 1000; highest 1999 reaches the end, the
                        // open-ended query finds say 2003, and the result is 2004.
                        decimal f = count != null ? (decimal)count : 0;
                        // An exhausted group counts every number from StartNumber upwards.
                        if (f >= facGroup.FactorGroup_EndNumber)
                            f = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == ReferFactor
                                && w.Factor_FactorNum >= facGroup.FactorGroup_StartNumber).Max(s => s.Factor_FactorNum) ?? 0;
                        // f is 0 only when no active factor lies in the range, or above its start
                        // after exhaustion; the group's StartNumber is then used as is.
                        if (f == 0)
                        {
                            var d = facGroup.FactorGroup_StartNumber;
                            numFactor = d.Value;
                        }
                        else
                        {
                            numFactor = f + 1;
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // The catch keeps whatever numFactor held, often the initial 1.
                ClassExceptions.exeption(x, "");
            }
            return numFactor;

        }


        /// <summary>
        /// Appends one line of local time, ":" and the message to a fixed debug log file, creating
        /// it if absent; any I/O error is swallowed so logging never interrupts a save.
        /// </summary>
        public void writeError(string Message)
        {
            StreamWriter objSW = null;

            try
            {
                objSW = new StreamWriter(@"D:\DebugRecive.txt", true);

                objSW.WriteLine(DateTime.Now.ToString() + ":" + Message);
                objSW.Flush();
                objSW.Close();
            }
            catch (Exception)
            {

            }
        }

        #region Save Factor
        /// <summary>
        /// ذخیره کردن فاکتور
        /// </summary>
        /// <param name="_factor"></param>
        /// <param name="PrimeryFloatCoding"></param>
        /// <param name="PrimeryFloatCodingVisitor"></param>
        /// <param name="lstDeatail"></param>
        /// <param name="_csCodingfloatRefer"></param>
        /// <param name="ReferID"></param>
        /// <param name="RequestID"></param>
        /// <param name="TotalAmountFactor"></param>
        /// <param name="idCurrency"></param>
        /// <param name="CurrencyPrice"></param>
        /// <param name="FactorID"></param>
        /// <param name="_AccountNum"></param>
        /// <param name="recivepayid"></param>
        /// <param name="HavaleID"></param>
        /// <param name="DocumentTypeID"></param>
        /// <param name="FactorGroupid"></param>
        /// <param name="WithPaymwnt"></param>
        /// <param name="IsUsePos"></param>
        /// <param name="lstReceive"></param>
        /// <param name="PishFactorID"></param>
        /// <param name="dbConNew"></param>
        /// <returns></returns>
        public int SaveFactor(Factor _factor, long PrimeryFloatCoding, long PrimeryFloatCodingVisitor,
                                            List<ClassFactorDetail> lstDeatail,
                                            List<csCodingfloatRefer> _csCodingfloatRefer, int ReferID, string RequestID, decimal TotalAmountFactor, int idCurrency, decimal CurrencyPrice
                                            , out int FactorID, out decimal _AccountNum, out int recivepayid, int? HavaleID = null
                                            , int DocumentTypeID = 1, int FactorGroupid = 0, int WithPaymwnt = 0, bool IsUsePos = false
                                            , List<cslstShowReceive> lstReceive = null, int PishFactorID = 0, AccountingDataContextDataContext dbConNew = null)
        {
            // Saves a new factor and returns its id, or 0. With dbConNew the caller's context is
            // used and only the factor and document are saved. Otherwise a context is opened and
            // the method also remaps proforma and order ReferIDs, records an optional receipt,
            // marks a pre-invoice and closes a fully invoiced havale, all in one TransactionScope.
            // recivepayid is the receipt id from SavePayment and stays 0 when no receipt is made.
            _AccountNum = 0;
            FactorID = 0;
            recivepayid = 0;
            try
            {
                if (dbConNew != null)
                {
                    // SubmitChanges calls made inside the scope join the ambient transaction;
                    // leaving the using block without Complete rolls them back, including
                    // everything SaveFactorBase submitted.
                    using (TransactionScope Tr = new TransactionScope())
                    {

                        // The document header copies user, dates and description from the factor;
                        // a null factor date or set date throws here and the method returns 0
                        // through the catch.
                        AccountingDocument Documneta2 = new AccountingDocument();
                        Documneta2.AccountingDocument_USID = _factor.Factor_USID ?? SharedClassStatic.USID;
                        Documneta2.AccountingDocument_ReferID = ReferID;
                        Documneta2.AccountingDocument_DocumentType = DocumentTypeID > 0 ? DocumentTypeID : 1;
                        Documneta2.AccountingDocument_DateDoc = _factor.Factor_FactorDate.Value;
                        Documneta2.AccountingDocument_DateSet = _factor.Factor_DateSet.Value;
                        Documneta2.AccountingDocument_Recycle = false;
                        Documneta2.AccountingDocument_Description = _factor.Factor_Description;
                        // New factors pass IDCode 0; only edits hand on the replaced document's
                        // IDCode.
                        string save = SaveFactorBase( dbConNew, _factor, PrimeryFloatCoding, PrimeryFloatCodingVisitor, lstDeatail, _csCodingfloatRefer, Documneta2, ReferID,
                            0, RequestID, TotalAmountFactor, idCurrency, CurrencyPrice, out FactorID, out _AccountNum, HavaleID,
                                  DocumentTypeID, FactorGroupid);
                        if (save != "")
                        {
                            // The second submit is needed because Factor_ID and
                            // AccountingDocument_ID exist only after the first; the factor then
                            // points to its document and the document number is set to the factor
                            // id.
                            dbConNew.SubmitChanges();
                            _factor.Factor_AccountDocID = Documneta2.AccountingDocument_ID;
                            Documneta2.AccountingDocument_Number = _factor.Factor_ID;
                            dbConNew.SubmitChanges();
                            // Complete, and the reported id, depend on the factor having received
                            // a positive identity.
                            if (_factor.Factor_ID > 0)
                            {
                                Tr.Complete();
                                FactorID = _factor.Factor_ID;
                            }
                        }
                        else
                        {
                            FactorID = 0;
                        }
                    }
                }
                else
                {
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        using (TransactionScope Tr = new TransactionScope())
                        {
                            // On this path a proforma is saved with the Last_Sales ReferID and an
                            // order with Last_My, both in the document header and in
                            // SaveFactorBase, so the proforma and order branches there are reached
                            // only through dbConNew or other callers.
                            if (ReferID == (int)InsertFishFactor.ReferFactor.Last_Factor_Proforma)
                            {
                                ReferID = (int)InsertFishFactor.ReferFactor.Last_Sales;
                            }
                            else if (ReferID == (int)InsertFishFactor.ReferFactor.Last_Order)
                            {
                                ReferID = (int)InsertFishFactor.ReferFactor.Last_My;
                            }
                            AccountingDocument Documneta2 = new AccountingDocument();
                            Documneta2.AccountingDocument_USID = _factor.Factor_USID ?? SharedClassStatic.USID;
                            Documneta2.AccountingDocument_ReferID = ReferID;
                            Documneta2.AccountingDocument_DocumentType = DocumentTypeID > 0 ? DocumentTypeID : 1;
                            Documneta2.AccountingDocument_DateDoc = _factor.Factor_FactorDate.Value;
                            Documneta2.AccountingDocument_DateSet = _factor.Factor_DateSet.Value;
                            Documneta2.AccountingDocument_Recycle = false;
                            Documneta2.AccountingDocument_Description = _factor.Factor_Description;
                            string save = SaveFactorBase( dbCon, _factor, PrimeryFloatCoding, PrimeryFloatCodingVisitor, lstDeatail, _csCodingfloatRefer, Documneta2,
                                ReferID, 0, RequestID, TotalAmountFactor, idCurrency, CurrencyPrice,
                                out FactorID, out _AccountNum, HavaleID, DocumentTypeID, FactorGroupid);
                            if (save != "")
                            {
                                dbCon.SubmitChanges();
                                // IsUsePos records a receipt built from the caller's lstReceive
                                // lines; otherwise a positive WithPaymwnt, used as a cash id,
                                // records one cash line for the whole factor total. Both use
                                // receipt ReferID 3.
                                if (IsUsePos == true)
                                {
                                    decimal Code1 = 0;
                                    List<ShowMessageAccounting> lstAccounting = new List<ShowMessageAccounting>();
                                    var selectCash = dbCon.Cashes.Where(w => w.Cash_ID == WithPaymwnt).FirstOrDefault();
                                    // The receipt number continues from the highest active FishID
                                    // with ReferID 3, e.g. 57 gives 58; with none the number is 1.
                                    var MaxRec = dbCon.RecivePayments.Where(w => (w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null) && w.RecivePayment_ReferID == 3).Max(s => s.RecivePayment_FishID);
                                    decimal maxrec = MaxRec != null ? (decimal)MaxRec : 0;
                                    int newRecNum = Convert.ToInt32(maxrec + 1);
                                    RecivePayment recivePayment = new RecivePayment()
                                    {
                                        RecivePayment_CustomerID = _factor.Factor_CustomerID,
                                        RecivePayment_VisitorID = _factor.Factor_VisitorID,
                                        RecivePayment_USID = SharedClassStatic.USID,
                                        RecivePayment_FishID = newRecNum,
                                        RecivePayment_Date = _factor.Factor_FactorDate,
                                        RecivePayment_ReferID = 3,
                                        RecivePayment_DateSet = DateTime.Now,
                                        RecivePayment_Description = "بابت دریافت نقدی و کارت خوان در فروش سریع"
                                    };
                                    InsertRecivePayment insertRe = new InsertRecivePayment();
                                    // SavePayment runs on this same context, so the receipt and
                                    // its accounting lines commit or roll back with the factor.
                                    recivepayid = insertRe.SavePayment(out Code1, out lstAccounting, PrimeryFloatCoding, recivePayment, null, lstReceive, null, null, null,
                                        idCurrency, CurrencyPrice, 3, DocumentTypeID, dbCon, null);
                                }
                                else if (WithPaymwnt > 0)
                                {
                                    decimal Code1 = 0;
                                    List<ShowMessageAccounting> lstAccounting = new List<ShowMessageAccounting>();
                                    // The cash record supplies coding and name for the line; a
                                    // WithPaymwnt with no matching cash row throws and the method
                                    // returns 0 through the catch.
                                    var selectCash = dbCon.Cashes.Where(w => w.Cash_ID == WithPaymwnt).FirstOrDefault();
                                    var MaxRec = dbCon.RecivePayments.Where(w => (w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null) && w.RecivePayment_ReferID == 3).Max(s => s.RecivePayment_FishID);
                                    decimal maxrec = MaxRec != null ? (decimal)MaxRec : 0;
                                    int newRecNum = Convert.ToInt32(maxrec + 1);
                                    RecivePayment recivePayment = new RecivePayment()
                                    {
                                        RecivePayment_CustomerID = _factor.Factor_CustomerID,
                                        RecivePayment_VisitorID = _factor.Factor_VisitorID,
                                        RecivePayment_USID = SharedClassStatic.USID,
                                        RecivePayment_FishID = newRecNum,
                                        RecivePayment_Date = _factor.Factor_FactorDate,
                                        RecivePayment_ReferID = 3,
                                        RecivePayment_DateSet = DateTime.Now,
                                        RecivePayment_Description = "بابت دریافت نقدی در فاکتور فروش"
                                    };
                                    List<cslstShowReceive> receive = new List<cslstShowReceive>();
                                    cslstShowReceive csl = new cslstShowReceive();
                                    csl.CashID = WithPaymwnt;
                                    // Uses the factor date, falling back to the set date when no
                                    // factor date is given.
                                    csl.Date = !_factor.Factor_FactorDate.HasValue ? _factor.Factor_DateSet.Value : _factor.Factor_FactorDate.Value;
                                    csl.Refer = (int)InsertFish.Refers.Last_Cash;
                                    // The cash line receives the full factor total, 0 when the
                                    // total is null.
                                    csl.Price = _factor.Factor_TotalAmount != null ? (decimal)_factor.Factor_TotalAmount : 0;
                                    csl.Coding = selectCash.Cash_Coding;
                                    csl.NameReceive = selectCash.Cash_Name;
                                    csl.DescriptionAll = "دریافت نقدی به " + selectCash.Cash_Name;
                                    csl.TitleReceive = "دریافت نقدی";
                                    receive.Add(csl);
                                    InsertRecivePayment insertRe = new InsertRecivePayment();
                                    recivepayid = insertRe.SavePayment(out Code1, out lstAccounting, PrimeryFloatCoding, recivePayment, null, receive, null, null, null,
                                        idCurrency, CurrencyPrice, 3, DocumentTypeID, dbCon, null);
                                }
                                // Links factor and document after the receipt so one submit stores
                                // both links.
                                _factor.Factor_AccountDocID = Documneta2.AccountingDocument_ID;
                                Documneta2.AccountingDocument_Number = _factor.Factor_ID;
                                dbCon.SubmitChanges();
                                // A pre-invoice turned into this factor is marked
                                // FactoreRadifShode with the new factor id on this context; if
                                // that fails, Factor_ID is set to 0 in memory so the check below
                                // skips Complete and the whole save rolls back.
                                if (PishFactorID > 0)
                                {
                                    bool flaq = SetPishFactor_Status(PishFactorID,
                   (int)InsertFishFactor.StatusPishFactor.FactoreRadifShode, SharedClassStatic.USID, _factor.Factor_ID, dbCon);
                                    if (!flaq)
                                        _factor.Factor_ID = 0;
                                }
                                if (HavaleID > 0)
                                {
                                    // Closes the havale when nothing is left to invoice: rows of
                                    // every active factor on this havale, the new one included
                                    // since it is already submitted, are grouped by havale detail
                                    // id and subtracted from each havale detail count.
                                    Havale HavaleFactor = dbCon.Havales.Where(w => w.Havale_ID == HavaleID).FirstOrDefault();
                                    var facdetail = dbCon.FactorDetails
                                        .Where(w => w.Factor.Factor_HavaleID == HavaleFactor.Havale_ID
                                        && (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null))
                                        .GroupBy(g => g.FactorDetail_HavaleDetailID).ToList();
                                    // Left join of havale details to those groups; a detail with
                                    // no factor rows keeps its full count. Example: a detail of 10
                                    // against rows of 6 and 4 remains 0, another of 5 with no rows
                                    // remains 5.
                                    var Remainder = HavaleFactor.HavaleDetails.ToList().GroupJoin(facdetail, hd => hd.HavaleDetail_ID, f => f.Key,
                                        (hd, newdetail) => new { hd = hd, newdetail = newdetail.DefaultIfEmpty() })
                                        .SelectMany(a => a.newdetail, (a, fd) => new ClassFactorDetail
                                        {
                                            RemainCount = (a.hd.HavaleDetail_Count ?? 0) - (fd != null ? fd.Sum(s => s.FactorDetail_Count) : 0)
                                        }).ToList();
                                    // Only when no detail has a positive remainder is a type 1
                                    // HavaleFactorProduce row written, linking the havale to the
                                    // factor that finished it.
                                    if (!Remainder.Any(a => a.RemainCount > 0))
                                    {
                                        HavaleFactorProduce havaleFactorProduce = new HavaleFactorProduce();
                                        havaleFactorProduce.HavaleFactorProduce_HavaleID = HavaleID;
                                        havaleFactorProduce.HavaleFactorProduce_FactorID = _factor.Factor_ID;
                                        havaleFactorProduce.HavaleFactorProduce_Type = 1;
                                        dbCon.HavaleFactorProduces.InsertOnSubmit(havaleFactorProduce);
                                        dbCon.SubmitChanges();
                                    }
                                }
                                if (_factor.Factor_ID > 0)
                                {
                                    Tr.Complete();
                                    FactorID = _factor.Factor_ID;
                                }
                            }
                            else
                            {
                                FactorID = 0;
                            }
                        }
                    }
                }
                // Runs after the scope is disposed, outside the transaction, and also when
                // FactorID is 0.
                SharedClassStatic.asan_dbAsan7_Shared.sp_UpdateProductLastFee(DateTime.Now.AddYears(100), FactorID, true);
                return FactorID;
            }
            catch (Exception x)
            {
                // FactorID is set only after Complete, so an exception before that returns 0.
                ClassExceptions.exeption(x, "");
                return FactorID;
            }

        }
        #endregion

        #region Edit Factor

        /// <summary>
        /// ویرایش کردن فاکتور
        /// </summary>
        /// <param name="_factorPrev"></param>
        /// <param name="_factor"></param>
        /// <param name="lstDeatail"></param>
        /// <param name="_PrimeryFloatCoding"></param>
        /// <param name="_PrimeryFloatCodingVisitor"></param>
        /// <param name="_csCodingfloatRefer"></param>
        /// <param name="ReferID"></param>
        /// <param name="RequestID"></param>
        /// <param name="NetTotalAmountFactor"></param>
        /// <param name="TotalAmountFactor"></param>
        /// <param name="idCurrency"></param>
        /// <param name="CurrencyPrice"></param>
        /// <param name="FactorID"></param>
        /// <param name="_AccountNum"></param>
        /// <param name="_status"></param>
        /// <param name="HavaleID"></param>
        /// <param name="ClearingDate"></param>
        /// <param name="DocumentTypeID"></param>
        /// <param name="FactorGroupid"></param>
        /// <param name="_IsHavaleFinishCancel"></param>
        /// <returns></returns>
        public int EditFactor(Factor _factorPrev, Factor _factor, List<ClassFactorDetail> lstDeatail, long? _PrimeryFloatCoding,
            long? _PrimeryFloatCodingVisitor, List<csCodingfloatRefer> _csCodingfloatRefer, int ReferID, string RequestID,
            decimal NetTotalAmountFactor, decimal TotalAmountFactor, int idCurrency, decimal CurrencyPrice
                                            , out int FactorID, out decimal _AccountNum, FactorStatus? _status,
            int? HavaleID = null, DateTime? ClearingDate = null, int DocumentTypeID = 1, int FactorGroupid = 0, bool _IsHavaleFinishCancel = false)
        {
            // Edits by soft-deleting the stored factor and saving _factor as a new one in one
            // transaction; returns the new factor id, or 0 with everything rolled back. Whether a
            // document is rebuilt depends on ReferID: outside 34 to 38 the new document takes the
            // old document's IDCode and refers back to it through RecycleID.
            _AccountNum = 0;
            FactorID = 0;
            bool flagEdit = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    using (TransactionScope Tr = new TransactionScope())
                    {
                        // A factor already recycled means another edit or delete got there first;
                        // the user is told and 0 is returned before anything changes.
                        var FactorIsDelete = dbCon.Factors.Where(w => w.Factor_Recycle == true && w.Factor_ID == _factorPrev.Factor_ID).FirstOrDefault();
                        if (FactorIsDelete != null)
                        {
                            new winAsanMessageBox("فاکتور مورد نظر شما قبلا توسط شخص دیگری ویرایش گردیده است");
                            return FactorID;
                        }
                        // Reloads the factor through this context so the recycle flags
                        // DeleteFactorBase sets are tracked and submitted; the caller's copy is
                        // only used for its id.
                        _factorPrev = dbCon.Factors.Where(w => w.Factor_ID == _factorPrev.Factor_ID && (w.Factor_Recycle == null || w.Factor_Recycle == false)).FirstOrDefault();
                        if (_IsHavaleFinishCancel)
                        {
                            // When a finished havale is being reopened, its type 1
                            // HavaleFactorProduce row is queued for deletion.
                            var HavaleProduce = dbCon.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_HavaleID == _factorPrev.Factor_HavaleID && w.HavaleFactorProduce_Type == 1).FirstOrDefault();
                            dbCon.HavaleFactorProduces.DeleteOnSubmit(HavaleProduce);
                        }
                        // flagEdit records whether the old factor, its document, balances and
                        // stock were reversed; the save below runs either way, but its result is
                        // used only when this is true.
                        flagEdit = DeleteFactorBase(_factorPrev, dbCon);
                        AccountingDocument Documneta2 = new AccountingDocument();
                        decimal? _IDCode = null;
                        // For ReferIDs outside 34 to 38 the document header is filled and IDCode
                        // comes from the old document; for 34 to 38 the header stays empty and
                        // IDCode stays null. A factor with no stored document makes FirstOrDefault
                        // return null and the access throws into the catch.
                        if (ReferID != 34 && ReferID != 35 && ReferID != 36 && ReferID != 37 && ReferID != 38)
                        {
                            Documneta2.AccountingDocument_USID = _factor.Factor_USID ?? SharedClassStatic.USID;
                            Documneta2.AccountingDocument_ReferID = ReferID;
                            Documneta2.AccountingDocument_DocumentType = DocumentTypeID > 0 ? DocumentTypeID : 1;
                            Documneta2.AccountingDocument_DateDoc = _factor.Factor_FactorDate.Value;
                            Documneta2.AccountingDocument_DateSet = _factor.Factor_DateSet.Value;
                            Documneta2.AccountingDocument_Recycle = false;
                            Documneta2.AccountingDocument_RecycleID = _factorPrev.Factor_AccountDocID;
                            Documneta2.AccountingDocument_Description = _factor.Factor_Description;

                            _IDCode = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == _factorPrev.Factor_AccountDocID).FirstOrDefault().AccountingDocument_IDCode;
                        }

                        // Three outcomes: a positive IDCode takes the document path; a null IDCode
                        // with ReferID 34 to 38 takes the no-document path; anything else, e.g.
                        // ReferID 2 whose old document had IDCode 0 or null, shows an error and
                        // returns 0, disposing the scope uncompleted so the soft delete rolls back
                        // too.
                        if (_IDCode > 0)
                        {
                            string save = SaveFactorBase(dbCon, _factor, _PrimeryFloatCoding ?? 0, _PrimeryFloatCodingVisitor ?? 0, lstDeatail, _csCodingfloatRefer, Documneta2, ReferID,
                                _IDCode, RequestID, TotalAmountFactor, idCurrency, CurrencyPrice, out FactorID, out _AccountNum, HavaleID, DocumentTypeID, FactorGroupid);
                            if (flagEdit && save != "")
                            {
                                // With FactorBase_SecondHavale the havale and the havale produce
                                // row that pointed to the old factor id are moved to the new one.
                                if (_status == FactorStatus.FactorBase_SecondHavale)
                                {
                                    var havale = dbCon.Havales.Where(w => w.Havale_FactorID == _factorPrev.Factor_ID && (w.Havale_Recycle == false || w.Havale_Recycle == null)).FirstOrDefault();
                                    if (havale != null)
                                        havale.Havale_FactorID = _factor.Factor_ID;
                                    var havaleProduceFactor = dbCon.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_FactorID == _factorPrev.Factor_ID && w.HavaleFactorProduce_HavaleID > 0).FirstOrDefault();
                                    if (havaleProduceFactor != null)
                                        havaleProduceFactor.HavaleFactorProduce_FactorID = _factor.Factor_ID;
                                }
                                dbCon.SubmitChanges();
                                // After submitting, the type 1 produce row of the old factor's
                                // havale is moved to the new factor, then factor and document are
                                // linked; these changes are stored by the final submit below.
                                var havaleProduce = dbCon.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_HavaleID == _factorPrev.Factor_HavaleID && w.HavaleFactorProduce_Type == 1).FirstOrDefault();
                                if (havaleProduce != null)
                                {
                                    havaleProduce.HavaleFactorProduce_FactorID = _factor.Factor_ID;
                                }
                                _factor.Factor_AccountDocID = Documneta2.AccountingDocument_ID;
                                Documneta2.AccountingDocument_Number = _factor.Factor_ID;
                            }
                            else
                            {
                                csAsanMessageBox.Show("خطا در حذف فاکتور", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                // Returning leaves the scope uncompleted, so the delete and any
                                // partial save roll back.
                                return FactorID = 0;
                            }
                        }
                        else if (_IDCode == null && (ReferID == 34 || ReferID == 35 || ReferID == 36 || ReferID == 37 || ReferID == 38))
                        {
                            string save = SaveFactorBase(dbCon, _factor, _PrimeryFloatCoding ?? 0, _PrimeryFloatCodingVisitor ?? 0, lstDeatail, _csCodingfloatRefer, Documneta2, ReferID,
                                _IDCode, RequestID, TotalAmountFactor, idCurrency, CurrencyPrice, out FactorID, out _AccountNum, HavaleID, DocumentTypeID, FactorGroupid);
                            if (flagEdit && save != "")
                            {
                                // Compared through the status's name rather than its value.
                                if (_status.ToString() == "HavaleBase")
                                {
                                    var havale = dbCon.Havales.Where(w => w.Havale_FactorID == _factorPrev.Factor_ID && (w.Havale_Recycle == false || w.Havale_Recycle == null)).FirstOrDefault();
                                    if (havale != null)
                                        havale.Havale_FactorID = _factor.Factor_ID;
                                    var havaleProduceFactor = dbCon.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_FactorID == _factorPrev.Factor_ID && w.HavaleFactorProduce_HavaleID > 0).FirstOrDefault();
                                    if (havaleProduceFactor != null)
                                        havaleProduceFactor.HavaleFactorProduce_FactorID = _factor.Factor_ID;
                                }
                                dbCon.SubmitChanges();
                            }
                            else
                            {
                                csAsanMessageBox.Show("خطا در حذف فاکتور", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return FactorID = 0;
                            }
                        }
                        else
                        {
                            csAsanMessageBox.Show("خطا در حذف فاکتور", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return FactorID = 0;
                        }
                        // Final submit; Complete is called only when the new factor has a positive
                        // id, and FactorID reports that id even if it is 0.
                        dbCon.SubmitChanges();
                        if (_factor.Factor_ID > 0)
                            Tr.Complete();
                        FactorID = _factor.Factor_ID;
                    }
                }
                // Runs after the transaction scope, outside it.
                SharedClassStatic.asan_dbAsan7_Shared.sp_UpdateProductLastFee(DateTime.Now.AddYears(100), FactorID, true);
            }
            catch (Exception x)
            {
                // Any exception is logged and 0 returned; the uncompleted scope rolls back.
                ClassExceptions.exeption(x, "");
                FactorID = 0;
            }
            return FactorID;
        }
        #endregion

        #region SaveFactorDetail

        /// <param name="DbCon"></param>
        /// <param name="_factor"></param>
        /// <param name="ReferID"></param>
        /// <param name="_FactorDetail"></param>
        /// <param name="_currencyAmout"></param>
        /// <param name="_currencyID"></param>
        /// <returns></returns>
        private int SaveFactorDetail(AccountingDataContextDataContext DbCon, Factor _factor, int? ReferID,
                                        ClassFactorDetail _FactorDetail, decimal? _currencyAmout, int _currencyID = 1)
        {
            // Copies one ClassFactorDetail into a FactorDetail, inserts and submits it at once,
            // then saves its packing list, serials and attributes and, when the user option is on,
            // the product's last fee. The generated row id is written back into
            // _FactorDetail.FactorDetail_ID. Serials and attributes are only queued and reach the
            // database with the caller's next SubmitChanges.
            int FactorDetailID = 0;
            try
            {
                FactorDetail FactorDeatail = new FactorDetail();
                // Setting the association, not just an id, lets the first row's submit insert the
                // queued header and fill the foreign key.
                FactorDeatail.Factor = _factor;
                // ReferID is the detail's own row type, e.g. Discount, not the factor's ReferID.
                FactorDeatail.FactorDetail_ReferFactoDetailID = ReferID;
                FactorDeatail.FactorDetail_ProductID = _FactorDetail.FactorDetail_ProductID;
                // The visitor is recorded only on rows with a positive visitor amount; others get
                // 0.
                FactorDeatail.FactorDetail_VisitorID = _FactorDetail.FactorDetail_VisitorAmount > 0 ? _factor.Factor_VisitorID : 0;
                FactorDeatail.FactorDetail_ProductUnit = _FactorDetail.FactorDetail_ProductUnit;

                // A store id of 0 is stored as null.
                FactorDeatail.FactorDetail_StoreID = _FactorDetail.FactorDetail_StoreID == 0 ? null : _FactorDetail.FactorDetail_StoreID;
                FactorDeatail.Factor_FinalStoreID = _FactorDetail.FinalStoreID;
                FactorDeatail.Factor_VisitorPercent = _FactorDetail.FactorDetail_VisitorPercent;
                FactorDeatail.Factor_VisitorAmount = _FactorDetail.FactorDetail_VisitorAmount;
                FactorDeatail.FactorDetail_Count = _FactorDetail.FactorDetail_Count;
                FactorDeatail.FactorDetail_TotalCurrencyAmount = _FactorDetail.FactorDetail_TotalCurrencyAmount;
                FactorDeatail.FactorDetail_DiscountPercent1 = _FactorDetail.FactorDetail_DiscountPercent;
                FactorDeatail.FactorDetail_DiscountAmount1 = _FactorDetail.FactorDetail_DiscountAmount;
                FactorDeatail.FactorDetail_ClearingDuration = _FactorDetail.FactorDetail_ClearingDuration;
                // Net unit fee: for ordinary rows with a positive count it is (total + discount +
                // second discount - (dues + tax)) / count, e.g. total 1050, discount 100, second
                // discount 0, dues 0, tax 150 and count 10 give 100. Discount and tax rows and
                // rows with count 0 or less keep the entered fee; a null in any operand makes the
                // result null.
                FactorDeatail.FactorDetail_FeeAmount =
                    (_FactorDetail.FactorDetail_ReferFactoDetailID != (int)Insert_Retail_SaleFactor.FactorDetailType.Discount
                    && _FactorDetail.FactorDetail_ReferFactoDetailID != (int)Insert_Retail_SaleFactor.FactorDetailType.Tax
                    && _FactorDetail.FactorDetail_ReferFactoDetailID != (int)Insert_Retail_SaleFactor.FactorDetailType.maliyat_bartab_arzeshafzoode) && _FactorDetail.FactorDetail_Count > 0 ?
                    (_FactorDetail.FactorDetail_TotalAmount + _FactorDetail.FactorDetail_DiscountAmount + _FactorDetail.FactorDetail_DiscountAmount2
                      - (_FactorDetail.FactorDetail_DuesAmount + _FactorDetail.FactorDetail_TaxAmount)) /
                      _FactorDetail.FactorDetail_Count : _FactorDetail.FactorDetail_Fee;
                // A display count of 0 falls back to the value already held in
                // FactorDetail_DisplayCount.
                FactorDeatail.FactorDetail_DisplayCount = _FactorDetail.DisplayCount == 0 ? _FactorDetail.FactorDetail_DisplayCount : _FactorDetail.DisplayCount;
                FactorDeatail.FactorDetail_DisplayFee = _FactorDetail.FactorDetail_Fee;
                FactorDeatail.FactorDetail_TotalAmount = _FactorDetail.FactorDetail_TotalAmount;
                FactorDeatail.FactorDetail_Description = _FactorDetail.FactorDetail_Description;
                FactorDeatail.FactorDetail_ExpireDate = _FactorDetail.ExpireDate;
                FactorDeatail.FactorDetail_DiscountPercent12 = _FactorDetail.FactorDetail_DiscountPercent2;
                FactorDeatail.FactorDetail_DiscountAmount12 = _FactorDetail.FactorDetail_DiscountAmount2;
                FactorDeatail.FactorDetail_TaxPercent = _FactorDetail.FactorDetail_TaxPercent;
                FactorDeatail.FactorDetail_TaxAmount = _FactorDetail.FactorDetail_TaxAmount;
                FactorDeatail.FactorDetail_DuesAmount = _FactorDetail.FactorDetail_DuesAmount;
                FactorDeatail.FactorDetail_DuesPercent = _FactorDetail.FactorDetail_DuesPercent;
                FactorDeatail.FactorDetail_CurrencyID = _currencyID;
                FactorDeatail.FactorDetail_CurrencyPrice = _currencyAmout;
                FactorDeatail.FactorDetail_HavaleDetailID = _FactorDetail.HavaleDetailID;
                FactorDeatail.FactorDetail_RowStore = _FactorDetail.FactorDetail_RowStore;
                FactorDeatail.FactorDetail_HavaleStore = _FactorDetail.FactorDetail_HavaleStore;
                FactorDeatail.FactorDetail_Length = _FactorDetail.FactorDetail_Length;
                FactorDeatail.FactorDetail_Width = _FactorDetail.FactorDetail_Width;
                FactorDeatail.FactorDetail_Heigth = _FactorDetail.FactorDetail_Height;
                FactorDeatail.FactorDetail_DetailCount = _FactorDetail.FactorDetail_DetailCount;
                FactorDeatail.FactorDetail_Fee_Unit2_PackingDetail = _FactorDetail.FactorDetail_Fee_unit2_packingDetail;
                FactorDeatail.FactorDetail_Count2 = _FactorDetail.FactorDetail_Count2;
                DbCon.FactorDetails.InsertOnSubmit(FactorDeatail);
                // Submitting per row gives FactorDetail_ID, which the packing list and the
                // write-back need.
                DbCon.SubmitChanges();
                _FactorDetail.FactorDetail_ID = FactorDeatail.FactorDetail_ID;
                // Packing lines are saved only for packed products with a non-empty list, under
                // the factor's ReferID or 0.
                if ((_FactorDetail.FactorDetail_ProductPacking || _FactorDetail.FactorDetail_ProductPacking3Unit) && _FactorDetail.FactorDetail_PackingList.Any())
                {
                    csPacking _packing = new csPacking();
                    _packing.SavePackingList(FactorDeatail, _FactorDetail.FactorDetail_PackingList, _factor.Factor_ReferID ?? 0, DbCon);
                }
                if (_FactorDetail.lstSerial != null && _FactorDetail.lstSerial.Count > 0)
                {
                    // A factor with no ReferID saves serials and attributes as Last_Sales.
                    SaveProductSerial(_FactorDetail.lstSerial, _factor.Factor_ReferID ?? (int)InsertFishFactor.ReferFactor.Last_Sales,
                        _factor.Factor_FactorDate ?? DateTime.Now, FactorDeatail, DbCon);
                }
                if (_FactorDetail.lstAttributeDynamic != null && _FactorDetail.lstAttributeDynamic.Count > 0)
                {
                    SaveProductAttributeDynamic(_FactorDetail.lstAttributeDynamic, _factor.Factor_ReferID ??
                        (int)InsertFishFactor.ReferFactor.Last_Sales,
                        FactorDeatail, DbCon);
                }
                #region SaveFee
                ClassUserOptions optionclass = new ClassUserOptions();
                // The user option UpdateProductFormFactor decides whether each saved row
                // overwrites the product's recorded sale or purchase fee.
                bool flagSaveFee = optionclass.CheckOption_BooleanValue((int)ClassUserOptions.Options.UpdateProductFormFactor, DbCon);
                if (flagSaveFee)
                {
                    SaveProductFee(_factor.Factor_ReferID ?? (int)InsertFishFactor.ReferFactor.Last_Sales, FactorDeatail, DbCon);
                }
                #endregion
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
            return FactorDetailID;

        }
        #endregion

        #region SaveProductFee
        /// <summary>
        /// Writes the row's net fee into the product: Last_Sales sets Product_PrimeryFiSale,
        /// Last_My sets Product_LastFeeBuy, other ReferIDs change nothing. The change is tracked
        /// and stored with the caller's next submit.
        /// </summary>
        public void SaveProductFee(int ReferID, FactorDetail FactorRow, AccountingDataContextDataContext DbCon)
        {
            try
            {

                var PR = DbCon.Products.Where(w => w.Product_ID == FactorRow.FactorDetail_ProductID).FirstOrDefault();
                if (ReferID == (int)InsertFishFactor.ReferFactor.Last_Sales)
                {
                    PR.Product_PrimeryFiSale = FactorRow.FactorDetail_FeeAmount;
                }
                else if (ReferID == (int)InsertFishFactor.ReferFactor.Last_My)
                {
                    PR.Product_LastFeeBuy = FactorRow.FactorDetail_FeeAmount;
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }
        #endregion

        #region SaveProductSerial
        /// <summary>
        /// Queues one ProductSerial per serial for the row and, when accepted, one guarantee per
        /// serial. Only Last_Sales looks up the product; if it has a positive guarantee duration
        /// the user is asked in a modal Yes/No box, once per detail row. With Yes, each serial's
        /// expiry is the factor date plus that many months, e.g. 18 months after the factor date;
        /// otherwise the expiry is the factor date itself.
        /// </summary>
        public void SaveProductSerial(List<csProductSerial> lstSerial, int ReferID, DateTime factorDate, FactorDetail FactorRow,
            AccountingDataContextDataContext DbCon)
        {
            try
            {
                
                var prGaranty = ReferID == (int)InsertFishFactor.ReferFactor.Last_Sales ? DbCon.Products.Where(w => w.Product_ID == FactorRow.FactorDetail_ProductID).FirstOrDefault() : null;
                bool flagGuaranty = false;
                if (prGaranty != null && prGaranty.Product_GuaranteeDuration != null && prGaranty.Product_GuaranteeDuration.Value > 0 &&
                    csAsanMessageBox.Show(prGaranty.Product_Name + " شامل " + prGaranty.Product_GuaranteeDuration + " ماه گارانتی است آیا میخواهید گارانتی نیز ثبت شود؟ ", "توجه",
                        MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    flagGuaranty = true;
                }
                List<ProductSerial> ls = lstSerial.Select(s =>
                    new ProductSerial()
                    {
                        FactorDetail = FactorRow,
                        ProductSerial_ID = s.SerialID,
                        ProductSerial_ReferID = ReferID,
                        ProductSerial_Serial = s.Serial,
                        ProductSerial_ExpireDate = flagGuaranty ? factorDate.AddMonths(prGaranty.Product_GuaranteeDuration.Value) : factorDate,
                        ProductSerial_Recycle = false,
                        ProductSerial_ProductID = s.ProductID,
                        ProductSerial_DateSet = DateTime.Now
                    }).ToList();
                DbCon.ProductSerials.InsertAllOnSubmit(ls);
                if (flagGuaranty)
                {
                    // Each guarantee points to its serial entity, starts on the factor date with
                    // price 0 and is stored with the serial on the next submit. DeleteFactorBase
                    // later recycles these through their serial, picking one with no factor detail
                    // id.
                    List<Guaranty> lstGauranty = ls.Select(g => new Guaranty()
                    {
                        Guaranty_DateSet = DateTime.Now,
                        Guaranty_StartDate = factorDate,
                        Guaranty_Description = "گارانتی هنگام خرید کالا",
                        Guaranty_Mounth = prGaranty.Product_GuaranteeDuration.Value,
                        Guaranty_Price = 0,
                        ProductSerial = g,
                        Guaranty_USID = SharedClassStatic.USID
                    }).ToList();
                    DbCon.Guaranties.InsertAllOnSubmit(lstGauranty);
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }
        #endregion

        #region SaveProductAttributeDynamic
        /// <summary>
        /// Queues one active FactorDetailAttribute per entry, linking the row entity to the
        /// attribute value id; nothing is submitted here.
        /// </summary>
        public void SaveProductAttributeDynamic(List<csDynamicAttributeProduct> lstAttribute, int ReferID, FactorDetail FactorRow,
                                                AccountingDataContextDataContext DbCon)
        {
            try
            {
                List<FactorDetailAttribute> lstFdAttr = lstAttribute.Select(s =>
                    new FactorDetailAttribute()
                    {
                        FactorDetail = FactorRow,
                        FactorDetailAttribute_AttributeValueID = s.AttributeVauleID,
                        FactorDetailAttribute_Recycle = false
                    }).ToList();
                DbCon.FactorDetailAttributes.InsertAllOnSubmit(lstFdAttr);
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }

        }
        #endregion

        #region UpdateStoreProduct
        /// <summary>
        /// Adds Count to the product's row in the store when Sale is false and subtracts it when
        /// true, creating the row on first use. Example: stored 20, Count 5 and Sale true leave 15;
        /// a new row from the same call starts at -5. A null stored count stays null. When
        /// attributes are given the same movement is applied to the StoreProductAttributes row for
        /// their value combination.
        /// </summary>
        public void UpdateStoreProduct(AccountingDataContextDataContext DbCon,
            bool Sale, int? ProductID, int? StoreID, decimal? Count, int? USID, DateTime? Dateset, List<csDynamicAttributeProduct> lstAttribute)
        {
            try
            {

                int storeproductid = 0;
                // The first matching row per product and store is the one adjusted.
                var PrStore = DbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == ProductID && w.StoreProduct_StorageID == StoreID).FirstOrDefault();
                if (PrStore == null)
                {
                    StoreProduct NewPrStore = new StoreProduct();
                    NewPrStore.StoreProduct_ProductID = ProductID;
                    NewPrStore.StoreProduct_StorageID = StoreID;
                    NewPrStore.StoreProduct_Count = !Sale ? Count : (Count == null ? (decimal?)null : -Count);
                    NewPrStore.StoreProduct_USID = USID;
                    NewPrStore.StoreProduct_DateSet = Dateset;
                    DbCon.StoreProducts.InsertOnSubmit(NewPrStore);
                    // The new row is submitted at once because its id keys the attribute row
                    // below; updates to an existing row are only tracked.
                    DbCon.SubmitChanges();
                    storeproductid = NewPrStore.StoreProduct_ID;
                }
                else
                {
                    PrStore.StoreProduct_Count = !Sale ? (PrStore.StoreProduct_Count) + Count : (PrStore.StoreProduct_Count) - Count;
                    PrStore.StoreProduct_USID = USID;
                    PrStore.StoreProduct_DateSet = Dateset;
                    storeproductid = PrStore.StoreProduct_ID;
                }
                #region Add Store Product Attribute

                if (lstAttribute != null && lstAttribute.Count > 0)
                {
                    // Each attribute value goes into slot 1, 2 or 3 by its attribute's
                    // StoreProductAttributeOrder; slots with no matching attribute stay 0, and a
                    // later value for the same slot replaces an earlier one.
                    int Av1 = 0, Av2 = 0, Av3 = 0;
                    foreach (var itematt in lstAttribute)
                    {
                        var AttleType = DbCon.Attributes.Where(w => w.Attribute_ID == itematt.AttributeID).Select(w =>
                             w.Attribute_StoreProductAttributeOrder).FirstOrDefault();

                        if (AttleType == (int)DocumentDynamicAttribute.StoreProductAttributeOrder.AttributeValue1)
                        {
                            Av1 = itematt.AttributeVauleID ?? 0;
                        }
                        else if (AttleType == (int)DocumentDynamicAttribute.StoreProductAttributeOrder.AttributeValue2)
                        {
                            Av2 = itematt.AttributeVauleID ?? 0;
                        }
                        else if (AttleType == (int)DocumentDynamicAttribute.StoreProductAttributeOrder.AttributeValue3)
                        {
                            Av3 = itematt.AttributeVauleID ?? 0;
                        }

                    }
                    // The combination (store product, slot 1, slot 2, slot 3) identifies the
                    // attribute stock row, e.g. (7, 12, 0, 0) for a product with one attribute in
                    // slot 1.
                    var PrStoreAttr = DbCon.StoreProductAttributes.Where(w => w.StoreProductAttribute_StoreProductID == storeproductid
                        && w.StoreProductAttribute_AV1 == Av1 && w.StoreProductAttribute_AV2 == Av2 && w.StoreProductAttribute_AV3 == Av3).FirstOrDefault();
                    if (PrStoreAttr == null)
                    {
                        StoreProductAttribute NewPrStoreAttr = new StoreProductAttribute();
                        NewPrStoreAttr.StoreProductAttribute_StoreProductID = storeproductid;
                        NewPrStoreAttr.StoreProductAttribute_AV1 = Av1;
                        NewPrStoreAttr.StoreProductAttribute_AV2 = Av2;
                        NewPrStoreAttr.StoreProductAttribute_AV3 = Av3;
                        // Same sign rule as the store row; a new row is submitted at once, an
                        // existing one is changed in place.
                        NewPrStoreAttr.StoreProductAttribute_Count = !Sale ? Count : (Count == null ? (decimal?)null : -Count);
                        DbCon.StoreProductAttributes.InsertOnSubmit(NewPrStoreAttr);
                        DbCon.SubmitChanges();
                    }
                    else
                    {
                        PrStoreAttr.StoreProductAttribute_Count = !Sale ? (PrStoreAttr.StoreProductAttribute_Count) + Count : (PrStoreAttr.StoreProductAttribute_Count) - Count;
                    }
                }

                #endregion
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }
        #endregion

        /// <summary>
        /// ذخیره کردن پیش فاکتور
        /// </summary>
        /// <param name="_pishfactor"></param>
        /// <param name="lstDeatail"></param>
        /// <param name="Currencyid"></param>
        /// <param name="CurrencyPrice"></param>
        /// <param name="ClearingDate"></param>
        /// <returns></returns>
        public int SavePishFactor(PishFactor _pishfactor, List<ClassFactorDetail> lstDeatail, int Currencyid, decimal CurrencyPrice, DateTime ClearingDate)
        {
            // Saves a pre-invoice in its own context without a TransactionScope and returns its
            // id, or 0 after showing an error. SavePishFactorBase submits each row itself, so the
            // submit here stores the attribute rows queued after the last row.
            int result = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    if (SavePishFactorBase(_pishfactor, lstDeatail, Currencyid, CurrencyPrice, ClearingDate, dbCon) > 0)
                    {
                        dbCon.SubmitChanges();
                        result = _pishfactor.PishFactor_ID;
                    }
                    else
                    {
                        csAsanMessageBox.Show("خطا در اضافه کردن پیش فاکتور", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        result = 0;
                    }
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// ذخیره پیش فاکتور
        /// </summary>
        /// <param name="_pishfactor"></param>
        /// <param name="lstDeatail"></param>
        /// <param name="Currencyid"></param>
        /// <param name="CurrencyPrice"></param>
        /// <param name="ClearingDate"></param>
        /// <param name="dbCon"></param>
        /// <returns></returns>
        public int SavePishFactorBase(PishFactor _pishfactor, List<ClassFactorDetail> lstDeatail, int Currencyid, decimal CurrencyPrice, DateTime ClearingDate, AccountingDataContextDataContext dbCon)
        {
            // Queues the header, then inserts and submits each row so its id can key its attribute
            // rows. The result is the header id set inside the loop, so an empty detail list
            // returns 0 and callers treat it as failure. Every row gets the same currency id and
            // rate.
            int result = 0;
            try
            {
                dbCon.PishFactors.InsertOnSubmit(_pishfactor);
                foreach (var item in lstDeatail)
                {
                    PishFactorDeatail pishDeatail = new PishFactorDeatail();
                    pishDeatail.PishFactor = _pishfactor;
                    pishDeatail.PishFactorDetail_ReferFactoDetailID = item.FactorDetail_ReferFactoDetailID;
                    pishDeatail.PishFactorDetail_ProductID = item.FactorDetail_ProductID;
                    pishDeatail.PishFactorDetail_ProductUnit = item.FactorDetail_ProductUnit;
                    // The row visitor comes from SelectVisitor, 0 when none is chosen.
                    pishDeatail.PishFactorDetail_VisitorID = item.SelectVisitor != null ? item.SelectVisitor.VisitorID : 0;

                    pishDeatail.PishFactorDetail_StoreID = item.FactorDetail_StoreID;
                    pishDeatail.PishFactorDetail_VisitorPercent = item.FactorDetail_VisitorPercent;
                    pishDeatail.PishFactorDetail_VisitorAmount = item.FactorDetail_VisitorAmount;
                    pishDeatail.PishFactorDetail_Count = item.FactorDetail_Count;
                    pishDeatail.PishFactorDetail_TotalCurrencyAmount = item.FactorDetail_TotalCurrencyAmount;
                    pishDeatail.PishFactorDetail_DiscountPercent1 = item.FactorDetail_DiscountPercent;
                    pishDeatail.PishFactorDetail_DiscountAmount1 = item.FactorDetail_DiscountAmount;
                    pishDeatail.PishFactorDetail_ClearingDuration = item.FactorDetail_ClearingDuration;
                    // Same net fee rule as SaveFactorDetail: (total + discount + second discount -
                    // (dues + tax)) / count for ordinary rows with a positive count, otherwise the
                    // entered fee.
                    pishDeatail.PishFactorDetail_FeeAmount =
                        (item.FactorDetail_ReferFactoDetailID != (int)Insert_Retail_SaleFactor.FactorDetailType.Discount
                    && item.FactorDetail_ReferFactoDetailID != (int)Insert_Retail_SaleFactor.FactorDetailType.Tax
                    && item.FactorDetail_ReferFactoDetailID != (int)Insert_Retail_SaleFactor.FactorDetailType.maliyat_bartab_arzeshafzoode) && item.FactorDetail_Count > 0 ?
                    (item.FactorDetail_TotalAmount + item.FactorDetail_DiscountAmount + item.FactorDetail_DiscountAmount2
                      - (item.FactorDetail_DuesAmount + item.FactorDetail_TaxAmount)) /
                      item.FactorDetail_Count : item.FactorDetail_Fee;
                    pishDeatail.PishFactorDetail_DisplayFee = item.FactorDetail_Fee;
                    pishDeatail.PishFactorDetail_TotalAmount = item.FactorDetail_TotalAmount;
                    pishDeatail.PishFactorDetail_DisplayCount = item.DisplayCount;
                    pishDeatail.PishFactorDetail_Description = item.FactorDetail_Description;
                    pishDeatail.PishFactorDetail_ExpireDate = item.ExpireDate;
                    pishDeatail.PishFactorDetail_DiscountPercent12 = item.FactorDetail_DiscountPercent2;
                    pishDeatail.PishFactorDetail_DiscountAmount12 = item.FactorDetail_DiscountAmount2;
                    pishDeatail.PishFactorDetail_TaxPercent = item.FactorDetail_TaxPercent;
                    pishDeatail.PishFactorDetail_TaxAmount = item.FactorDetail_TaxAmount;
                    pishDeatail.PishFactorDetail_DuesAmount = item.FactorDetail_DuesAmount;
                    pishDeatail.PishFactorDetail_DuesPercent = item.FactorDetail_DuesPercent;
                    pishDeatail.PishFactorDetail_CurrencyID = Currencyid;
                    pishDeatail.PishFactorDetail_CurrencyPrice = CurrencyPrice;
                    pishDeatail.PishFactorDetail_RowStore = item.FactorDetail_RowStore;
                    pishDeatail.PishFactorDetail_HavaleStore = item.FactorDetail_HavaleStore;
                    pishDeatail.PishFactorDetail_Count2 = item.FactorDetail_Count2;
                    dbCon.PishFactorDeatails.InsertOnSubmit(pishDeatail);
                    dbCon.SubmitChanges();
                    result = _pishfactor.PishFactor_ID;
                    if (item.lstAttributeDynamic != null && item.lstAttributeDynamic.Count > 0)
                    {
                        // Attribute rows use the row's id directly, which is why the row is
                        // submitted first.
                        var lstFdAttr = item.lstAttributeDynamic.Select(s =>
                    new PishFactorDetailAttribute()
                    {
                        PishFactorDetailAttribute_FacrorDetailID = pishDeatail.PishFactorDetail_ID,
                        PishFactorDetailAttribute_AttributeValueID = s.AttributeVauleID,
                        PishFactorDetailAttribute_Recycle = false
                    }).ToList();
                        dbCon.PishFactorDetailAttributes.InsertAllOnSubmit(lstFdAttr);
                    }
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
            return result;
        }

        /// <summary>
        /// ویرایش پیش فاکتور
        /// ذخیره پیش فاکتور
        /// </summary>
        /// <param name="_pishfactor"></param>
        /// <param name="lstDeatail"></param>
        /// <param name="Currencyid"></param>
        /// <param name="CurrencyPrice"></param>
        /// <param name="ClearingDate"></param>
        /// <param name="_pishfactorEdit"></param>
        /// <returns></returns>
        public int EditPishFactor(PishFactor _pishfactor, List<ClassFactorDetail> lstDeatail, int Currencyid, decimal CurrencyPrice, DateTime ClearingDate, PishFactor _pishfactorEdit)
        {
            // Replaces a pre-invoice: the stored one is recycled and _pishfactor saved new in one
            // TransactionScope, returning the new id. If the stored one is already recycled the
            // user is told and its old id, not 0, is returned with nothing changed. Either other
            // failure shows a message and returns 0 with the scope uncompleted.
            int result = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    using (TransactionScope Tr = new TransactionScope())
                    {
                        var PishIsDelete = dbCon.PishFactors.Where(w => w.PishFactor_Recycle == true && w.PishFactor_ID == _pishfactorEdit.PishFactor_ID).FirstOrDefault();
                        if (PishIsDelete != null)
                        {
                            new winAsanMessageBox("پیش فاکتور مورد نظر شما قبلا توسط شخص دیگری ویرایش گردیده است");
                            return result = _pishfactorEdit.PishFactor_ID;
                        }
                        {
                            // The recycle is only queued; SavePishFactorBase's per-row submits
                            // store it together with the new rows.
                            if (DeletePishFactorBase(_pishfactorEdit, dbCon))
                            {
                                if (SavePishFactorBase(_pishfactor, lstDeatail, Currencyid, CurrencyPrice, ClearingDate, dbCon) > 0)
                                {
                                    dbCon.SubmitChanges();
                                    result = _pishfactor.PishFactor_ID;
                                    Tr.Complete();
                                }
                                else
                                {
                                    csAsanMessageBox.Show("خطا در ویرایش کردن پیش فاکتور", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                    result = 0;
                                }
                            }
                            else
                            {
                                csAsanMessageBox.Show("خطا در اضافه کردن پیش فاکتور", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                result = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {

                ClassExceptions.exeption(x, "");
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// حذف کردن پیش فاکتور
        /// </summary>
        /// <param name="pishFactor"></param>
        /// <returns></returns>
        public bool DeletePishFactor(PishFactor pishFactor)
        {
            // Recycles a pre-invoice in its own context and stores it with one submit; no
            // transaction scope is opened.
            bool flag = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    if (DeletePishFactorBase(pishFactor, dbCon))
                    {
                        dbCon.SubmitChanges();
                        flag = true;
                    }
                    else
                    {
                        csAsanMessageBox.Show("خطا در حذف پیش فاکتور", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        flag = false;
                    }
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// حذف پیش فاکتور
        /// </summary>
        /// <param name="pishFactor"></param>
        /// <param name="dbCon"></param>
        /// <returns></returns>
        private bool DeletePishFactorBase(PishFactor pishFactor, AccountingDataContextDataContext dbCon)
        {
            // Soft delete: the tracked row is marked recycled with user and time. Nothing is
            // submitted, and an unknown id throws into the catch and returns false.
            bool DeleteFactor = false;
            try
            {
                var PfPrev = dbCon.PishFactors.Where(w => w.PishFactor_ID == pishFactor.PishFactor_ID).FirstOrDefault();
                PfPrev.PishFactor_Recycle = true;
                PfPrev.PishFactor_RecycleUSID = SharedClassStatic.USID;
                PfPrev.Factor_RecycleDateSet = DateTime.Now;
                DeleteFactor = true;
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
            return DeleteFactor;
        }


        #region Delete Factor

        /// <summary>
        /// حذف کردن فاکتور
        /// </summary>
        /// <param name="FactorPrev"></param>
        /// <param name="lstStore"></param>
        /// <param name="isDelete"></param>
        /// <param name="_IsHavaleFinishCancel"></param>
        /// <returns></returns>
        public bool DeleteFactor(Factor FactorPrev, List<SharedDLL.classes.csStoreProduct> lstStore = null, bool isDelete = false,
            bool _IsHavaleFinishCancel = false)
        {
            // Soft-deletes a factor in its own TransactionScope: optionally drops the type 1
            // havale produce row, reverses the factor through DeleteFactorBase and, when the
            // option allows, resets the pre-invoice it came from. Returns true only after
            // Complete. The product fee procedure runs afterwards, outside the scope, also when
            // the delete failed.
            bool flag = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    using (TransactionScope Tr = new TransactionScope())
                    {

                        // Reloaded through this context so DeleteFactorBase's changes are tracked.
                        var FactorPrev2 = dbCon.Factors.Where(w => w.Factor_ID == FactorPrev.Factor_ID).FirstOrDefault();

                        if (_IsHavaleFinishCancel)
                        {
                            var HavaleProduce = dbCon.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_HavaleID == FactorPrev.Factor_HavaleID && w.HavaleFactorProduce_Type == 1).FirstOrDefault();
                            dbCon.HavaleFactorProduces.DeleteOnSubmit(HavaleProduce);
                        }
                        if (DeleteFactorBase(FactorPrev2, dbCon, lstStore, isDelete))
                        {
                            //بازیابی فاکتور های پیش فاکتور
                            ClassUserOptions optaion = new ClassUserOptions();
                            // The option AccessDeletedPreFactorsfordrafting decides whether
                            // deleting a factor frees the pre-invoice linked to it or to an
                            // earlier version of it.
                            bool IsAccessDelete = optaion.CheckOption_BooleanValue((int)ClassUserOptions.Options.AccessDeletedPreFactorsfordrafting, dbCon);
                            if (IsAccessDelete)
                            {
                                FindFactorIdFirst(dbCon, FactorPrev);
                            }
                            dbCon.SubmitChanges();
                            Tr.Complete();
                            flag = true;
                        }
                        else
                        {
                            csAsanMessageBox.Show("خطا در حذف فاکتور", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            flag = false;
                        }
                    }
                    SharedClassStatic.asan_dbAsan7_Shared.sp_UpdateProductLastFee(DateTime.Now.AddYears(100), FactorPrev.Factor_ID, true);
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// آپدیت کردن پیش فاکتور در صورت فاکتور ریسایکل شده باشد
        /// </summary>
        /// <param name="dbCon"></param>
        /// <param name="_factorPrev"></param>
        private void FindFactorIdFirst(AccountingDataContextDataContext dbCon, Factor _factorPrev)
        {
            //بازیابی فاکتورهای پیش فاکتور
            var Factpre = dbCon.PishFactors.Where(a => a.PishFactor_FactorID == _factorPrev.Factor_ID && (a.PishFactor_Recycle == false || a.PishFactor_Recycle == null)).FirstOrDefault();
            // Looks for an active pre-invoice pointing at this factor; if there is none it follows
            // Factor_EditID to the version this one replaced and tries again, until a pre-invoice
            // is found or the chain ends. Example: factor 30 replaced 25 and the pre-invoice
            // points to 25, so that pre-invoice is reset. The found pre-invoice returns to status
            // 0 with its factor, definite user and confirmation date cleared, and is submitted at
            // once.
            if (Factpre == null)
            {

                var FactIsEdit = dbCon.Factors.Where(a => a.Factor_ID == _factorPrev.Factor_EditID).FirstOrDefault();
                if (FactIsEdit != null)
                    FindFactorIdFirst(dbCon, FactIsEdit);
            }
            else
            {
                Factpre.PishFactor_Status = 0;
                Factpre.PishFactor_FactorID = null;
                Factpre.PishFactor_UserDefiniteID = null;
                Factpre.PishFactor_ConfirmedDate = null;
                dbCon.SubmitChanges();
            }
        }

        /// <summary>
        /// حذف فاکتور
        /// </summary>
        /// <param name="FactorPrev"></param>
        /// <param name="dbCon"></param>
        /// <param name="lstStore"></param>
        /// <param name="isDelete"></param>
        /// <returns></returns>
        public bool DeleteFactorBase(Factor FactorPrev, AccountingDataContextDataContext dbCon, List<SharedDLL.classes.csStoreProduct> lstStore = null, bool isDelete = false)
        {
            // Reverses a factor without a final submit: the header, its document, serials, their
            // guarantees with no detail id and row attributes are marked recycled, ledger and
            // customer balances are wound back and stock is moved back. isDelete also removes the
            // factor's receipt links. The caller submits and completes the transaction;
            // UpdateStoreProduct may already submit new store rows.
            bool DeleteFactor = false;
            try
            {
                FactorPrev.Factor_Recycle = true;
                FactorPrev.Factor_RecycleUSID = SharedClassStatic.USID;
                FactorPrev.Factor_RecycleDateSet = DateTime.Now;

                #region دریافت و پرداخت

                if (isDelete)
                {
                    // Only a full delete removes FactorRecive rows; an edit keeps them on the old
                    // factor id.
                    var factRec = dbCon.FactorRecives.Where(w => w.FactorRecive_FactorID == FactorPrev.Factor_ID).ToList();
                    if (factRec.Count > 0)
                        dbCon.FactorRecives.DeleteAllOnSubmit(factRec);
                }


                #endregion

                //*************************** Accounting Document *************************************************
                var AccDoc = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == FactorPrev.Factor_AccountDocID).FirstOrDefault();
                // Ledger and customer balances are reversed only when the factor has a document.
                if (AccDoc != null)
                {
                    //1- find AccoDetal Factor
                    var AccDocDetail = dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == FactorPrev.Factor_AccountDocID).ToList();
                    //2-Accounting Document Recycle
                    AccDoc.AccountingDocument_Recycle = true;
                    AccDoc.AccountingDocument_RecycleUSID = SharedClassStatic.USID;
                    AccDoc.AccountingDocument_RecycleDateSet = DateTime.Now;
                    foreach (var item in AccDocDetail)
                    {
                        var codef = dbCon.Codings.Where(w => w.Coding_Coding == item.AccountingDocDetail_Coding && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                        if (codef != null)
                        {
                            // Each line is undone on its coding: a debit line subtracts its
                            // amount, otherwise a credit line adds its amount, e.g. remained 1200
                            // with a debit of 500 becomes 700. Lines whose coding is recycled or
                            // not found are skipped.
                            if (item.AccountingDocDetail_DebtorAmount != null && item.AccountingDocDetail_DebtorAmount != 0)
                                codef.Coding_Remained = codef.Coding_Remained - (item.AccountingDocDetail_DebtorAmount ?? 0);
                            else if (item.AccountingDocDetail_CreditorAmount != null)
                                codef.Coding_Remained = codef.Coding_Remained + (item.AccountingDocDetail_CreditorAmount ?? 0);
                        }
                    }
                    //3- Update Customer Remainted
                    if (FactorPrev.Factor_CustomerID > 0)
                    {
                        var cus = dbCon.Customers.Where(c => c.Customer_ID == FactorPrev.Factor_CustomerID).FirstOrDefault();
                        if (cus != null)
                        {
                            // The customer balance moves by the factor total: Last_My, 32 and
                            // Last_Order add it back; Last_Sales, 31, Last_Factor_Proforma and
                            // Last_Sales_Installment subtract it. A null balance becomes 0 instead
                            // of staying null.
                            if (FactorPrev.Factor_ReferID == (int)InsertFishFactor.ReferFactor.Last_My
                                || FactorPrev.Factor_ReferID == 32
                                || FactorPrev.Factor_ReferID == (int)InsertFishFactor.ReferFactor.Last_Order)
                            {
                                cus.Customer_Remained = cus.Customer_Remained != null ? cus.Customer_Remained + FactorPrev.Factor_TotalAmount : 0;
                            }
                            else if (FactorPrev.Factor_ReferID == (int)InsertFishFactor.ReferFactor.Last_Sales
                                || FactorPrev.Factor_ReferID == 31
                                || FactorPrev.Factor_ReferID == (int)InsertFishFactor.ReferFactor.Last_Factor_Proforma
                                || FactorPrev.Factor_ReferID == (int)InsertFishFactor.ReferFactor.Last_Sales_Installment)
                            {
                                cus.Customer_Remained = cus.Customer_Remained != null ? cus.Customer_Remained - FactorPrev.Factor_TotalAmount : 0;
                            }
                        }
                    }
                }
                //************************** Product Serial ************************************
                var lstPS = dbCon.ProductSerials.Where(w => w.FactorDetail.FactorDetail_FactorID == FactorPrev.Factor_ID).ToList();
                // Serials are found through their row's factor id, so every serial saved with this
                // factor is recycled.
                foreach (var item in lstPS)
                {
                    item.ProductSerial_Recycle = true;
                    item.ProductSerial_RecycleDateSet = DateTime.Now;
                    item.ProductSerial_RecycleUSID = SharedClassStatic.USID;
                    //Delete Guarantee
                    if (item.Guaranties != null && item.Guaranties.Any())
                    {
                        // Per serial only the first active guarantee with no factor detail id is
                        // recycled, which is the kind SaveProductSerial creates; guarantees
                        // recorded through SaveGuranty carry a detail id and are kept.
                        var G = item.Guaranties.Where(w => w.Guaranty_FactorDetailID == null && (w.Guaranty_Recycle == null || w.Guaranty_Recycle == false)).FirstOrDefault();
                        if (G != null)
                        {
                            G.Guaranty_Recycle = true;
                            G.Guaranty_RecycleDate = DateTime.Now;
                            G.Guaranty_RecycleUSID = SharedClassStatic.USID;
                        }
                    }
                }

                // The attribute rows are flagged here, while the loop below still reads them
                // through FactorDetailAttributes to rebuild the stock slots.
                var lstAttt = dbCon.FactorDetailAttributes.Where(w => w.FactorDetail.FactorDetail_FactorID == FactorPrev.Factor_ID).ToList();
                foreach (var item in lstAttt)
                {
                    item.FactorDetailAttribute_Recycle = true;
                }
                //************************* Facor Deatil And Update Store Product
                var lstFactorDetail = dbCon.FactorDetails.Where(w => w.FactorDetail_FactorID == FactorPrev.Factor_ID).ToList();
                foreach (var item in lstFactorDetail)
                {
                    // The same five ReferIDs as RecordPrice in SaveFactorBase, but passed without
                    // negation as Sale, so a purchase that added 5 now subtracts 5 and a sale that
                    // removed 5 adds it back.
                    bool datasale = false;
                    if (FactorPrev.Factor_ReferID == 1
                        || FactorPrev.Factor_ReferID == 32
                        || FactorPrev.Factor_ReferID == 34
                        || FactorPrev.Factor_ReferID == 37
                        || FactorPrev.Factor_ReferID == 51)
                        datasale = true;

                    // Attributes are rebuilt from the stored rows so the reversal hits the same
                    // attribute stock row the save used.
                    List<csDynamicAttributeProduct> lstAttribute = new List<csDynamicAttributeProduct>();
                    foreach (var itematt in item.FactorDetailAttributes)
                    {
                        var Attlue = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.FactorDetailAttribute_AttributeValueID).FirstOrDefault();
                        csDynamicAttributeProduct av = new csDynamicAttributeProduct()
                        {
                            AttributeID = Attlue.AttributeVlue_Attribute_ID ?? 0,
                            AttributeVauleID = itematt.FactorDetailAttribute_AttributeValueID
                        };
                        lstAttribute.Add(av);
                    }
                    UpdateStoreProduct(dbCon, datasale, item.FactorDetail_ProductID, item.FactorDetail_StoreID, item.FactorDetail_Count, SharedClassStatic.USID, DateTime.Now, lstAttribute);
                    // Packing lines of each row are recycled as well.
                    new csPacking().RecyclePacking(dbCon, item.FactorDetail_ID);
                }

                DeleteFactor = true;
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                DeleteFactor = false;
            }
            return DeleteFactor;

        }
        #endregion

        #region CancelPishFactor_Status

        /// <summary>
        /// تنظیم کردن وضعیت پیش فاکتور
        /// </summary>
        /// <param name="pishFactorId"></param>
        /// <param name="Status"></param>
        /// <param name="UserId"></param>
        /// <param name="Factor_ID"></param>
        /// <param name="dbCon1"></param>
        /// <returns></returns>
        public bool SetPishFactor_Status(int pishFactorId, int Status, int UserId, int Factor_ID, AccountingDataContextDataContext dbCon1 = null)
        {
            // Sets the pre-invoice status and factor id, then stamps confirm user and date for
            // FactureTaeed and FactuorDar_Entezar, or definite user and date for
            // FactoreRadifShode; other statuses only change status and id. Given dbCon1 the change
            // is submitted on the caller's context and joins its transaction; an unknown id throws
            // and returns false.
            bool result = false;
            try
            {
                if (dbCon1 != null)
                {
                    var res = dbCon1.PishFactors.Where(w => w.PishFactor_ID == pishFactorId).FirstOrDefault();
                    res.PishFactor_Status = Status;
                    res.PishFactor_FactorID = Factor_ID;
                    switch (Status)
                    {
                        case ((int)InsertFishFactor.StatusPishFactor.FactureTaeed):
                        case ((int)InsertFishFactor.StatusPishFactor.FactuorDar_Entezar):
                            res.PishFactor_UserConfirmID = UserId;
                            res.PishFactor_VerifiedDate = DateTime.Now;
                            break;
                        case ((int)InsertFishFactor.StatusPishFactor.FactoreRadifShode):
                            res.PishFactor_UserDefiniteID = UserId;
                            res.PishFactor_ConfirmedDate = DateTime.Now;
                            break;
                    }
                    dbCon1.SubmitChanges();
                    result = true;
                }
                else
                {
                    // Same steps on a context of its own, submitted outside any transaction the
                    // caller holds.
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        var res = dbCon.PishFactors.Where(w => w.PishFactor_ID == pishFactorId).FirstOrDefault();
                        res.PishFactor_Status = Status;
                        res.PishFactor_FactorID = Factor_ID;
                        switch (Status)
                        {
                            case ((int)InsertFishFactor.StatusPishFactor.FactureTaeed):
                            case ((int)InsertFishFactor.StatusPishFactor.FactuorDar_Entezar):
                                res.PishFactor_UserConfirmID = UserId;
                                res.PishFactor_VerifiedDate = DateTime.Now;
                                break;
                            case ((int)InsertFishFactor.StatusPishFactor.FactoreRadifShode):
                                res.PishFactor_UserDefiniteID = UserId;
                                res.PishFactor_ConfirmedDate = DateTime.Now;
                                break;
                        }
                        dbCon.SubmitChanges();
                        result = true;
                    }
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                result = false;
            }
            return result;

        }

        #region Save Guranty
        /// <summary>
        /// ذخیره کردن گارانتی و تغییر دادن کالا براساس سریال
        /// </summary>
        /// <param name="_factor"></param>
        /// <param name="lstDeatail"></param>
        /// <param name="_csCodingfloatRefer"></param>
        /// <param name="garanti"></param>
        /// <param name="ReferID"></param>
        /// <param name="TotalAmountFactor"></param>
        /// <param name="idCurrency"></param>
        /// <param name="CurrencyPrice"></param>
        /// <param name="SerialID"></param>
        /// <param name="_ExpireDate"></param>
        /// <param name="DocumentTypeID"></param>
        /// <returns></returns>
        public bool SaveGuranty(Factor _factor, List<ClassFactorDetail> lstDeatail,
            List<csCodingfloatRefer> _csCodingfloatRefer, Guaranty garanti, int ReferID, decimal TotalAmountFactor,
            int idCurrency, decimal CurrencyPrice, int SerialID, DateTime? _ExpireDate, out int FactorID, int DocumentTypeID = 1)
        {
            // Saves a guarantee factor and its guarantee in one TransactionScope: SaveFactorBase
            // with both floating codings 0 and no havale, then the guarantee, the serial's new
            // expiry, a log entry and the document link. Returns true once the save succeeds
            // without exception; FactorID receives the new factor id.
            decimal _AccountNum = 0;
            FactorID = 0;
            bool added = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    using (TransactionScope Tr = new TransactionScope())
                    {

                        AccountingDocument Documneta2 = new AccountingDocument();
                        Documneta2.AccountingDocument_USID = SharedClassStatic.USID;
                        Documneta2.AccountingDocument_ReferID = ReferID;
                        Documneta2.AccountingDocument_DocumentType = DocumentTypeID > 0 ? DocumentTypeID : 1;
                        Documneta2.AccountingDocument_DateDoc = _factor.Factor_FactorDate.Value;
                        Documneta2.AccountingDocument_DateSet = _factor.Factor_DateSet.Value;
                        Documneta2.AccountingDocument_Recycle = false;
                        Documneta2.AccountingDocument_Description = _factor.Factor_Description;
                        string save = SaveFactorBase( dbCon, _factor, 0, 0, lstDeatail, _csCodingfloatRefer, Documneta2, ReferID,
                              0, "", TotalAmountFactor, idCurrency, CurrencyPrice, out FactorID, out _AccountNum, null, DocumentTypeID);
                        if (save != "")
                        {
                            dbCon.SubmitChanges();
                            // The new guarantee is attached to the highest detail id of the factor
                            // this save has just inserted.
                            int? FactorDetailMaxID = dbCon.FactorDetails.Where(w => w.FactorDetail_FactorID == _factor.Factor_ID).OrderByDescending(o => o.FactorDetail_ID).Select(s => s.FactorDetail_ID).FirstOrDefault();
                            garanti.Guaranty_FactorDetailID = FactorDetailMaxID;

                            var Pr = dbCon.ProductSerials.Where(w => w.ProductSerial_ID == SerialID).FirstOrDefault();
                            // The serial takes the expiry passed in, which may be null; a serial
                            // id with no row throws into the catch and the method returns false.
                            Pr.ProductSerial_ExpireDate = _ExpireDate;
                            dbCon.Guaranties.InsertOnSubmit(garanti);
                            dbCon.SubmitChanges();
                            SharedDLL.classes.ClassSettings sr = new SharedDLL.classes.ClassSettings();

                            // The log entry uses the guarantee id, which exists after the previous
                            // submit.
                            sr.SaveLog((int)ClassReportCommand.eventop.AddGuaranty,
                                garanti.Guaranty_ID, null,
                                null, null, null, dbCon);
                            // A third submit stores the factor-document link.
                            _factor.Factor_AccountDocID = Documneta2.AccountingDocument_ID;
                            Documneta2.AccountingDocument_Number = _factor.Factor_ID;
                            dbCon.SubmitChanges();
                            if (_factor.Factor_ID > 0)
                                Tr.Complete();
                            added = true;
                            FactorID = _factor.Factor_ID;
                            added = true;
                        }
                    }
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                added = false;
            }
            return added;
        }

        /// <summary>
        /// حدف گارانتی
        /// </summary>
        /// <param name="garantyID"></param>
        /// <returns></returns>
        public bool DeleteGuaranty(int garantyID)
        {
            // Recycles one guarantee and logs it in a TransactionScope; an unknown id still
            // reports success because DeleteGuarantyBase accepts null.
            bool flag = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    using (TransactionScope Tr = new TransactionScope())
                    {
                        var garat = dbCon.Guaranties.Where(w => w.Guaranty_ID == garantyID).FirstOrDefault();
                        if (DeleteGuarantyBase(garat, dbCon))
                        {
                            dbCon.SubmitChanges();
                            new SharedDLL.classes.ClassSettings().SaveLog((int)ClassReportCommand.eventop.DeleteGuaranty,
                                garantyID, null, null, null, null, dbCon);
                            Tr.Complete();
                            flag = true;
                        }
                        else
                        {
                            csAsanMessageBox.Show("خطا در حذف گارانتی", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            flag = false;
                        }
                    }
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        ///حذف گارانتی
        /// </summary>
        /// <param name="GuarantyPrev"></param>
        /// <param name="dbCon"></param>
        /// <returns></returns>
        public bool DeleteGuarantyBase(Guaranty GuarantyPrev, AccountingDataContextDataContext dbCon)
        {
            // Marks the guarantee recycled with time and user; null is accepted and still reported
            // as success, and nothing is submitted here.
            bool flag = false;
            try
            {
                if (GuarantyPrev != null)
                {
                    GuarantyPrev.Guaranty_Recycle = true;
                    GuarantyPrev.Guaranty_RecycleDate = DateTime.Now;
                    GuarantyPrev.Guaranty_RecycleUSID = SharedClassStatic.USID;
                }
                flag = true;
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                flag = false;
            }
            return flag;
        }
        #endregion
        /// <summary>
        ///ویرایش گارانتی
        /// </summary>
        /// <param name="_factorPrev"></param>
        /// <param name="_factor"></param>
        /// <param name="lstDeatail"></param>
        /// <param name="_csCodingfloatRefer"></param>
        /// <param name="gauranty"></param>
        /// <param name="guaranty_Id"></param>
        /// <param name="ReferID"></param>
        /// <param name="RequestID"></param>
        /// <param name="NetTotalAmountFactor"></param>
        /// <param name="TotalAmountFactor"></param>
        /// <param name="idCurrency"></param>
        /// <param name="CurrencyPrice"></param>
        /// <param name="DocumentTypeID"></param>
        /// <returns></returns>
        public bool EditGauranti(Factor _factorPrev, Factor _factor, List<ClassFactorDetail> lstDeatail,
            List<csCodingfloatRefer> _csCodingfloatRefer, Guaranty gauranty, int guaranty_Id, int ReferID, string RequestID,
               decimal NetTotalAmountFactor, decimal TotalAmountFactor, int idCurrency, decimal CurrencyPrice
                                               , out int FactorID, int DocumentTypeID = 1)
        {
            // Edits a guarantee factor the way EditFactor edits a factor: recycle the stored
            // factor, save _factor anew with the old document's IDCode, then recycle the old
            // guarantee and insert the replacement. There is no havale handling and no
            // IDCode-based branching, so SaveFactorBase runs for any ReferID. Returns true with
            // the new FactorID when the end is reached without exception.
            bool flag = false;

            decimal _AccountNum = 0;
            FactorID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    using (TransactionScope Tr = new TransactionScope())
                    {
                        // As in EditFactor, an already recycled factor stops the edit before
                        // anything changes.
                        var FactorIsDelete = dbCon.Factors.Where(w => w.Factor_Recycle == true && w.Factor_ID == _factorPrev.Factor_ID).FirstOrDefault();
                        if (FactorIsDelete != null)
                        {
                            new winAsanMessageBox("فاکتور مورد نظر شما قبلا توسط شخص دیگری ویرایش گردیده است");
                            return false;
                        }
                        _factorPrev = dbCon.Factors.Where(w => w.Factor_ID == _factorPrev.Factor_ID && (w.Factor_Recycle == null || w.Factor_Recycle == false)).FirstOrDefault();

                        bool flagEdit = DeleteFactorBase(_factorPrev, dbCon);
                        AccountingDocument Documneta2 = new AccountingDocument();
                        decimal? _IDCode = null;
                        // For 34 to 38 the document header stays empty and IDCode null; otherwise
                        // the old document must exist or the IDCode access throws into the catch.
                        if (ReferID != 34
                            && ReferID != 35
                            && ReferID != 36
                            && ReferID != 37
                            && ReferID != 38)
                        {
                            Documneta2.AccountingDocument_USID = SharedClassStatic.USID;
                            Documneta2.AccountingDocument_ReferID = ReferID;
                            Documneta2.AccountingDocument_DocumentType = DocumentTypeID > 0 ? DocumentTypeID : 1;
                            Documneta2.AccountingDocument_DateDoc = _factor.Factor_FactorDate.Value;
                            Documneta2.AccountingDocument_DateSet = _factor.Factor_DateSet.Value;
                            Documneta2.AccountingDocument_Recycle = false;
                            Documneta2.AccountingDocument_RecycleID = _factorPrev.Factor_AccountDocID;
                            Documneta2.AccountingDocument_Description = _factor.Factor_Description;
                            _IDCode = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == _factorPrev.Factor_AccountDocID).FirstOrDefault().AccountingDocument_IDCode;
                        }
                        string save = SaveFactorBase( dbCon, _factor, 0, 0, lstDeatail, _csCodingfloatRefer, Documneta2,
                            ReferID, _IDCode, RequestID, TotalAmountFactor, idCurrency, CurrencyPrice,
                                out FactorID, out _AccountNum, null, DocumentTypeID);
                        // A failed delete or save shows a message and returns false with the scope
                        // uncompleted, rolling both back.
                        if (flagEdit && save != "")
                        {
                            dbCon.SubmitChanges();
                        }
                        else
                        {
                            csAsanMessageBox.Show("خطا در حذف فاکتور", "توجه", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return false;
                        }
                        var Garant = dbCon.Guaranties.Where(w => w.Guaranty_ID == guaranty_Id).FirstOrDefault();
                        if (DeleteGuarantyBase(Garant, dbCon))
                        {
                            // The replacement guarantee is linked to the highest detail id of the
                            // factor that was just saved again.
                            var MaxFactorDetail = dbCon.FactorDetails.Where(w => w.FactorDetail_FactorID == _factor.Factor_ID).Max(w => w.FactorDetail_ID);
                            gauranty.Guaranty_FactorDetailID = MaxFactorDetail;
                            dbCon.Guaranties.InsertOnSubmit(gauranty);
                            dbCon.SubmitChanges();
                            SharedDLL.classes.ClassSettings sr = new SharedDLL.classes.ClassSettings();

                            // The log holds the old guarantee id and the new one.
                            sr.SaveLog((int)ClassReportCommand.eventop.EditGuaranty,
                                guaranty_Id, 0,
                                gauranty.Guaranty_ID, null, null, dbCon);
                        }
                        _factor.Factor_AccountDocID = Documneta2.AccountingDocument_ID;
                        Documneta2.AccountingDocument_Number = _factor.Factor_ID;
                        dbCon.SubmitChanges();
                        if (_factor.Factor_ID > 0)
                            Tr.Complete();
                        flag = true;
                        FactorID = _factor.Factor_ID;
                        return flag;
                    }
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                return flag;
            }
        }
        #endregion

        #region SaveEstelam
        /// <summary>
        /// ذخیره استعلام گارانتی
        /// </summary>
        /// <param name="estelam"></param>
        /// <returns></returns>
        public bool SaveEstalam(EstelamGuaranty estelam)
        {
            // Inserts a guarantee inquiry, submits so its id exists, then logs that id.
            bool flag = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    dbCon.EstelamGuaranties.InsertOnSubmit(estelam);
                    dbCon.SubmitChanges();
                    new SharedDLL.classes.ClassSettings().SaveLog((int)ClassReportCommand.eventop.AddEstelamGuaranty,
                        estelam.EstelamGuaranty_ID, null, null, null, null, dbCon);
                    flag = true;
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                flag = false;
            }
            return flag;
        }

        #endregion

        #region Save And Update and Delete  Factorgroup for Cheque


        /// <summary>
        /// ذخیره گروه فاکتور برای چک
        /// </summary>
        /// <param name="factorgroup"></param>
        /// <returns></returns>
        public bool SaveFactorChequGroup(FactorGroup factorgroup)
        {
            // Inserts a factor group and logs it once it has an id; the group's StartNumber and
            // EndNumber are the range GetFactorNumber numbers within.
            bool flag = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    dbCon.FactorGroups.InsertOnSubmit(factorgroup);
                    dbCon.SubmitChanges();
                    new SharedDLL.classes.ClassSettings().SaveLog((int)ClassReportCommand.eventop.AddEstelamGuaranty,
                        factorgroup.FactorGroup_ID, null, null, null, null, dbCon);
                    flag = true;
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// تغییر وضعیت گروه فاکتور به غیر فعال برای چک
        /// </summary>
        /// <param name="factorgroupid"></param>
        public void changeNoActiveFactorGroup(int factorgroupid)
        {
            // Clears the active flag; an unknown id throws and is only logged.
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var factorgroup = dbCon.FactorGroups.Where(w => w.FactorGroup_ID == factorgroupid).FirstOrDefault();
                    factorgroup.FactorGroup_isActive = false;
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }

        /// <summary>
        /// تغییر وضعیت گروه فاکتور به فعال برای چک
        /// </summary>
        /// <param name="factorgroupid"></param>
        public void changeActiveFactorGroup(int factorgroupid)
        {
            // Sets the active flag; an unknown id throws and is only logged.
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var factorgroup = dbCon.FactorGroups.Where(w => w.FactorGroup_ID == factorgroupid).FirstOrDefault();
                    factorgroup.FactorGroup_isActive = true;
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }

        /// <summary>
        /// حذف گروه فاکتور برای چک
        /// </summary>
        /// <param name="factorgroupid"></param>
        /// <returns></returns>
        public bool DeleteFactorGroup(int factorgroupid)
        {
            // Soft delete: the row stays and is marked recycled with time and user; an unknown id
            // returns false.
            bool flag = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var factorGroup = dbCon.FactorGroups.Where(w => w.FactorGroup_ID == factorgroupid).FirstOrDefault();
                    factorGroup.FactorGroup_Recycle = true;
                    factorGroup.FactorGroup_RecycleDateSet = DateTime.Now;
                    factorGroup.FactorGroup_RecycleUSID = SharedClassStatic.USID;
                    dbCon.SubmitChanges();
                    flag = true;
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// تغییر گروه فاکتور پیش فرض برای چک
        /// </summary>
        /// <param name="factorgroupid"></param>
        public void ChangeDefaultFactorGroup(int factorgroupid)
        {
            // Makes this group the only default among active groups sharing its ReferID: other
            // defaults are cleared and this one set in a single submit, e.g. groups 4 and 6 of one
            // ReferID with 4 default, choosing 6 leaves only 6 default. Recycled groups are not
            // touched.
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var factorgroup = dbCon.FactorGroups.Where(w => w.FactorGroup_ID == factorgroupid).FirstOrDefault();
                    var factorgroups = dbCon.FactorGroups.Where(w => w.FactorGroup_ReferID == factorgroup.FactorGroup_ReferID && w.FactorGroup_isDefault == true && w.FactorGroup_ID != factorgroup.FactorGroup_ID && (w.FactorGroup_Recycle == false || w.FactorGroup_Recycle == null)).ToList();
                    foreach (var item in factorgroups)
                    {
                        item.FactorGroup_isDefault = false;
                    }
                    factorgroup.FactorGroup_isDefault = true;
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }
        #endregion

        #region Cancel PishFactor
        /// <summary>
        /// لغو کردن وضعیت پیش فاکتورفاکتور
        /// </summary>
        /// <param name="pishFactorId"></param>
        /// <param name="UserId"></param>
        /// <param name="dbCon1"></param>
        /// <returns></returns>
        public bool CancelPishFactor_Status(int pishFactorId, int UserId, AccountingDataContextDataContext dbCon1 = null)
        {
            // With a context passed in, the status is reset to New unconditionally, confirm and
            // definite users cleared and the failed verification stamped. Without one, this
            // happens only when the status is FactureTaeed; any other status returns false and
            // changes nothing.
            bool result = false;
            try
            {
                if (dbCon1 != null)
                {
                    var res = dbCon1.PishFactors.Where(w => w.PishFactor_ID == pishFactorId).FirstOrDefault();
                    res.PishFactor_Status = (int)InsertFishFactor.StatusPishFactor.New;
                    res.PishFactor_FailedVerifiedUserID = UserId;
                    res.PishFactor_UserConfirmID = null;
                    res.PishFactor_UserDefiniteID = null;
                    res.PishFactor_FailedVerifiedDate = DateTime.Now;
                    dbCon1.SubmitChanges();
                    result = true;
                }
                else
                {
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        var res = dbCon.PishFactors.Where(w => w.PishFactor_ID == pishFactorId).FirstOrDefault();
                        if (res.PishFactor_Status == (int)InsertFishFactor.StatusPishFactor.FactureTaeed)
                        {
                            res.PishFactor_Status = (int)InsertFishFactor.StatusPishFactor.New;
                            res.PishFactor_FailedVerifiedUserID = UserId;
                            res.PishFactor_FailedVerifiedDate = DateTime.Now;
                            res.PishFactor_UserConfirmID = null;
                            res.PishFactor_UserDefiniteID = null;
                            dbCon.SubmitChanges();
                            result = true;
                        }
                        else
                            result = false;
                    }
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// لغو کردن  پیش فاکتور داشبورد
        /// </summary>
        /// <param name="pishFactorId"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public bool CancelDashBoardPishFactorStatus(int pishFactorId, int UserId)
        {
            // New moves to Pish_Deactivated, FactureTaeed moves back to New and other statuses
            // stay as they are; the failed verification user and date are stamped in every case
            // and true is returned.
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var res = dbCon.PishFactors.Where(w => w.PishFactor_ID == pishFactorId).FirstOrDefault();
                    res.PishFactor_Status = res.PishFactor_Status == (int)InsertFishFactor.StatusPishFactor.New ? (int)InsertFishFactor.StatusPishFactor.Pish_Deactivated :
                        res.PishFactor_Status == (int)InsertFishFactor.StatusPishFactor.FactureTaeed ? (int)InsertFishFactor.StatusPishFactor.New : res.PishFactor_Status;
                    res.PishFactor_FailedVerifiedUserID = UserId;
                    res.PishFactor_FailedVerifiedDate = DateTime.Now;
                    dbCon.SubmitChanges();
                    result = true;
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
                result = false;
            }
            return result;
        }
        #endregion



    }
}
