/*
 * Records foreign-currency order costs and purchase invoices in the accounting database, and
 * reverses them. Each method works through the shared ClassDataBaseGartevel7.gartevel_dbGartevel7
 * data context and stamps rows with ClassDataBaseGartevel7.USID. Saves queue rows with
 * InsertOnSubmit and persist them with SubmitChanges. Accounting documents are posted through
 * DocumentEngine, and the returned document IDs are written back onto the saved rows. Deletes are
 * soft: rows are flagged as recycled, and their linked document, invoice or stock effect is
 * undone. All exceptions are passed to the exeption extension and not rethrown, so callers see
 * only a zero or false result.
 */
using System;
using System.Data.Linq.SqlClient;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;
using DataBase.Document;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.DocumentEngine;
using SharedDLL.DatabaseContext;
namespace DataBase
{
    public partial class ClassEditionTables
    {
        /// <summary>
        /// Saves a currency cost row and posts its accounting document in two submits. The first
        /// submit produces CostCurrency_ID, which the document needs. The second submit stores the
        /// document ID and number on the row. Returns the new row ID, or 0 if the first submit
        /// fails.
        /// </summary>
        public int SaveCostCurrecy(int OrderID, int? OrderDetailID, DateTime CostDate, decimal Price, int CurrecyID, long CostCoding, decimal CurrencyPrice, decimal FishID, int CustomerID, long  CustomerCoding, string Description, out decimal DocumentNumber)
        {
            int ID = 0;
            DocumentNumber = 0;
            try
            {
                CostCurrency cnew = new CostCurrency();
                cnew.CostCurrency_CurrencyPrice = CurrencyPrice;
                // Dateset is the wall-clock time of entry. The business date of the cost is
                // CostDate.
                cnew.CostCurrency_Dateset = DateTime.Now; 
                cnew.CostCurrency_CurrencyID = CurrecyID;
                cnew.CostCurrency_OrderID = OrderID;
                cnew.CostCurrency_OrderDetailID = OrderDetailID;
                cnew.CostCurrency_Price = Price;
                cnew.CostCurrency_Recycle = false;
                cnew.CostCurrency_FishID = FishID;
                cnew.CostCurrency_CustomerID = CustomerID;
                cnew.CostCurrency_Date = CostDate;
                cnew.CostCurrency_Description = Description;
            
                cnew.CostCurrency_USID = ClassDataBaseGartevel7.USID;
                ClassDataBaseGartevel7.gartevel_dbGartevel7.CostCurrencies.InsertOnSubmit(cnew);
                ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                // ID is taken before the document is posted. If posting fails, the cost row stays
                // saved, the method still returns its ID, and DocumentNumber keeps whatever value
                // it had.
                ID = cnew.CostCurrency_ID;


                // The document description ends with FishID formatted as "#.##". For example,
                // 1234.50 becomes "1234.5" and 77 becomes "77".
                string _sharh = Lang.ChangLanguage("PayRoll.TheOrderNumberForCurrency", "بابت هزینه سفارش ارزی شماره") + " " + FishID.ToString("#.##");
           
                
                int _DocumentID;
                DocumentNumber = new DataBase.Document.DocumentEngine().InsertCostCurrency(cnew.CostCurrency_ID,CostDate, CustomerCoding, CostCoding, CurrecyID, CurrencyPrice, Price, _sharh, FishID.ToString("#.##"),out _DocumentID);
                
                // Links the cost row to its document so DeleteCostCurrency can remove that
                // document later. This link is only stored by the second SubmitChanges below.
                cnew.CostCurrency_DocumentID = _DocumentID;
                cnew.CostCurrency_DocumentIDCode = DocumentNumber;
                ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();








            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller only sees the returned ID,
                // which stays 0 if the insert itself failed.
                ex.exeption("");
            }



            return ID;

        }
        /// <summary>
        /// Soft-deletes a currency cost and deletes its accounting document. An unknown ID does
        /// nothing.
        /// </summary>
        public void DeleteCostCurrency(int CostCurrencyID)
        {
            try
            {
                CostCurrency _CostCurrency = ClassDataBaseGartevel7.gartevel_dbGartevel7.CostCurrencies.Where(w => w.CostCurrency_ID ==  CostCurrencyID).FirstOrDefault();
                if (_CostCurrency != null)
                {
                    // The row is kept and only flagged as recycled, with the time and the user who
                    // deleted it.
                    _CostCurrency.CostCurrency_Recycle = true;
                    _CostCurrency.CostCurrency_RecycleDateSet = DateTime.Now;
                    _CostCurrency.CostCurrency_RecycleUSID = ClassDataBaseGartevel7.USID;
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();

                    // The recycle flag is submitted before the document is deleted. If the row has
                    // no linked document, 0 is passed.
                    new DataBase.Document.DocumentEngine().DeleteDocument(_CostCurrency.CostCurrency_DocumentID ?? 0);
                }
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
        }






        #region SaveOrderCurrencyDeliver






        /// <summary>
        /// Queues a delivery header and its detail rows for a purchase invoice, but does not call
        /// SubmitChanges. The rows are only persisted when the caller submits the context, as
        /// SaveCurrencyBuy does at its end.
        /// </summary>
        public void SaveDeliverCurrencyOrders(int FactorID, int OrderID, decimal FactorNumber, DateTime Date, decimal FishID, List<csDeliverDetail> lstDeliverDetail, int? EditID=null)
        {
            try
            {
                // A FishID of 0 means a new number is allocated as the current maximum plus 1. For
                // example, a maximum of 41 gives 42, and an empty table gives 1.
                if (FishID == 0)
                    FishID = (ClassDataBaseGartevel7.gartevel_dbGartevel7.DeliverCurrencyOrders.Max(m => m.DeliverCurrencyOrder_FishID) ?? 0) + 1;
                DeliverCurrencyOrder DeliverCurrencyOrder = new DeliverCurrencyOrder()
                {
                    DeliverCurrencyOrder_Date = Date,
                    DeliverCurrencyOrder_DateSet = DateTime.Now,
                    DeliverCurrencyOrder_EditID = EditID,
                    DeliverCurrencyOrder_FactorID = FactorID,
                    DeliverCurrencyOrder_FactorNumber = FactorNumber,
                    DeliverCurrencyOrder_FishID = FishID,
                    DeliverCurrencyOrder_OrderID = OrderID,
                    DeliverCurrencyOrder_Recycle = false,
                    DeliverCurrencyOrder_USID = ClassDataBaseGartevel7.USID,
                };
                ClassDataBaseGartevel7.gartevel_dbGartevel7.DeliverCurrencyOrders.InsertOnSubmit(DeliverCurrencyOrder);
                foreach (var item in lstDeliverDetail)
                {
                    DeliverDetail newDeliverDetail = new DeliverDetail()
                    {
                        DeliverCurrencyOrder = DeliverCurrencyOrder,
                        DeliverDetail_FactorDetailID = item.FactorDetailID,
                        DeliverDetail_OrderDetailID = item.OrderDetailID
                    };
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.DeliverDetails.InsertOnSubmit(newDeliverDetail);
                }
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
        }

        #endregion SaveOrderCurrencyDeliver



        #region InsertBuyCurrency
        /// <summary>
        /// Books a currency purchase invoice in several steps. It finds or creates the
        /// currency-orders supplier and converts each line fee to base currency, including its
        /// share of costs. It then updates stock, saves the invoice, and queues the delivery
        /// record. Next it refreshes average stock prices and posts the accounting document. It
        /// returns the value from InsertCurrencyBuy, or 0 on failure, and sets idfactor to the new
        /// invoice ID.
        /// </summary>
        public decimal SaveCurrencyBuy(decimal FactorNumber,  int OrderID, DateTime FactorDate, string Description, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDetail, decimal CurrencyPrice, out int idfactor)
        {
            decimal CAs = 0;
            try
            {
                   //تامین کننده
                    int idCustomer = 0;
                    // The supplier is a single non-recycled customer identified by the
                    // CurrencyOrders primary coding. It is created the first time it is needed.
                    long CodingOrderCurr = new DataBase.Document.DocumentEngine().GetPrimaryCode(DataBase.Document.DocumentEngine.PrimaryCode.CurrencyOrders);
                    Customer _Customer = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w => w.Customer_Coding == CodingOrderCurr&& (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                    string CustomerCode = "";
                    string Parentnum = "";
                    if (_Customer == null)
                    {

                        // Looks for the first customer code from 101 to 997 that no active
                        // customer uses. If none is free, it tries 101001 to 101998. If both
                        // ranges are full, CustomerCode stays empty, Convert.ToInt64 throws, and
                        // the catch block ends the method.
                        for (int i = 101; i < 998; i++)
                        {
                            if (ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Any(a => a.Customer_CustomerCode == i&& (a.Customer_Recycle == false || a.Customer_Recycle == null)) == false)
                            {
                                CustomerCode = i.ToString();
                                Parentnum = "0";
                                break;
                            }


                        }
                        if (CustomerCode == "")
                        {
                            for (int i = 101001; i < 101999; i++)
                            {
                                if (ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Any(a => a.Customer_CustomerCode == i&& (a.Customer_Recycle == false || a.Customer_Recycle == null)) == false)
                                {
                                    CustomerCode = i.ToString();
                                    Parentnum = "0";
                                    break;
                                }


                            }
                        }
                        AccountingDataContext.Customer newcus = new AccountingDataContext.Customer
                        {
                            Customer_CustomerCode = Convert.ToInt64(CustomerCode),
                            Customer_ParentNum = Convert.ToInt64(Parentnum),
                            Customer_Group_AccountNum = null,
                            Customer_Group_ID = null,
                            Customer_CustomerType_ID = null,
                            Customer_Acccount_Type = null,
                            Customer_CurrencyUnit_ID = 1,//ریال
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
                        // SaveCustomer stores the new supplier and returns its ID. The invoice
                        // below is attached to that ID.
                        idCustomer = SaveCustomer(newcus);

                    }
                    else
                        idCustomer = _Customer.Customer_ID;

               



                    Factor _fa = new Factor();
                    _fa.Factor_CustomerID = idCustomer;
                    _fa.Factor_DateSet = DateTime.Now;
                    _fa.Factor_Description = Description;
                    _fa.Factor_FactorDate = FactorDate;
                    _fa.Factor_FactorNum = FactorNumber;
                    _fa.Factor_Recycle = false;
                    _fa.Factor_ReferID = 1;
                    _fa.Factor_USID = ClassDataBaseGartevel7.USID;
                    // The invoice is only queued here. It and its details get their IDs at the
                    // SubmitChanges further down.
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.InsertOnSubmit(_fa);



                    #region AddfactorDetail
                    List<SharedDLL.DocumentEngine.csCostCurrencyBuy> lstCostPrice = new List<SharedDLL.DocumentEngine.csCostCurrencyBuy>();
                    foreach (var product in lstDetail)
                    {
                        // Every line's cost entries are collected into one list, so the document
                        // can later post the costs grouped by currency.
                        lstCostPrice.AddRange(product.CostPriceList);
                        // The fee becomes unit fee times CurrencyPrice, plus the line's costs
                        // (each CostPrice times its own rate) spread over DeliverCount. For
                        // example, fee 10 at rate 50000 gives 500000. One cost of 100 at rate
                        // 3000, over 3 units, adds 100000, for a fee of 600000. Math.Round rounds
                        // to a whole number using banker's rounding. A DeliverCount of 0 throws a
                        // divide-by-zero error.
                        product.FactorDetail_Fee = Math.Round((product.FactorDetail_Fee * CurrencyPrice) + (product.CostPriceList.Sum(s => (s.CostPrice * s.CurrencyPrice)) / product.DeliverCount));

                        #region Store
                        // Stock is updated per line by DeliverCount, with false as the first
                        // argument. DeleteDeliverOrders passes true to undo this.
                        UpdateStoreProduct(false, product.FactorDetail_ProductID, product.FactorDetail_StoreID, product.DeliverCount, ClassDataBaseGartevel7.USID, DateTime.Now);
                        #endregion Store
                        #region Journal
                        // Saves the line with the converted fee and a total of fee times
                        // DeliverCount. An existing detail ID is only passed on when it is
                        // positive; otherwise null is passed.
                        SaveFactorDetail(
                            _fa,
                            41,
                            product.FactorDetail_ProductID,
                            null,
                            product.FactorDetail_StoreID,
                            null,
                            product.DeliverCount,
                            null,
                            product.FactorDetail_DiscountPercent,
                            product.FactorDetail_DiscountAmount,
                            product.FactorDetail_ClearingDuration,
                            product.FactorDetail_Fee,
                            product.FactorDetail_Fee * product.DeliverCount,
                            product.FactorDetail_Description,
                            product.ExpireDate,
                            product.FactorDetail_DiscountPercent2,
                            product.FactorDetail_DiscountAmount2,
                            product.FactorDetail_TaxPercent,
                            product.FactorDetail_TaxAmount,
                            0,
                            0,
                            product.FactorDetail_DuesPercent,
                            product.FactorDetail_DuesAmount,
                            1,
                            1,
                            null,
                            product.FactorDetail_ID > 0 ? product.FactorDetail_ID : null,
                            product.lstSerial

                            );
                        #endregion Journal


                    }


                // The invoice total uses the fees already converted above, so it is in base
                // currency.
                _fa.Factor_TotalAmount = lstDetail.Sum(s => (s.FactorDetail_Fee * s.DeliverCount));
                    #endregion AddfactorDetail
                
                 
                  
           
                



                #region Edit

                // This first submit persists the invoice and its lines, which assigns Factor_ID
                // and the detail IDs needed by the next steps.
                ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();


                // idfactor is set here. If a later step throws, the catch block resets it to 0,
                // even though the invoice is already saved.
                idfactor = _fa.Factor_ID ;

                for (int i = 0; i < lstDetail.Count; i++)
                {
                    // FactorDetail_FactorID is overwritten with each new detail row's ID. The
                    // pairing is by index, so _fa.FactorDetails must hold one row per lstDetail
                    // entry, in the same order.
                    lstDetail[i].FactorDetail_FactorID = _fa.FactorDetails[i].FactorDetail_ID;
                }



                #endregion Edit
                #region InsertOrderCurrencyDeliver
                // Each delivery detail pairs the new invoice detail ID with the incoming
                // FactorDetail_ID, which is used as the order detail ID. A null incoming ID
                // becomes 0.
                List<csDeliverDetail> lstDeliverDetail = lstDetail.Select(d => new csDeliverDetail()
                        {
                            FactorDetailID=d.FactorDetail_FactorID,
                            OrderDetailID=d.FactorDetail_ID??0
                        }).ToList();

                // A FishID of 0 makes SaveDeliverCurrencyOrders allocate the next number. Its
                // queued rows are persisted by the final SubmitChanges.
                SaveDeliverCurrencyOrders(_fa.Factor_ID, OrderID, _fa.Factor_FactorNum??0, FactorDate, 0, lstDeliverDetail);
                #endregion InsertOrderCurrencyDeliver


                #region OrderF
                // Recomputes each purchased product's stock price. This runs after the first
                // submit, so the new invoice lines are already in the database when
                // Get_AVG_Product runs. A product ID that appears on several lines is recomputed
                // once per line, and a missing product throws into the catch block.
                foreach (var item in lstDetail.Select(s=>s.FactorDetail_ProductID).ToList())
                {
                    decimal AVGPrice = new DataBase.fld_Report.AVGProduct().Get_AVG_Product(item);
                    Product P = ClassDataBaseGartevel7.gartevel_dbGartevel7.Products.Where(w => w.Product_ID == item).FirstOrDefault();
                    P.Product_StockPrice = AVGPrice;
                }


                string _documentsharh = Lang.ChangLanguage("PayRoll.ForThePurchaseCurrencyIssue", "بابت خرید ارزی شماره") + " " + FactorNumber.ToString("#.##");

                // Costs are grouped per currency and joined to CurrencyUnits to get each
                // currency's cost account. CostPrice is converted by its own rate and summed, and
                // each line is posted with CurrencyID 1 and rate 1. Currencies with no CurrencyUnits row drop out of
                // the join.
                List<SharedDLL.DocumentEngine.csCostCurrencyBuy> lstCostComing = lstCostPrice.GroupBy(g => g.CurrencyID).Join(ClassDataBaseGartevel7.gartevel_dbGartevel7.CurrencyUnits, c => c.Key, cu => cu.CurrencyUnit_ID, (c, cu) =>
                    new SharedDLL.DocumentEngine.csCostCurrencyBuy()
                    {
                        CostCoding = cu.CurrencyUnit_CostCoding ?? 0,
                        CostPrice = c.Sum(s => s.CostPrice * s.CurrencyPrice),
                        CurrencyID = 1,
                        CurrencyPrice = 1
                    }).ToList();






                // _M receives the posted document's ID, which is stored on the invoice as
                // Factor_AccountDocID.
                int _M;
                // The document amount is the sum of DeliverCount times the converted fee, which is
                // the same value as Factor_TotalAmount.
                CAs = new DataBase.Document.DocumentEngine().InsertCurrencyBuy(_fa.Factor_ID, FactorDate, _documentsharh, lstDetail.Sum(s => s.DeliverCount * s.FactorDetail_Fee), FactorNumber, lstCostComing, out _M);
                _fa.Factor_AccountDocID = _M;

                #endregion OrderF
                // This second submit saves the document link, the new stock prices, and the
                // delivery rows queued earlier.
                ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
          
            
            }

            catch (Exception ex)
            {
                ex.exeption("");
                // The out parameter must be assigned on every path, so any failure reports invoice
                // ID 0.
                idfactor = 0;
               
            }

            // CAs is the value returned by InsertCurrencyBuy, or 0 if any step before it failed.
            return CAs;

        }
        #endregion InsertBuyCurrency

        /// <summary>
        /// Soft-deletes a delivery order and reverses its purchase invoice and stock. Returns true
        /// only when the order exists and the changes are submitted. Returns false if the order is
        /// not found or if anything throws.
        /// </summary>
        public bool DeleteDeliverOrders(int idDeliverOrder)
        {
            bool Is_Change = false;
            try
            {
                DeliverCurrencyOrder DeliveOrder = ClassDataBaseGartevel7.gartevel_dbGartevel7.DeliverCurrencyOrders.Where(w => w.DeliverCurrencyOrder_ID == idDeliverOrder).FirstOrDefault();
                if (DeliveOrder != null)
                {
                    DeliveOrder.DeliverCurrencyOrder_Recycle = true;
                    DeliveOrder.DeliverCurrencyOrder_RecycleDateSet=DateTime.Now;
                    DeliveOrder.DeliverCurrencyOrder_RecycleUSID=ClassDataBaseGartevel7.USID ;
                    //--Delete FactorDeliverCurrency
                    Factor _Factor = ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.Where(w => w.Factor_ID == DeliveOrder.DeliverCurrencyOrder_FactorID).FirstOrDefault();



                    if (_Factor != null)
                    {
                        // The invoice is deleted first. Its detail rows are then still read
                        // through _Factor.FactorDetails to undo the stock changes.
                        DeleteFactor(_Factor, null, false);
                        foreach (FactorDetail item in _Factor.FactorDetails)
                        {
                            // Each line's stored FactorDetail_Count is passed with true, the
                            // reverse of the false used when the purchase was booked.
                            UpdateStoreProduct(true, item.FactorDetail_ProductID, item.FactorDetail_StoreID, item.FactorDetail_Count, ClassDataBaseGartevel7.USID, DateTime.Now);
                        }
                    }
                    // The recycle flags and any changes made by the calls above are saved in this
                    // one submit.
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                    Is_Change = true;
                }
            }
            catch (Exception ex)
            {
                ex.exeption("");
                Is_Change = false;
            }

            return Is_Change;
        }


    }
}
