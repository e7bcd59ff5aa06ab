/*
 * Records bank operations as BankOperation and BankOperationDetail rows through LINQ to SQL,
 * issues an accounting document for each through DocumentEngin1, and reverses earlier entries by
 * setting their recycle flags. SaveBankOperation opens one data context and one TransactionScope,
 * then runs one save method for each kind of operation whose input list is non-empty.
 * Edit_OperationBank first soft-deletes the previous document, operation and cheque state through
 * Delete_Document_BankOperation_ShareToCheck_Base, then runs the single save method chosen by the
 * reference id. Each save method submits in stages so that database ids exist before the document
 * is issued, then links each detail row to matching document rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass;
using AccountingDataContext;
using System.Transactions;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;

namespace DataBase.SaveToDatabase
{
    /// <summary>
    /// Keeps no per-call state apart from the two helper instances below; every public entry point
    /// either opens its own context or works on the context handed to it, so the save methods share
    /// whatever context and transaction their caller set up.
    /// </summary>
    public class InsertEditBankOperation
    {
        /// <summary>
        /// Translation helper: each ChangLanguage call passes a resource key plus a fallback text,
        /// and the result becomes a message title or an accounting row description.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// One DocumentEngin1 instance shared by every save method of this object; it issues the
        /// accounting documents, and its returned number is treated as "no document number" when it
        /// equals -1.
        /// </summary>
        DocumentEngin1 Doc = new DocumentEngin1();

        /// <summary>
        /// Saves every kind of bank operation in one transaction, in a fixed order: cash pay, cash
        /// receive, cheque pass, cheque vosol, havale, cost, miscellaneous, transfer without
        /// cheque, transfer by cheque. The first save method that returns false ends the call with
        /// false and no commit, so nothing from any kind is kept.
        /// </summary>
        public bool SaveBankOperation(long BankCoding, int BankID, DateTime? Date, DateTime DateSet,
          List<BankOperationDetailss> lstBankDetailCash, List<BankOperationDetailss> lstBankDetailCashGet,
          List<int> _lstCheck, List<int> _lstCheckPass, List<Person> lstHavale, List<csOperation> _lstBankDetailHavale,
          List<Cost> lstCost, List<csOperation> _lstBankDetailCost, List<csOperation> _lstBankDetailMiscellaneous,
          List<Transfer> _lstTransfer, List<csOperation> _lstBankDetailTransfer, List<AccountingDataContext.Check> _lstcheck,
          List<AccountingDataContext.CheckPerformance> _lstcheckperformance, List<csOperation> _lstTransferByCheck,
          long CheckNagdCoding, int CurrencyID, decimal CurrencyPrice, int DocumentTypeid,
          out List<ShowMessageAccounting> ListMessaggeComplete)
        {
            // Reused as the out target of every branch, so after all branches it holds only the
            // messages of the last branch that ran; the running total is kept in
            // ListMessaggeComplete.
            List<ShowMessageAccounting> ListMessage = new List<ShowMessageAccounting>();
            // Assigned before the try so the out parameter is set even when an exception is
            // caught; after an early false return it holds only the messages of the kinds that had
            // already succeeded.
            ListMessaggeComplete = new List<ShowMessageAccounting>();
            bool result = false;

            try
            {
                // The same context is passed to every save method, so all their inserts and
                // updates go through one change tracker and one connection.
                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The save methods call SubmitChanges several times on their own; those writes
                    // become permanent only when Complete runs at the end of this block.
                    using (TransactionScope ts = new TransactionScope())
                    {
                        // ثبت پرداخت نقدی
                        if (lstBankDetailCash.Count > 0)
                        {
                            // Returning from inside the using disposes the scope without Complete,
                            // which rolls back every row submitted so far, including rows written
                            // by earlier kinds in this same call.
                            if (!saveBankOperationCashPay(db, lstBankDetailCash, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessage))
                                return false;

                            ListMessaggeComplete.AddRange(ListMessage);
                        }


                        // ثبت برداشت نقدی
                        if (lstBankDetailCashGet.Count > 0)
                        {
                            if (!saveBankOperationCashRecieve(db, lstBankDetailCashGet, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessage))
                                return false;
                            ListMessaggeComplete.AddRange(ListMessage);
                        }
                     
                        // ثبت پاس چک
                        if (_lstCheck.Count > 0)
                        {
                            // _lstCheck holds cheque ids for the pass path; each cheque must be in
                            // the CheckRecourds state or the method returns false and the whole
                            // save is abandoned.
                            if (!saveBankOperationCheckPass(db, _lstCheck, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessage))
                                return false;
                            ListMessaggeComplete.AddRange(ListMessage);
                        }

                        // ثبت وصولی چک
                        if (_lstCheckPass.Count > 0)
                        {
                            // _lstCheckPass holds cheque ids for the vosol path, which accepts a
                            // different set of cheque states than the pass path above.
                            if (!saveBankOperationCheckVosol(db, _lstCheckPass, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessage))
                                return false;
                            ListMessaggeComplete.AddRange(ListMessage);
                        }

                        // ثبت حواله
                        if (_lstBankDetailHavale.Count > 0)
                        {
                            // The branch is entered on the detail list, while lstHavale drives the
                            // document; if lstHavale is empty the method returns false and the
                            // whole save is abandoned.
                            if (!saveBankOperationHavale(db, lstHavale, _lstBankDetailHavale, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessage))
                                return false;
                            ListMessaggeComplete.AddRange(ListMessage);
                        }

                        //ثبت هزینه
                        if (_lstBankDetailCost.Count > 0)
                        {
                            // As with havale, the detail list opens the branch but lstCost drives
                            // the document; an empty lstCost yields false and nothing is
                            // committed.
                            if (!saveBankOperationCost(db, lstCost, _lstBankDetailCost, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessage))
                                return false;
                            ListMessaggeComplete.AddRange(ListMessage);
                        }

                        //ثبت متفرقه
                        if (_lstBankDetailMiscellaneous.Count > 0)
                        {
                            if (!saveBankOperationMiscellaneous(db, _lstBankDetailMiscellaneous, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessage))
                                return false;
                            ListMessaggeComplete.AddRange(ListMessage);
                        }

                        //ثبت انتقالی بدون صدور چک
                        if (_lstBankDetailTransfer.Count > 0)
                        {
                            // _lstTransfer must carry one Transfer per pair of rows in
                            // _lstBankDetailTransfer, because the method consumes the detail rows
                            // two at a time per transfer.
                            if (!saveBankOperationTransferNoCheck(db, _lstTransfer, _lstBankDetailTransfer, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessage))
                                return false;
                            ListMessaggeComplete.AddRange(ListMessage);
                        }

                        //ثبت انتقالی با صدور چک
                        if (_lstTransferByCheck.Count > 0)
                        {
                            // _lstcheck, _lstcheckperformance and _lstTransferByCheck are matched
                            // by position: the i-th cheque uses the i-th performance and the i-th
                            // transfer row.
                            if (!saveBankOperationTransferByCheck(db, _lstcheck, _lstcheckperformance, _lstTransferByCheck, CheckNagdCoding, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessage))
                                return false;
                            ListMessaggeComplete.AddRange(ListMessage);
                        }

                        // Writes the values the save methods set after their own last submit, such
                        // as BankOperation_AccDocumentID and the detail-to-document links.
                        db.SubmitChanges();
                        ts.Complete();

                        // Only the last branch's message count decides the result. Example: only
                        // cash pay runs with two rows, ListMessage holds two messages, result is
                        // true. If every input list is empty nothing is inserted, the scope still
                        // completes, and the method returns false.
                        if (ListMessage.Count > 0) result = true;
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the method returns false; the scope, if open, is
                // disposed without Complete, so any submitted rows roll back.
                ClassExceptions.exeption(ex, "");
                result = false;
            }

            return result;

        }
        /// <summary>
        /// Creates one BankOperation, one BankOperationDetail and one accounting document per input
        /// row. The trailing optional parameters are filled only by the edit path: EditID points at
        /// the operation being replaced, idcode is handed to the document engine, and _EditAccIdPre
        /// becomes the new document's RecycleID.
        /// </summary>
        public bool saveBankOperationCashPay(AccountingDataContextDataContext dbCon
           ,List<BankOperationDetailss> lstBankOperationCash, long BankCoding, DateTime? Date, DateTime? DateSet
           ,int CurrencyID, decimal CurrencyPrice, int BankID, int DocumentTypeid, out List<ShowMessageAccounting> LstMessagge
           , int? EditID = null, decimal? idcode = null
            , int? _EditAccIdPre = null)
        {
            // Starts true and is only ever turned false; a failure on one row does not stop the
            // loop, so later rows are still processed.
            bool result = true;
            LstMessagge = new List<ShowMessageAccounting>();
            ShowMessageAccounting Messagge = new ShowMessageAccounting();
            try
            {
                List<Cashs> lstCashs = new List<Cashs>();//لیست واریزه کننده

                // The literal 15 is written to both the document and the detail as their reference
                // id, and is the same value Edit_OperationBank checks to route an edit here.
                decimal referID = 15; //مرجع سند

                foreach (BankOperationDetailss _lstBank in lstBankOperationCash)//ایجاد ردیف بانکی 
                {
                    BankOperation BankOperation = new BankOperation();
                    AccountingDocument accountingDoc = new AccountingDocument();

                    // The current user id from ClassDataBaseAsan7 is stamped on both the document
                    // and the operation.
                    accountingDoc.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                    accountingDoc.AccountingDocument_ReferID = (int)referID;
                    // A positive DocumentTypeid is used as given; zero or a negative value falls
                    // back to 1. Example: DocumentTypeid 0 gives type 1, DocumentTypeid 4 gives
                    // type 4.
                    accountingDoc.AccountingDocument_DocumentType = (DocumentTypeid > 0 ? DocumentTypeid : 1);
                    accountingDoc.AccountingDocument_DateDoc = Date;
                    accountingDoc.AccountingDocument_DateSet = DateSet;
                    accountingDoc.AccountingDocument_Recycle = false;
                    accountingDoc.AccountingDocument_Description = _lstBank.Description;
                    // Null on a fresh save; on an edit it holds the id of the document being
                    // replaced.
                    accountingDoc.AccountingDocument_RecycleID = _EditAccIdPre;

                    BankOperation.BankOperation_USID = ClassDataBaseAsan7.USID;
                    BankOperation.BankOperation_Date = Date;
                    BankOperation.BankOperation_DateSet = DateSet;
                    BankOperation.BankOperation_RecivePaymentID = null;

                    BankOperation.BankOperation_Recycle = false;
                    // On an edit this ties the new operation to the operation it replaces; null on
                    // a fresh save.
                    BankOperation.BankOperation_EditID = EditID;
                    dbCon.BankOperations.InsertOnSubmit(BankOperation);

                    BankOperationDetail BankOperationDetail = new BankOperationDetail();
                    // Assigning the parent also appends this detail to
                    // BankOperation.BankOperationDetails, which the linking loop further down
                    // indexes by position.
                    BankOperationDetail.BankOperation = BankOperation;
                    BankOperationDetail.BankOperationDetail_Amount = _lstBank.Amount;
                    BankOperationDetail.BankOperationDetail_CustomerID = _lstBank.CashID;
                    BankOperationDetail.BankOperationDetail_TransactionNumber = _lstBank.TransactionNumbert;
                    BankOperationDetail.BankOperationDetail_checkID = null;
                    BankOperationDetail.BankOperationDetail_ReferID = (int)referID;
                    BankOperationDetail.BankOperationDetail_BankID = BankID;
                    BankOperationDetail.BankOperationDetail_Description = _lstBank.Description;
                    BankOperationDetail.BankOperationDetail_CurrencyID = CurrencyID;
                    BankOperationDetail.BankOperationDetail_CurrencyPrice = CurrencyPrice;

                    // Carries the row's amount, cash id, coding and description to InsertBankCash,
                    // which builds the document rows from it.
                    Cashs cash = new Cashs();
                    cash.Amount = _lstBank.Amount;
                    cash.CashID = _lstBank.CashID;
                    cash.Coding = _lstBank.Coding;
                    cash.Description = _lstBank.Description;

                    dbCon.BankOperationDetails.InsertOnSubmit(BankOperationDetail);

                    // Submitting here stores the operation and its detail so that
                    // BankOperation_ID, read on the next line, holds the stored value before it is
                    // handed to the document engine.
                    dbCon.SubmitChanges();

                    int BankOperation_ID = BankOperation.BankOperation_ID;

                    //************ صدور سند حسابداری *************
                    decimal AccountingNumber = -1;
                    if (BankOperationDetail != null)
                    {
                        // Date and DateSet are cast from DateTime?; a null value throws
                        // InvalidOperationException, which the catch below turns into a false
                        // result.
                        AccountingNumber = Doc.InsertBankCash(accountingDoc, cash, BankOperation_ID,
                                                        BankCoding, (DateTime)Date, (DateTime)DateSet, CurrencyID, CurrencyPrice, dbCon, null, idcode);
                    }
                    else
                    {
                        Messagge.Title = Lang.ChangLanguage("General.", "سند فیش نقدی ثبت نشده است");
                        result = false;
                    }

                    // The log entry is written only when the engine returned a document number.
                    if (AccountingNumber != -1)
                        new ClassSettings().SaveLog((int)InsertByTypeDoc.Bank_Cash, BankOperation_ID, null, null, null, null, dbCon);

                    // A message is added for every row, even when the number is -1, so the caller
                    // gets one message per input row.
                    Messagge = new ShowMessageAccounting();
                    Messagge.AccountingNumber = AccountingNumber;
                    Messagge.AccountingID = accountingDoc.AccountingDocument_ID;
                    Messagge.Title = Lang.ChangLanguage("General.CashReceipt", "فیش نقدی");
                    LstMessagge.Add(Messagge);


                    // Set after the document exists and not submitted here; the next
                    // SubmitChanges, for the next row or in the caller, writes it.
                    BankOperation.BankOperation_AccDocumentID = accountingDoc.AccountingDocument_ID;
                    //********************* بروزرسانی  شناسه چک در عملیات بانکی پس از تایید شدن *************
                    var lstaccs = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == BankCoding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                    for (int i = 0; i < BankOperation.BankOperationDetails.Count(); i++)
                    {
                        BankOperation.BankOperationDetails[i].BankOperationDetail_AccountDocDetail_ID = lstaccs[i].AccountingDocDetail_ID;
                    }


                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result = false;
            }

            return result;
        }
        /// <summary>
        /// Same flow as saveBankOperationCashPay, but with reference id 19, the InsertBankCashGet
        /// document call and its own message title; the optional parameters play the same roles on
        /// the edit path.
        /// </summary>
        public bool saveBankOperationCashRecieve(AccountingDataContextDataContext dbCon, List<BankOperationDetailss> lstBankDetailCashGet,
            long BankCoding, DateTime? Date, DateTime? DateSet
            , int CurrencyID, decimal CurrencyPrice, int BankID, int DocumentTypeid, out List<ShowMessageAccounting> LstMessagge
            , int? EditID = null, decimal? idcode = null
            , int? _editAccIdPrevious = null)
        {
            // Starts true; a failed row sets it false but the loop continues with the remaining
            // rows.
            bool result = true;
            LstMessagge = new List<ShowMessageAccounting>();
            ShowMessageAccounting Messagge = new ShowMessageAccounting();
            try
            {
                List<Cashs> lstCashs = new List<Cashs>();//لیست واریزه کننده

                // The literal 19 is the value Edit_OperationBank checks to route an edit here, and
                // it is written to the document and the detail.
                decimal referID = 19;//مرجع سند

                foreach (BankOperationDetailss _lstBank in lstBankDetailCashGet)//ایجاد ردیف بانکی 
                {
                    BankOperation BankOperation = new BankOperation();
                    AccountingDocument accountingDoc = new AccountingDocument();

                    accountingDoc.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                    accountingDoc.AccountingDocument_ReferID = (int)referID;
                    // A positive DocumentTypeid is kept, otherwise 1 is used. Example: -1 gives 1.
                    accountingDoc.AccountingDocument_DocumentType = (DocumentTypeid > 0 ? DocumentTypeid : 1);
                    accountingDoc.AccountingDocument_DateDoc = Date;
                    accountingDoc.AccountingDocument_DateSet = DateSet;
                    accountingDoc.AccountingDocument_Recycle = false;
                    accountingDoc.AccountingDocument_Description = _lstBank.Description;
                    // The previous document id on the edit path, null on a fresh save.
                    accountingDoc.AccountingDocument_RecycleID = _editAccIdPrevious;

                    BankOperation.BankOperation_USID = ClassDataBaseAsan7.USID;
                    BankOperation.BankOperation_Date = Date;
                    BankOperation.BankOperation_DateSet = DateSet;
                    BankOperation.BankOperation_RecivePaymentID = null;

                    BankOperation.BankOperation_Recycle = false;
                    // Points at the replaced operation during an edit, null otherwise.
                    BankOperation.BankOperation_EditID = EditID;
                    dbCon.BankOperations.InsertOnSubmit(BankOperation);

                    BankOperationDetail BankOperationDetail = new BankOperationDetail();
                    // Setting the parent appends the detail to the operation's
                    // BankOperationDetails collection, which the loop below reads by index.
                    BankOperationDetail.BankOperation = BankOperation;
                    BankOperationDetail.BankOperationDetail_Amount = _lstBank.Amount;
                    BankOperationDetail.BankOperationDetail_CustomerID = _lstBank.CashID;
                    BankOperationDetail.BankOperationDetail_TransactionNumber = _lstBank.TransactionNumbert;
                    BankOperationDetail.BankOperationDetail_checkID = null;
                    BankOperationDetail.BankOperationDetail_ReferID = (int)referID;
                    BankOperationDetail.BankOperationDetail_BankID = BankID;
                    BankOperationDetail.BankOperationDetail_Description = _lstBank.Description;
                    BankOperationDetail.BankOperationDetail_CurrencyID = CurrencyID;
                    BankOperationDetail.BankOperationDetail_CurrencyPrice = CurrencyPrice;

                    Cashs cash = new Cashs();
                    cash.Amount = _lstBank.Amount;
                    cash.CashID = _lstBank.CashID;
                    cash.Coding = _lstBank.Coding;
                    cash.Description = _lstBank.Description;

                    dbCon.BankOperationDetails.InsertOnSubmit(BankOperationDetail);

                    // Stores the operation and its detail so BankOperation_ID has its stored value
                    // before InsertBankCashGet receives it.
                    dbCon.SubmitChanges();

                    int BankOperation_ID = BankOperation.BankOperation_ID;

                    //************ صدور سند حسابداری *************
                    decimal AccountingNumber = -1;
                    if (BankOperationDetail != null)
                    {
                        // A null Date or DateSet makes the cast throw, and the catch turns that
                        // into a false result.
                        AccountingNumber = Doc.InsertBankCashGet(accountingDoc, cash, BankOperation_ID,
                                                        BankCoding, (DateTime)Date, (DateTime)DateSet, CurrencyID, CurrencyPrice, dbCon, null, idcode);
                    }
                    else
                    {
                        result = false;
                    }
                    // Logged under the same Bank_Cash type as cash pay, keyed by the new operation
                    // id, and only when a document number came back.
                    if (AccountingNumber != -1)
                        new ClassSettings().SaveLog((int)InsertByTypeDoc.Bank_Cash, BankOperation_ID, null, null, null, null, dbCon);

                    // One message per row, added whether or not a number came back.
                    Messagge = new ShowMessageAccounting();
                    Messagge.AccountingNumber = AccountingNumber;
                    Messagge.AccountingID = accountingDoc.AccountingDocument_ID;
                    Messagge.Title = Lang.ChangLanguage("General.HarvestingBank", "برداشت از بانک");

                    LstMessagge.Add(Messagge);

                    // Written to the database by the next SubmitChanges, not here.
                    BankOperation.BankOperation_AccDocumentID = accountingDoc.AccountingDocument_ID;


                    //********************* بروزرسانی  شناسه چک در عملیات بانکی پس از تایید شدن *************
                    var lstaccs = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == BankCoding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                    // Links detail i to the i-th bank-coded document row in id order; with one
                    // detail per operation only the first bank row is used.
                    for (int i = 0; i < BankOperation.BankOperationDetails.Count(); i++)
                    {
                        BankOperation.BankOperationDetails[i].BankOperationDetail_AccountDocDetail_ID = lstaccs[i].AccountingDocDetail_ID;
                    }

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result = false;
            }

            return result;
        }
        /// <summary>
        /// For each cheque id, moves the cheque to the CamsFromBank_PassCheck state, adds a
        /// CheckPerformance row, one BankOperation with one detail, and one accounting document.
        /// Each cheque must currently be in the CheckRecourds state.
        /// </summary>
        public bool saveBankOperationCheckPass(AccountingDataContextDataContext dbCon,
            List<int> lstChecks, long BankCoding, DateTime? Date, DateTime? DateSet
            , int CurrencyID, decimal CurrencyPrice, int BankID, int DocumentTypeid
            , out List<ShowMessageAccounting> LstMessagge
            , int? EditID = null, decimal? idcode = null
            , int? _accDocPrevious = null)
        {
            // Starts true; a cheque that fails the state check sets it false and the loop moves on
            // to the next id.
            bool result = true;
            LstMessagge = new List<ShowMessageAccounting>();
            ShowMessageAccounting Messagge = new ShowMessageAccounting();

            try
            {
                foreach (int id in lstChecks)//ایجاد ردیف بانکی 
                {
                    BankOperation BankOperation = new BankOperation();

                    // Used for the document, the detail and the new performance row, and matches
                    // the state the cheque is moved to.
                    decimal referID = (int)Referal.CamsFromBank_PassCheck;
                    AccountingDocument accountingDoc = new AccountingDocument();

                    accountingDoc.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                    accountingDoc.AccountingDocument_ReferID = (int)referID;
                    accountingDoc.AccountingDocument_DocumentType = (DocumentTypeid > 0 ? DocumentTypeid : 1);
                    accountingDoc.AccountingDocument_DateDoc = Date;
                    accountingDoc.AccountingDocument_DateSet = DateSet;
                    accountingDoc.AccountingDocument_Recycle = false;
                    // On the edit path this is the id of the document being replaced; this method
                    // sets no description on the document.
                    accountingDoc.AccountingDocument_RecycleID = _accDocPrevious;

                    BankOperation.BankOperation_USID = ClassDataBaseAsan7.USID;
                    BankOperation.BankOperation_Date = Date;
                    BankOperation.BankOperation_DateSet = DateSet;

                    // Queued here and stored by the SubmitChanges inside the branch below, which
                    // is what gives it an id before the document call.
                    dbCon.BankOperations.InsertOnSubmit(BankOperation);


                    // FirstOrDefault gives null when no cheque has this id, which the next check
                    // treats like a cheque in the wrong state.
                    AccountingDataContext.Check Checks = dbCon.Checks.Where(p => p.Check_ID == id).FirstOrDefault();

                    // Only a cheque in the CheckRecourds state can be passed.
                    // Delete_Document_BankOperation_ShareToCheck_Base restores exactly this state
                    // when reversing a pass, which is what lets an edit rerun this method on the
                    // same cheque.
                    if (Checks != null && Checks.Check_ReferID == (int)Referal.CheckRecourds)
                    {
                        Checks.Check_ReferID = (int)Referal.CamsFromBank_PassCheck;
                        // The cheque's recovery date becomes the operation Date.
                        Checks.Check_RecoveryDate = Date;

                        CheckPerformance CheckPerformance = new CheckPerformance();
                        CheckPerformance.CheckPerformance_CheckID = id;
                        CheckPerformance.CheckPerformance_ReferID = (int)Referal.CamsFromBank_PassCheck;
                        CheckPerformance.CheckPerformance_PerformanceDate = Date;
                        CheckPerformance.CheckPerformance_DateSet = DateSet;
                        CheckPerformance.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                        CheckPerformance.CheckPerformance_Recycle = false;
                        CheckPerformance.CheckPerformance_CustomerID = Checks.Check_CustomerID;
                        // The performance takes its bank from the cheque's Check_AllBankID, while
                        // the operation detail below takes the BankID parameter.
                        CheckPerformance.CheckPerformance_BankID = Checks.Check_AllBankID;
                        CheckPerformance.CheckPerformance_EditID = null;
                        // The order id is obtained from GetOrderIDPerformance on the same context
                        // before the new performance is submitted.
                        CheckPerformance.CheckPerformance_OrderID = new InsertEditChequeOperation().GetOrderIDPerformance(null, id, dbCon);

                        dbCon.CheckPerformances.InsertOnSubmit(CheckPerformance);

                        // Stores the cheque change, the new performance and the queued operation
                        // together, so CheckPerformance_ID and BankOperation_ID hold stored values
                        // when they reach InsertBankPassCheck.
                        dbCon.SubmitChanges();





                        BankOperationDetail BankOperationDetail = new BankOperationDetail();
                        BankOperationDetail.BankOperation = BankOperation;
                        // Check_Amount and Check_CustomerID are cast from nullable values; a null
                        // in either throws and the catch returns false.
                        BankOperationDetail.BankOperationDetail_Amount = (decimal)Checks.Check_Amount;
                        BankOperationDetail.BankOperationDetail_CustomerID = (int)Checks.Check_CustomerID;
                        BankOperationDetail.BankOperationDetail_TransactionNumber = Checks.Check_SerialID;
                        BankOperationDetail.BankOperationDetail_checkID = id;
                        BankOperationDetail.BankOperationDetail_ReferID = (int)referID;
                        BankOperationDetail.BankOperationDetail_BankID = BankID;
                        BankOperationDetail.BankOperationDetail_Description = Checks.Check_Description;
                        BankOperationDetail.BankOperationDetail_CurrencyID = CurrencyID;
                        BankOperationDetail.BankOperationDetail_CurrencyPrice = CurrencyPrice;

                        dbCon.BankOperationDetails.InsertOnSubmit(BankOperationDetail);

                        // Carries the cheque amount, id and serial to the document engine, with an
                        // empty description.
                        Asnad Asnad = new Asnad();
                        Asnad.Amount = Checks.Check_Amount;
                        Asnad.CheckID = Checks.Check_ID;
                        Asnad.CheckNumber = Checks.Check_SerialID;
                        Asnad.Description = "";

                        // The new performance id is passed along so the document is issued against
                        // this pass; the operation id comes from the submit above.
                        decimal AccountingNumber = Doc.InsertBankPassCheck(accountingDoc, Asnad, BankOperation.BankOperation_ID,
                           BankCoding, (DateTime)Date, (DateTime)DateSet, CheckPerformance.CheckPerformance_ID, CurrencyID, CurrencyPrice, 1, dbCon, idcode);

                        Messagge = new ShowMessageAccounting();
                        Messagge.AccountingNumber = AccountingNumber;
                        Messagge.AccountingID = accountingDoc.AccountingDocument_ID;
                        // The translated label is followed by the cheque serial. Example: serial
                        // 123456 gives the label text, a space, then 123456.
                        Messagge.Title = string.Format(Lang.ChangLanguage("Message.PassChequeNo", "پاس چک شماره") + " {0}", Checks.Check_SerialID);

                        LstMessagge.Add(Messagge);


                        /************** ثبت سند پاس چک **************/
                        BankOperation.BankOperation_AccDocumentID = accountingDoc.AccountingDocument_ID;
                        // Both the operation and the performance point back at the issued
                        // document.
                        CheckPerformance.CheckPerformance_AccountingDocID = accountingDoc.AccountingDocument_ID;
                        /******************** بروزرسانی  شناسه چک در عملیات بانکی پس از تایید شدن *************/
                        var lstaccs = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == BankCoding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                        // Links detail i to the i-th document row booked to BankCoding, ordered by
                        // id; with one detail only the first such row is used.
                        for (int i = 0; i < BankOperation.BankOperationDetails.Count(); i++)
                        {
                            BankOperation.BankOperationDetails[i].BankOperationDetail_AccountDocDetail_ID = lstaccs[i].AccountingDocDetail_ID;
                        }
                        // Writes the detail queued above, the document links and the detail link
                        // before the log entry is made.
                        dbCon.SubmitChanges();
                        // The log entry is keyed by the cheque id, unlike most other methods here,
                        // which key it by the operation id.
                        new ClassSettings().SaveLog((int)InsertByTypeDoc.Check_Pass, Checks.Check_ID, null, null, null, null, dbCon);
                    }
                    else
                    {
                        result = false;
                    }

                }      
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result = false;
            }

            return result;
        }
        /// <summary>
        /// For each cheque id, moves the cheque to the CamsFromBank_Vosol state, adds a
        /// CheckPerformance tied to a new accounting document, and records one BankOperation with
        /// one detail. Each cheque must be in state 23 or already in CamsFromBank_Vosol.
        /// </summary>
        public bool saveBankOperationCheckVosol(AccountingDataContextDataContext dbCon,
        List<int> lstChecks, long BankCoding, DateTime? Date, DateTime? DateSet
            , int CurrencyID, decimal CurrencyPrice, int BankID, int DocumentTypeid
            , out List<ShowMessageAccounting> LstMessagge
            , int? EditID = null, decimal? idcode = null
            , int? AccIdPreveious = null)
        {
            // Starts true; a cheque that does not qualify sets it false and the loop continues
            // with the next id.
            bool result = true;

            LstMessagge = new List<ShowMessageAccounting>();
            ShowMessageAccounting Messagge = new ShowMessageAccounting();

            try
            {
                foreach (int id in lstChecks)//ایجاد ردیف بانکی 
                {
                    BankOperation BankOperation = new BankOperation();

                    // Written to the document, the performance and the detail, and matches the
                    // state the cheque moves to.
                    decimal referID = (int)Referal.CamsFromBank_Vosol;
                    AccountingDocument accountingDoc = new AccountingDocument();

                    accountingDoc.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                    accountingDoc.AccountingDocument_ReferID = (int)referID;
                    accountingDoc.AccountingDocument_DocumentType = (DocumentTypeid > 0 ? DocumentTypeid : 1);
                    accountingDoc.AccountingDocument_DateDoc = Date;
                    accountingDoc.AccountingDocument_DateSet = DateSet;
                    accountingDoc.AccountingDocument_Recycle = false;
                    // The id of the replaced document on the edit path, null on a fresh save.
                    accountingDoc.AccountingDocument_RecycleID = AccIdPreveious;

                    BankOperation.BankOperation_USID = ClassDataBaseAsan7.USID;
                    BankOperation.BankOperation_Date = Date;
                    BankOperation.BankOperation_DateSet = DateSet;
                    dbCon.BankOperations.InsertOnSubmit(BankOperation);


                    // Null when no cheque has this id; the check below then fails.
                    AccountingDataContext.Check Checks = dbCon.Checks.Where(p => p.Check_ID == id).FirstOrDefault();

                    // A cheque already in the CamsFromBank_Vosol state is accepted again, as is
                    // one in state 23. Reversing a vosol in
                    // Delete_Document_BankOperation_ShareToCheck_Base puts the cheque back to 23,
                    // so an edit can rerun this method on the same cheque.
                    if (Checks != null && (Checks.Check_ReferID == 23 || Checks.Check_ReferID == (int)Referal.CamsFromBank_Vosol))//چک دریافتی
                    {
                        Checks.Check_ReferID = (int)Referal.CamsFromBank_Vosol;
                        Checks.Check_RecoveryDate = Date;


                        CheckPerformance CheckPerformance = new CheckPerformance();
                        CheckPerformance.CheckPerformance_CheckID = id;
                        CheckPerformance.CheckPerformance_ReferID = (int)Referal.CamsFromBank_Vosol;
                        CheckPerformance.CheckPerformance_PerformanceDate = Date;
                        CheckPerformance.CheckPerformance_DateSet = DateSet;
                        // The performance is tied to the new document through the association
                        // rather than by id, and later also gets CheckPerformance_AccountingDocID.
                        CheckPerformance.AccountingDocument = accountingDoc;
                        CheckPerformance.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                        CheckPerformance.CheckPerformance_Recycle = false;
                        CheckPerformance.CheckPerformance_CustomerID = Checks.Check_CustomerID;
                        // The performance takes its bank from the cheque's Check_Recipient here,
                        // while the pass path uses Check_AllBankID.
                        CheckPerformance.CheckPerformance_BankID = Checks.Check_Recipient;
                        CheckPerformance.CheckPerformance_EditID = null;
                        CheckPerformance.CheckPerformance_OrderID = new InsertEditChequeOperation().GetOrderIDPerformance(null, id, dbCon);

                        dbCon.CheckPerformances.InsertOnSubmit(CheckPerformance);

                        // Stores the cheque change, the performance and the queued operation, so
                        // CheckPerformance_ID and BankOperation_ID have stored values for the
                        // document call below.
                        dbCon.SubmitChanges();


                        BankOperationDetail BankOperationDetail = new BankOperationDetail();
                        BankOperationDetail.BankOperation = BankOperation;
                        BankOperationDetail.BankOperationDetail_Amount = (decimal)Checks.Check_Amount;
                        // A cheque without a customer gets customer id 0 on the detail instead of
                        // failing the cast.
                        BankOperationDetail.BankOperationDetail_CustomerID = Checks.Check_CustomerID ?? 0;
                        BankOperationDetail.BankOperationDetail_TransactionNumber = Checks.Check_SerialID;
                        BankOperationDetail.BankOperationDetail_checkID = id;
                        BankOperationDetail.BankOperationDetail_ReferID = (int)referID;
                        BankOperationDetail.BankOperationDetail_BankID = BankID;
                        BankOperationDetail.BankOperationDetail_Description = Checks.Check_Description;
                        BankOperationDetail.BankOperationDetail_CurrencyID = CurrencyID;
                        BankOperationDetail.BankOperationDetail_CurrencyPrice = CurrencyPrice;

                        dbCon.BankOperationDetails.InsertOnSubmit(BankOperationDetail);

                        Asnad Asnad = new Asnad();
                        Asnad.Amount = Checks.Check_Amount;
                        Asnad.CheckID = Checks.Check_ID;
                        Asnad.CheckNumber = Checks.Check_SerialID;
                        Asnad.Description = "";

                        // OwnerName is filled only when the cheque's customer row is found;
                        // otherwise it is left unset on the Asnad object.
                        AccountingDataContext.Customer OwnerCheck = dbCon.Customers.Where(w => w.Customer_ID == Checks.Check_CustomerID).FirstOrDefault();

                        if (OwnerCheck != null)
                        {
                            Asnad.OwnerName = (Checks.Check_ReferID == (int)Referal.CheckRecourds
                                || Checks.Check_ReferID == (int)Referal.CamsFromBank_PassCheck
                                || Checks.Check_ReferID == 27 ?
                                Lang.ChangLanguage("General.Our", "خودمان") : OwnerCheck.Customer_Name + " " + OwnerCheck.Customer_family);

                        }

                        // Unlike the pass path, this call passes DocumentTypeid through to the
                        // engine.
                        decimal AccountingNumber = Doc.InsertBankVosulAsnad(accountingDoc, Asnad, BankOperation.BankOperation_ID, BankCoding,
                                        (DateTime)Date, (DateTime)DateSet, CheckPerformance.CheckPerformance_ID, CurrencyID, CurrencyPrice, DocumentTypeid, dbCon, null, idcode);

                        Messagge = new ShowMessageAccounting();
                        Messagge.AccountingNumber = AccountingNumber;
                        Messagge.AccountingID = accountingDoc.AccountingDocument_ID;
                        // The translated label followed by the cheque serial, as in the pass path.
                        Messagge.Title = string.Format(Lang.ChangLanguage("Message.ProceedsChequeNo", "وصولی چک شماره") + " {0}", Checks.Check_SerialID);

                        LstMessagge.Add(Messagge);


                        /************** ثبت سند ثبت سند وصولی چک **************/
                        BankOperation.BankOperation_AccDocumentID = accountingDoc.AccountingDocument_ID;
                        CheckPerformance.CheckPerformance_AccountingDocID = accountingDoc.AccountingDocument_ID;
                        /********************* بروزرسانی  شناسه چک در عملیات بانکی پس از تایید شدن *************/
                        var lstaccs = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == BankCoding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                        // Links detail i to the i-th BankCoding document row in id order; one
                        // detail per operation means only the first row is used.
                        for (int i = 0; i < BankOperation.BankOperationDetails.Count(); i++)
                        {
                            BankOperation.BankOperationDetails[i].BankOperationDetail_AccountDocDetail_ID = lstaccs[i].AccountingDocDetail_ID;
                        }
                        // Logged under Check_Vosol keyed by the operation id, only when a document
                        // number came back.
                        if (AccountingNumber != -1)
                            new ClassSettings().SaveLog((int)InsertByTypeDoc.Check_Vosol, BankOperation.BankOperation_ID, null, null, null, null, dbCon);




                        // Stores the detail, the document links and the detail link for this
                        // cheque before the next id is processed.
                        dbCon.SubmitChanges();

                    }
                    else
                    {
                        Messagge.Title = string.Format(Lang.ChangLanguage("Message.ProceedsChequeNo", "وصولی چک شماره با این شناسه وجود ندارد"));
                        result = false;
                    }
                }
               
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result = false;
            }



            return result;
        }
        /// <summary>
        /// Records a single BankOperation for the whole list, one detail per entry of
        /// _lstBankDetail, and one accounting document built from lstHavale. The two lists are
        /// paired by position: detail i is linked to the document row of lstHavale[i].
        /// </summary>
        public bool saveBankOperationHavale(AccountingDataContextDataContext dbCon, List<Person> lstHavale, List<csOperation> _lstBankDetail, long BankCoding,
        DateTime? Date, DateTime? DateSet
        , int CurrencyID, decimal CurrencyPrice, int BankID, int DocumentTypeid
        , out List<ShowMessageAccounting> LstMessagge
        , int? EditID = null, decimal? idcode = null
        , int? _editAccIdPrevious = null)
        {
            // True unless lstHavale is empty or an exception is caught.
            bool result = true;
            bool SaveBankOperation = true;

            LstMessagge = new List<ShowMessageAccounting>();
            ShowMessageAccounting Messagge = new ShowMessageAccounting();

            try
            {
                List<BankOperationDetail> _lstBankDetailV = new List<BankOperationDetail>();

                BankOperation BankOperation = new BankOperation();

                // Written to the document and every detail, and also passed explicitly to
                // InsertBankHavale.
                decimal referID = (int)Referal.CamsToBank_Hawala;
                decimal AccountingNumber = -1; //شماره سند حسابداری
                AccountingDocument accountingDoc = new AccountingDocument();

                accountingDoc.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                accountingDoc.AccountingDocument_ReferID = (int)referID;
                accountingDoc.AccountingDocument_DocumentType = (DocumentTypeid > 0 ? DocumentTypeid : 1);
                accountingDoc.AccountingDocument_DateDoc = Date;
                accountingDoc.AccountingDocument_DateSet = DateSet;
                accountingDoc.AccountingDocument_Recycle = false;
                // On the edit path, the replaced document's id; null on a fresh save.
                accountingDoc.AccountingDocument_RecycleID = _editAccIdPrevious;
                if (SaveBankOperation)
                {
                    BankOperation.BankOperation_USID = ClassDataBaseAsan7.USID;
                    BankOperation.BankOperation_Date = Date;
                    BankOperation.BankOperation_DateSet = DateSet;
                    BankOperation.BankOperation_RecivePaymentID = null;

                    BankOperation.BankOperation_Recycle = false;
                    BankOperation.BankOperation_EditID = EditID;
                    dbCon.BankOperations.InsertOnSubmit(BankOperation);// add
                }
                // Stores the operation on its own so BankOperation_ID exists; the details are
                // created and queued after this submit.
                dbCon.SubmitChanges();
                foreach (csOperation item in _lstBankDetail)
                {
                    BankOperationDetail BankOperationDetail = new BankOperationDetail();
                    BankOperationDetail.BankOperation = BankOperation;
                    // A havale detail takes its amount from the row's Debtor value.
                    BankOperationDetail.BankOperationDetail_Amount = item.Debtor;
                    BankOperationDetail.BankOperationDetail_CustomerID = item.CustomerID;
                    BankOperationDetail.BankOperationDetail_TransactionNumber = item.TransactionNumber;
                    BankOperationDetail.BankOperationDetail_checkID = null;
                    BankOperationDetail.BankOperationDetail_ReferID = (int)referID;
                    BankOperationDetail.BankOperationDetail_BankID = BankID;
                    BankOperationDetail.BankOperationDetail_Description = item.Description;
                    BankOperationDetail.BankOperationDetail_CurrencyID = CurrencyID;
                    BankOperationDetail.BankOperationDetail_CurrencyPrice = CurrencyPrice;
                    _lstBankDetailV.Add(BankOperationDetail);
                }
                // Queued only; a later SubmitChanges, in the engine or the caller, writes them.
                dbCon.BankOperationDetails.InsertAllOnSubmit(_lstBankDetailV);
                SaveBankOperation = false;
                // With an empty lstHavale no document is issued and the method returns false,
                // which makes both callers skip the commit.
                if (lstHavale.Count > 0)
                {
                     // Date and DateSet are cast from DateTime?, so a null value throws and the
                     // catch returns false.
                     AccountingNumber = Doc.InsertBankHavale(accountingDoc, null, (int)referID, lstHavale, BankOperation.BankOperation_ID, BankCoding,
                                            (DateTime)Date, (DateTime)DateSet, CurrencyID, CurrencyPrice, 1, dbCon, idcode, null);

                    // Logged as Bank_Transfer keyed by the single operation id, only when a number
                    // came back.
                    if (AccountingNumber != -1)
                        new ClassSettings().SaveLog((int)InsertByTypeDoc.Bank_Transfer, BankOperation.BankOperation_ID, null, null, null, null, dbCon);

                    Messagge = new ShowMessageAccounting();
                    Messagge.AccountingNumber = AccountingNumber;
                    Messagge.AccountingID = accountingDoc.AccountingDocument_ID;

                  
                    Messagge.Title = Lang.ChangLanguage("Message.HavaleTransfer", "حواله به بانک");

                    LstMessagge.Add(Messagge);

                    // Not submitted here; the caller's final SubmitChanges writes it.
                    BankOperation.BankOperation_AccDocumentID = accountingDoc.AccountingDocument_ID;

                    /******************** بروزرسانی  شناسه چک در عملیات بانکی پس از تایید شدن *************/
                    for (int i = 0; i < lstHavale.Count(); i++)
                    {
                        // For person i, the lowest-id document row booked to that person's Coding
                        // is linked to detail i. Example: persons with codings 1001 and 1002 link
                        // detail 0 to the first 1001 row and detail 1 to the first 1002 row; two
                        // persons with the same coding both get the same row.
                        var lstaccs = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == lstHavale[i].Coding).OrderBy(w => w.AccountingDocDetail_ID).ToList();
                        BankOperation.BankOperationDetails[i].BankOperationDetail_AccountDocDetail_ID = lstaccs[0].AccountingDocDetail_ID;
                    }
                }
                else
                {
                    result = false;
                }

            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result = false;
            }


            return result;
        }
        /// <summary>
        /// Records one BankOperation with a detail per row of _lstBankDetailCost, then one
        /// accounting document from LstCost. The two lists are paired by position when linking
        /// details to the document's cost rows.
        /// </summary>
        public bool saveBankOperationCost(AccountingDataContextDataContext dbCon,
            List<Cost> LstCost, List<csOperation> _lstBankDetailCost,
            long BankCoding, DateTime? Date, DateTime? DateSet
            , int CurrencyID, decimal CurrencyPrice, int BankID, int DocumentTypeid
            , out List<ShowMessageAccounting> LstMessagge
            , int? EditID = null, decimal? idcode = null
            , int? accDocID = null)
        {

            // True unless LstCost is empty or an exception is caught.
            bool result = true;
            bool SaveBankOperation = true;

            LstMessagge = new List<ShowMessageAccounting>();
            ShowMessageAccounting Messagge = new ShowMessageAccounting();

            try
            {
                BankOperation BankOperation = new BankOperation();
                List<BankOperationDetail> _lstBankDetail = new List<BankOperationDetail>();

                // Written to the document and every detail.
                decimal referID = (int)Referal.CamsFromBank_Cost;
                decimal AccountingNumber = -1;

                AccountingDocument accountingDoc = new AccountingDocument();

                accountingDoc.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                accountingDoc.AccountingDocument_ReferID = (int)referID;
                accountingDoc.AccountingDocument_DocumentType = (DocumentTypeid > 0 ? DocumentTypeid : 1);
                accountingDoc.AccountingDocument_DateDoc = Date;
                accountingDoc.AccountingDocument_DateSet = DateSet;
                accountingDoc.AccountingDocument_Recycle = false;
                // The replaced document's id on the edit path, null otherwise.
                accountingDoc.AccountingDocument_RecycleID = accDocID;
                if (SaveBankOperation)
                {
                    BankOperation.BankOperation_USID = ClassDataBaseAsan7.USID;
                    BankOperation.BankOperation_Date = Date;
                    BankOperation.BankOperation_DateSet = DateSet;
                    BankOperation.BankOperation_RecivePaymentID = null;

                    BankOperation.BankOperation_Recycle = false;
                    BankOperation.BankOperation_EditID = EditID;
                    dbCon.BankOperations.InsertOnSubmit(BankOperation);// add
                }

                foreach (csOperation item in _lstBankDetailCost)
                {
                    BankOperationDetail BankOperationDetail = new BankOperationDetail();
                    BankOperationDetail.BankOperation = BankOperation;
                    // A cost detail takes its amount from the row's Creditor value, unlike havale,
                    // which uses Debtor.
                    BankOperationDetail.BankOperationDetail_Amount = item.Creditor;
                    BankOperationDetail.BankOperationDetail_CustomerID = item.CustomerID;
                    BankOperationDetail.BankOperationDetail_TransactionNumber = item.TransactionNumber;
                    BankOperationDetail.BankOperationDetail_checkID = null;
                    BankOperationDetail.BankOperationDetail_ReferID = (int)referID;
                    BankOperationDetail.BankOperationDetail_BankID = BankID;
                    BankOperationDetail.BankOperationDetail_Description = item.Description;
                    BankOperationDetail.BankOperationDetail_CurrencyID = CurrencyID;
                    BankOperationDetail.BankOperationDetail_CurrencyPrice = CurrencyPrice;
                    _lstBankDetail.Add(BankOperationDetail);
                }
                dbCon.BankOperationDetails.InsertAllOnSubmit(_lstBankDetail);

                // Stores the operation and all its details before the document is issued, so
                // BankOperation_ID is set for InsertBankCost.
                dbCon.SubmitChanges();
                SaveBankOperation = false;
                /////***** صدور سند حسابداری ******
                if (LstCost.Count > 0)
                {
                    // A null Date or DateSet makes the cast throw and the catch returns false.
                    AccountingNumber = Doc.InsertBankCost(accountingDoc, LstCost, BankOperation.BankOperation_ID, BankCoding,
                                               (DateTime)Date, (DateTime)DateSet, CurrencyID, CurrencyPrice, 1, dbCon, idcode, null);
                    // Logged as Bank_Cost keyed by the operation id, only when a document number
                    // came back.
                    if (AccountingNumber != -1)
                        new ClassSettings().SaveLog((int)InsertByTypeDoc.Bank_Cost, BankOperation.BankOperation_ID, null, null, null, null, dbCon);

                    Messagge = new ShowMessageAccounting();
                    Messagge.AccountingNumber = AccountingNumber;
                    Messagge.AccountingID = accountingDoc.AccountingDocument_ID;

                   
                    Messagge.Title = Lang.ChangLanguage("General.Cost", "هزینه");

                    LstMessagge.Add(Messagge);

                    // Written to the database by the caller's final SubmitChanges.
                    BankOperation.BankOperation_AccDocumentID = accountingDoc.AccountingDocument_ID;

                    // The cost account coding comes from GetPrimaryCode on a separate
                    // DocumentEngin1 instance, using the same context.
                    long CostCoding = new DocumentEngin1().GetPrimaryCode(DocumentEngin1.PrimaryCode.Cost, dbCon);
                    var lstaccs = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == CostCoding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                    // Cost i is linked to the i-th cost-coded document row in id order. Example:
                    // three costs whose rows have ids 501, 502 and 503 link details 0, 1 and 2 to
                    // them; fewer details or cost rows than LstCost entries makes the index throw.
                    for (int i = 0; i < LstCost.Count; i++)
                    {
                        BankOperation.BankOperationDetails[i].BankOperationDetail_AccountDocDetail_ID =  lstaccs[i].AccountingDocDetail_ID;
                    }
                }
                else
                {
                    // With no costs no document is issued and false is returned, after the
                    // operation and details were already submitted; the caller then leaves without
                    // commit.
                    result = false;
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result = false;
            }


            return result;

        }
        /// <summary>
        /// Creates one BankOperation, one detail and one accounting document for each row, where
        /// each row carries its own reference id. A row whose ReferID is CamsToBank_CashGet goes
        /// through InserBankMiscellaneousDebtor using its Debtor amount; any other row goes through
        /// InserBankMiscellaneousCreditor using its Creditor amount.
        /// </summary>
        public bool saveBankOperationMiscellaneous(AccountingDataContextDataContext dbCon, List<csOperation> _lstBankDetailMiscellaneous
                , long BankCoding, DateTime? Date, DateTime? DateSet
            , int CurrencyID, decimal CurrencyPrice, int BankID, int DocumentTypeid
            , out List<ShowMessageAccounting> LstMessagge
            , int? EditID = null, decimal? idcode = null
            , int? _editAccID = null)
        {

            // Starts true; a row whose document call returns -1 sets it false and the loop
            // continues.
            bool result = true;


            LstMessagge = new List<ShowMessageAccounting>();
            ShowMessageAccounting Messagge = new ShowMessageAccounting();

            try
            {
                // Both numbers live outside the loop and keep their values from earlier rows, so
                // the log condition at the end of an iteration also sees results from previous
                // rows.
                decimal DebtorAccountNum = -1; //شماره سند حسابداری بدهکار
                decimal CreditAccountNum = -1; //شماره سند حسابداری بستانکار

                int Trow = 0; //ردیف هزینه



                List<BankOperationDetail> _lstBankDetail = new List<BankOperationDetail>();





                foreach (csOperation item in _lstBankDetailMiscellaneous)
                {
                    BankOperation BankOperation = new BankOperation();
                    AccountingDataContext.AccountingDocument accountingDoc = new AccountingDataContext.AccountingDocument();

                    accountingDoc.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                    // Each row supplies its own reference id, so one call can mix debtor and
                    // creditor rows.
                    accountingDoc.AccountingDocument_ReferID = item.ReferID;
                    accountingDoc.AccountingDocument_DocumentType = (DocumentTypeid > 0 ? DocumentTypeid : 1);
                    accountingDoc.AccountingDocument_DateDoc = Date;
                    accountingDoc.AccountingDocument_DateSet = DateSet;
                    accountingDoc.AccountingDocument_Recycle = false;
                    accountingDoc.AccountingDocument_Description = item.Description;
                    // On the edit path, the id of the replaced document; null on a fresh save.
                    accountingDoc.AccountingDocument_RecycleID = _editAccID;

                    BankOperation.BankOperation_USID = ClassDataBaseAsan7.USID;
                    BankOperation.BankOperation_Date = Date;
                    BankOperation.BankOperation_DateSet = DateSet;
                    BankOperation.BankOperation_RecivePaymentID = null;

                    BankOperation.BankOperation_Recycle = false;
                    BankOperation.BankOperation_EditID = EditID;
                    dbCon.BankOperations.InsertOnSubmit(BankOperation);// add




                    BankOperationDetail BankOperationDetail = new BankOperationDetail();
                    BankOperationDetail.BankOperation = BankOperation;
                    // Example: a row with ReferID CamsToBank_CashGet, Debtor 700 and Creditor 0
                    // gets amount 700; any other ReferID takes the Creditor value instead.
                    BankOperationDetail.BankOperationDetail_Amount = item.ReferID == (int)Referal.CamsToBank_CashGet ? item.Debtor : item.Creditor;
                    BankOperationDetail.BankOperationDetail_CustomerID = item.CustomerID;
                    BankOperationDetail.BankOperationDetail_TransactionNumber = item.TransactionNumber;
                    BankOperationDetail.BankOperationDetail_checkID = null;
                    // The detail keeps the row's own reference id, not a fixed one.
                    BankOperationDetail.BankOperationDetail_ReferID = item.ReferID;
                    BankOperationDetail.BankOperationDetail_BankID = BankID;
                    BankOperationDetail.BankOperationDetail_Description = item.Description;
                    BankOperationDetail.BankOperationDetail_CurrencyID = CurrencyID;
                    BankOperationDetail.BankOperationDetail_CurrencyPrice = CurrencyPrice;
                    _lstBankDetail.Add(BankOperationDetail);


                    // Stores the new operation so BankOperation_ID holds its stored value before
                    // it is passed to the document engine.
                    dbCon.SubmitChanges();



                    // The debtor path also passes the row's customer id; both paths pass the whole
                    // row list plus this row's amount and coding.
                    if (item.ReferID == (int)Referal.CamsToBank_CashGet) // برداشت نقد از بانک
                    {
                        DebtorAccountNum = Doc.InserBankMiscellaneousDebtor(accountingDoc, item.CustomerID, _lstBankDetailMiscellaneous,
                                                                                       BankOperation.BankOperation_ID, (DateTime)Date, (DateTime)DateSet,
                                                                                       BankCoding, CurrencyID, CurrencyPrice, 1, dbCon, idcode, null, item.Debtor, item.Coding);

                        if (DebtorAccountNum != -1)
                        {
                            Messagge = new ShowMessageAccounting();
                            Messagge.AccountingNumber = DebtorAccountNum;

                            // The title is taken from the first row of the list, whereas the
                            // creditor path below uses the current row's ReferName.
                            Messagge.Title = _lstBankDetailMiscellaneous.FirstOrDefault().ReferName;

                            Messagge.AccountingID = accountingDoc.AccountingDocument_ID;
                            LstMessagge.Add(Messagge);
                            BankOperation.BankOperation_AccDocumentID = accountingDoc.AccountingDocument_ID;

                            /******************** بروزرسانی  شناسه چک در عملیات بانکی پس از تایید شدن *************/
                            var lstaccs = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == BankCoding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                            for (int i = 0; i < BankOperation.BankOperationDetails.Count(); i++)
                            {
                                BankOperation.BankOperationDetails[i].BankOperationDetail_AccountDocDetail_ID = lstaccs[i].AccountingDocDetail_ID;
                            }
                        }
                        else
                        {
                            result = false;
                        }

                    }
                    else //واریز نقد به بانک
                    {
                        // Called with the full list plus this row's Creditor amount and Coding; -1
                        // marks that no document number came back.
                        CreditAccountNum = Doc.InserBankMiscellaneousCreditor(accountingDoc, _lstBankDetailMiscellaneous,
                                                                                       BankOperation.BankOperation_ID, (DateTime)Date, (DateTime)DateSet,
                                                                                       BankCoding, CurrencyID, CurrencyPrice, 1, dbCon, idcode, null, item.Creditor, item.Coding);
                        if (CreditAccountNum != -1)
                        {
                            Messagge = new ShowMessageAccounting();
                            Messagge.AccountingNumber = CreditAccountNum;
                            Messagge.AccountingID = accountingDoc.AccountingDocument_ID;
                            Messagge.Title = item.ReferName;
                            LstMessagge.Add(Messagge);
                            BankOperation.BankOperation_AccDocumentID = accountingDoc.AccountingDocument_ID;
                            /******************** بروزرسانی  شناسه چک در عملیات بانکی پس از تایید شدن *************/
                            var lstaccs = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == BankCoding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                            for (int i = 0; i < BankOperation.BankOperationDetails.Count(); i++)
                            {
                                BankOperation.BankOperationDetails[i].BankOperationDetail_AccountDocDetail_ID = lstaccs[i].AccountingDocDetail_ID;
                            }

                        }
                        else
                        {
                            result = false;
                        }
                    }

                    // Logged as Bank_Misc keyed by the current operation id when either number is
                    // not -1.
                    if (CreditAccountNum != -1 || DebtorAccountNum != -1)
                        new ClassSettings().SaveLog((int)InsertByTypeDoc.Bank_Misc, BankOperation.BankOperation_ID, null, null, null, null, dbCon);


                }






            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result = false;
            }


            return result;

        }
        /// <summary>
        /// Each Transfer in _lstTransfer consumes the next two rows of _lstBankDetailTrasfer. The
        /// first row of each pair opens a new BankOperation and document and is linked to the
        /// transfer's own coding; the second row is added to the same operation and linked to the
        /// BankCoding row.
        /// </summary>
        public bool saveBankOperationTransferNoCheck(AccountingDataContextDataContext dbCon, List<Transfer> _lstTransfer, List<csOperation> _lstBankDetailTrasfer,
            long BankCoding, DateTime? Date, DateTime? DateSet
            , int CurrencyID, decimal CurrencyPrice, int BankID, int DocumentTypeid
            , out List<ShowMessageAccounting> LstMessagge
            , int? EditID = null, decimal? idcode = null
            , int? _accDocIdPrevious = null)
        {
            bool result = true;


            LstMessagge = new List<ShowMessageAccounting>();
            ShowMessageAccounting Messagge = new ShowMessageAccounting();

            try
            {
                // Declared once and replaced with a new instance at the start of each pair, so
                // each transfer gets its own operation.
                BankOperation BankOperation = new BankOperation();

                #region add transfer
                // Offset into the detail rows, advanced by two per transfer. Example: with two
                // transfers and four rows, the first transfer uses rows 0 and 1 and the second
                // uses rows 2 and 3.
                int j = 0;


                foreach (Transfer itemtransfer in _lstTransfer)
                {
                    List<BankOperationDetail> _lstBankDetail = new List<BankOperationDetail>();

                    int referID = (int)Referal.CamsFromBank_Transfer;
                    int row = 0;
                    int i = 1;





                    // Takes up to two rows starting at offset j; if fewer than two remain, only
                    // those are processed for this transfer.
                    var TwoRowOperation = _lstBankDetailTrasfer.Skip(j).Take(2).ToList();
                    AccountingDocument accountingDoc = new AccountingDocument(); //= accountingDoc (sanad)

                    foreach (var item in TwoRowOperation)
                    {
                        if (row == 2)
                        {

                            dbCon.BankOperationDetails.InsertAllOnSubmit(_lstBankDetail);
                            dbCon.SubmitChanges();
                            row = 0;
                            _lstBankDetail = new List<BankOperationDetail>();
                            BankOperation = new BankOperation();

                        }

                        // True for the first row of the pair: this row fills the document, creates
                        // the operation and issues the document before its detail is made.
                        if (row % 2 == 0)
                        {
                            accountingDoc.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                            accountingDoc.AccountingDocument_ReferID = referID;
                            accountingDoc.AccountingDocument_DocumentType = (DocumentTypeid > 0 ? DocumentTypeid : 1);
                            accountingDoc.AccountingDocument_DateDoc = Date;
                            accountingDoc.AccountingDocument_DateSet = DateSet;
                            accountingDoc.AccountingDocument_Recycle = false;
                            // The document description comes from the first row of the pair.
                            accountingDoc.AccountingDocument_Description = item.Description;
                            // On the edit path, the id of the replaced document; null on a fresh
                            // save.
                            accountingDoc.AccountingDocument_RecycleID = _accDocIdPrevious;


                            BankOperation = new BankOperation();

                            BankOperation.BankOperation_USID = ClassDataBaseAsan7.USID;
                            BankOperation.BankOperation_Date = Date;
                            BankOperation.BankOperation_DateSet = DateSet;
                            BankOperation.BankOperation_RecivePaymentID = null;

                            BankOperation.BankOperation_Recycle = false;
                            BankOperation.BankOperation_EditID = EditID;
                            dbCon.BankOperations.InsertOnSubmit(BankOperation);// add
                            // Stores the new operation so BankOperation_ID holds its stored value
                            // before InsertBankTransfer receives it.
                            dbCon.SubmitChanges();


                            /// ************** صدور سند حسابداری انتقال وجه **********

                            decimal AccountingNumber = Doc.InsertBankTransfer(accountingDoc, itemtransfer, BankOperation.BankOperation_ID, BankCoding,
                                                        (DateTime)Date, (DateTime)DateSet, CurrencyID, CurrencyPrice, 1, dbCon, idcode, null);

                            // The message, the operation link and the log are made only when a
                            // document number came back; otherwise result turns false and the
                            // row's detail is still created below.
                            if (AccountingNumber != -1)
                            {
                                Messagge = new ShowMessageAccounting();
                                Messagge.AccountingNumber = AccountingNumber;
                                Messagge.AccountingID = accountingDoc.AccountingDocument_ID;


                              
                                Messagge.Title = Lang.ChangLanguage("General.Trasfer", "انتقالی بدون صدور چک");

                                LstMessagge.Add(Messagge);

                                BankOperation.BankOperation_AccDocumentID = accountingDoc.AccountingDocument_ID;

                                /******************** بروزرسانی  شناسه سند در عملیات بانکی پس از تایید شدن *************/
                                var lstaccs = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == BankCoding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                                for (int ss = 0; ss < BankOperation.BankOperationDetails.Count(); ss++)
                                {
                                    BankOperation.BankOperationDetails[ss].BankOperationDetail_AccountDocDetail_ID = lstaccs[ss].AccountingDocDetail_ID;
                                }
                                // Logged under the Transfer type keyed by the operation id.
                                new ClassSettings().SaveLog((int)InsertByTypeDoc.Transfer, BankOperation.BankOperation_ID, null, null, null, null, dbCon);
                            }
                            else
                            {
                                result = false;
                            }

                        }





                        BankOperationDetail BankOperationDetail = new BankOperationDetail();
                        BankOperationDetail.BankOperation = BankOperation;
                        // Both rows take the Creditor value as amount, and each row supplies its
                        // own reference id and bank id rather than the BankID parameter.
                        BankOperationDetail.BankOperationDetail_Amount = item.Creditor;
                        BankOperationDetail.BankOperationDetail_CustomerID = item.CustomerID;
                        BankOperationDetail.BankOperationDetail_TransactionNumber = item.TransactionNumber;
                        BankOperationDetail.BankOperationDetail_checkID = null;
                        BankOperationDetail.BankOperationDetail_ReferID = item.ReferID;
                        BankOperationDetail.BankOperationDetail_BankID = item.BankID;
                        BankOperationDetail.BankOperationDetail_Description = item.Description;
                        BankOperationDetail.BankOperationDetail_CurrencyID = CurrencyID;
                        BankOperationDetail.BankOperationDetail_CurrencyPrice = CurrencyPrice;

                        _lstBankDetail.Add(BankOperationDetail);
                        // The first row's detail is linked to the first document row booked to the
                        // transfer's Coding; the second row's detail, at index 1, is linked to the
                        // first BankCoding row. Example: a document with one row for coding 2001
                        // and one for BankCoding links detail 0 to the 2001 row and detail 1 to
                        // the bank row.
                        if (row % 2 == 0)
                        {
                            var lstaccs = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == itemtransfer.Coding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                            for (int k = 0; k < BankOperation.BankOperationDetails.Count(); k++)
                            {
                                BankOperation.BankOperationDetails[k].BankOperationDetail_AccountDocDetail_ID = lstaccs[k].AccountingDocDetail_ID;
                            }



                        }
                        else
                        {
                            var lstaccs = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == BankCoding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                            for (int k = 0; k < lstaccs.Count; k++)
                            {
                                BankOperation.BankOperationDetails[k + 1].BankOperationDetail_AccountDocDetail_ID = lstaccs[k].AccountingDocDetail_ID;
                            }
                        }
                        row++;
                    }
                    // Queued after both rows of the pair; a later SubmitChanges writes them,
                    // either at the next pair's operation submit or in the caller.
                    dbCon.BankOperationDetails.InsertAllOnSubmit(_lstBankDetail);

                    // Moves the window to the next pair of rows for the next transfer.
                    j += 2;

                }
                #endregion



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result = false;
            }


            return result;
        }
        /// <summary>
        /// Inserts the caller-built cheques and performances, then for each cheque records a
        /// receive payment, moves the cheque to the pass state, adds a BankOperation with a
        /// source-bank and a destination-bank detail, and issues one balanced document. Cheques,
        /// performances and lstTransferDetail rows are matched by position.
        /// </summary>
        public bool saveBankOperationTransferByCheck(AccountingDataContextDataContext dbCon, List<AccountingDataContext.Check> _lstcheck
            , List<AccountingDataContext.CheckPerformance> _lstcheckperformance, List<csOperation> lstTransferDetail
            , long CheckNagdCoding, long BankCoding, DateTime? Date, DateTime? DateSet
            , int CurrencyID, decimal CurrencyPrice, int BankID, int DocumentTypeid
            , out List<ShowMessageAccounting> LstMessagge
            , int? EditID = null, decimal? idcode = null
            , int? _accDocIdPrevious = null)
        {
            bool result = true;


            LstMessagge = new List<ShowMessageAccounting>();
            ShowMessageAccounting Messagge = new ShowMessageAccounting();

            try
            {
                List<BankOperationDetail> _lstBankDetail = new List<BankOperationDetail>();

                // FirstRowDoc holds the debit rows and SecondRowDoc the credit rows of one
                // cheque's document; both are cleared at the start of every cheque.
                List<RowDoc> FirstRowDoc = new List<RowDoc>();
                List<RowDoc> SecondRowDoc = new List<RowDoc>();



                SecondRowDoc.Clear();
                FirstRowDoc.Clear();
                // Both live outside the loop and keep their last values between cheques;
                // CodingDestinationBank keeps the previous cheque's value when the bank lookup for
                // this cheque finds nothing.
                long CodingDestinationBank = -1;
                decimal result11 = -1;

                // BankCount and CheckPerformace_Index both grow by one per cheque, so for the i-th
                // cheque both equal i and select the i-th transfer row and the i-th performance.
                int BankCount = 0;
                int CheckPerformace_Index = 0;
                #region add

                // The cheques and performances are submitted first so Check_ID and
                // CheckPerformance_ID hold stored values for the receive payment rows and links
                // made below.
                dbCon.Checks.InsertAllOnSubmit(_lstcheck);
                dbCon.CheckPerformances.InsertAllOnSubmit(_lstcheckperformance);
                dbCon.SubmitChanges();

                foreach (var item in _lstcheck)
                {
                    SecondRowDoc.Clear();
                    FirstRowDoc.Clear();
                    int _checkid = item.Check_ID;

                    decimal fish_ID = 0;
                    // Takes the highest fish id among non-recycled receive payments with the
                    // RecivePayment reference and adds one. Example: a highest value of 41 gives
                    // 42; with no such rows the null becomes 0 and the new id is 1.
                    fish_ID = dbCon.RecivePayments.Where(w => ((w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null) && w.RecivePayment_ReferID == (int)Referal.RecivePayment)).Max(m => m.RecivePayment_FishID) ?? 0;
                    fish_ID++;

                    // The destination bank comes from this cheque's transfer row; its name and
                    // branch are read in the descriptions below, so a bank id with no row ends in
                    // the catch.
                    var resultBank = dbCon.Banks.Where(b => b.Bank_ID == lstTransferDetail[BankCount].BankID).FirstOrDefault();
                    if (resultBank != null)
                        CodingDestinationBank = (long)resultBank.Bank_Coding;

                    BankCount++;

                    // The source bank is looked up by BankCoding; its name and branch appear in
                    // several descriptions.
                    var _NameBank = dbCon.Banks.Where(w => w.Bank_Coding == BankCoding).FirstOrDefault();

                    // First debit pair member: the cheque amount is debited to CheckNagdCoding.
                    FirstRowDoc.Add(new RowDoc { AccDocumentID = null, CodingID = CheckNagdCoding, Count = null, CreditorAmount = null, DebtorAmount = item.Check_Amount, CurrencyID = CurrencyID, Currencyfee = CurrencyPrice, Description = string.Format(Lang.ChangLanguage("Message.ReciveChequeNumber", "دریافت چک شماره") + " {0} " + Lang.ChangLanguage("Message.ForTransferAsBank", "جهت انتقال از بانک") + " {1} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {2} " + Lang.ChangLanguage("Message.ToBank", "به بانک") + " {3} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {4}", item.Check_SerialID, _NameBank.Bank_Name, _NameBank.Bank_Branch, resultBank.Bank_Name, resultBank.Bank_Branch), Row = null });

                    long CodeNagd = -1;
                    // The coding comes from the CodeConfig entry Check_Nagd_Kon, which
                    // SaveChequNaghdKon writes; -1 is kept when that entry is absent.
                    CodeConfig cc = dbCon.CodeConfigs.Where(p => p.CodeConfig_ID == (int)PrimaryListType.Check_Nagd_Kon).FirstOrDefault();
                    if (cc != null)
                        CodeNagd = (long)cc.CodeConfig_Coding;

                    // First credit: the same amount is credited to CodeNagd, balancing the debit
                    // above.
                    SecondRowDoc.Add(new RowDoc { AccDocumentID = null, CodingID = CodeNagd, Count = null, CreditorAmount = item.Check_Amount, CurrencyID = CurrencyID, Currencyfee = CurrencyPrice,DebtorAmount = null, Description = string.Format(Lang.ChangLanguage("Message.TheChequeNo", "پرداخت چک شماره") + " {0} " + Lang.ChangLanguage("Message.ForTransferAsBank", "جهت انتقال از بانک") + " {1} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {2} " + Lang.ChangLanguage("Message.ToBank", "به بانک") + " {3} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {4}", item.Check_SerialID, _NameBank.Bank_Name, _NameBank.Bank_Branch, resultBank.Bank_Name, resultBank.Bank_Branch), Row = null });


                    RecivePayment recivePayment = new RecivePayment();
                    recivePayment.RecivePayment_CustomerID = item.Check_CustomerID;
                    recivePayment.RecivePayment_VisitorID = null;
                    recivePayment.RecivePayment_USID = ClassDataBaseAsan7.USID;
                    // The fish id computed above; it is recomputed for every cheque after the
                    // previous cheque's receive payment was submitted.
                    recivePayment.RecivePayment_FishID = fish_ID;
                    recivePayment.RecivePayment_AccountDoc_ID = null;
                    recivePayment.RecivePayment_Date = Date;
                    recivePayment.RecivePayment_ReferID = (int)Referal.RecivePayment;
                    recivePayment.RecivePayment_DateSet = DateSet;
                    recivePayment.RecivePayment_Description = item.Check_Description;
                    dbCon.RecivePayments.InsertOnSubmit(recivePayment);

                    RecivePaymentDetail recivePaymentDetail = new RecivePaymentDetail();
                    recivePaymentDetail.RecivePayment = recivePayment;
                    recivePaymentDetail.RecivePaymentDetail_Amount = item.Check_Amount;
                    recivePaymentDetail.RecivePaymentDetail_ReferID = (int)Referal.CheckRecourds;
                    recivePaymentDetail.RecivePaymentDetail_CheckID = _checkid;
                    recivePaymentDetail.RecivePaymentDetail_CashID = null;
                    recivePaymentDetail.RecivePaymentDetail_BankID = BankID;
                    recivePaymentDetail.RecivePaymentDetail_BankOperationID = null;
                    recivePaymentDetail.RecivePaymentDetail_Description = item.Check_Description;
                    recivePaymentDetail.RecivePaymentDetail_CurrencyID = CurrencyID;
                    recivePaymentDetail.RecivePaymentDetail_CurrencyPrice = CurrencyPrice;
                    // The receive payment detail points at the performance with the same position
                    // as this cheque.
                    recivePaymentDetail.RecivePaymentDetail_CheckPerformanceID = _lstcheckperformance[CheckPerformace_Index].CheckPerformance_ID;

                    dbCon.RecivePaymentDetails.InsertOnSubmit(recivePaymentDetail);

                    // Stores the receive payment and its detail so the receive payment row exists
                    // before its document id is set at the end of the loop.
                    dbCon.SubmitChanges();
                    int j = 0;

                    // Reads back the cheque inserted at the start of the method by its stored id.
                    AccountingDataContext.Check Checks = dbCon.Checks.Where(p => p.Check_ID == _checkid).FirstOrDefault();
                    AccountingDataContext.BankOperation BankOperationTransfer = new AccountingDataContext.BankOperation();

                    AccountingDocument accountingDoc = new AccountingDocument();

                    #region Check_PASS

                    if (Checks != null)
                    {
                        // The cheque moves to the pass state and takes DateSet as its recovery
                        // date.
                        Checks.Check_ReferID = (int)Referal.CamsFromBank_PassCheck;
                        Checks.Check_RecoveryDate = DateSet;


                        AccountingDataContext.CheckPerformance CheckPerformance = new AccountingDataContext.CheckPerformance();
                        CheckPerformance.CheckPerformance_CheckID = _checkid;
                        CheckPerformance.CheckPerformance_ReferID = (int)Referal.CamsFromBank_PassCheck;
                        CheckPerformance.CheckPerformance_PerformanceDate = Date;
                        CheckPerformance.CheckPerformance_DateSet = DateSet;
                        CheckPerformance.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                        CheckPerformance.CheckPerformance_Recycle = false;
                        CheckPerformance.CheckPerformance_CustomerID = item.Check_CustomerID;
                        CheckPerformance.CheckPerformance_BankID = Checks.Check_AllBankID;
                        CheckPerformance.CheckPerformance_EditID = null;
                        // The new performance is tied to this cheque's document through the
                        // association.
                        CheckPerformance.AccountingDocument = accountingDoc;

                        dbCon.CheckPerformances.InsertOnSubmit(CheckPerformance);

                        // The literal 30 is also the value Edit_OperationBank checks to route an
                        // edit here.
                        int referID = 30;


                        accountingDoc.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        accountingDoc.AccountingDocument_ReferID = referID;
                        accountingDoc.AccountingDocument_DocumentType = (DocumentTypeid > 0 ? DocumentTypeid : 1);
                        accountingDoc.AccountingDocument_DateDoc = Date;
                        accountingDoc.AccountingDocument_DateSet = DateSet;
                        accountingDoc.AccountingDocument_Recycle = false;
                        accountingDoc.AccountingDocument_Description = item.Check_Description;
                        // On the edit path, the id of the replaced document; null on a fresh save.
                        accountingDoc.AccountingDocument_RecycleID = _accDocIdPrevious;



                        BankOperationTransfer.BankOperation_USID = ClassDataBaseAsan7.USID;
                        BankOperationTransfer.BankOperation_Date = Date;
                        BankOperationTransfer.BankOperation_DateSet = DateSet;
                        BankOperationTransfer.BankOperation_RecivePaymentID = null;

                        // Queued here; the SubmitChanges after the second detail gives it an id
                        // before the document call.
                        dbCon.BankOperations.InsertOnSubmit(BankOperationTransfer);


                        BankOperationDetail BankOperationDetail = new BankOperationDetail();
                        BankOperationDetail.BankOperation = BankOperationTransfer;
                        BankOperationDetail.BankOperationDetail_Amount = (decimal)Checks.Check_Amount;
                        BankOperationDetail.BankOperationDetail_CustomerID = item.Check_CustomerID;
                        // Both details of this operation take their transaction number from the
                        // cheque's transfer row.
                        BankOperationDetail.BankOperationDetail_TransactionNumber = lstTransferDetail[CheckPerformace_Index].TransactionNumber;
                        BankOperationDetail.BankOperationDetail_checkID = _checkid;
                        BankOperationDetail.BankOperationDetail_ReferID = (int)Referal.CamsFromBank_PassCheck;
                        BankOperationDetail.BankOperationDetail_BankID = BankID;
                        BankOperationDetail.BankOperationDetail_Description = item.Check_Description;
                        BankOperationDetail.BankOperationDetail_CurrencyID = CurrencyID;
                        BankOperationDetail.BankOperationDetail_CurrencyPrice = CurrencyPrice;
                        // First detail, index 0: the source bank leg with the pass reference and
                        // the BankID parameter.
                        _lstBankDetail.Add(BankOperationDetail);

                        // Second debit: the cheque amount is debited to CodeNagd, offsetting the
                        // first credit.
                        FirstRowDoc.Add(new RowDoc { AccDocumentID = null, CodingID = CodeNagd, Count = null, CreditorAmount = null, DebtorAmount = (decimal)Checks.Check_Amount, CurrencyID = CurrencyID, Currencyfee = CurrencyPrice, Description = string.Format(Lang.ChangLanguage("Message.PassOwnerCheque", "پاس شدن چک شماره") + " {0} " + Lang.ChangLanguage("Message.ForTransferToBank", "جهت انتقال به بانک") + " {1} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {2}", item.Check_Amount, resultBank.Bank_Name, resultBank.Bank_Branch), Row = null });

                        // Second credit: the cheque amount is credited to BankCoding, the source
                        // bank.
                        SecondRowDoc.Add(new RowDoc { AccDocumentID = null, CodingID = BankCoding, Count = null, CreditorAmount = (decimal)Checks.Check_Amount,  CurrencyID = CurrencyID, Currencyfee = CurrencyPrice, DebtorAmount = null, Description = string.Format(Lang.ChangLanguage("Message.PassOwnerCheque", "پاس شدن چک شماره") + " {0} " + Lang.ChangLanguage("Message.ForTransferToBank", "جهت انتقال به بانک") + " {1} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {2}", item.Check_Amount, resultBank.Bank_Name, resultBank.Bank_Branch), Row = null });
                    }
                    else
                    {
                        result = false;
                    }

                    #endregion End Check_Pass

                    // Second detail, index 1: the destination bank leg, with the havale reference
                    // and the bank id from the transfer row.
                    BankOperationDetail BankOperationDetailBank = new BankOperationDetail();
                    BankOperationDetailBank.BankOperation = BankOperationTransfer;
                    BankOperationDetailBank.BankOperationDetail_Amount = (decimal)Checks.Check_Amount;
                    BankOperationDetailBank.BankOperationDetail_CustomerID = item.Check_CustomerID;
                    BankOperationDetailBank.BankOperationDetail_TransactionNumber = lstTransferDetail[CheckPerformace_Index].TransactionNumber;
                    BankOperationDetailBank.BankOperationDetail_checkID = _checkid;
                    BankOperationDetailBank.BankOperationDetail_ReferID = (int)Referal.CamsToBank_Hawala;
                    BankOperationDetailBank.BankOperationDetail_BankID = lstTransferDetail[CheckPerformace_Index].BankID;
                    BankOperationDetailBank.BankOperationDetail_Description = item.Check_Description;
                    BankOperationDetailBank.BankOperationDetail_CurrencyID = CurrencyID;
                    BankOperationDetailBank.BankOperationDetail_CurrencyPrice = CurrencyPrice;
                    _lstBankDetail.Add(BankOperationDetailBank);


                    // Stores the operation, both details, the cheque change and the performance so
                    // BankOperation_ID is set before InsertBankTransferCheck.
                    dbCon.SubmitChanges();
                    #region row for transfer
                    //***************(بانک مبدا)******************

                    AccountingDataContext.Customer CheckNagdCustomer = dbCon.Customers.Where(w => ((w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_Coding == CheckNagdCoding)).FirstOrDefault();
                    // Third debit: the cheque amount is debited to the destination bank coding;
                    // the description names the customer found under CheckNagdCoding.
                    FirstRowDoc.Add(new RowDoc { AccDocumentID = null, CodingID = CodingDestinationBank, Count = null, CreditorAmount = null, DebtorAmount = (decimal)Checks.Check_Amount,  CurrencyID = CurrencyID, Currencyfee = CurrencyPrice, Description = string.Format(Lang.ChangLanguage("Message.HavaleOf", "حواله از") + " {0} (" + Lang.ChangLanguage("Message.chequeCashNow", "چک نقد کن") + ") " + Lang.ChangLanguage("Message.ForTransferAsBank", "جهت انتقال از بانک") + " {1} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {2}", CheckNagdCustomer.Customer_Name + " " + CheckNagdCustomer.Customer_family, _NameBank.Bank_Name, _NameBank.Bank_Branch), Row = null });

                    //***************(بانک مقصد)******************
                    SecondRowDoc.Add(new RowDoc { AccDocumentID = null, CodingID = CheckNagdCoding, Count = null, CreditorAmount = (decimal)Checks.Check_Amount, CurrencyID = CurrencyID, Currencyfee = CurrencyPrice, DebtorAmount = null, Description = string.Format(Lang.ChangLanguage("Message.PayToBank", "پرداخت به بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1} " + Lang.ChangLanguage("Message.ForTransferAsBank", "جهت انتقال از بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", resultBank.Bank_Name, resultBank.Bank_Branch, _NameBank.Bank_Name, _NameBank.Bank_Branch), Row = null });

                    #endregion

                    // Each cheque yields three debit and three credit rows of the same amount, so
                    // the document balances. Example: a cheque of 1000 debits 1000 each to
                    // CheckNagdCoding, CodeNagd and the destination bank, and credits 1000 each to
                    // CodeNagd, BankCoding and CheckNagdCoding. The net effect is the destination
                    // bank debited by 1000 and the source bank credited by 1000.
                    if (FirstRowDoc.Count > 0 || SecondRowDoc.Count > 0)//صدور سند حسابداری
                        result11 = Doc.InsertBankTransferCheck(accountingDoc, FirstRowDoc, SecondRowDoc, BankOperationTransfer.BankOperation_ID,
                                                                  (DateTime)Date, (DateTime)DateSet, 1, j, 1, dbCon, idcode, null);

                    // The log entry and the message are produced only when a document number came
                    // back; the message title is the transfer row's ReferName.
                    if (result11 != -1)
                    {
                        new ClassSettings().SaveLog((int)InsertByTypeDoc.Transfer, BankOperationTransfer.BankOperation_ID, null, null, null, null, dbCon);

                        Messagge = new ShowMessageAccounting();
                        Messagge.AccountingNumber = result11;
                        Messagge.Title = lstTransferDetail[CheckPerformace_Index].ReferName;
                        LstMessagge.Add(Messagge);
                    }
                    else
                    {
                        result = false;
                    }
                    // Written by the next cheque's submits or by the caller's final SubmitChanges.
                    BankOperationTransfer.BankOperation_AccDocumentID = accountingDoc.AccountingDocument_ID;

                    //******** بروزرسانی شناسه سند حسابداری

                    var lstaccs = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == BankCoding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                    // BankCoding document rows are linked to details from index 0, the source bank
                    // leg; with one such row only detail 0 is linked.
                    for (int i = 0; i < lstaccs.Count; i++)
                    {
                        BankOperationTransfer.BankOperationDetails[i].BankOperationDetail_AccountDocDetail_ID = lstaccs[i].AccountingDocDetail_ID;
                    }

                    // Destination bank rows are linked starting at detail index 1. Example: one
                    // BankCoding row and one destination row link detail 0 to the source row and
                    // detail 1 to the destination row.
                    var lst1 = accountingDoc.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding ==CodingDestinationBank).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                    for (int i = 0; i < lst1.Count; i++)
                    {
                        BankOperationTransfer.BankOperationDetails[i+1].BankOperationDetail_AccountDocDetail_ID = lst1[i].AccountingDocDetail_ID;
                    }


                    // The receive payment for this cheque points at the same document as the
                    // operation and the performance.
                    recivePayment.RecivePayment_AccountDoc_ID = accountingDoc.AccountingDocument_ID;
                    // The performance at the same index as the check gets this check's document id.
                    _lstcheckperformance[CheckPerformace_Index].CheckPerformance_AccountingDocID = accountingDoc.AccountingDocument_ID;


                    // Advancing the index moves all positional lookups to the next cheque,
                    // performance and transfer row.
                    CheckPerformace_Index++;

                }
                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result = false;
            }


            return result;

        }


        /// <summary>
        /// Replaces one existing bank entry in a single transaction: reverses the old document,
        /// operation and cheque state, then reruns the save method selected by _ReferID with the
        /// edit ids, so the new rows point back at the ones they replace.
        /// </summary>
        public bool Edit_OperationBank(
             long BankCoding, int _ReferID, int BankID
           , DateTime? Date, DateTime DateSet, List<BankOperationDetailss> lstBankDetail
           , List<csOperation> lstBankDetailOperation, List<int> lstChequeVosulPass, List<Person> lstHavale
            , List<Cost> lstCost, List<Transfer> lstTransfer
            , List<AccountingDataContext.Check> _lstcheck, List<AccountingDataContext.CheckPerformance> _lstcheckperformance, List<csOperation> _lstTransferByCheck
            , long CheckNagdCoding, int CurrencyID, decimal CurrencyPrice, int DocumentTypeid
          , bool? _Edit = null, int? _EditReceiveID = null, int? _EditBankOperationID = null
            , int? _EditAccountingID = null, decimal? _IDCODE = null, int? _PerfomanceID = null, int? _CheckID = null)
        {

            // Stays false unless the chosen save method succeeds and the transaction is committed.
            bool result = false;

            try
            {
                List<ShowMessageAccounting> ListMessaggeComplete = new List<ShowMessageAccounting>();
                // The reversal and the new save share this context and scope, so either both are
                // kept or neither is.
                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    using (TransactionScope ts = new TransactionScope())
                    {
                        bool Save = false;
                        // An operation with this id that is already recycled means it was edited
                        // elsewhere first. The message box is shown and the edit stops here
                        // without saving anything.
                        var EditBank = db.BankOperations.Where(w => w.BankOperation_Recycle == true && w.BankOperation_ID == _EditBankOperationID).FirstOrDefault();
                        if (EditBank != null)
                        {
                            new winAsanMessageBox("سند مورد نظر شما قبلا توسط شخص دیگری ویرایش گردیده است");
                            return false;
                        }
                        // Argument mapping: _CheckID of the base method gets the first id of
                        // lstChequeVosulPass, or 0 when the list is null, and _CheckIDDelete gets
                        // this method's _CheckID. A non-null but empty list makes the index throw,
                        // which the catch turns into false.
                        var wr = Delete_Document_BankOperation_ShareToCheck_Base(db, _EditAccountingID, _EditBankOperationID,
                                                        (lstChequeVosulPass != null ? lstChequeVosulPass[0] : 0), _ReferID, _CheckID,
                                                        _EditReceiveID, _PerfomanceID);
                        // When the reversal succeeds, exactly one save method runs, chosen by the
                        // literal _ReferID values 15, 19, 25, 24, 11, 12, 13 or 14, 18 and 30.
                        // Each receives _EditBankOperationID as EditID, _IDCODE as idcode and
                        // _EditAccountingID as the previous document id, which becomes the new
                        // document's RecycleID; any other _ReferID leaves Save false.
                        if (wr)
                        {
                            // ثبت پرداخت نقدی
                            if (_ReferID == 15)
                                Save = saveBankOperationCashPay(db, lstBankDetail, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessaggeComplete,
                                                                    _EditBankOperationID, _IDCODE, _EditAccountingID);

                            //ثبت برداشت نقدی 
                            else if (_ReferID == 19)
                                Save = saveBankOperationCashRecieve(db, lstBankDetail, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessaggeComplete,
                                                                    _EditBankOperationID, _IDCODE, _EditAccountingID);


                            // ثبت وصولی چک
                            else if (_ReferID == 25)
                                Save = saveBankOperationCheckVosol(db, lstChequeVosulPass, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessaggeComplete,
                                                                    _EditBankOperationID, _IDCODE, _EditAccountingID);

                            // ثبت پاس چک
                            else if (_ReferID == 24)
                                Save = saveBankOperationCheckPass(db, lstChequeVosulPass, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessaggeComplete,
                                                                   _EditBankOperationID, _IDCODE, _EditAccountingID);

                            // ثبت حواله
                            else if (_ReferID == 11)
                                Save = saveBankOperationHavale(db, lstHavale, lstBankDetailOperation, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessaggeComplete,
                                                                   _EditBankOperationID, _IDCODE, _EditAccountingID);

                            //ثبت هزینه
                            else if (_ReferID == 12)
                                Save = saveBankOperationCost(db, lstCost, lstBankDetailOperation, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessaggeComplete,
                                                                   _EditBankOperationID, _IDCODE, _EditAccountingID);

                            //ثبت متفرقه
                            else if ((_ReferID == 13 || _ReferID == 14))
                                Save = saveBankOperationMiscellaneous(db, lstBankDetailOperation, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessaggeComplete, _EditBankOperationID, _IDCODE, _EditAccountingID);

                            //ثبت انتقالی بدون صدور چک
                            else if (_ReferID == 18)
                                Save = saveBankOperationTransferNoCheck(db, lstTransfer, lstBankDetailOperation, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessaggeComplete, _EditBankOperationID, _IDCODE, _EditAccountingID);

                            //ثبت انتقالی با صدور چک
                            else if (_ReferID == 30)
                                Save = saveBankOperationTransferByCheck(db, _lstcheck, _lstcheckperformance, _lstTransferByCheck, CheckNagdCoding, BankCoding, Date, DateSet, CurrencyID, CurrencyPrice, BankID, DocumentTypeid, out ListMessaggeComplete, _EditBankOperationID, _IDCODE, _EditAccountingID);



                        }


                    


                        // Only a successful save commits; otherwise the scope is disposed without
                        // Complete and the reversal submitted by the base method rolls back as
                        // well.
                        if (Save)
                        { db.SubmitChanges(); ts.Complete(); result = true; }
                    }
                }


            }
            catch (Exception ex)
            {
                // Logs the exception and returns false; the scope is disposed without Complete.
                ClassExceptions.exeption(ex, "");
                result = false;
            }

            return result;
        }
        /// <summary>
        /// Soft-deletes by setting recycle flags, the current user id and the current time; it
        /// removes no rows itself apart from what DeleteDocument does. It also puts a passed or
        /// collected cheque back into the state its save method requires. Every step whose lookup
        /// finds no non-recycled row is skipped, and all changes go out in one SubmitChanges at the
        /// end.
        /// </summary>
        public bool Delete_Document_BankOperation_ShareToCheck_Base(AccountingDataContextDataContext dbCon
            ,int? _DocumentId, int? _BankOperationID, int? _CheckID = null, int? _Refer = null
              ,int? _CheckIDDelete = null, int? _ReceiveId = null, int? _PerformanceID=null)
        {
            bool result = false;

            try
            {
                #region

                // Recycles the performance named by _PerformanceID, if it is not already recycled.
                if (_PerformanceID != null)
                {
                    var search = dbCon.CheckPerformances.Where(c => c.CheckPerformance_ID == _PerformanceID && (c.CheckPerformance_Recycle == null || c.CheckPerformance_Recycle == false)).FirstOrDefault();
                    if (search != null)
                    {
                        search.CheckPerformance_Recycle = true;
                        search.CheckPerformance_RecycleUSID = ClassDataBaseAsan7.USID;
                        search.CheckPerformance_RecycleDateSet = DateTime.Now;
                    }
                }

                // Recycles the receive payment named by _ReceiveId, if it is not already recycled.
                if (_ReceiveId != null)
                {
                    var search = dbCon.RecivePayments.Where(c => c.RecivePayment_ID == _ReceiveId && (c.RecivePayment_Recycle == null || c.RecivePayment_Recycle == false)).FirstOrDefault();
                    if (search != null)
                    {
                        search.RecivePayment_Recycle = true;
                        search.RecivePayment_RecycleUSID = ClassDataBaseAsan7.USID;
                        search.RecivePayment_RecycleDateSet = DateTime.Now;
                    }
                }



                // The document is flagged as recycled and then handed to DeleteDocument on the
                // same context.
                var search_AccountingDocument = dbCon.AccountingDocuments.Where(c => c.AccountingDocument_ID == _DocumentId && (c.AccountingDocument_Recycle == false || c.AccountingDocument_Recycle == null)).FirstOrDefault();
                if (search_AccountingDocument != null)
                {
                    search_AccountingDocument.AccountingDocument_Recycle = true;
                    search_AccountingDocument.AccountingDocument_RecycleUSID = ClassDataBaseAsan7.USID;
                    search_AccountingDocument.AccountingDocument_RecycleDateSet = DateTime.Now;

                    new DocumentEngin1().DeleteDocument(search_AccountingDocument.AccountingDocument_ID, dbCon);
                }

                //***** حذف ردیف بانکی *********
                var search_BankOperation = dbCon.BankOperations.Where(c => c.BankOperation_ID == _BankOperationID && (c.BankOperation_Recycle == null || c.BankOperation_Recycle == false)).FirstOrDefault();

                // Recycles the bank operation, so a later edit attempt on the same id is stopped
                // by the recycled check in Edit_OperationBank.
                if (search_BankOperation != null)
                {
                    search_BankOperation.BankOperation_Recycle = true;
                    search_BankOperation.BankOperation_RecycleUSID = ClassDataBaseAsan7.USID;
                    search_BankOperation.BankOperation_RecycleDateSet = DateTime.Now;
                }

                //***** در صورت  پاس یا وصولی حذف پاس یا وصولی *********
                if (_Refer != null && (_Refer == (int)Referal.CamsFromBank_PassCheck || _Refer == (int)Referal.CamsFromBank_Vosol) && _CheckID > 0)
                {
                    #region
                    // For a pass or vosol, the first non-recycled performance of this cheque with
                    // the same reference is also recycled.
                    var check = dbCon.CheckPerformances.Where(c => (c.CheckPerformance_Recycle == false || c.CheckPerformance_Recycle == null) && c.CheckPerformance_ReferID == _Refer && c.CheckPerformance_CheckID == _CheckID).FirstOrDefault();
                    if (check != null)
                    {
                        check.CheckPerformance_Recycle = true;
                        check.CheckPerformance_RecycleUSID = ClassDataBaseAsan7.USID;
                        check.CheckPerformance_RecycleDateSet = DateTime.Now;
                    }
                    #endregion
                }
                //***** برگرداندن چک در صورت  پاس یا وصولی و غیره *********
                if (_CheckID > 0)
                {
                    // A null _CheckID makes the comparison above false, which skips both this
                    // block and the performance block.
                    var check = dbCon.Checks.Where(c => c.Check_ID == _CheckID && (c.Check_Recycle == null || c.Check_Recycle == false)).FirstOrDefault();
                    if (check != null)
                    {

                        // Only these three reference values change the cheque; any other _Refer
                        // leaves it as it is.
                        switch (_Refer)
                        {
                            case (int)Referal.CamsFromBank_Vosol:
                                // Restores 23, one of the states saveBankOperationCheckVosol
                                // accepts, and clears the recovery date.
                                check.Check_ReferID = 23;
                                check.Check_RecoveryDate = null;
                                check.Check_RecycleDateSet = DateTime.Now;
                                break;
                            case (int)Referal.CamsFromBank_PassCheck:
                                // Restores CheckRecourds, the state saveBankOperationCheckPass
                                // requires, and clears the recovery date.
                                check.Check_ReferID = (int)Referal.CheckRecourds;
                                check.Check_RecoveryDate = null;
                                check.Check_RecycleDateSet = DateTime.Now;
                                break;

                          
                            case 23:
                                // For reference 23 the cheque gets state 20, and its transfer date
                                // and recipient are cleared.
                                check.Check_ReferID = 20;
                                check.Check_TransferDate = null;
                                check.Check_Recipient = null;
                                check.Check_RecycleDateSet = DateTime.Now;
                                break;
                        }
                    }
                }


                //*** حذف چک در صورت وصولی با صدور چک    *********
                if (_CheckIDDelete != null)
                {
                    // The cheque named by _CheckIDDelete is recycled as a whole rather than having
                    // its state changed.
                    var check = dbCon.Checks.Where(c => c.Check_ID == _CheckIDDelete && (c.Check_Recycle == null || c.Check_Recycle == false)).FirstOrDefault();
                    if (check != null)
                    {
                        check.Check_Recycle = true;
                        check.Check_RecycleUSID = ClassDataBaseAsan7.USID;
                        check.Check_RecycleDateSet = DateTime.Now;
                    }
                }
                #endregion

                // A single submit writes every change above; any failure in it is caught and
                // reported as false.
                dbCon.SubmitChanges();


                result = true;

            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result = false;
            }


            return result;
        }
        /// <summary>
        /// Runs the base reversal on its own context and TransactionScope and commits only when the
        /// base returns true, so a failed reversal leaves nothing behind.
        /// </summary>
        public bool Delete_Document_BankOperation_ShareToCheck(int? _DocumentId, int? _BankOperationID, int? _CheckID = null, int? _Refer = null
              , int? _CheckIDDelete = null, int? _ReceiveId = null, int? _PerformanceID = null)
        {


            bool result = false;

            try
            {
                using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    using (TransactionScope ts = new TransactionScope())
                    {
                        var res = Delete_Document_BankOperation_ShareToCheck_Base(dbCon, _DocumentId, _BankOperationID, _CheckID, 
                                                _Refer,_CheckIDDelete, _ReceiveId, _PerformanceID);
                        if (res)
                        {
                            // Without this Complete, the changes the base method already submitted
                            // are rolled back when the scope is disposed.
                            ts.Complete();
                            result = true;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result = false;
            }


            return result;
        }

        /// <summary>
        /// Stores the customer id and coding on the CodeConfig entry whose id is primary_ID; it
        /// uses no TransactionScope and submits straight away. When primary_ID is the
        /// Check_Nagd_Kon entry, this coding is the one saveBankOperationTransferByCheck reads as
        /// CodeNagd.
        /// </summary>
        public bool SaveChequNaghdKon( int? Customer_ID, long? Customer_Coding, int primary_ID)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    CodeConfig CodeNaghd = dbCon.CodeConfigs.Where(w => w.CodeConfig_ID == primary_ID).FirstOrDefault();
                    // Returns false without writing anything when no CodeConfig entry has this id.
                    if (CodeNaghd != null)
                    {
                        CodeNaghd.CodeConfig_CustomerID = Customer_ID;
                        CodeNaghd.CodeConfig_Coding = Customer_Coding;
                        dbCon.SubmitChanges();

                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                // Logs the exception and returns false; nothing submitted before the failure is
                // undone here.
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

    }

}
