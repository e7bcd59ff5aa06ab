/*
 * Maintains cheque performance records, cheque factor groups, bank operations and receipt
 * numbering through the shared asan_dbAsan7 LINQ to SQL context, soft-deleting rows by setting
 * their Recycle flags. Editing or deleting a performance first removes its linked receipt or
 * accounting document. It then either rewrites the receipt or changes the cheque's state, and on
 * edit writes a replacement performance and document. Bank operations are written in two steps:
 * SaveBankOperation inserts and submits the header and keeps it in the bankoperation field, and
 * SaveBankOperationDetail queues detail rows against that field, which stay unsaved until the next
 * SubmitChanges. Most public methods catch exceptions, pass them to ClassExceptions.exeption and
 * return a default of false, 0 or -1.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DataBase.Document;
using System.Data.SqlClient;
using System.Data;
using SharedDLL;
using SharedDLL.DocumentEngine;
using System.Windows.Controls;
using DataBase.Class;
using static DataBase.ClassDataBaseAsan7;
using ShowMessageAccounting = SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting;

namespace DataBase
{
    public partial class ClassEditionTables
    {
        #region private function

        /// <summary>
        /// Returns an order number for a cheque performance: the stored order of an existing
        /// performance, or the next free order for a new one on the given cheque.
        /// </summary>
        private int GetOrderIDPerformance(int? idPerformance,int ChequID)
        {
            // With an ID, the stored CheckPerformance_OrderID is returned; a missing row or a null
            // order gives 1.
            if (idPerformance != null)
            {
                return Convert.ToInt32(
                    (from w in asan_dbAsan7.CheckPerformances where w.CheckPerformance_ID == idPerformance select w.CheckPerformance_OrderID).FirstOrDefault() ?? 1);
            }
            else
            {
                // Without an ID, takes the highest order among the cheque's non-recycled
                // performances, where a null Recycle counts as not recycled; no rows give a null
                // Max and so 0. Example: orders 1, 2 and 3 give 3, so 4 is returned; a cheque with
                // none gets 1.
                int version = (from w in asan_dbAsan7.CheckPerformances
                               where (w.CheckPerformance_CheckID == ChequID && (w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null))
                               select w.CheckPerformance_OrderID).Max() ?? 0;
                return version + 1;
            }
        }

      
        #endregion

        #region Edit
        /// <summary>
        /// Edits a performance by replacing it: the old record is recycled, its accounting document
        /// is deleted, and a new performance and document are written with the new date. Returns
        /// false if the record is missing, has no accounting document, its receipt cannot be
        /// written again, or an exception is caught.
        /// </summary>
        public bool EditCheckPerformance(int idPerformance, DateTime DatePerformance , int BankID)
        {
            // flag stays false unless a success path sets it; an exception at any step is logged
            // and also leaves false, and changes submitted before the failure are not rolled back
            // here.
            bool flag = false;
            try
            {


                CheckPerformance obj = (from w in asan_dbAsan7.CheckPerformances where w.CheckPerformance_ID == idPerformance select w).FirstOrDefault();
                if (obj != null)
                {
                    // A performance without an accounting document is left untouched and false is
                    // returned.
                    if (obj.CheckPerformance_AccountingDocID != null)
                    {
                        // A receipt/payment sharing the performance's accounting document ID means
                        // the performance came from a receipt, and that case is handled by
                        // rewriting the receipt instead of the cheque.
                        var accouting = asan_dbAsan7.RecivePayments.Where(w => w.RecivePayment_AccountDoc_ID == obj.CheckPerformance_AccountingDocID).FirstOrDefault();

                        if (accouting != null)
                        {
                            // Keeps the receipt's detail lines whose ReferID is 26 or 27 and
                            // copies their cheque data so they can be written again after the
                            // receipt is deleted; a null cheque ReferID or amount becomes 0.
                            List<csListCheckDocument> lstChecksDiff = accouting.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_ReferID == 26 || w.RecivePaymentDetail_ReferID == 27).Select(
                                    c => new csListCheckDocument()
                                    {
                                        CheckID = c.Check.Check_ID,
                                        ReferID = c.Check.Check_ReferID??0,
                                        SerialID = c.Check.Check_SerialID,
                                        Description = c.RecivePaymentDetail_Description,
                                        Amount = c.Check.Check_Amount??0 
                                    }).ToList();

                            
                            // Every cheque ID referenced by the receipt is passed to
                            // DeleteRecivePayment together with the receipt's document and ID.
                            List<int?> lstChecks = accouting.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID != null).Select(s => s.RecivePaymentDetail_CheckID).ToList();
                            DeleteRecivePayment(null, lstChecks, accouting.RecivePayment_AccountDoc_ID.Value,accouting.RecivePayment_ID);
                            List<ShowMessageAccounting> lstMessageAccounting;
                            // Rewrites the receipt under its old ID, fish number and document code
                            // with the new date, an empty cash list and only the kept cheque
                            // lines. Currency comes from the first detail line, so a receipt with
                            // no details throws and is caught. A result of 0 returns false.
                            if (EditRecive(out lstMessageAccounting, accouting.RecivePayment_CustomerID ?? 0, accouting.RecivePayment_VisitorID, ClassDataBaseAsan7.USID, accouting.RecivePayment_FishID ?? 0, DatePerformance,
                                accouting.RecivePayment_ReferID ?? 3 , DateTime.Now, accouting.RecivePayment_Description, new List<cslstShowReceive>()
                            , lstChecksDiff, accouting.RecivePayment_ID,obj.AccountingDocument.AccountingDocument_IDCode, accouting.RecivePaymentDetails[0].RecivePaymentDetail_CurrencyID ?? 1, accouting.RecivePaymentDetails[0].RecivePaymentDetail_CurrencyPrice ?? 1, obj.CheckPerformance_AccountingDocID) == 0)
                                return flag;
                            asan_dbAsan7.SubmitChanges();
                            flag = true;
                            return flag;
                        }

                        // Without a receipt, only performances with ReferID 23 or 26 whose cheque
                        // still exists are edited; anything else returns false before any change.
                        if ((obj.CheckPerformance_ReferID != 23 && obj.CheckPerformance_ReferID != 26) || !asan_dbAsan7.Checks.Any(c => c.Check_ID == obj.CheckPerformance_CheckID))
                            return flag;

                        // The old performance is soft-deleted and its document deleted before the
                        // replacement is written; the recycle flags stay pending until a
                        // SubmitChanges call.
                        obj.CheckPerformance_Recycle = true;
                        obj.CheckPerformance_RecycleDateSet = System.DateTime.Now;
                        obj.CheckPerformance_RecycleUSID = ClassDataBaseAsan7.USID;
                        var doc = new DataBase.Document.DocumentEngine();
                        doc.DeleteDocument(obj.CheckPerformance_AccountingDocID.Value);

                        if (obj.CheckPerformance_ReferID == 23)
                        {
                            //ارجاع قسمت شده


                            Check chk = (from c in asan_dbAsan7.Checks where c.Check_ID == obj.CheckPerformance_CheckID select c).FirstOrDefault(); ;
                            if (chk != null)
                            {
                                // The cheque's transfer date and recipient take the new values
                                // first, because the replacement performance reads the recipient
                                // from the cheque.
                                chk.Check_TransferDate = DatePerformance;

                                chk.Check_Recipient = BankID;

                                ClassEditionTables r = new ClassEditionTables();
                                // The replacement performance is saved through a separate
                                // ClassEditionTables instance, with the old performance ID as the
                                // final argument; its returned ID is what the new document is tied
                                // to.
                                int PerformanceID = r.SaveCheckPerformance(obj.CheckPerformance_CheckID ?? 0, ClassDataBaseAsan7.USID, 23,
                                    DatePerformance, System.DateTime.Now, chk.Check_CustomerID, Convert.ToInt32(chk.Check_Recipient), obj.CheckPerformance_ID);


                                // Submitting here saves the recycle flags and cheque changes
                                // before the document engine writes the new document.
                                asan_dbAsan7.SubmitChanges();

                                //انعکاس در اسناد

                                SharedDLL.DocumentEngine.Asnad _Asnad = new SharedDLL.DocumentEngine.Asnad();
                                // Asnad carries the cheque's amount, ID, serial number and
                                // description into ShareToCheck.
                                _Asnad.Amount = chk.Check_Amount;
                                _Asnad.CheckID = chk.Check_ID;
                                _Asnad.CheckNumber = chk.Check_SerialID;
                                _Asnad.Description = chk.Check_Description;

                                var docs = new DataBase.Document.DocumentEngine();
                                // ShareToCheck writes the new document with the new date and the
                                // cheque's currency (null values sent as 1), passing the old
                                // document's IDCode and ID.
                                decimal FactorCodeing = docs.ShareToCheck(_Asnad, PerformanceID, DatePerformance, System.DateTime.Now,
                                    chk.Check_CurrencyID ?? 1, chk.Check_CurrencyPrice ?? 1, 0, obj.AccountingDocument.AccountingDocument_IDCode, obj.AccountingDocument.AccountingDocument_ID);

                                ClassSettings info = new ClassSettings();
                                // Records log entry 207 against the cheque.
                                info.SaveLog(207, chk.Check_ID, null, null, null, null, null);
                                asan_dbAsan7.SubmitChanges();
                                flag = true;
                            }
                        }
                        else if (obj.CheckPerformance_ReferID == 26)
                        {
                            //ارجاع به پاس


                            Check chk = (from c in asan_dbAsan7.Checks where c.Check_ID == obj.CheckPerformance_CheckID select c).FirstOrDefault(); ;
                            if (chk != null)
                            {
                                // Only the return date changes here; Check_Recipient is kept, and
                                // Convert.ToInt32 passes a null recipient on as 0.
                                chk.Check_ReturnsDate = DatePerformance;

                                int PerformanceID = new ClassEditionTables().SaveCheckPerformance(chk.Check_ID, ClassDataBaseAsan7.USID, 26,
                                  DatePerformance, System.DateTime.Now, chk.Check_CustomerID, Convert.ToInt32(chk.Check_Recipient), obj.CheckPerformance_ID);


                                // The customer name is first name and family joined with a space,
                                // or null if no customer matches.
                                string customerName = (from w in asan_dbAsan7.Customers where w.Customer_ID == chk.Check_CustomerID select w.Customer_Name + " " + w.Customer_family).FirstOrDefault();

                                int refer = 0;

                                // The refer sent to the document engine depends on the old
                                // document: if any of its detail lines uses the PassedAsnad
                                // primary code, 23 is used, otherwise 26. The same test picks the
                                // restored cheque state in DeleteCheckPerformance.
                                if (obj.AccountingDocument.AccountingDocDetails.Any(a => a.AccountingDocDetail_Coding == new DataBase.Document.DocumentEngine().GetPrimaryCode(DataBase.Document.DocumentEngine.PrimaryCode.PassedAsnad)))
                                {
                                    //پاس دوم??
                                    refer = 23;
                                }
                                else
                                {
                                    refer = 26;

                                }

                                decimal _AccoutingCoding;
                                var docs = new DataBase.Document.DocumentEngine();
                                // ReturnPassedDocumnet writes the new document from the cheque's
                                // amount, serial, customer name and due date, reusing the old
                                // document ID and code; a null calendar date is sent as 1 January
                                // 1800 and null currency values as 1.
                                decimal FactorCodeing = docs.ReturnPassedDocumnet(out _AccoutingCoding, chk.Check_ID, System.Convert.ToDecimal(chk.Check_Amount), refer, PerformanceID, null,
                                   null, DatePerformance, System.DateTime.Now,
                                        chk.Check_SerialID, customerName, chk.Check_CalendarDate ?? new DateTime(1800, 1, 1), chk.Check_CurrencyID ?? 1,
                                        chk.Check_CurrencyPrice ?? 1, 0, obj.CheckPerformance_AccountingDocID, obj.AccountingDocument.AccountingDocument_IDCode);

                                asan_dbAsan7.SubmitChanges();
                                flag = true;

                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e, "");
            }
            return flag;
        }
        #endregion

        #region Delete

        /// <summary>
        /// Undoes a cheque performance: removes its receipt or accounting document, then moves the
        /// cheque to a state chosen by the performance's ReferID. Returns true only when the
        /// performance has a document and its cheque is found.
        /// </summary>
        public bool DeleteCheckPerformance(int idPerformance)
        {
            bool flag = false;
            try
            {

                CheckPerformance obj = (from w in asan_dbAsan7.CheckPerformances where w.CheckPerformance_ID == idPerformance select w).FirstOrDefault();

                // Performances that are missing or have no accounting document are ignored and
                // return false.
                if (obj != null && obj.CheckPerformance_AccountingDocID != null)
                {
                    var accouting = asan_dbAsan7.RecivePayments.Where(w => w.RecivePayment_AccountDoc_ID == obj.CheckPerformance_AccountingDocID).FirstOrDefault();

                    // If a receipt shares the document, DeleteRecivePayment removes it with its
                    // cheque list; the performance row itself is not recycled on this path.
                    if (accouting != null)
                    {
                        List<int?> lstChecks = accouting.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID != null).Select(s => s.RecivePaymentDetail_CheckID).ToList();

                        DeleteRecivePayment(null, lstChecks, accouting.RecivePayment_AccountDoc_ID.Value, accouting.RecivePayment_ID);

                    }
                    else
                    {


                        // Otherwise the performance is soft-deleted and its document removed
                        // through the document engine.
                        obj.CheckPerformance_Recycle = true;
                        obj.CheckPerformance_RecycleDateSet = System.DateTime.Now;
                        obj.CheckPerformance_RecycleUSID = ClassDataBaseAsan7.USID;
                        var doc = new DataBase.Document.DocumentEngine();
                        doc.DeleteDocument(obj.CheckPerformance_AccountingDocID.Value);

                    }

                    Check chk = (from c in asan_dbAsan7.Checks where c.Check_ID == obj.CheckPerformance_CheckID select c).FirstOrDefault();

                    if (chk != null)
                    {
                        // ReferID 23 clears the transfer date and recipient and puts the cheque at
                        // ReferID 20.
                        if (obj.CheckPerformance_ReferID == 23)
                        {
                            chk.Check_TransferDate = null;
                            chk.Check_Recipient = null;
                            //ارجاع به حالت قبل از وصول
                            chk.Check_ReferID = 20;
                        }
                        else if (obj.CheckPerformance_ReferID == 26)
                        {
                            // For ReferID 26, a document containing the PassedAsnad code puts the
                            // cheque back at 23, otherwise at 20; the return date is cleared
                            // either way.
                            if (obj.AccountingDocument.AccountingDocDetails.Any(a => a.AccountingDocDetail_Coding == new DataBase.Document.DocumentEngine().GetPrimaryCode(DataBase.Document.DocumentEngine.PrimaryCode.PassedAsnad)))
                            {
                                //پاس دوم??

                                chk.Check_ReferID = 23;
                                chk.Check_ReturnsDate = null;

                            }
                            else
                            {
                                //bargashti ast
                                chk.Check_ReferID = 20;
                                chk.Check_ReturnsDate = null;
                            }
                        }
                        else if (obj.CheckPerformance_ReferID == 27)
                        {
                            // ReferID 27 moves the cheque to 22; any other ReferID leaves the
                            // cheque unchanged but still submits and returns true.
                            chk.Check_ReferID = 22;
                            chk.Check_ReturnsDate = null;
                        }



                        // One SubmitChanges saves the recycle flags and the cheque changes
                        // together.
                        asan_dbAsan7.SubmitChanges();
                        flag = true;
                    }
                }
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e, "");
            }
            return flag;
        }


        #endregion

        #region save Factor

        /// <summary>
        /// Inserts an active, non-recycled cheque factor group stamped with the current user and
        /// time, submits at once so the database assigns its ID, and returns that ID, or 0 if the
        /// insert fails.
        /// </summary>
        public int SaveFactorChequGroup(string Title, decimal StartNum, decimal EndNum, int Referid, int? BankID)
        {
            int FactorGroupID = 0;
            try
            {

                FactorGroup obj = new FactorGroup();

                obj.FactorGroup_Title = Title;
                obj.FactorGroup_StartNumber = StartNum;
                obj.FactorGroup_EndNumber = EndNum;
                obj.FactorGroup_ReferID = Referid;
                obj.FactorGroup_USID = ClassDataBaseAsan7.USID;
                obj.FactorGroup_DateSet = System.DateTime.Now;
                obj.FactorGroup_Recycle = false;
                obj.FactorGroup_isActive = true;
                 obj.FactorGroup_BankID= BankID;
                asan_dbAsan7.FactorGroups.InsertOnSubmit(obj);
                asan_dbAsan7.SubmitChanges();
                FactorGroupID = obj.FactorGroup_ID;

               
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return FactorGroupID;
        }
        #endregion

        #region Bank
        /// <summary>
        /// Creates a bank operation header, submits it immediately so its generated ID can be
        /// returned, and returns 0 if the insert fails. SaveBankOperationDetail attaches details to
        /// the header kept in bankoperation, so details must follow this call.
        /// </summary>
        public int SaveBankOperation(DateTime? Date, int USID, DateTime dateset, int? ReceivePaymenyt,int? EditID=null)
        {
            int _BankOperationID = 0;
            try
            {
                BankOperation _Bk = new BankOperation();
                // The field is assigned before the insert, so it refers to the new header even
                // when the submit fails.
                bankoperation = _Bk;

                bankoperation.BankOperation_Date = Date;
                bankoperation.BankOperation_USID = USID;
                bankoperation.BankOperation_DateSet = dateset;
                bankoperation.BankOperation_RecivePaymentID = ReceivePaymenyt;
                bankoperation.BankOperation_Recycle = false;
                bankoperation.BankOperation_EditID = EditID;
               ClassDataBaseAsan7.asan_dbAsan7.BankOperations.InsertOnSubmit(bankoperation);
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                _BankOperationID = bankoperation.BankOperation_ID;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _BankOperationID;
        }

        /// <summary>
        /// ثبت تراکنش بانکی
        /// </summary>
        /// <param name="Amount">مبلغ</param>
        /// <param name="ReferID">نوع سند</param>
        /// <param name="BankID">بانک مربوطه</param>
        /// <param name="TransactionNum">شماره تراکنش</param>
        public void SaveBankOperationDetail(decimal Amount, int? CustomerID, int ReferID, int BankID, string TransactionNum, int? CheckID, string Desc,int CurrencyID=1,decimal CurrencyPrice=1)
        {
            try
            {


                BankOperationDetail _BkDetail = new BankOperationDetail();

                // The detail is linked through the header object held in bankoperation, not
                // through an ID.
                _BkDetail.BankOperation = bankoperation;
                _BkDetail.BankOperationDetail_Amount = System.Convert.ToDecimal(Amount);
                _BkDetail.BankOperationDetail_CustomerID = CustomerID;
                _BkDetail.BankOperationDetail_TransactionNumber = TransactionNum;
                _BkDetail.BankOperationDetail_checkID = CheckID;
                _BkDetail.BankOperationDetail_ReferID = ReferID;
                _BkDetail.BankOperationDetail_BankID = BankID;
                _BkDetail.BankOperationDetail_Description = Desc;
                _BkDetail.BankOperationDetail_CurrencyID = CurrencyID;
                _BkDetail.BankOperationDetail_CurrencyPrice = CurrencyPrice;
                // Only queued: the row is written by the caller's next SubmitChanges, as
                // SaveReciveBankOpeartion does after its loop.
                ClassDataBaseAsan7.asan_dbAsan7.BankOperationDetails.InsertOnSubmit(_BkDetail);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        public void SavePayCustomerReturnCheck(int Customerid, List<SharedDLL.DocumentEngine.csCustomerDocumnet> lstChecks, DateTime DatePay)
        {


            try
            {


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        #endregion

        #region Last Fish

        /// <summary>
        /// Returns the next fish number for a ReferID: one more than the highest FishID among its
        /// non-recycled receipts. It returns 1 when there are none and 0 if the query throws.
        /// </summary>
        public int GetLastFishID(int _Refer)
        {
            int number = 0;
            try
            {

                // All matching rows are loaded into memory and sorted there.
                List<RecivePayment> lstrecive = asan_dbAsan7.RecivePayments.Where(r => r.RecivePayment_ReferID == _Refer && (r.RecivePayment_Recycle == null || r.RecivePayment_Recycle == false)).ToList();

                // Example: FishIDs 5, 9 and 7 give 9, so 10 is returned.
                if (lstrecive.Count > 0)
                    number = Convert.ToInt32(lstrecive.OrderByDescending(c => c.RecivePayment_FishID).First().RecivePayment_FishID) + 1;
                else
                    number = 1;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return number;
           
        }
        #endregion

        /// <summary>
        /// Records a bank receipt or payment: a submitted bank operation header, one detail row per
        /// input item, then an accounting document built from the same items. Returns the document
        /// engine's result, or -1 when there are no items or any step throws. NewBankID is set as
        /// soon as the header is saved, so it can be non-null when -1 is returned.
        /// </summary>
        public decimal SaveReciveBankOpeartion(out int? NewBankID,long BankCoding, int _ReferID,int BankID, int USID, DateTime? Date, DateTime DateSet,
            List<BankOperationDetailss> lstBankDetail, int CurrencyID,decimal CurrencyPrice,bool? _Edit = false, int? _EditReceiveID =null, int? _EditBankOperationID=null ,int? _EditAccountingID = null,decimal? _IDCODE=null)
        {
            decimal _acc = -1;
            NewBankID = null;
            try
            {
                Document.DocumentEngine docengin = new Document.DocumentEngine();


                List<SharedDLL.DocumentEngine.Cashs> lstCash = new List<SharedDLL.DocumentEngine.Cashs>();
                SharedDLL.DocumentEngine.Cashs c;



                // Date.Value throws on a null date, which is caught and returns -1 before any row
                // is written; _EditBankOperationID becomes the header's EditID.
                int id = -1;
                //عملیات بانکی
                id = new ClassEditionTables().SaveBankOperation(Date.Value, ClassDataBaseAsan7.USID, DateSet, null, _EditBankOperationID);
                NewBankID = id;

                //جزئیات عملیات بانکی

                List<SharedDLL.DocumentEngine.Cashs> lstCashsDiff = new List<SharedDLL.DocumentEngine.Cashs>();
                foreach (var item in lstBankDetail)
                {
                    // Each item's CashID goes in as the detail's customer ID with no cheque, and
                    // Amount, CashID, Coding and Description are copied into a Cashs entry for the
                    // document.
                    new ClassEditionTables().SaveBankOperationDetail(item.Amount, item.CashID, _ReferID, BankID, item.TransactionNumbert, null, item.Description,CurrencyID,CurrencyPrice);

                    c = new SharedDLL.DocumentEngine.Cashs();
                    c.Amount = item.Amount;
                    c.CashID = item.CashID;
                    c.Coding = item.Coding;
                    c.Description = item.Description;
                    lstCashsDiff.Add(c);
                }

                //انعکاس حسابداری
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                // The details are submitted before the document is written. ReferID 15 uses
                // InsertBankCash and any other value uses InsertBankCashGet; both receive the edit
                // document ID and code, which are null unless supplied.
                if (_ReferID == 15)
                {
                    
                    //دریافت وجه
                    if (lstCashsDiff.Count > 0)
                        _acc = docengin.InsertBankCash(lstCashsDiff, id, BankCoding, Date.Value, DateSet, CurrencyID, CurrencyPrice, _EditAccountingID, _IDCODE);
                }
                else
                {

                    // پرداخت وجه
                    if (lstCashsDiff.Count > 0)
                        _acc = docengin.InsertBankCashGet(lstCashsDiff, id, BankCoding, Date.Value, DateSet, CurrencyID, CurrencyPrice, _EditAccountingID, _IDCODE);

                }
            }
            catch (Exception exx)
            {
                ClassExceptions.exeption(exx, "");
            }

            return _acc;
        }

        /// <summary>
        /// Soft-deletes an accounting document, a bank operation and a receipt/payment by their
        /// IDs, each only if it exists and is not already recycled, so a missing or repeated ID is
        /// skipped. Exceptions are not caught here and reach the caller; one SubmitChanges at the
        /// end saves all three flags together.
        /// </summary>
        public void DeleteCash(int DocumnetId, int BankOperationId, int ReceiveId)
        {


            var doc = asan_dbAsan7.AccountingDocuments.Where(c => c.AccountingDocument_ID == DocumnetId && (c.AccountingDocument_Recycle == false || c.AccountingDocument_Recycle == null)).FirstOrDefault();

            if (doc != null)
            {
                // The document is flagged as recycled by the current user and then passed to
                // DeleteDocument.
                doc.AccountingDocument_Recycle = true;
                doc.AccountingDocument_RecycleUSID = ClassDataBaseAsan7.USID;

                var e = new DataBase.Document.DocumentEngine();
                e.DeleteDocument(doc.AccountingDocument_ID);
            }
            var bank = asan_dbAsan7.BankOperations.Where(c => c.BankOperation_ID == BankOperationId && (c.BankOperation_Recycle == null || c.BankOperation_Recycle == false)).FirstOrDefault();
            if (bank != null)
            {
                bank.BankOperation_Recycle = true;
                bank.BankOperation_RecycleUSID = ClassDataBaseAsan7.USID;

            }

            var rece = asan_dbAsan7.RecivePayments.Where(c => c.RecivePayment_ID == ReceiveId && (c.RecivePayment_Recycle == null || c.RecivePayment_Recycle == false)).FirstOrDefault();
            if (rece != null)
            {
                rece.RecivePayment_Recycle = true;
                rece.RecivePayment_RecycleUSID = ClassDataBaseAsan7.USID;
            }

            asan_dbAsan7.SubmitChanges();
        }
    }
}
