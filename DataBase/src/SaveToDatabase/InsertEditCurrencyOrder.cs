/*
 * Records and reverses currency-order operations in the accounting database: soft-deleting cost
 * entries and deliveries, saving a currency cost with its accounting document, and booking a
 * currency purchase as a customer, a factor, a delivery and an accounting document. Entry points
 * that take no context open their own through GetContaxt().GetContaxta(1). They pass it to a
 * matching *Base method that stages changes, and they submit when that method reports success.
 * Deletes set Recycle flags with the time and ClassDataBaseAsan7.USID instead of removing rows,
 * and a null Recycle counts as live. The purchase and delivery-delete paths run inside a
 * TransactionScope, so earlier submits roll back on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Windows;
using AccountingDataContext;
using DataBase.Document;
using SharedDLL;
using SharedDLL.classes;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using static SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCurrency;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;
using AsanMessageBox = SharedDLL.AsanMessageBox;
using DocumentCurrencyOrder = DataBase.Document.DocumentCurrencyOrder;

namespace DataBase.SaveToDatabase
{
   public class InsertEditCurrencyOrder
    {
        /// <summary>
        /// Lang supplies the localized texts used in user messages and document descriptions; each
        /// call passes a key together with a Persian text.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Doc is kept for the life of this instance and builds the accounting document for a
        /// currency cost in SaveCostCurrecyBase; the other methods create their own
        /// DocumentCurrencyOrder.
        /// </summary>
        DocumentCurrencyOrder Doc = new DocumentCurrencyOrder();
        DocumentFactor doc=new DocumentFactor();
        #region DeleteCurrencyOrder
        /// <summary>
        /// حذف سفارش ارزی
        /// </summary>
        /// <param name="CostCurrencyID"></param>
        /// <param name="_MessageErorr"></param>
        /// <returns></returns>
        public int DeleteCostCurrency(int CostCurrencyID,out string _MessageErorr)
        {
            // Returns the deleted CostCurrency ID on success and 0 otherwise; the reason for a
            // refusal, if any, comes back in _MessageErorr from DeleteCostCurrencyBase.
            int _CostCurrID = 0;
            _MessageErorr = "";
            try
            {
                // The context is disposed at the end of this block, so the recycle changes that
                // were staged are dropped whenever the base method returns false and nothing is
                // submitted.
                using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new GetContaxt
                       ().GetContaxta(1)))
                {
                    if (DeleteCostCurrencyBase(dbCon, CostCurrencyID, out _MessageErorr))
                    {
                        // Writes the recycle fields together with whatever DeleteDocument staged
                        // for the cost's accounting document.
                        dbCon.SubmitChanges();
                        _CostCurrID = CostCurrencyID;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from SubmitChanges, yields 0, while the out message
                // keeps whatever the base method had set.
                ClassExceptions.exeption(ex);
                _CostCurrID = 0;
            }
            return _CostCurrID;

        }

        /// <summary>
        /// Stages a soft delete of one cost entry and its accounting document without submitting.
        /// It refuses when a live delivery dated after the cost touches the same order detail,
        /// because that delivery was recorded on top of this cost. The caller owns SubmitChanges.
        /// </summary>
        public bool DeleteCostCurrencyBase(AccountingDataContextDataContext dbCon, int? CostCurrencyID,
            out string _messagereturn)
        {
            bool _FlagCostCurr = false;
            _messagereturn = "";
            try
            {
                // Only a cost whose Recycle flag is false or null qualifies; a missing ID or an
                // already recycled row leads to the "already edited" message below.
                CostCurrency CurrCost = dbCon.CostCurrencies.Where(w => w.CostCurrency_ID == CostCurrencyID && (w.CostCurrency_Recycle == false||w.CostCurrency_Recycle==null))
                    .FirstOrDefault();
                if (CurrCost != null)
                {
                    // Deletion is blocked only by deliveries strictly later than the cost date
                    // that are not recycled. A delivery with the same date does not block.
                    // CostCurrency_Date.Value throws when the cost has no date, and the catch then
                    // returns false.
                    DeliverCurrencyOrder DeliverCurr =
                        dbCon.DeliverCurrencyOrders.Where(w => w.DeliverCurrencyOrder_Date.Value > CurrCost.CostCurrency_Date.Value
                        && (w.DeliverCurrencyOrder_Recycle == false||w.DeliverCurrencyOrder_Recycle==null)
                      && w.DeliverDetails.Any(p=>p.DeliverDetail_OrderDetailID==CurrCost.CostCurrency_OrderDetailID)).FirstOrDefault();
                    if (DeliverCurr == null)
                    {
                        CurrCost.CostCurrency_Recycle = true;
                        CurrCost.CostCurrency_RecycleDateSet = DateTime.Now;
                        CurrCost.CostCurrency_RecycleUSID = ClassDataBaseAsan7.USID;
                        // The result comes from DeleteDocument rather than a plain true, so a
                        // failed document delete leaves the staged recycle fields unsubmitted.
                        // CostCurrency_DocumentID.Value throws when the cost has no linked
                        // document.
                        _FlagCostCurr = new DocumentCurrencyOrder().DeleteDocument(dbCon, CurrCost.CostCurrency_DocumentID.Value);
                    }
                    else
                    {
                        _messagereturn =
                            "دریافت کالا بعد از این هزینه اعمال گردیده است \nبرای حذف اول باید دریافت کالا را حذف کنید";
                        _FlagCostCurr = false;
                    }

                }
                else
                {
                    _messagereturn = Lang.ChangLanguage("Message.This document has been edited",
                       "این سند قبلا ویرایش شده است");
                    _FlagCostCurr = false;

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                _FlagCostCurr = false;
            }
            return _FlagCostCurr;
        }
        #endregion

        #region SaveCostCurrecy
        /// <summary>
        /// ثبت هزینه  ارزی
        /// </summary>
        /// <param name="_costCurr"></param>
        /// <returns></returns>
        public int SaveCostCurrecy(CostCurrency _costCurr,long CostCoding,long? CustomerCoding, out decimal DocumentNumber)
        {
            // Returns the new CostCurrency_ID, which LINQ to SQL fills in only during
            // SubmitChanges, so it is read after the submit; 0 means failure.
            int _CostCurrID = 0;
            DocumentNumber = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new GetContaxt
                        ().GetContaxta(1)))
                {
                    // Document header for the cost: type 1, dated by the cost's own date and
                    // set-date. Both .Value reads throw on a null date, which ends in a 0 result.
                    AccountingDocument _costDoc = new AccountingDocument();
                    _costDoc.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                    _costDoc.AccountingDocument_DocumentType = 1;
                    _costDoc.AccountingDocument_DateDoc = _costCurr.CostCurrency_Date.Value;
                    _costDoc.AccountingDocument_DateSet = _costCurr.CostCurrency_Dateset.Value;
                    _costDoc.AccountingDocument_Recycle = false;
                    // DocumentNumber is passed straight to the caller, so it can already be
                    // non-zero when a later SubmitChanges fails and 0 is returned.
                    bool _flsagCosrSav = SaveCostCurrecyBase(dbCon, _costCurr,CostCoding,CustomerCoding ,_costDoc,out DocumentNumber);
                    if (_flsagCosrSav)
                    {
                        dbCon.SubmitChanges();
                        _CostCurrID = _costCurr.CostCurrency_ID;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);

                _CostCurrID = 0;
            }

            return _CostCurrID;
        }

        /// <summary>
        /// Stages the cost row, builds its accounting document through Doc.InsertCostCurrency, then
        /// writes the resulting document ID and number back onto the cost. Nothing is submitted
        /// here; the caller's SubmitChanges writes the cost and its document entries together.
        /// </summary>
        public bool SaveCostCurrecyBase(AccountingDataContextDataContext dbCon, CostCurrency _CostCurrency, long CostCoding, long? CustomerCoding, AccountingDocument _CostDocument, out decimal DocumentNumber, int? _documentID = 0, decimal? DocumentIdCode = null)
        {
            bool _FlagSaveCost = false;
            DocumentNumber = 0;
            try
            {
                dbCon.CostCurrencies.InsertOnSubmit(_CostCurrency);
                // The description is the localized prefix plus the fish number formatted with
                // "#.##", so a fish number of 12 gives "12" and 12.5 gives "12.5".
                string _tozihemoshtari = Lang.ChangLanguage("PayRoll.TheOrderNumberForCurrency",
                        "بابت هزینه سفارش ارزی شماره") + " " + _CostCurrency.CostCurrency_FishID.Value.ToString("#.##");
                int _DocumentId;
                // Passes both account codings, the currency ID, its rate and the cost price. Every
                // .Value read throws on null, and the catch then returns false.
                DocumentNumber = Doc.InsertCostCurrency(dbCon, _CostDocument, _CostCurrency.CostCurrency_ID, _CostCurrency.CostCurrency_Date.Value, CustomerCoding, CostCoding,
                    _CostCurrency.CostCurrency_CurrencyID.Value, _CostCurrency.CostCurrency_CurrencyPrice.Value, _CostCurrency.CostCurrency_Price.Value,
                    _tozihemoshtari, _CostCurrency.CostCurrency_FishID.Value.ToString("#.##"), out _DocumentId);
                // Linking the cost to its document lets DeleteCostCurrencyBase later delete that
                // document through CostCurrency_DocumentID.
                _CostCurrency.CostCurrency_DocumentID = _DocumentId;
                _CostCurrency.CostCurrency_DocumentIDCode = DocumentNumber;
                // CostCurrency_DocumentID holds the accounting document ID and
                // CostCurrency_DocumentIDCode holds the document number.
                _CostCurrency.CostCurrency_DocumentID = _DocumentId;
                _FlagSaveCost = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);

                _FlagSaveCost = false;
            }
            return _FlagSaveCost;
        }

        #endregion

        #region DeleteDeliverOrder

        /// <summary>
        /// حذف سند دریافت ارز خارجی 
        /// </summary>
        /// <param name="DeliverOrderid"></param>
        /// <param name="IDCurrencyOrder"></param>
        /// <returns></returns>
        public bool DeleteDeliverOrders(int DeliverOrderid,int IDCurrencyOrder)
        {
            // Soft-deletes one delivery and its factor, then recomputes the owning order's status.
            // Returns true only when both steps were submitted and the transaction completed.
            bool _FlagDeliverOrder = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new GetContaxt
                      
                       ().GetContaxta(1)))
                {
                    // The base method submits on its own, so this scope is what rolls that submit
                    // back if the status step fails or Complete is never reached.
                    using (TransactionScope transaction=new TransactionScope())
                    {
                        // The order is loaded before the delete. If no order has IDCurrencyOrder,
                        // OrderCurrency is null and the status step throws after the base submit,
                        // leaving the scope uncompleted so that submit is rolled back.
                        CurrencyOrder OrderCurrency=dbCon.CurrencyOrders.Where(w=>w.CurrencyOrder_ID==IDCurrencyOrder).FirstOrDefault();
                        if (DeleteDeliverOrdersBase(dbCon, DeliverOrderid))
                        {
                            // This query runs after DeleteDeliverOrdersBase has submitted the
                            // recycle flag, so the deleted delivery is no longer counted. The
                            // status becomes 1 while any live delivery remains for the order, and
                            // 0 once none are left.
                            if (dbCon.DeliverCurrencyOrders.Any(w=>w.DeliverCurrencyOrder_OrderID==OrderCurrency.CurrencyOrder_ID
                                &&(w.DeliverCurrencyOrder_Recycle==false||w.DeliverCurrencyOrder_Recycle==null)))
                            {
                                OrderCurrency.CurrencyOrder_Status = 1;
                            }
                            else
                            {
                                OrderCurrency.CurrencyOrder_Status = 0;
                            }
                            dbCon.SubmitChanges();
                            // Complete is reached only when the base delete succeeded and the
                            // status was submitted; leaving without it rolls back everything done
                            // in this scope.
                            transaction.Complete();
                            _FlagDeliverOrder = true;
                        }
                       
                    }
                    
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                _FlagDeliverOrder = false;
            }
            return _FlagDeliverOrder;
        }
        /// <summary>
        /// حذف سند دریافت سفارش ارزی
        /// </summary>
        /// <param name="dbCon"></param>
        /// <param name="idDeliverOrder"></param>
        /// <returns></returns>
        public bool DeleteDeliverOrdersBase(AccountingDataContextDataContext dbCon, int idDeliverOrder)
        {
           
            // Stages the recycle fields on the delivery, then deletes the linked factor through
            // InsertEditFactor.DeleteFactorBase and submits only if that succeeds. On any false
            // return the recycle fields stay staged but unsubmitted, and the caller drops them
            // when it disposes the context.
            try
            {   
                DeliverCurrencyOrder DeliveOrder =
                    dbCon.DeliverCurrencyOrders.Where(w => w.DeliverCurrencyOrder_ID == idDeliverOrder).FirstOrDefault();
                if (DeliveOrder != null)
                {
                    DeliveOrder.DeliverCurrencyOrder_Recycle = true;
                    DeliveOrder.DeliverCurrencyOrder_RecycleDateSet = DateTime.Now;
                    DeliveOrder.DeliverCurrencyOrder_RecycleUSID = ClassDataBaseAsan7.USID;
                    // The factor is found through DeliverCurrencyOrder_FactorID. A delivery with
                    // no matching factor cannot be deleted here and returns false.
                    Factor Fac = dbCon.Factors.Where(w => w.Factor_ID == DeliveOrder.DeliverCurrencyOrder_FactorID)
                        .FirstOrDefault();
                    if (Fac != null)
                    {
                        if (new InsertEditFactor().DeleteFactorBase(Fac, dbCon))
                        {
                            // This submit runs inside the caller's TransactionScope, so it is
                            // still undone if the caller does not complete.
                            dbCon.SubmitChanges();
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
               

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return false;
            }
        }
        #endregion


        #region SaveCurrencyBuy
        /// <summary>
        /// ثبت خرید ارزی
        /// </summary>
        /// <returns></returns>
        public decimal  SaveCurrencyBuy(decimal FactorNumber,int OrderStatus,int OrderID,DateTime FactorDate,
            string Description,List<ClassFactorDetail>lstDetail,decimal CurrencyPrice,decimal? _TotalAmount,out int idfactor)
        {
            idfactor = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new GetContaxt

                       ().GetContaxta(1)))
                {
                    // Everything runs in this scope: the customer that SaveCustomer may submit,
                    // the factor submitted inside SaveCurrencyBuyBase, and the status change. A
                    // non-positive document number therefore rolls all of it back.
                    using (TransactionScope transaction=new TransactionScope())
                    {
                        int _FactorID = 0;
                        // DocNum is the accounting document number from SaveCurrencyBuyBase, and
                        // _FactorID receives the same value as an int; both are 0 when the base
                        // method failed.
                        decimal DocNum=SaveCurrencyBuyBase(dbCon, FactorNumber, OrderID, FactorDate, Description, lstDetail,CurrencyPrice,_TotalAmount,
                            out _FactorID);
                        CurrencyOrder _order =dbCon.CurrencyOrders.Where(w=>w.CurrencyOrder_ID==OrderID).FirstOrDefault();
                        // The caller's status is applied before the check below. This
                        // SubmitChanges also writes the delivery records staged by
                        // SaveDeliverCurrencyOrders and the factor's account document link.
                        _order.CurrencyOrder_Status = OrderStatus;
                        dbCon.SubmitChanges();
                        // Only a positive document number completes the transaction, and the
                        // return is then _FactorID, which equals that number as an int. Otherwise
                        // DocNum is returned and the scope rolls back.
                        if (DocNum>0)
                        {
                            transaction.Complete();
                            return Convert.ToDecimal(_FactorID); 
                        }
                        return DocNum;
                    } 
                   
                }

            }
            catch (Exception ex)
            {
                // Any exception, such as a missing order at the status step, ends in 0 with the
                // transaction left uncompleted.
                ClassExceptions.exeption(ex);
                idfactor = 0;
            }
            return 0;

        }

        /// <summary>
        /// Books a currency purchase in four steps: it finds or creates the currency-order
        /// customer, saves a factor with its rows, records a delivery against the order and creates
        /// the accounting document. It submits twice on its own, once when creating the customer
        /// and once for the factor rows' IDs, so it relies on the caller's TransactionScope for
        /// rollback. It returns the document number, or 0 when a step throws.
        /// </summary>
        private decimal SaveCurrencyBuyBase(AccountingDataContextDataContext dbCon, decimal FactorNumber, int OrderID, DateTime FactorDate,
           string Description, List<ClassFactorDetail> lstDetail,decimal CurrencyPrice,decimal? _TotalAmount, out int idfactor)
        {
            decimal fcr = 0;
            try
            {
                int _CustomerID = 0;
                #region Customer

                // The customer that collects currency orders is the one whose coding equals the
                // primary code configured for CurrencyOrderAccount; a non-recycled customer with
                // that coding is reused.
                long _CodingOrderCurr = new DocumentEngin1().GetPrimaryCode(DocumentEngin1.PrimaryCode.CurrencyOrderAccount, dbCon);
                Customer _Customerorder = dbCon.Customers.Where(w => w.Customer_Coding == _CodingOrderCurr && (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                string CustomerCode = "";
                string ParentNum = "";
                idfactor = 0;
                if (_Customerorder == null)
                {
                    // With no such customer, the first free customer code is taken from 101 to
                    // 997, a code counting as taken only while its customer is not recycled. For
                    // example, with 101 and 102 in use the new code is 103.
                    for (int i = 101; i < 998; i++)
                    {
                        //برای 100های معمولی
                        if (!dbCon.Customers.Any(a => a.Customer_CustomerCode == i && (a.Customer_Recycle == false || a.Customer_Recycle == null)))
                        {
                            CustomerCode = i.ToString();
                            ParentNum = "0";
                            break;
                        }
                    }
                    // The range 101001 to 101998 is searched only when 101–997 are all taken. If
                    // both ranges are full, CustomerCode stays empty, Convert.ToInt64 below
                    // throws, and the method returns 0.
                    if (CustomerCode == "")
                        for (int i = 101001; i < 101999; i++)//برای 1000های جدیدی که باز شده 
                        {
                            if (!dbCon.Customers.Any(a => a.Customer_CustomerCode == i && (a.Customer_Recycle == false || a.Customer_Recycle == null)))
                            {
                                CustomerCode = i.ToString();
                                ParentNum = "0";
                                break;
                            }
                        }

                    // The new customer gets the CurrencyOrderAccount coding, so the lookup above
                    // finds it next time. It also gets currency unit 1 and the purchase
                    // description; most other fields are blank or null.
                    Customer _Customer = new Customer()
                    {
                        Customer_CustomerCode = Convert.ToInt64(CustomerCode),
                        Customer_ParentNum = Convert.ToInt64(ParentNum),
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
                        Customer_Coding = _CodingOrderCurr,
                        Customer_EconomicCode = "",
                        Customer_NationalNumber = "",
                        Customer_RegisterNumber = "",
                        Customer_Recycle = false
                    };
                    // SaveCustomer submits at once so that Customer_ID is known for the factor. It
                    // returns 0 on failure, and the factor is then built with customer 0.
                    _CustomerID = SaveCustomer(dbCon, _Customer);

                }
                else _CustomerID = _Customerorder.Customer_ID;
                #endregion

                #region Factor
                // فاکتور هزینه ارزی
                Factor _factor = new Factor()
                {
                    Factor_CustomerID = _CustomerID,
                    Factor_DateSet = DateTime.Now,
                    Factor_Description = Description,
                    Factor_FactorDate = FactorDate,
                    Factor_FactorNum = FactorNumber,
                    Factor_Recycle = false,
                    Factor_ReferID = 51,
                    Factor_USID = ClassDataBaseAsan7.USID
                };
                int _FaactorID=0;
                decimal _AccountNum = 0;
                // The accounting document header copies the factor's refer ID, date and set-date;
                // InsertCurrencyBuy fills it in later.
                AccountingDocument _Document = new AccountingDocument()
                {
                    AccountingDocument_USID = ClassDataBaseAsan7.USID,
                    AccountingDocument_ReferID = _factor.Factor_ReferID,
                    AccountingDocument_DocumentType = 1,
                    AccountingDocument_DateDoc = _factor.Factor_FactorDate.Value,
                    AccountingDocument_DateSet = _factor.Factor_DateSet.Value,
                    AccountingDocument_Recycle = false,
                };
               List< csCostCurrencyBuy> lst=new List<csCostCurrencyBuy>();
                // Passes idCurrency 1, so the exchange-rate branch in SaveFactorBase is skipped on
                // this path. _TotalAmount.Value throws on null. SaveFactorBase rethrows its
                // errors, and the catch below turns them into 0.
                SaveFactorBase(dbCon, _factor, lstDetail, _Document,
                _factor.Factor_ReferID.Value, 0, "",
                _TotalAmount.Value, 1, CurrencyPrice, out _FaactorID, out _AccountNum);
                // The factor total is the sum of fee times delivered count over all rows; for
                // example, 3 × 100 plus 2 × 50 gives 400.
                _factor.Factor_TotalAmount = lstDetail.Sum(s => s.FactorDetail_Fee * s.DeliverCount);
                // This submit assigns identity IDs to the factor and its rows, which the delivery
                // records below need.
                dbCon.SubmitChanges();
                // Relies on _factor.FactorDetails being in the same order as lstDetail, since
                // SaveFactorDetail attached the rows in list order. Each saved row's ID is written
                // into FactorDetail_FactorID of the matching input row.
                for (int i = 0; i < lstDetail.Count; i++)
                {
                    lstDetail[i].FactorDetail_FactorID = _factor.FactorDetails[i].FactorDetail_ID;
                }
                #endregion

                #region DeliverCurrencyOrder
                // OrderDetailID comes from FactorDetail_ID on the incoming row, which here holds
                // the order detail the row was delivered against.
                List<csDeliverDetail> lstdeliver =
                    lstDetail.Select(d => new csDeliverDetail()
                    {
                        FactorDetailID = d.FactorDetail_FactorID ?? 0,
                        OrderDetailID = d.FactorDetail_ID
                    }).ToList();

                //ثبت سفارش ارزی
                SaveDeliverCurrencyOrders(dbCon, _factor.Factor_ID, OrderID, _factor.Factor_FactorNum ?? 0, FactorDate, 0, lstdeliver);

                #endregion

                #region AccountDocument
                /// Account
                string _tozihemoshtari=Lang.ChangLanguage("PayRoll.ForThePurchaseCurrencyIssue","بابت خرید ارزی شماره")+" "+FactorNumber.ToString("#.##");
               // Groups the purchase cost lines by currency and joins each group to CurrencyUnits
               // to take that currency's cost coding. CostPrice is summed per group, and each
               // entry is stated in currency 1 at rate 1.
               var lstforAccount=lst.GroupBy(g=>g.CurrencyID).Join(dbCon.CurrencyUnits,
                   c=>c.Key,cu=>cu.CurrencyUnit_ID,
                   (c,cu)=>new csCostCurrencyBuy(){CostCoding=cu.CurrencyUnit_CostCoding??0,CostPrice= c.Sum(s => s.CostPrice),CurrencyID=1,CurrencyPrice=1}).ToList();
               int _AccountDocID;
               // InsertCurrencyBuy fills the staged _Document and returns its number. The amount
               // it gets is the same fee × count total used for the factor.
               fcr = new DocumentCurrencyOrder().InsertCurrencyBuy(dbCon, _Document, _factor.Factor_ID, FactorDate, _tozihemoshtari,

                   lstDetail.Sum(s => s.DeliverCount * s.FactorDetail_Fee), FactorNumber, lstforAccount, out _AccountDocID);
                // Links the factor to its accounting document; the caller's SubmitChanges writes
                // this change.
                _factor.Factor_AccountDocID = Convert.ToInt32(_AccountDocID);
                #endregion
                // idfactor receives the document number converted to int, and SaveCurrencyBuy
                // passes that value on as its result.
                idfactor = Convert.ToInt32(fcr);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                idfactor = 0;
            }
            return fcr;

        }

        /// <summary>
        /// Stages one delivery header for an order plus one DeliverDetail for each pair of factor
        /// row and order detail; nothing is submitted here. Each detail is tied to the header
        /// through its DeliverCurrencyOrder reference, so the header ID is filled in when the
        /// caller submits.
        /// </summary>
        public void SaveDeliverCurrencyOrders(AccountingDataContextDataContext dbCon, int FactorID, int OrderID, decimal FactorNumber,
            DateTime Date,decimal FishID,List<csDeliverDetail> lstDeliverDetail,int? EditID=null)
        {
            
            try
            {
                // A FishID of 0 asks for the next number, which is the highest existing fish ID
                // plus one, counting recycled deliveries too. With a highest of 17 the new one is
                // 18; on an empty table Max yields null and the result is 1.
                if (FishID == 0)
                {
                    FishID = (dbCon.DeliverCurrencyOrders.Max(m => m.DeliverCurrencyOrder_FishID) ?? 0) + 1;
                }
               
                DeliverCurrencyOrder _deliverOrder=new DeliverCurrencyOrder()
                {
                    DeliverCurrencyOrder_Date = Date,
                    DeliverCurrencyOrder_DateSet = DateTime.Now,
                    DeliverCurrencyOrder_EditID = EditID,
                    DeliverCurrencyOrder_FactorID = FactorID,
                    DeliverCurrencyOrder_FactorNumber = FactorNumber,
                    DeliverCurrencyOrder_FishID = FishID,
                    DeliverCurrencyOrder_OrderID = OrderID,
                    DeliverCurrencyOrder_Recycle = false,
                    DeliverCurrencyOrder_USID = ClassDataBaseAsan7.USID
                };
                dbCon.DeliverCurrencyOrders.InsertOnSubmit(_deliverOrder);
                foreach (csDeliverDetail det in lstDeliverDetail)
                {
                    DeliverDetail _deliverDetail=new DeliverDetail()
                    {
                        DeliverCurrencyOrder = _deliverOrder,
                        DeliverDetail_FactorDetailID = det.FactorDetailID,
                        DeliverDetail_OrderDetailID = det.OrderDetailID
                    };
                    dbCon.DeliverDetails.InsertOnSubmit(_deliverDetail);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged and the caller is not told. Rows staged before the
                // failure stay queued for its next SubmitChanges.
                ClassExceptions.exeption(ex);
                  
            }

        }
        #endregion

        #region SaveFactor


        #region SaveCustomer

        /// <summary>
        /// Inserts the customer and submits at once so that Customer_ID is filled in. The submit
        /// also writes any other changes pending on dbCon. Returns 0 on failure.
        /// </summary>
        public int SaveCustomer(AccountingDataContextDataContext dbCon, Customer customer)
        {
            int _CustomerId = 0;
            try
            {
                dbCon.Customers.InsertOnSubmit(customer);
                dbCon.SubmitChanges();
                _CustomerId = customer.Customer_ID;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                _CustomerId = 0;
            }
            return _CustomerId;

        }

        #endregion



        /// <summary>
        /// ذخیره  فاکتور  امسال
        /// </summary>
        /// <param name="_factor"></param>
        /// <param name="lstDeatail"></param>
        /// <param name="ReferID"></param>
        /// <param name="_IDCode"></param>
        /// <param name="RequestID"></param>
        /// <returns></returns>
        public string SaveFactorBase(AccountingDataContextDataContext dbCon,
          Factor _factor, List<ClassFactorDetail> lstDeatail,
          AccountingDocument Documneta2, int ReferID, decimal? _IDCode, string RequestID,
          decimal TotalAmountFactor, int idCurrency, decimal CurrencyPrice, out int FactorID
            , out decimal _AccountNum, int? HavaleID = null,int DocumentTypeID=1,
            int FactorGroupid = 0)
        {
            // Stages a factor and adds or updates stock for each row with a store. It then stages
            // each row through SaveFactorDetail, resets each product's stock price, and records
            // the day's exchange rate for a foreign currency. Nothing is submitted here. Unlike
            // the other methods, errors are logged and rethrown. Returns the factor number
            // formatted with "#,##".
            string factornum = "";
            _AccountNum = 0;
            FactorID = 0;
            try
            {
                dbCon.Factors.InsertOnSubmit(_factor);
                bool flagShowFactor = false;

                // Collects visitor commission entries from rows that have a selected visitor; if
                // the header has a visitor set, it is appended below with its customer's coding.
                List<VisitorKala> lstVisitor =
                    lstDeatail.Where(w => w.SelectVisitor != null).Select(v => new VisitorKala()
                    {
                        CodingIDVisitor = v.SelectVisitor.VisitorCoding,
                        AmountVisitor = v.FactorDetail_VisitorAmount
                    }).ToList();
                if (_factor.Factor_VisitorID != 0 && _factor.Factor_VisitorID != null)
                {
                    // A visitor ID with no matching visitor, or a visitor whose customer is
                    // missing, makes these lookups return null, so the Add below throws and the
                    // error is rethrown.
                    Visitor visitorHeader =
                       dbCon.Visitors.Where(w => w.Visitor_Id == _factor.Factor_VisitorID).FirstOrDefault();
                    Customer _customerWebarand =
                        dbCon.Customers.Where(w => w.Customer_ID == visitorHeader.Visitor_CustomerID)
                            .FirstOrDefault();
                    lstVisitor.Add(new VisitorKala()
                    {
                        CodingIDVisitor = _customerWebarand.Customer_Coding ?? 0,
                        AmountVisitor = _factor.Factor_VisitorAmount ?? 0
                    });
                }
                //Add factorDetail to Database
                foreach (ClassFactorDetail _FactorDetail in lstDeatail)
                {
                        // Stock is moved only for rows with a store. flagShowFactor is false, so
                        // UpdateStoreProduct adds DeliverCount to that store.
                        if (_FactorDetail.FactorDetail_StoreID != null &&
                            _FactorDetail.FactorDetail_StoreID != 0)
                        {
                            UpdateStoreProduct(dbCon, flagShowFactor,
                                _FactorDetail.FactorDetail_ProductID,
                                _FactorDetail.FactorDetail_StoreID,
                                _FactorDetail.DeliverCount, ClassDataBaseAsan7.USID,
                                DateTime.Now);

                        }
                       
                    // Every row is staged, with or without a store, in list order;
                    // SaveCurrencyBuyBase relies on that order to map saved IDs back.
                    SaveFactorDetail(dbCon, _factor,
                        _FactorDetail.FactorDetail_ReferFactoDetailID
                        , _FactorDetail, CurrencyPrice, idCurrency);
                }
                //update product StockPrice
                foreach (ClassFactorDetail item in lstDeatail.ToList())
                {
                    //update استوک پرایس کالا
                    Product pr =
                        dbCon.Products.Where(w => w.Product_ID == item.FactorDetail_ProductID).FirstOrDefault();
                    // Each product on the factor gets a stock price of 0. A row whose product ID
                    // matches no Product makes pr null, and that exception is rethrown.
                    pr.Product_StockPrice = 0;
                }
                // The rate is recorded only for a currency other than 1 with a rate above 1, and
                // only once per currency per factor date. On this class's purchase path idCurrency
                // is 1, so nothing is added.
                if (idCurrency > 1 && CurrencyPrice > 1)
                {
                    if (!dbCon.FluctuationsCommodityPrices.Any(w => w.FluctuationsCommodityPrices_CuurencyUnitID1 == idCurrency
                            && w.FluctuationsCommodityPrices_Date.Value.Date == _factor.Factor_FactorDate))
                    {
                        // Stores CurrencyPrice as the rate from idCurrency to currency 1 on the
                        // factor date.
                        FluctuationsCommodityPrice FluctuationsCommodity = new FluctuationsCommodityPrice()
                        {
                            FluctuationsCommodityPrices_CuurencyUnitID1 = idCurrency,
                            FluctuationsCommodityPrices_CurrencyUnitIID2 = 1,
                            FluctuationsCommodityPrices_Date = _factor.Factor_FactorDate,
                            FluctuationsCommodityPrices_CuurencyUnitPrice = CurrencyPrice
                        };
                        dbCon.FluctuationsCommodityPrices.InsertOnSubmit(FluctuationsCommodity);
                    }
                }
                //تبدیل شماره فاکتور به رشته
                factornum = Convert.ToDecimal(_factor.Factor_FactorNum).ToString("#,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                factornum = "";
                // Rethrowing lets SaveCurrencyBuyBase's catch stop the purchase before the
                // delivery and accounting steps.
                throw;
            }
            return factornum;
        }
        /// <summary>
        /// Builds one FactorDetail from an input row and attaches it to the factor through the
        /// Factor reference, so its foreign key is set on submit. The row total is fee times
        /// delivered count, for example 2 × 150 = 300, and the currency ID and rate come from the
        /// parameters. Serial numbers, if present, are staged through SaveProductSerial. Errors are
        /// logged, not rethrown.
        /// </summary>
        private int SaveFactorDetail(AccountingDataContextDataContext DbCon, Factor _factor, int? ReferID, ClassFactorDetail _FactorDetail, decimal? _currencyAmout, int _currencyID = 1)
        {
            int _FactorDetailid = 0;
            try
            {
                FactorDetail _currencyElement = new FactorDetail();
                _currencyElement.Factor = _factor;
                _currencyElement.FactorDetail_ReferFactoDetailID = 41;
                _currencyElement.FactorDetail_ProductID =_FactorDetail.FactorDetail_ProductID;
                _currencyElement.FactorDetail_VisitorID = _FactorDetail.SelectVisitor == null ? (int?)null :
                _FactorDetail.SelectVisitor.VisitorID;
                _currencyElement.FactorDetail_StoreID = _FactorDetail.FactorDetail_StoreID;
                _currencyElement.Factor_FinalStoreID = _FactorDetail.FinalStoreID;
                _currencyElement.Factor_VisitorPercent = _FactorDetail.FactorDetail_VisitorPercent;
                _currencyElement.Factor_VisitorAmount = _FactorDetail.FactorDetail_VisitorAmount;
                _currencyElement.FactorDetail_Count = _FactorDetail.DeliverCount;
                _currencyElement.FactorDetail_TotalCurrencyAmount = _FactorDetail.FactorDetail_TotalCurrencyAmount;
                _currencyElement.FactorDetail_DiscountPercent1 = _FactorDetail.FactorDetail_DiscountPercent;
                _currencyElement.FactorDetail_DiscountAmount1 = _FactorDetail.FactorDetail_DiscountAmount;
                _currencyElement.FactorDetail_ClearingDuration = _FactorDetail.FactorDetail_ClearingDuration;
                _currencyElement.FactorDetail_FeeAmount = _FactorDetail.FactorDetail_Fee;
                _currencyElement.FactorDetail_TotalAmount = _FactorDetail.FactorDetail_Fee * _FactorDetail.DeliverCount;
                _currencyElement.FactorDetail_Description = _FactorDetail.FactorDetail_Description;
                _currencyElement.FactorDetail_ExpireDate = _FactorDetail.ExpireDate;
                _currencyElement.FactorDetail_DiscountPercent12 = _FactorDetail.FactorDetail_DiscountPercent2;
                _currencyElement.FactorDetail_DiscountAmount12 = _FactorDetail.FactorDetail_DiscountAmount2;
                _currencyElement.FactorDetail_TaxPercent = _FactorDetail.FactorDetail_TaxPercent;
                _currencyElement.FactorDetail_TaxAmount = _FactorDetail.FactorDetail_TaxAmount;
                _currencyElement.FactorDetail_DuesAmount = _FactorDetail.FactorDetail_DuesAmount;
                _currencyElement.FactorDetail_DuesPercent = _FactorDetail.FactorDetail_DuesPercent;
                _currencyElement.FactorDetail_CurrencyID = _currencyID;
                _currencyElement.FactorDetail_CurrencyPrice = _currencyAmout;
                _currencyElement.FactorDetail_HavaleDetailID = _FactorDetail.HavaleDetailID;
                DbCon.FactorDetails.InsertOnSubmit(_currencyElement);
                
                if (_FactorDetail.lstSerial != null && _FactorDetail.lstSerial.Count > 0)
                {
                    // A factor without ReferID is treated as refer 2 for serials, and one without
                    // a date uses the current time.
                    SaveProductSerial(_FactorDetail.lstSerial, _factor.Factor_ReferID??2, _factor.Factor_FactorDate??DateTime.Now, _currencyElement, DbCon);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return _FactorDetailid;
        }



        /// <summary>
        /// Adjusts one product's stock in one store: a purchase (Sale false) adds Count and a sale
        /// subtracts it. Stock of 10 with Count 3 becomes 13 for a purchase and 7 for a sale. A
        /// missing stock row is created with Count or -Count. Changes wait for the caller's submit,
        /// and a null Count makes the result null.
        /// </summary>
        public void UpdateStoreProduct(AccountingDataContextDataContext DbCon, bool Sale, int? ProductID, int? StoreID, decimal? Count, int? USID, DateTime? Dateset)
        {
            try
            {
                // Matching is on product and store together; if several rows match, only the first
                // one is changed.
                StoreProduct _Store = DbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == ProductID && w.StoreProduct_StorageID == StoreID).FirstOrDefault();
                if (_Store == null)
                {
                    //insert
                    StoreProduct Newstore = new StoreProduct();
                    Newstore.StoreProduct_ProductID = ProductID;
                    Newstore.StoreProduct_StorageID = StoreID;
                    Newstore.StoreProduct_Count = Sale == false ? Count : (Count == null ? null : -Count);
                    Newstore.StoreProduct_USID = USID;
                    Newstore.StoreProduct_DateSet = Dateset;
                    DbCon.StoreProducts.InsertOnSubmit(Newstore);
                }
                else
                {
                    //update اگر قبلا با این شناسه انبار ایجاد شده بود
                    _Store.StoreProduct_Count = Sale == false ? (_Store.StoreProduct_Count + Count) : (_Store.StoreProduct_Count - Count);
                    _Store.StoreProduct_USID = USID;
                    _Store.StoreProduct_DateSet = Dateset;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Stages serial rows for one factor row and, when the user agrees, one guarantee per
        /// serial. Only refer 2 looks up the product for a guarantee. A positive guarantee duration
        /// then shows a Yes/No message box, so this call waits for the user.
        /// </summary>
        public void SaveProductSerial(List<csProductSerial> lstSerial, int ReferID, DateTime factorDate, FactorDetail FactorRow, AccountingDataContextDataContext DbCon)
        {
            try
            {
                Product prGaranty = ReferID == 2 ? DbCon.Products.Where(w => w.Product_ID == FactorRow.FactorDetail_ProductID).FirstOrDefault() : null;
                bool flagGuaranty = false;
                if (prGaranty != null)
                {
                    if (prGaranty.Product_GuaranteeDuration != null && prGaranty.Product_GuaranteeDuration > 0)
                    {
                        if (AsanMessageBox.csAsanMessageBox.Show(prGaranty.Product_Name + " شامل " + prGaranty.Product_GuaranteeDuration + " ماه گارانتی است" +
                   " آیا میخواهید گارانتی نیز ثبت شود؟ ", "توجه", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            flagGuaranty = true;
                        }
                    }
                }
                // Each serial expires on the factor date or, with a guarantee, that date plus the
                // duration in months, so 12 months moves it a year forward. Serials are linked to
                // the row through FactorDetail, so their foreign key is set on submit.
                List<ProductSerial> lstPS = lstSerial.Select(s => new ProductSerial()
                {
                    FactorDetail = FactorRow,
                    ProductSerial_ID = s.SerialID,
                    ProductSerial_ReferID = ReferID,
                    ProductSerial_Serial = s.Serial,
                    ProductSerial_ExpireDate = flagGuaranty ? factorDate.AddMonths((int)prGaranty.Product_GuaranteeDuration) : factorDate,
                    ProductSerial_Recycle = false,
                    ProductSerial_ProductID = s.ProductID,
                    ProductSerial_DateSet = DateTime.Now
                }).ToList();
                DbCon.ProductSerials.InsertAllOnSubmit(lstPS);

                if (flagGuaranty)
                {
                    // One guarantee per serial starts on the factor date, runs for the product's
                    // duration at price 0, and is linked to its serial by reference.
                    List<Guaranty> lstguaranty = lstPS.Select(g => new Guaranty()
                    {
                        Guaranty_DateSet = DateTime.Now,
                        Guaranty_StartDate = factorDate,
                        Guaranty_Description = "گارانتی هنگام خرید کالا",
                        Guaranty_Mounth = (int)prGaranty.Product_GuaranteeDuration,
                        Guaranty_Price = 0,

                        ProductSerial = g,
                        Guaranty_USID = ClassDataBaseAsan7.USID
                    }).ToList();
                    DbCon.Guaranties.InsertAllOnSubmit(lstguaranty);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex);
            }
        }
        #endregion



    }
}
