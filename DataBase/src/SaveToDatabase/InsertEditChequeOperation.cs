/*
 * Records cheque operations in the accounting database and reverses them. The operations are
 * posting cheques to a bank, passing and collecting them through bank operations, returning,
 * cashing and giving them back through receipt and payment vouchers, editing or deleting one
 * history entry, and keeping cheque group rows. Most methods open a LINQ to SQL context from
 * GetContaxt, and several first run a csCheque_CanDoIt pre-check on every cheque before any write.
 * The cheque work runs inside a TransactionScope that commits only when Complete is reached. A
 * cheque change usually comes with a new CheckPerformance history row, ordered by
 * GetOrderIDPerformance, and an accounting document or voucher built by the helper objects in the
 * fields. Results come back as a bool or an id plus ShowMessageAccounting entries, and exceptions
 * are logged through ClassExceptions and turned into false or 0.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Dynamic;
using SharedDLL.fld_ControlClass.fld_Bank;
using DataBase.Document;
using AccountingDataContext;
using AutoMapper;
using SharedDLL.fld_ControlClass;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_Project;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.OperationRegister;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.ChequAvrage;
using System.Transactions;
using ShowMessageAccounting = SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting;

namespace DataBase.SaveToDatabase
{
   /// <summary>
   /// Each instance holds its own helper objects and keeps no other state between calls. It can
   /// therefore be created per operation, as insertOwnerChequeMultipl does for each bank group.
   /// </summary>
   public class InsertEditChequeOperation
    {
       /// <summary>
       /// Builds the accounting document for a cheque through ShareToCheck. It is used by both
       /// posting methods and by the status 23 branch of the edit.
       /// </summary>
       private DataBase.Document.DocumentChecqu documentChecqu = new DataBase.Document.DocumentChecqu();
       /// <summary>
       /// Does the pass and collection work. Every call hands it the context to use and a list of
       /// cheque ids, and its bool result decides whether the caller completes its scope.
       /// </summary>
       private InsertEditBankOperation SaveBankOperation = new InsertEditBankOperation();
       /// <summary>
       /// Supplies translated message texts. Each call passes a key and a fallback text.
       /// </summary>
       private csLanguageManage Lang = new csLanguageManage();
       /// <summary>
       /// Saves receipt and payment vouchers through SavePayment in the return, cashing and
       /// give-back methods. The edit and delete paths create their own InsertRecivePayment
       /// instead.
       /// </summary>
       private InsertRecivePayment InsertRecivePay = new InsertRecivePayment();
       /// <summary>
       /// Used only by the status 26 branch of EditCheckPerformance, through ReturnPassedDocumnet.
       /// EditCheckPerformance's voucher branch and DeleteCheckPerformance declare locals with the
       /// same name that hide it.
       /// </summary>
       private DocumentEngin1 Doc = new DocumentEngin1();
       /// <summary>
       /// Looks up a cheque's document type, so that the single-cheque path of
       /// insertCustomerChequeMultipl and insertOwnerChequeMultipl can reload the project used
       /// before.
       /// </summary>
       private RepositoryService reposit = new RepositoryService();
       /// <summary>
       /// FromOldDB is not read anywhere in this class.
       /// </summary>
       bool FromOldDB = false;

       #region حواله چک

       /// <summary>
       /// Posts each listed cheque to the bank BankID. The cheque gets status 23, the transfer date
       /// and the bank as recipient, a status 23 performance row is added, and ShareToCheck builds
       /// its accounting document. It returns true only when every cheque clears the pre-check and
       /// every found cheque gets a document. Ids with no Check row are skipped and add no message.
       /// On success, each processed item has Select cleared and DocumentNumber set to its document
       /// number.
       /// </summary>
       public bool insertChequeToAccount(List<CheckShareintoAccount> _lstCheque, 
           DateTime _date,
           int BankID, 
           int? _CurrencyID, 
           out List<ShowMessageAccounting> lstMessage, 
           out string MassagePreCheck,
           int? DocumentTypeid = 1)
       {
           // Starts false, so the pre-check and ShareToCheck early returns both report failure.
           bool retVal = false;
           MassagePreCheck = "";
           lstMessage = new List<ShowMessageAccounting>();
           try
           {
               // The context and the scope are disposed on every return path. A return before
               // Complete rolls back everything submitted in this call.
               using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   using (TransactionScope tranCope = new TransactionScope())
                   {
                       // One checker serves every cheque. Apart from the cheque and the operation,
                       // its arguments are null or 0.
                       csCheque_CanDoIt check = new csCheque_CanDoIt();
                       foreach (var item in _lstCheque)
                       {
                           // The pre-check result is inverted: Result == true means the operation
                           // is blocked, and its message is handed back in MassagePreCheck. The
                           // first blocked cheque stops the whole batch before any row is touched,
                           // and the scope is disposed without Complete.
                           ResultMessage result = check.Can_Do_it(null, null, null, item, 0, null, ChequeOperation.be_hesab_gozashtan, null);
                           if (result.Result == true)
                           {
                               MassagePreCheck = result.Message;
                               return retVal;
                           }
                       }
                       // The writes happen in a second pass, so no cheque is changed unless all of
                       // them cleared the pre-check.
                       foreach (var item in _lstCheque)
                       {
                           // The cheque is read through the context, so the field changes below
                           // are tracked and sent by the next SubmitChanges.
                           var query = dbCon.Checks.Where(c => c.Check_ID == item.CheckID).FirstOrDefault();
                           if (query != null)
                           {
                               // Status 23 is set on the tracked row and is read back into the
                               // document's ReferID further down.
                               query.Check_ReferID = 23;
                               query.Check_TransferDate = _date;
                               query.Check_Recipient = BankID;
                               // The history row repeats the cheque's new status, date and
                               // recipient, and adds the current user and the time of saving.
                               CheckPerformance Per = new CheckPerformance();
                               Per.CheckPerformance_CheckID = item.CheckID;
                               Per.CheckPerformance_ReferID = 23;
                               Per.CheckPerformance_PerformanceDate = _date;
                               Per.CheckPerformance_DateSet = DateTime.Now;
                               Per.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                               Per.CheckPerformance_Recycle = false;
                               Per.CheckPerformance_CustomerID = query.Check_CustomerID;
                               // Check_Recipient was just set to BankID, so this stores BankID.
                               // Convert.ToInt32 turns a null recipient into 0.
                               Per.CheckPerformance_BankID = Convert.ToInt32(query.Check_Recipient); ;
                               // The order number is computed before the insert, so it is one past
                               // the existing live performances of this cheque.
                               Per.CheckPerformance_OrderID = GetOrderIDPerformance(null, item.CheckID, dbCon);

                               // SaveCheckPerformance submits on its own, and the following
                               // SubmitChanges then flushes the cheque-row changes above.
                               int CheckPer = SaveCheckPerformance(dbCon, Per);
                               dbCon.SubmitChanges();
                               // Select is cleared only on the caller's list item. It stays false
                               // even when a later cheque fails and the database changes roll
                               // back.
                               item.Select = false;

                               // The document takes its date from the performance row, so the
                               // document and the history entry carry the same date. Its ReferID
                               // is the cheque's status, which is 23 at this point.
                               var accounting = new AccountingDocument();

                               accounting.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                               accounting.AccountingDocument_ReferID = query.Check_ReferID;
                               accounting.AccountingDocument_DocumentType = DocumentTypeid;
                               accounting.AccountingDocument_DateDoc = Per.CheckPerformance_PerformanceDate;
                               accounting.AccountingDocument_DateSet = DateTime.Now;
                               accounting.AccountingDocument_Recycle = false;

                               // A null currency id is passed as 0, and a null rate as 1, so
                               // amounts are multiplied by one.
                               decimal result =
                                   documentChecqu.ShareToCheck(dbCon, accounting, query, Per, _CurrencyID ?? 0, query.Check_CurrencyPrice ?? 1, DocumentTypeid ?? 1,
                                       item.ReferID, 0);

                               // ShareToCheck returns -1 on failure. Such a cheque stops the batch,
                               // and the scope is disposed without Complete.
                               if (result != -1)
                               {
                                   // There is one message per posted cheque, holding the document
                                   // number and id. The title is the two translated halves with
                                   // the serial in the {0} slot. For example, serial 1205 gives
                                   // the first text, a space, 1205, a space and the second text.
                                   ShowMessageAccounting Cheq = new ShowMessageAccounting();
                                   Cheq.AccountingNumber = result;
                                   Cheq.AccountingID = accounting.AccountingDocument_ID;
                                   Cheq.Title = Lang.ChangLanguage("Message.NumberCheque", "چک شماره") + " {0} " + Lang.ChangLanguage("Message.AccountWas", "به حساب گذاشته شد");
                                   Cheq.Title = string.Format(Cheq.Title,
                                      query.Check_SerialID);
                                   lstMessage.Add(Cheq);
                                   // DocumentNumber receives the same number that goes into the
                                   // message.
                                   item.DocumentNumber = result;
                                   // Log entry 207 records the cheque id and the current time
                                   // through the same context, inside the same scope.
                                   new ClassSettings().SaveLog(207, query.Check_ID, null, null, DateTime.Now, null, dbCon);
                               }
                               else
                               {
                                   return retVal;
                               }
                           }
                       }
                       // Complete is reached only after every cheque was handled. The scope then
                       // commits when it is disposed at the end of its using block.
                       tranCope.Complete();
                       retVal = true;
                   }
               }
           }
           catch (Exception ex)
           {
               // Any exception, including one raised while the scope is disposed, is logged and
               // turned into false.
               SharedDLL.ClassExceptions.exeption(ex, "");
               retVal = false;
           }
           return retVal;
       }

     

       /// <summary>
       /// This is the same posting as insertChequeToAccount, with no pre-check and no Select or
       /// DocumentNumber updates. The recipient comes from each cheque's own Check_Recipient, and
       /// the BankID parameter is unused. When dbConNew is given, the caller owns the context.
       /// </summary>
       public bool insertChequeToAccountBegining(List<Check> _lstCheque, DateTime _date,
           int BankID, int? _CurrencyID, out List<ShowMessageAccounting> lstMessage, int? DocumentTypeid = 1,
           AccountingDataContextDataContext dbConNew = null)
       {
           bool retVal = false;
           lstMessage = new List<ShowMessageAccounting>();
           try
           {
               // A TransactionScope is opened in this branch as well. Under the caller's ambient
               // transaction it joins that transaction, so the caller's outcome decides the
               // commit.
               if (dbConNew != null)
               {
                   using (TransactionScope tranCope = new TransactionScope())
                   {
                       foreach (var item in _lstCheque)
                       {
                           var query = dbConNew.Checks.Where(c => c.Check_ID == item.Check_ID).FirstOrDefault();
                           if (query != null)
                           {
                               query.Check_ReferID = 23;
                               query.Check_TransferDate = _date;
                               // The recipient is copied from the passed Check object, so the list
                               // items must carry their recipients. The value then becomes the
                               // performance's BankID.
                               query.Check_Recipient = item.Check_Recipient;
                               CheckPerformance Per = new CheckPerformance();
                               Per.CheckPerformance_CheckID = item.Check_ID;
                               Per.CheckPerformance_ReferID = 23;
                               Per.CheckPerformance_PerformanceDate = _date;
                               Per.CheckPerformance_DateSet = DateTime.Now;
                               Per.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                               Per.CheckPerformance_Recycle = false;
                               Per.CheckPerformance_CustomerID = query.Check_CustomerID;
                               Per.CheckPerformance_BankID = Convert.ToInt32(query.Check_Recipient); ;
                               Per.CheckPerformance_OrderID = GetOrderIDPerformance(null, item.Check_ID, dbConNew);

                               // The performance is inserted and submitted before the document is
                               // built, so ShareToCheck receives a row that already has its
                               // generated id.
                               int CheckPer = SaveCheckPerformance(dbConNew, Per);
                               dbConNew.SubmitChanges();
                               // The document's ReferID is the cheque's new status, 23.
                               var accounting = new AccountingDocument();

                               accounting.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                               accounting.AccountingDocument_ReferID = query.Check_ReferID;
                               accounting.AccountingDocument_DocumentType = DocumentTypeid;
                               accounting.AccountingDocument_DateDoc = Per.CheckPerformance_PerformanceDate;
                               accounting.AccountingDocument_DateSet = DateTime.Now;
                               accounting.AccountingDocument_Recycle = false;

                               // With the caller's context, the result is not checked and no
                               // message is produced.
                               decimal result =
                                   documentChecqu.ShareToCheck(dbConNew, accounting, query, Per, _CurrencyID ?? 0, query.Check_CurrencyPrice ?? 1, DocumentTypeid ?? 1, 20, 0);
                           }
                       }

                       tranCope.Complete();
                       retVal = true;
                   }
               }
               else
                   using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                   {
                       using (TransactionScope tranCope = new TransactionScope())
                       {
                           foreach (var item in _lstCheque)
                           {
                               var query = dbCon.Checks.Where(c => c.Check_ID == item.Check_ID).FirstOrDefault();
                               if (query != null)
                               {
                                   query.Check_ReferID = 23;
                                   query.Check_TransferDate = _date;
                                   query.Check_Recipient = item.Check_Recipient;
                                   CheckPerformance Per = new CheckPerformance();
                                   Per.CheckPerformance_CheckID = item.Check_ID;
                                   Per.CheckPerformance_ReferID = 23;
                                   Per.CheckPerformance_PerformanceDate = _date;
                                   Per.CheckPerformance_DateSet = DateTime.Now;
                                   Per.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                                   Per.CheckPerformance_Recycle = false;
                                   Per.CheckPerformance_CustomerID = query.Check_CustomerID;
                                   Per.CheckPerformance_BankID = Convert.ToInt32(query.Check_Recipient); ;
                                   Per.CheckPerformance_OrderID = GetOrderIDPerformance(null, item.Check_ID, dbCon);

                                   int CheckPer = SaveCheckPerformance(dbCon, Per);
                                   dbCon.SubmitChanges();
                                   var accounting = new AccountingDocument();

                                   accounting.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                                   accounting.AccountingDocument_ReferID = query.Check_ReferID;
                                   accounting.AccountingDocument_DocumentType = DocumentTypeid;
                                   accounting.AccountingDocument_DateDoc = Per.CheckPerformance_PerformanceDate;
                                   accounting.AccountingDocument_DateSet = DateTime.Now;
                                   accounting.AccountingDocument_Recycle = false;

                                   // Refer 20 is passed where insertChequeToAccount passes each
                                   // item's ReferID.
                                   decimal result =
                                       documentChecqu.ShareToCheck(dbCon, accounting, query, Per, _CurrencyID ?? 0, query.Check_CurrencyPrice ?? 1, DocumentTypeid ?? 1, 20, 0);
                                   // A -1 result only skips the message here. The loop goes on and
                                   // the scope is still completed, whereas insertChequeToAccount
                                   // stops the batch on -1.
                                   if (result != -1)
                                   {
                                       ShowMessageAccounting Cheq = new ShowMessageAccounting();
                                       Cheq.AccountingNumber = result;
                                       Cheq.AccountingID = accounting.AccountingDocument_ID;
                                       Cheq.Title = Lang.ChangLanguage("Message.NumberCheque", "چک شماره") + " {0} " + Lang.ChangLanguage("Message.AccountWas", "به حساب گذاشته شد");

                                       Cheq.Title = string.Format(Cheq.Title,
                                          query.Check_SerialID);
                                       lstMessage.Add(Cheq);
                                   }
                               }
                           }
                           tranCope.Complete();
                           retVal = true;
                       }
                   }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
               retVal = false;
           }
           return retVal;
       }

       /// <summary>
       /// The row is inserted and submitted at once so its identity id is available. On failure the
       /// error is logged and 0 is returned. The pending insert stays in the context, so the next
       /// SubmitChanges retries it.
       /// </summary>
       public int SaveCheckPerformance(AccountingDataContextDataContext dbCon, CheckPerformance _chequePerformance)
       {
           // Callers keep the returned id in CheckPer. Only the status 26 branch of the edit
           // passes it on.
           int retVal = 0;
           try
           {
               dbCon.CheckPerformances.InsertOnSubmit(_chequePerformance);
               dbCon.SubmitChanges();
               // The id is read from the entity after SubmitChanges, once LINQ to SQL has filled
               // in the generated key.
               retVal = _chequePerformance.CheckPerformance_ID;
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");

           }
           return retVal;
       }
       #endregion حواله چک

       #region پاس چک

       /// <summary>
       /// Passes the listed cheque ids through the bank-operation writer, with BankCoding as the
       /// bank's coding and BankID as the bank. A null DocumentTypeid becomes 1. It returns false
       /// when a pre-check blocks a cheque, when the writer reports failure, or on any exception.
       /// </summary>
       public bool insertChequPass(List<int> lstChecks, long BankCoding,
           DateTime? Date, DateTime? DateSet, int CurrencyID, int BankID,
                   out List<ShowMessageAccounting> lstMessage, out string MassagePreCheck, int? DocumentTypeid = 1, AccountingDataContextDataContext dbConNew = null )
       {
           bool retVal = false;
           MassagePreCheck = "";
           lstMessage = new List<ShowMessageAccounting>();
           try
           {
               // Without an outer connection, this method opens its own context and scope. With
               // dbConNew supplied, it enlists in the caller's transaction and never calls
               // Complete itself.
               if (dbConNew == null)
               {
                   csCheque_CanDoIt check = new csCheque_CanDoIt();
                   foreach (var item in lstChecks)
                   {
                       // On this path the checker gets only the cheque id, in its fifth argument.
                       // A blocked cheque ends the call before any context or scope is opened.
                       ResultMessage result = check.Can_Do_it(null, null, null, null, item, null, ChequeOperation.pass_kardan, null);
                       if (result.Result == true)
                       {
                           MassagePreCheck = result.Message;
                           return retVal;
                       }
                   }
                   using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                   {
                       using (System.Transactions.TransactionScope tranCope = new TransactionScope())
                       {
                           // The writer assigns lstMessage through its out parameter, which
                           // replaces the empty list created above.
                           bool Succeeded = SaveBankOperation.saveBankOperationCheckPass(dbCon, lstChecks, BankCoding, Date, DateSet,
                           CurrencyID, 1, BankID, DocumentTypeid ?? 1, out lstMessage);
                           if (Succeeded)
                           {
                               tranCope.Complete();
                               retVal = true;
                           }
                       }
                   }
               }
               else
               {
                   // Here the checker is given the caller's context, so its reads run on the same
                   // context as the writes that follow.
                   csCheque_CanDoIt check = new csCheque_CanDoIt();
                   foreach (var item in lstChecks)
                   {
                       var query = dbConNew.Checks.Where(p => p.Check_ID == item);
                       // The cheque is projected into a csListCheckDocument because the pre-check
                       // overload that takes a context needs the summary row. A missing cheque
                       // passes null.
                       csListCheckDocument Select = query.Select(p => new csListCheckDocument()
                                                                           {
                                                                               Amount = p.Check_Amount ?? 0,
                                                                               CheckID = p.Check_ID,
                                                                               ReferID = p.Check_ReferID ?? 0,
                                                                               SerialID = p.Check_SerialID
                                                                           }).FirstOrDefault();
                       ResultMessage result = check.Can_Do_it(Select, null, null, null, item, null, ChequeOperation.pass_kardan, dbConNew);
                       if (result.Result == true)
                       {
                           MassagePreCheck = result.Message;
                           return retVal;
                       }
                   }
                   // Without Complete here, true only means that the writer succeeded. The
                   // caller's scope still decides whether anything commits.
                   bool Succeeded = SaveBankOperation.saveBankOperationCheckPass(dbConNew, lstChecks, BankCoding, Date, DateSet,
                   CurrencyID, 1, BankID, DocumentTypeid ?? 1, out lstMessage);
                   if (Succeeded)
                   {
                       retVal = true;
                   }
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
           }
           return retVal;
       }

       #endregion پاس چک

       #region وصول چک

       /// <summary>
       /// Collects the listed cheques through the bank-operation writer in one scope. It is shaped
       /// like insertChequPass's own-context path, but it always opens its own context and runs the
       /// pre-check inside the scope. A blocked cheque stops the batch before the writer is called,
       /// and its message goes to MassagePreCheck.
       /// </summary>
       public bool insertChequVosol(List<int> lstChecks, long BankCoding,
           DateTime? Date, DateTime? DateSet, int CurrencyID, int BankID,
                   out List<ShowMessageAccounting> lstMessage, out string MassagePreCheck, int? DocumentTypeid = 1)
       {
           bool retVal = false;
           MassagePreCheck = "";
           lstMessage = new List<ShowMessageAccounting>();
           try
           {
               using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   using (System.Transactions.TransactionScope tranCope = new TransactionScope())
                   {
                       csCheque_CanDoIt check = new csCheque_CanDoIt();
                       foreach (var item in lstChecks)
                       {
                           // The pre-check uses the collection operation and runs before any
                           // write, even though the scope is already open.
                           ResultMessage result = check.Can_Do_it(null, null, null, null, item, null, ChequeOperation.vosol_kardan, null);
                           if (result.Result == true)
                           {
                               MassagePreCheck = result.Message;
                               return retVal;
                           }
                       }
                       // Only the writer's bool decides Complete. lstMessage is whatever the
                       // writer returned, whether it succeeded or not.
                       bool Succeeded = SaveBankOperation.saveBankOperationCheckVosol(dbCon, lstChecks, BankCoding, Date, DateSet,
                       CurrencyID, 1, BankID, DocumentTypeid ?? 1, out lstMessage);
                       if (Succeeded)
                       {
                           tranCope.Complete();
                           retVal = true;
                       }
                   }

               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
           }
           return retVal;
       }
       #endregion وصول چک

       #region چک پرداختی به صندوق و ریز پلکربندی

       #region ثبت کاربر
        
       /// <summary>
       /// Collects a batch of cheques that may target several banks, with one collection call per
       /// distinct BankIDPass, all inside one scope. No csCheque_CanDoIt pre-check runs in this
       /// method. Messages from every bank are gathered into lstMessageVosoul. A failure at any
       /// bank returns false, and nothing is committed.
       /// </summary>
       public bool insertCustomerChequeMultipl(List<CheckShareintoAccount> lstCheck, DateTime? Date, DateTime? DateSet, 
           int CurrencyID, out List<ShowMessageAccounting> lstMessageVosoul)
       {
           bool retVal = false;
           List<ShowMessageAccounting> lstMessageVosoulItem = new List<ShowMessageAccounting>();
           lstMessageVosoul = new List<ShowMessageAccounting>();
               
           try
           {
               // Starts at 1. A null from project selection also falls back to 1 at the collection
               // call below.
               int? ProjectID = 1;
               // Option 1431 enables project selection. A single cheque reuses the project of its
               // document type, and several cheques prompt for one. ProjectID is passed in the
               // DocumentTypeid position of the callee.
               if(new ClassUserOptions().CheckOption_BooleanValue(1431))
               {
                   // The project lookups run before the context and scope are opened, so any
                   // prompt happens outside the transaction.
                   if (lstCheck.Count == 1)
                   {
                       // Count is 1 here, so FirstOrDefault returns that one cheque.
                       var DocumentTypeID = reposit.GetDocumentTypeIdForCheque(lstCheck.FirstOrDefault().CheckID);
                       ProjectID = new csDefinitProject().LoadPreviousProject(true, null, DocumentTypeID);
                   } else
                   {
                       ProjectID = new csDefinitProject().SelectProject(true, null);
                   }
               }

               using ( var dbCon = new GetContaxt().GetContaxta(1,"")  as AccountingDataContextDataContext)
               {
                   using (System.Transactions.TransactionScope tranCope = new TransactionScope())
                   {
                       // Overwritten for each bank group before it is used.
                       long PrimaryCode = 0;

                         var ListBankID = new List<int?>();
                         var lstChecks = new List<int>();

                         // Cheques are grouped by BankIDPass so each bank gets one collection call
                         // with its own bank coding. A null BankIDPass makes ListBankID[i].Value
                         // throw.
                         ListBankID = lstCheck.Select(w => w.BankIDPass).Distinct().ToList();
                         
                         // For example, cheques with BankIDPass 5, 7 and 5 give two ids, so the
                         // loop runs twice: once with the first and third cheque ids for bank 5,
                         // and once with the second for bank 7.
                         for (int i = 0; i < ListBankID.Count; i++)
                         {
                             // ListBankID[i] is captured in the lambdas, but each query runs at
                             // once through ToList or FirstOrDefault, so it sees the current i.
                             lstChecks = lstCheck.Where(w => w.BankIDPass == ListBankID[i]).Select(w => w.CheckID).ToList();


                             if (lstCheck != null)
                             {
                                 var query = dbCon.Banks.Where(w => w.Bank_ID == ListBankID[i]).FirstOrDefault();
                                 // A bank id with no Banks row leaves query null and throws here.
                                 // The catch then reports false and the scope rolls back.
                                 PrimaryCode = query.Bank_Coding ?? 0;

                                 // When one bank's collection fails, the method returns without
                                 // completing the scope.
                                 if (!SaveBankOperation.saveBankOperationCheckVosol(dbCon,
                                                             lstChecks.ToList(), PrimaryCode,
                                                             Date, DateSet, CurrencyID,
                                                             1, ListBankID[i].Value,
                                                             ProjectID ?? 1,
                                                             out lstMessageVosoulItem))
                                     return retVal;

                                 // Messages are appended per bank, so their order follows the bank
                                 // loop.
                                 lstMessageVosoul.AddRange(lstMessageVosoulItem);

                             }
                         }

                       // Reached only after every bank group succeeded, so either all groups
                       // commit or none do.
                       tranCope.Complete();
                       retVal = true;
                   }
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
           }
           return retVal;

       }

       /// <summary>
       /// Passes a batch of cheques grouped by BankID, calling insertChequPass once per bank with
       /// this method's context. Each bank group therefore gets its pre-check and bank operation
       /// inside this method's single scope. MassagePreCheck returns the message of the first group
       /// that is blocked. Messages from groups handled before a failure stay in lstMessageVosoul
       /// even though the scope does not commit.
       /// </summary>
       public bool insertOwnerChequeMultipl(List<CheckShareintoAccount> lstCheck, DateTime? Date, DateTime? DateSet, int CurrencyID, out List<ShowMessageAccounting> lstMessageVosoul, out string MassagePreCheck)
       {
           MassagePreCheck = "";
           bool retVal = false;
           List<ShowMessageAccounting> lstMessageVosoulItem = new List<ShowMessageAccounting>();
           lstMessageVosoul = new List<ShowMessageAccounting>();
           // ProjectID is a plain int here and is passed as insertChequPass's DocumentTypeid.
           var ProjectID = 1;
           try
           {
               if (new ClassUserOptions().CheckOption_BooleanValue(1431))
               {
                   if (lstCheck.Count == 1)
                   {
                       var DocumentTypeID = reposit.GetDocumentTypeIdForCheque(lstCheck.FirstOrDefault().CheckID);
                       ProjectID = new csDefinitProject().LoadPreviousProject(true, null, DocumentTypeID);
                   }
                   else
                   {
                       ProjectID = new csDefinitProject().SelectProject(true, null);
                   }
               }

               // TimeSpan.MaxValue as the timeout is capped by the machine-wide maximum
               // transaction timeout of System.Transactions.
               using (TransactionScope tranCope = new TransactionScope(TransactionScopeOption.Required, TimeSpan.MaxValue))
               {
                   // The context is opened inside the scope, so its connection enlists in this
                   // transaction. The nested insertChequPass calls use the same context.
                   using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                   {
                       long PrimaryCode = 0;

                       var ListBankID = new List<int>();
                       var lstChecks = new List<int>();

                       // Grouping is by BankID, while lstChecks below filters on BankIDPass.
                       ListBankID = lstCheck.Select(w => w.BankID).Distinct().ToList();

                       for (int i = 0; i < ListBankID.Count; i++)
                       {
                           lstChecks = lstCheck.Where(w => w.BankIDPass == ListBankID[i]).Select(w => w.CheckID).ToList();


                           if (lstCheck != null)
                           {
                               // Take(1) runs the body once per bank. That bank's first cheque is
                               // used only to find the bank row, and the cheque ids passed on are
                               // filtered again by BankID.
                               foreach (var item in lstCheck.Where(w => w.BankID == ListBankID[i]).Take(1))
                               {
                                   // A bank id with no Banks row leaves banks null, which throws
                                   // on the next line. The catch then returns false, and the scope
                                   // rolls back.
                                   var banks = dbCon.Banks.Where(b => b.Bank_ID == item.BankID).FirstOrDefault();
                                   PrimaryCode = banks.Bank_Coding ?? 0;
                                   // The pass is run once per bank id for the cheques of that bank,
                                   // with the outer
                                   // connection passed in. Because dbCon is supplied,
                                   // insertChequPass opens no scope of its own and the outer scope
                                   // governs the commit.
                                   retVal = new InsertEditChequeOperation().insertChequPass(lstCheck.Where(w => w.BankID == ListBankID[i]).Select(w => w.CheckID).ToList(), PrimaryCode,
                                                           Date, DateTime.Now, CurrencyID, ListBankID[i],
                                                           out lstMessageVosoulItem, out MassagePreCheck, ProjectID, dbCon);

                                   lstMessageVosoul.AddRange(lstMessageVosoulItem);
                                   // A failed pass or a non-empty pre-check message aborts the loop. Returning here
                                   // leaves the scope uncompleted, so the whole batch rolls back.
                                   if (!retVal || MassagePreCheck != "")
                                   {
                                       retVal = false;
                                       return retVal;
                                   }
                               }
                           }
                       }
                       // Reached only when every bank group passed and no pre-check message was
                       // set.
                       tranCope.Complete();
                       retVal = true;
                   }
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
           }
           return retVal;

       }
       #endregion ثبت کاربر

       #region كاربر عملكرد
        
       /// <summary>
       /// Replaces one history entry with a version dated DatePerformance. An entry tied to a
       /// receipt or payment voucher is re-saved through EditReciveAndPay. Any other entry with a
       /// document is soft-deleted and rebuilt with a new performance and a new document: for
       /// status 23 with BankID as the new recipient, and for status 26 as a return. An entry
       /// without a document, a missing cheque, or any other status returns false, and in the scope
       /// branch nothing is kept.
       /// </summary>
       public bool EditCheckPerformance(int idPerformance, DateTime DatePerformance, int BankID, out string MessagePerCheck, int? DocumentTypeid = 1,List<csCodingfloatRefer> _csCodingfloatRefer = null,
            List<csCodingfloatRefer> _csCodingfloatReferCustomer = null)
       {
           bool retVal = false;
           MessagePerCheck = "";
           try
           {
               // The receipt branch has no TransactionScope: each SubmitChanges there commits on
               // its own. The other branch runs inside one TransactionScope.
               using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   var performance = dbCon.CheckPerformances.Where(w => w.CheckPerformance_ID == idPerformance).FirstOrDefault();
                   if (performance != null)
                   {
                       // Only entries that produced an accounting document can be edited. Any
                       // other entry falls through to return false.
                       if (performance.CheckPerformance_AccountingDocID != null)
                       {
                           // The old document's IDCode is read before the document is deleted, so
                           // the replacement document can be given the same code.
                           var prcouuredc = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == performance.CheckPerformance_AccountingDocID).Select(w => w.AccountingDocument_IDCode).FirstOrDefault();

                           // The voucher is found by the entry's document id. When one exists, the
                           // whole voucher is edited instead of the single entry.
                           var recive = dbCon.RecivePayments.Where(w => w.RecivePayment_AccountDoc_ID == performance.CheckPerformance_AccountingDocID).FirstOrDefault();
                           if (recive != null)
                           {
                               // Only detail lines with ReferID 26 or 27 are carried into the
                               // edited voucher. The single | evaluates both comparisons but gives
                               // the same result as ||.
                               List<csListCheckDocument> lstCheck = recive.RecivePaymentDetails
                                                       .Where(w => w.RecivePaymentDetail_ReferID == 26 | w.RecivePaymentDetail_ReferID == 27)
                                                       .Select(c => new csListCheckDocument()
                                                       {
                                                           CheckID = c.Check.Check_ID,
                                                           ReferID = c.Check.Check_ReferID ?? 0,
                                                           SerialID = c.Check.Check_SerialID,
                                                           Description = c.RecivePaymentDetail_Description,
                                                           Amount = c.Check.Check_Amount ?? 0
                                                       }).ToList();

                               // Doc here is a local that holds the voucher's document line for
                               // its customer. Its coding, or 0 when there is none, is passed to
                               // EditReciveAndPay.
                               var Doc = dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == recive.RecivePayment_AccountDoc_ID
                                   && w.AccountingDocDetail_Customer_ID == recive.RecivePayment_CustomerID).FirstOrDefault();

                               var lst = recive.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID.HasValue).Select( s => s.RecivePaymentDetail_CheckID).ToList();
                               
                               // The new voucher copies the old one's customer, visitor, number,
                               // type and description, takes DatePerformance as its date, and
                               // points back to the old voucher through EditID. A null customer or
                               // number becomes 0, and a null type becomes 3.
                               RecivePayment DocNew = new RecivePayment();
                               DocNew.RecivePayment_CustomerID = recive.RecivePayment_CustomerID ?? 0;
                               DocNew.RecivePayment_VisitorID = recive.RecivePayment_VisitorID;
                               DocNew.RecivePayment_USID = SharedDLL.SharedClassStatic.USID;
                               DocNew.RecivePayment_FishID = recive.RecivePayment_FishID ?? 0;
                               DocNew.RecivePayment_Date = DatePerformance;
                               DocNew.RecivePayment_ReferID = recive.RecivePayment_ReferID ?? 3;
                               DocNew.RecivePayment_EditID = recive.RecivePayment_ID;
                               DocNew.RecivePayment_DateSet = DateTime.Now;
                               DocNew.RecivePayment_Description = recive.RecivePayment_Description;

                               decimal CatePrint;
                               List<ShowMessageAccounting> ResulBank;
                               // The currency and rate come from the voucher's first detail line,
                               // with 1 for nulls. The type, 3 by default, and the old voucher id
                               // are passed as well.
                               int ResultRecivePayment =
                                   new InsertRecivePayment().EditReciveAndPay(out CatePrint, out ResulBank, Doc == null ? 0 : Doc.AccountingDocDetail_Coding ?? 0, DocNew,
                                                         null,
                                                         null, null, null,
                                                         lstCheck, recive.RecivePaymentDetails[0].RecivePaymentDetail_CurrencyID ?? 1,
                                                         recive.RecivePaymentDetails[0].RecivePaymentDetail_CurrencyPrice ?? 1,
                                                         recive.RecivePayment_ReferID ?? 3, recive.RecivePayment_ID,
                                                         out MessagePerCheck, 1, null, false);
                               // A non-empty MessagePerCheck from EditReciveAndPay means the edit
                               // was refused, so the method returns false before SubmitChanges.
                               if(MessagePerCheck != "")
                               {
                                   retVal = false;
                                   return retVal;   
                               }

                               dbCon.SubmitChanges();

                               retVal = true;
                               return retVal;

                           }
                           else
                           using (TransactionScope tranCope = new TransactionScope())
                           {
                               // The old performance is soft-deleted, never removed, and its
                               // accounting document is deleted before the replacement is built.
                               performance.CheckPerformance_Recycle = true;
                               performance.CheckPerformance_RecycleDateSet = DateTime.Now;
                               performance.CheckPerformance_RecycleUSID = ClassDataBaseAsan7.USID;

                               DocumentEngin1 DocEngin = new DocumentEngin1();

                               // The old document is deleted through this context inside the
                               // scope, so a later failure in this branch rolls the deletion back.
                               DocEngin.DeleteDocument(performance.CheckPerformance_AccountingDocID.Value, dbCon);

                               // restored is read with the old document id and the entry's
                               // customer. Only the status 26 branch uses its coding and customer,
                               // with 0 when nothing is found.
                               var restored = dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == performance.CheckPerformance_AccountingDocID
                                   && w.AccountingDocDetail_Customer_ID == performance.CheckPerformance_CustomerID).FirstOrDefault();


                               // Only statuses 23 and 26 are rebuilt. Any other status leaves the
                               // scope uncompleted, so the soft-delete and the document deletion
                               // are not kept, and false is returned.
                               if (performance.CheckPerformance_ReferID == 23)
                               {
                                   // The cheque is loaded by the entry's cheque id. A missing row
                                   // falls through to the uncompleted scope.
                                   var check = dbCon.Checks.Where(c => c.Check_ID == performance.CheckPerformance_CheckID).FirstOrDefault();
                                   if (check != null)
                                   {
                                       // The cheque keeps its status. Only its transfer date and
                                       // recipient move to the edited values.
                                       check.Check_TransferDate = DatePerformance;
                                       check.Check_Recipient = BankID;

                                       // The new entry repeats status 23 and takes
                                       // DatePerformance, the new recipient as BankID, and the
                                       // cheque's customer.
                                       CheckPerformance per = new CheckPerformance();
                                       per.CheckPerformance_CheckID = performance.CheckPerformance_CheckID ?? 0;
                                       per.CheckPerformance_ReferID = 23;
                                       per.CheckPerformance_PerformanceDate = DatePerformance;
                                       per.CheckPerformance_DateSet = DateTime.Now;
                                       per.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                                       per.CheckPerformance_Recycle = false;
                                       per.CheckPerformance_CustomerID = check.Check_CustomerID;
                                       per.CheckPerformance_BankID = Convert.ToInt32(check.Check_Recipient); ;
                                       // EditID points the new entry at the one it replaces.
                                       per.CheckPerformance_EditID = performance.CheckPerformance_ID;
                                       per.CheckPerformance_OrderID = GetOrderIDPerformance(performance.CheckPerformance_ID, performance.CheckPerformance_CheckID.Value, dbCon);

                                       // This submit also sends the pending soft-delete and cheque
                                       // changes made above.
                                       int CheckPer = SaveCheckPerformance(dbCon, per);
                                       // The new document keeps status 23 and the edited date. Its
                                       // DateSet is copied from the new entry.
                                       var accounting = new AccountingDocument();

                                       accounting.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                                       accounting.AccountingDocument_ReferID = 23;
                                       accounting.AccountingDocument_DocumentType = DocumentTypeid;
                                       accounting.AccountingDocument_DateDoc = per.CheckPerformance_PerformanceDate;
                                       accounting.AccountingDocument_DateSet = per.CheckPerformance_DateSet;
                                       accounting.AccountingDocument_Recycle = false;
                                       // RecycleID links the new document to the one it replaces.
                                       accounting.AccountingDocument_RecycleID = performance.CheckPerformance_AccountingDocID;
                                       // Unlike the posting methods, a null currency id becomes 1
                                       // here. The cheque's own currency is used, and Refer 20 is
                                       // passed.
                                       decimal result =
                                           documentChecqu.ShareToCheck(dbCon, accounting, check, per, check.Check_CurrencyID ?? 1, check.Check_CurrencyPrice ?? 1, DocumentTypeid ?? 1,
                                               20, prcouuredc);
                                       if (result == -1)
                                           return retVal;

                                       // This log call passes null where the posting log passes
                                       // the current time.
                                       new ClassSettings().SaveLog(207, check.Check_ID, null, null, null, null, dbCon);

                                       // Sends the log and any change still pending, and then the
                                       // scope commits.
                                       dbCon.SubmitChanges();
                                       tranCope.Complete();
                                       retVal = true;
                                       return retVal;                                       
                                   }
                               }
                               else if (performance.CheckPerformance_ReferID == 26)
                               {
                                   var check = dbCon.Checks.Where(c => c.Check_ID == performance.CheckPerformance_CheckID).FirstOrDefault();
                                   if (check != null)
                                   {
                                       // Only the return date changes on the cheque row. Its
                                       // recipient and status stay as they are.
                                       check.Check_ReturnsDate = DatePerformance;

                                       // The new entry has status 26 and keeps the cheque's
                                       // current recipient as its BankID.
                                       CheckPerformance per = new CheckPerformance();
                                       per.CheckPerformance_CheckID = performance.CheckPerformance_CheckID ?? 0;
                                       per.CheckPerformance_ReferID = 26;
                                       per.CheckPerformance_PerformanceDate = DatePerformance;
                                       per.CheckPerformance_DateSet = DateTime.Now;
                                       per.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                                       per.CheckPerformance_Recycle = false;
                                       per.CheckPerformance_CustomerID = check.Check_CustomerID;
                                       per.CheckPerformance_BankID = Convert.ToInt32(check.Check_Recipient); ;
                                       per.CheckPerformance_EditID = performance.CheckPerformance_ID;
                                       per.CheckPerformance_OrderID = GetOrderIDPerformance(performance.CheckPerformance_ID, performance.CheckPerformance_CheckID.Value, dbCon);

                                       int CheckPer = SaveCheckPerformance(dbCon, per);
                                       decimal DocPrimaryCode;
                                       // Customername is the customer's name and family joined by
                                       // a space, or null when no customer row matches.
                                       string Customername = dbCon.Customers.Where(w => w.Customer_ID == check.Check_CustomerID).Select(s => s.Customer_Name + " " + s.Customer_family).FirstOrDefault();
                                       int Refer = 0;
                                       // The replacement document's Refer is 23 when the old
                                       // document has a detail line on the passed-documents
                                       // primary code, and 26 otherwise. Refer is computed here
                                       // but not passed on.
                                       if (performance.AccountingDocument.AccountingDocDetails.Any(a => a.AccountingDocDetail_Coding == new DocumentEngine().GetPrimaryCode(DocumentEngine.PrimaryCode.PassedAsnad)))
                                       {
                                           Refer = 23;
                                       }
                                       else
                                       {
                                           Refer = 26;
                                       }
                                       var accounting = new AccountingDocument();

                                       accounting.AccountingDocument_USID = SharedDLL.SharedClassStatic.USID;
                                       // The document's ReferID comes from the new entry, so it is
                                       // 26.
                                       accounting.AccountingDocument_ReferID = per.CheckPerformance_ReferID;
                                       accounting.AccountingDocument_DocumentType = DocumentTypeid;
                                       accounting.AccountingDocument_DateDoc = DatePerformance;
                                       accounting.AccountingDocument_DateSet = per.CheckPerformance_DateSet;
                                       accounting.AccountingDocument_Recycle = false;

                                       // ReturnPassedDocumnet gets the restored coding and
                                       // customer and the new entry's id, taken both from the
                                       // entity and from SaveCheckPerformance. It also gets the
                                       // customer name, the cheque's currency and rate with 1 for
                                       // nulls, and the caller's two coding lists.
                                       decimal result =
                                       Doc.ReturnPassedDocumnet(
                                       accounting
                                       , out DocPrimaryCode
                                          , check
                                          , restored == null ? 0 : restored.AccountingDocDetail_Coding ?? 0
                                          , restored == null ? 0 : restored.AccountingDocDetail_Customer_ID ?? 0, per.CheckPerformance_ID, CheckPer,
                                          null, null, DatePerformance, System.DateTime.Now, Customername,
                                          check.Check_CurrencyID ?? 1,
                                          check.Check_CurrencyPrice ?? 1,
                                          1, dbCon,false, _csCodingfloatRefer, _csCodingfloatReferCustomer);
                                       // A -1 result leaves the scope uncompleted, so the
                                       // soft-delete, the document deletion and the new entry are
                                       // all undone.
                                       if (result == -1)
                                           return retVal;
                                       dbCon.SubmitChanges();
                                       tranCope.Complete();
                                       retVal = true;
                                       return retVal;
                                   }

                               }
                           }
                           
                       }

                   }

               }
           }
           catch (Exception ex)
           {

               SharedDLL.ClassExceptions.exeption(ex, "");
           }

           return retVal;
       }

       /// <summary>
       /// Returns the order number for a cheque history entry, and ChequID plays no part when
       /// idPerformance is given. The id branch reads the row whether or not it is recycled.
       /// </summary>
       public int GetOrderIDPerformance(int? idPerformance, int ChequID, AccountingDataContextDataContext dbCon)
       {
           // When an existing performance id is given, its own order number is reused so the
           // replacement entry keeps its place. A missing row or a null order gives 1.
           if (idPerformance != null)
           {
               var cheque = dbCon.CheckPerformances.Where(w => w.CheckPerformance_ID == idPerformance)
                                       .Select(s => s.CheckPerformance_OrderID).FirstOrDefault();
               return cheque ?? 1;
           }
           else
           {
               int? res = 0;
               // LINQ to SQL turns Max into SQL MAX, which yields null when no rows match. That is
               // why the result is combined with 0 below.
               int? max = dbCon.CheckPerformances.Where(w => w.CheckPerformance_CheckID == ChequID)
                .Where(w => w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)
                .Max(m => m.CheckPerformance_OrderID);

               // The next order number is one past the highest among live performances of this
               // cheque. For example, live orders 1, 2 and 4 give 5, and a cheque with no live
               // rows gives 1.
               res = (max ?? 0) + 1;

               return res ?? 0;
           }
       }

       /// <summary>
       /// A history entry is removed in two ways. If the entry has a receipt or payment voucher,
       /// the whole voucher is deleted. Otherwise the entry is soft-deleted together with its
       /// accounting document. The cheque is then rolled back to the state the remaining live
       /// history implies.
       /// </summary>
       public bool DeleteCheckPerformance(int idPerformance)
       {
           bool retVal = false;
           try
           {
               // The voucher deletion and the cheque rollback run in one scope, so a failure in
               // either undoes both.
               using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   using (System.Transactions.TransactionScope tranCope = new TransactionScope())
                   {
                       var performance = dbCon.CheckPerformances.Where(w => w.CheckPerformance_ID == idPerformance).FirstOrDefault();
                       if (performance != null)
                       {
                           if (performance.CheckPerformance_AccountingDocID != null)
                           {
                               // A voucher tied to the entry's document takes priority over the
                               // soft-delete path.
                               var recive = dbCon.RecivePayments.Where(w => w.RecivePayment_AccountDoc_ID == performance.CheckPerformance_AccountingDocID).FirstOrDefault();
                               if (recive != null)
                               {
                                   // lst holds every cheque id on the voucher, not only this
                                   // entry's cheque.
                                   var lst = recive.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID.HasValue).Select(s => s.RecivePaymentDetail_CheckID).ToList();
                                   InsertRecivePayment DeleteRecive = new InsertRecivePayment();
                                   // The voucher is deleted through this context inside the scope.
                                   // This path does not flag the performance row itself.
                                   DeleteRecive.DeleteReciveAndPay(null, lst, null, null, recive.RecivePayment_AccountDoc_ID.Value, recive.RecivePayment_ID, dbCon);
                               }
                               else
                               {
                                   // The soft-delete records the time and the current user. The
                                   // document is then deleted through the same context.
                                   performance.CheckPerformance_Recycle = true;
                                   performance.CheckPerformance_RecycleDateSet = DateTime.Now;
                                   performance.CheckPerformance_RecycleUSID = ClassDataBaseAsan7.USID;

                                   DocumentEngin1 Doc = new DocumentEngin1();

                                   Doc.DeleteDocument(performance.CheckPerformance_AccountingDocID.Value, dbCon);
                               }
                               // Submitting before the queries below lets them see the recycle
                               // flag set in the soft-delete path.
                               dbCon.SubmitChanges();

                               // Cheque state is restored only when the entry had an accounting
                               // document. Entries without one complete the scope and change
                               // nothing.
                               var item = dbCon.Checks.Where(w => w.Check_ID == performance.CheckPerformance_CheckID).FirstOrDefault();
                               // A missing cheque row skips the state rollback, but the deletion
                               // is still committed.
                               if (item != null)
                               {
                                   if (performance.CheckPerformance_ReferID == 23)
                                   {
                                       // Looks for the newest live entry older than this one by
                                       // OrderID. For example, live entries with order 1 (status
                                       // 26) and order 2 (status 23, being deleted) give order 1,
                                       // so the cheque goes back to 26.
                                       var CheckPerformances = dbCon.CheckPerformances.Where(p => (p.CheckPerformance_Recycle == null || p.CheckPerformance_Recycle == false) &&
                                                    p.CheckPerformance_CheckID == performance.CheckPerformance_CheckID &&
                                                    p.CheckPerformance_OrderID < performance.CheckPerformance_OrderID).OrderByDescending(p => p.CheckPerformance_OrderID)
                                                    .FirstOrDefault();
                                       // Posting to a bank set these two fields, so undoing a
                                       // status 23 entry clears them.
                                       item.Check_TransferDate = null;
                                       item.Check_Recipient = null;
                                       // The cheque goes back to status 26 only when its latest
                                       // live performance before this one is a 26 entry. Otherwise
                                       // it falls back to 20, which covers a cheque with no
                                       // earlier performance.
                                       item.Check_ReferID = (CheckPerformances != null && (CheckPerformances.CheckPerformance_ReferID == 26)) ? 26 : 20;
                                       
                                   }
                                   else if (performance.CheckPerformance_ReferID == 26)
                                   {
                                       // For a status 26 entry, the newest remaining live entry by
                                       // OrderID gives the status to restore.
                                       var check = dbCon.CheckPerformances
                                           .Where(w => w.CheckPerformance_CheckID == performance.CheckPerformance_CheckID)
                                           .Where(w => w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)
                                           .OrderByDescending(w => w.CheckPerformance_OrderID)
                                           .Select(w => w.CheckPerformance_ReferID)
                                           .FirstOrDefault();

                                       // check holds the ReferID of the newest live performance
                                       // that remains. Null means there is none left, so the
                                       // cheque itself is recycled. The null is still written to
                                       // Check_ReferID below.
                                       if (check == 21)
                                       {
                                           // The recipient comes from the live entry with the
                                           // highest CheckPerformance_ID. That entry is picked
                                           // separately from the OrderID ordering that chose
                                           // check.
                                           var maxcheque = dbCon.CheckPerformances
                                                                .Where(w => w.CheckPerformance_CheckID == performance.CheckPerformance_CheckID)
                                                                .Where(w => w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)
                                                                .Max(w => w.CheckPerformance_ID);
                                           var Cusomter = dbCon.CheckPerformances.Where(w => w.CheckPerformance_ID == maxcheque).Select(w => w.CheckPerformance_CustomerID).FirstOrDefault();
                                           item.Check_Recipient = Cusomter;
                                       }
                                       else if (check == 23)
                                       {
                                           var maxcheque = dbCon.CheckPerformances
                                                                .Where(w => w.CheckPerformance_CheckID == performance.CheckPerformance_CheckID)
                                                                .Where(w => w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)
                                                                .Max(w => w.CheckPerformance_ID);
                                           // This is the same lookup as above, but that entry's
                                           // bank id becomes the recipient.
                                           var BankID = dbCon.CheckPerformances.Where(w => w.CheckPerformance_ID == maxcheque).Select(w => w.CheckPerformance_BankID).FirstOrDefault();
                                           item.Check_Recipient = BankID;
                                       }
                                       else if (check == null)
                                       {
                                           item.Check_Recycle = true;
                                           item.Check_RecycleDateSet = DateTime.Now;
                                           item.Check_RecycleUSID = SharedDLL.SharedClassStatic.USID;
                                       }

                                       // For any remaining status other than 21, 23 or null, only
                                       // the status and the return date change.
                                       item.Check_ReferID = check;
                                       item.Check_ReturnsDate = null;
                                   }
                                   else if (performance.CheckPerformance_ReferID == 27)
                                   {
                                       // Undoing a return (27) puts the cheque back to status 22.
                                       item.Check_ReferID = 22;
                                       item.Check_ReturnsDate = null;
                                   }
                                   // The cheque changes are submitted here, and the scope below
                                   // commits them together with the deletion.
                                   dbCon.SubmitChanges();
                               }
                           }
                       }

                       // A missing performance id also reaches this point, so it returns true with
                       // nothing changed.
                       tranCope.Complete();
                       retVal = true;
                   }
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
               retVal = false;
           }
           return retVal;
       }

       #endregion كاربر عملكرد

       #region ريز پلكربندي
       #region لغو چک پاس شده
       /// <summary>
       /// Registers each listed cheque as returned. The cheque gets status 27 and the return date.
       /// A type 3 receipt voucher, numbered after the last live one, is saved for the recipient
       /// customer under _PrimeryFloatCoding, with the cheque as a status 27 line. The
       /// caller's-context branch returns false at the first failed voucher. The own-context branch
       /// submits that voucher's changes, then stops and leaves its scope uncompleted.
       /// </summary>
       public bool ReturnOwwnChequeBank(List<CheckShareintoAccount> lstCheck, long _PrimeryFloatCoding,
           DateTime? date, int? CurrencyID, out List<ShowMessageAccounting> lstIDcode,
           int DocumentTypeID = 1, AccountingDataContextDataContext dbconNew = null, int? CustomerID_AvarandeCheque = null)
       {
           bool retVal = false;
           bool confirm = true;
           lstIDcode = new List<ShowMessageAccounting>();

           try
           {
               // A scope is opened in this branch too. Under the caller's transaction it joins
               // that transaction, so the caller decides the commit.
               if (dbconNew != null)
               {
                   using (System.Transactions.TransactionScope tranCope = new TransactionScope())
                   {
                       foreach (var item in lstCheck)
                       {
                           {
                               // Each cheque gets its own receipt. Status 27 and the return date
                               // are set on the tracked row before the voucher is saved.
                               var query = dbconNew.Checks.Where(c => c.Check_ID == item.CheckID).FirstOrDefault();
                               int CustomerIdReceipent = 0;
                               long PrimaryCode = 0;
                               if (query != null)
                               {
                                   query.Check_ReferID = 27;
                                   query.Check_ReturnsDate = date;
                                   // The recipient is the customer of the latest live performance
                                   // with status 22. If there is none, it falls back to the
                                   // cheque's own customer. A non-zero CustomerID_AvarandeCheque
                                   // overrides both.
                                   var customerid = query.CheckPerformances.Where(p => p.CheckPerformance_Recycle != true)
                                                                   .Where(p => p.CheckPerformance_ReferID == 22)
                                                                   .LastOrDefault()?.CheckPerformance_CustomerID;
                                   // Check_CustomerID.Value throws when both are null.
                                   CustomerIdReceipent = customerid ?? query.Check_CustomerID.Value;
                               }

                               // This is applied after the lookup, so the override also covers a
                               // cheque id with no Check row. Such a cheque gets no status change.
                               if (CustomerID_AvarandeCheque != null && CustomerID_AvarandeCheque != 0)
                               {
                                   CustomerIdReceipent = CustomerID_AvarandeCheque ?? 0;
                               }

                               // Only a live customer gives PrimaryCode. The receipt uses
                               // CustomerIdReceipent either way.
                               var queryCustomer = dbconNew.Customers.Where(c => c.Customer_ID == CustomerIdReceipent && (c.Customer_Recycle == false || c.Customer_Recycle == null)).FirstOrDefault();
                               if (queryCustomer != null)
                               {
                                   PrimaryCode = queryCustomer.Customer_Coding.Value;
                               }
                               decimal _ReceiptID = 0;
                               // The receipt number is the largest live receipt FishID of type 3,
                               // plus one. For example, 41 gives 42, and no rows gives 1. This is
                               // read, not locked, so concurrent saves can pick the same number.
                               var MaxReceiFishID = dbconNew.RecivePayments.Where(c => c.RecivePayment_ReferID == 3 && (c.RecivePayment_Recycle == false || c.RecivePayment_Recycle == null));
                               _ReceiptID = MaxReceiFishID.Max(c => c.RecivePayment_FishID) ?? 0;
                               _ReceiptID = _ReceiptID + 1;

                               List<csListCheckDocument> lstCheckDocument = new List<csListCheckDocument>();

                               // The cheque line carries status 27. A missing calendar date is
                               // replaced with the current time.
                               lstCheckDocument.Add(new csListCheckDocument() { Amount = item.Amount, CheckID = item.CheckID, ReferID = 27, CalendarDate = item.CalendarDate == null ? DateTime.Now : item.CalendarDate.Value, SerialID = item.SerialID });

                               // The voucher has no visitor and an empty description, and it is
                               // dated with the date parameter.
                               RecivePayment ReceiptI = new RecivePayment();
                               ReceiptI.RecivePayment_CustomerID = CustomerIdReceipent;
                               ReceiptI.RecivePayment_VisitorID = null;
                               ReceiptI.RecivePayment_USID = ClassDataBaseAsan7.USID;
                               ReceiptI.RecivePayment_FishID = _ReceiptID;
                               ReceiptI.RecivePayment_Date = date;
                               ReceiptI.RecivePayment_ReferID = 3;
                               ReceiptI.RecivePayment_DateSet = DateTime.Now;
                               ReceiptI.RecivePayment_Description = "";

                               decimal Point = 0;
                               List<ShowMessageAccounting> item1 = null;
                               // The 3 passed here matches the voucher's ReferID. Point and item1
                               // come back from the call and feed the message below.
                               int result = InsertRecivePay.SavePayment(out Point, out item1, _PrimeryFloatCoding, ReceiptI, null, new List<cslstShowReceive>(), null, null,
                                                                   lstCheckDocument, CurrencyID ?? 1, item.CurrencyPrice, 3, DocumentTypeID, dbconNew, null,
                                                                   null, false);
                               if (result <= 0)
                                   return retVal;
                               // A positive result is submitted at once, so the next cheque's
                               // receipt-number query runs after this cheque's changes are in the
                               // database.
                               dbconNew.SubmitChanges();

                               // Point == -1 marks a failed document. The receipt still stays in
                               // the transaction and only the log and message are skipped.
                               if (result > 0 && Point != -1)
                               {
                                   new ClassSettings().SaveLog(407, query.Check_ID, null, null, null, null, dbconNew);

                                   ShowMessageAccounting Chk = new ShowMessageAccounting();
                                   Chk.AccountingNumber = Point;
                                   // This assumes SavePayment filled item1 whenever result > 0.
                                   Chk.AccountingID = item1.FirstOrDefault().AccountingID;
                                   // The serial is appended straight after the translated text,
                                   // with no space between them.
                                   Chk.Title = Lang.ChangLanguage("Message.ChequeRegistrationNumberReturns", "ثبت چک برگشتی شماره") + item.SerialID;
                                   lstIDcode.Add(Chk);
                               }
                           }

                       }

                       tranCope.Complete();
                       retVal = true;
                   }
               }
               else
               {
                   using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                   {
                       using (System.Transactions.TransactionScope tranCope = new TransactionScope())
                       {
                           // These are the same per-cheque steps as in the branch above, run on
                           // the context opened here.
                           foreach (var item in lstCheck)
                           {
                               {
                                   var query = dbCon.Checks.Where(c => c.Check_ID == item.CheckID).FirstOrDefault();
                                   int CustomerIdReceipent = 0;
                                   long PrimaryCode = 0;
                                   if (query != null)
                                   {
                                       query.Check_ReferID = 27;
                                       query.Check_ReturnsDate = date;

                                       // The recipient rule is the same as in the other branch,
                                       // written as a single Where.
                                       var customerid = query.CheckPerformances.Where(p => p.CheckPerformance_Recycle != true && p.CheckPerformance_ReferID == 22)
                                           .LastOrDefault()?.CheckPerformance_CustomerID;

                                       CustomerIdReceipent = customerid ?? query.Check_CustomerID.Value;
                                   }

                                   if (CustomerID_AvarandeCheque != null && CustomerID_AvarandeCheque != 0)
                                   {
                                       CustomerIdReceipent = CustomerID_AvarandeCheque ?? 0;
                                   }

                                   var queryCustomer = dbCon.Customers.Where(c => c.Customer_ID == CustomerIdReceipent && (c.Customer_Recycle == false || c.Customer_Recycle == null)).FirstOrDefault();
                                   if (queryCustomer != null)
                                   {
                                       PrimaryCode = queryCustomer.Customer_Coding.Value;
                                   }
                                   decimal _ReceiptID = 0;
                                   var MaxReceiFishID = dbCon.RecivePayments.Where(c => c.RecivePayment_ReferID == 3 && (c.RecivePayment_Recycle == false || c.RecivePayment_Recycle == null));
                                   _ReceiptID = MaxReceiFishID.Max(c => c.RecivePayment_FishID) ?? 0;
                                   _ReceiptID = _ReceiptID + 1;

                                   List<csListCheckDocument> lstCheckDocument = new List<csListCheckDocument>();

                                   lstCheckDocument.Add(new csListCheckDocument() { Amount = item.Amount, CheckID = item.CheckID, ReferID = 27, CalendarDate = item.CalendarDate == null ? DateTime.Now : item.CalendarDate.Value, SerialID = item.SerialID });

                                   RecivePayment ReceiptI = new RecivePayment();
                                   ReceiptI.RecivePayment_CustomerID = CustomerIdReceipent;
                                   ReceiptI.RecivePayment_VisitorID = null;
                                   ReceiptI.RecivePayment_USID = ClassDataBaseAsan7.USID;
                                   ReceiptI.RecivePayment_FishID = _ReceiptID;
                                   ReceiptI.RecivePayment_Date = date;
                                   ReceiptI.RecivePayment_ReferID = 3;
                                   ReceiptI.RecivePayment_DateSet = DateTime.Now;
                                   ReceiptI.RecivePayment_Description = "";

                                   decimal Point = 0;
                                   List<ShowMessageAccounting> item1 = null;
                                   int result = InsertRecivePay.SavePayment(out Point, out item1, _PrimeryFloatCoding, ReceiptI, null, new List<cslstShowReceive>(), null, null,
                                                                       lstCheckDocument, CurrencyID ?? 1, item.CurrencyPrice, 3, DocumentTypeID, dbCon, null, null,
                                                                       false);
                                   // Changes are submitted before the result is tested, so a
                                   // failed voucher's pending changes still reach the database
                                   // inside the scope. The scope then rolls them back.
                                   dbCon.SubmitChanges();
                                   if (result > 0)
                                   {
                                       if (Point != -1)
                                       {
                                           new ClassSettings().SaveLog(407, query.Check_ID, null, null, null, null, dbCon);

                                           ShowMessageAccounting Chk = new ShowMessageAccounting();
                                           Chk.AccountingNumber = Point;
                                           Chk.AccountingID = item1.FirstOrDefault().AccountingID;
                                           Chk.Title = Lang.ChangLanguage("Message.ChequeRegistrationNumberReturns", "ثبت چک برگشتی شماره") + item.SerialID;
                                           lstIDcode.Add(Chk);
                                       }
                                   }
                                   else
                                   {
                                       confirm = false;
                                       break;

                                   }
                               }
                           }

                           // confirm goes false only when SavePayment returns a non-positive
                           // result. In that case the scope is not completed and every cheque
                           // already processed in this call is rolled back.
                           if (confirm)
                           {
                               tranCope.Complete();
                               retVal = true;
                           }
                           else
                           {
                               retVal = false;
                           }
                       }
                   }
               }

           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
               return retVal;
           }
           return retVal;
       }
       #endregion لغو چک پاس شده

       #region نقدشدن
       /// <summary>
       /// Cashes each listed cheque through the customer ChequeNaghdKon. A type 4 payment voucher
       /// to that customer carries the cheque. A type 3 receipt voucher from the same customer
       /// carries a cash line for the amount into the cash box held in selectCash. Both vouchers
       /// are dated DateCashCheck, and each adds a message. The list item is updated for display
       /// with status 21 and a description.
       /// </summary>
       public bool NaghdChequeBank(List<CheckShareintoAccount> lstCheck, DateTime? date, int? CurrencyID, int? ChequeNaghdKon, DateTime? DateCashCheck,
           out List<ShowMessageAccounting> lstIDcode, out string MassagePreCheck, int DocumentTypeID = 1)
       {
           bool retVal = false;
           MassagePreCheck = "";
           lstIDcode = new List<ShowMessageAccounting>();
           decimal PointPayment = 0;
           // Shared by both SavePayment calls for each cheque, and each call overwrites it.
           List<ShowMessageAccounting> ShowMessageAccPayment = null;
           // The checker is given the list item itself, as its sixth argument.
           csCheque_CanDoIt check = new csCheque_CanDoIt();
           try
           {
               // The pre-check, both vouchers of every cheque and the logs all run on this context
               // inside one scope.
               using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   using (System.Transactions.TransactionScope tranCope = new TransactionScope())
                   {
                       foreach (CheckShareintoAccount item in lstCheck)
                       {
                           ResultMessage result = check.Can_Do_it(null, null, null, null, 0, item, ChequeOperation.Naghd_Kardan, null);
                           if (result.Result == true)
                           {
                               MassagePreCheck = result.Message;
                               return retVal;
                           }
                       }
                       foreach (var item in lstCheck)
                       {
                           // These lists are rebuilt for each cheque, so each pair of vouchers
                           // carries only the current cheque.
                           List<cslstShowReceive> csCatRecivePayment_Saving_ArrayCustomer = new List<cslstShowReceive>();
                           List<ShowMessageAccounting> lstMessageReceipt = new List<ShowMessageAccounting>();
                           List<csCustomerDocumnet> CheckCustomer = new List<csCustomerDocumnet>();
                           List<csOwnerDocument> CheckOwner = new List<csOwnerDocument>();
                           List<cslstShowReceive> csArrayItem = new List<cslstShowReceive>();

                           #region ثبت در سند پرداخت
                           // Payment and receipt (types 4 and 3) share one FishID sequence, so the
                           // next number is the largest live one of either type plus one.
                           RecivePayment maxchequeNaghd = dbCon.RecivePayments.Where(c => (c.RecivePayment_ReferID == 3 || c.RecivePayment_ReferID == 4) && (c.RecivePayment_Recycle == false || c.RecivePayment_Recycle == null))
                                                          .OrderByDescending(c => c.RecivePayment_FishID).FirstOrDefault();
                           decimal _ReceiptID;
                           if (maxchequeNaghd != null)
                           {
                               // For example, a largest live number of 57 gives 58 for the
                               // payment.
                               _ReceiptID = maxchequeNaghd.RecivePayment_FishID.Value + 1;
                           }
                           else
                               _ReceiptID = 1;

                           PointPayment = 0;

                           // The cheque travels as a customer-cheque line with its amount and its
                           // current status.
                           CheckCustomer.Add(new csCustomerDocumnet()
                           {
                               CheckID = item.CheckID,
                               Amount = item.Amount,
                               ReferID = item.ReferID
                           });

                           RecivePayment PaymentI = new RecivePayment();
                           PaymentI.RecivePayment_CustomerID = ChequeNaghdKon;
                           PaymentI.RecivePayment_VisitorID = null;
                           PaymentI.RecivePayment_USID = ClassDataBaseAsan7.USID;
                           PaymentI.RecivePayment_FishID = _ReceiptID;
                           PaymentI.RecivePayment_Date = DateCashCheck;
                           PaymentI.RecivePayment_ReferID = 4;
                           PaymentI.RecivePayment_DateSet = DateTime.Now;
                           PaymentI.RecivePayment_Description = "";

                           // Coding 0 is passed, and only the customer-cheque list is filled. The
                           // receipt list and the owner list are empty at this point, and the
                           // cheque-document list is null.
                           int ResultPayment = InsertRecivePay.SavePayment(out PointPayment, out ShowMessageAccPayment, 0, PaymentI, null,
                               csArrayItem, CheckCustomer, CheckOwner, null, CurrencyID ?? 1, item.CurrencyPrice, 4, DocumentTypeID, dbCon, null);

                           // Submitted before the second number query, so the receipt's number is
                           // read after the payment's changes are saved.
                           dbCon.SubmitChanges();

                           ShowMessageAccounting Payment = new ShowMessageAccounting();
                           Payment.AccountingNumber = PointPayment;
                           // ShowMessageAccPayment is filled by SavePayment. A null or empty list
                           // makes FirstOrDefault().AccountingID throw.
                           Payment.AccountingID = ShowMessageAccPayment.FirstOrDefault().AccountingID;
                           // The owner name fills the {0} slot between the two translated halves.
                           Payment.Title = Lang.ChangLanguage("Message.TheCheque", "پرداخت چک") + " {0} " + Lang.ChangLanguage("Message.ToChequeCashNow", "به چک نقد کن");
                           Payment.Title = string.Format(Payment.Title,
                            item.OwnerName);
                           lstIDcode.Add(Payment);

                           #region
                           // The number is read again after the payment is submitted, so the
                           // receipt gets the next number after the payment's.
                           RecivePayment maxcheque = dbCon.RecivePayments.Where(c => (c.RecivePayment_ReferID == 3 || c.RecivePayment_ReferID == 4) && (c.RecivePayment_Recycle == false || c.RecivePayment_Recycle == null))
                                                          .OrderByDescending(c => c.RecivePayment_FishID).FirstOrDefault();
                           if (maxcheque != null)
                           {
                               _ReceiptID = maxcheque.RecivePayment_FishID.Value + 1;
                           }
                           else
                               _ReceiptID = 1;

                           // First throws when no Cashes row matches the selected cash id, and the
                           // catch then returns false with nothing committed.
                           long PrimaryCodePerson =
                               dbCon.Cashes
                                   .Where(c => c.Cash_ID == Convert.ToInt32(item.selectCash.cashid))
                                   .Select(c => c.Cash_Coding.Value)
                                   .First();


                           csCatRecivePayment_Saving_ArrayCustomer.Add(new cslstShowReceive(0, "", "", "", item.Amount, DateTime.Now, item.selectCash.cashname, Lang.ChangLanguage("Message.GetCash", "دریافت نقدی"),
                               Convert.ToInt32(item.selectCash.cashid), null, PrimaryCodePerson, "", 6));

                           // The receipt mirrors the payment, with type 3 and the number read
                           // after the payment was submitted.
                           RecivePayment ResaveI = new RecivePayment();
                           ResaveI.RecivePayment_CustomerID = ChequeNaghdKon;
                           ResaveI.RecivePayment_VisitorID = null;
                           ResaveI.RecivePayment_USID = ClassDataBaseAsan7.USID;
                           ResaveI.RecivePayment_FishID = _ReceiptID;
                           ResaveI.RecivePayment_Date = DateCashCheck;
                           ResaveI.RecivePayment_ReferID = 3;
                           ResaveI.RecivePayment_DateSet = DateTime.Now;
                           ResaveI.RecivePayment_Description = "";

                           // The receipt carries a single Refer 6 line with the full cheque
                           // amount, the cash coding and the cash id. This list was still empty
                           // for the payment call above.
                           csArrayItem.Add(new cslstShowReceive() { Price = item.Amount, Refer = 6, Coding = PrimaryCodePerson, CashID = Convert.ToInt32(item.selectCash.cashid) });

                           // The receipt reuses PointPayment and ShowMessageAccPayment, so the
                           // second message shows the receipt's document.
                           int ResultRecive = InsertRecivePay.SavePayment(out PointPayment, out ShowMessageAccPayment, 0, ResaveI, null,
                               csArrayItem, null, null, null, CurrencyID ?? 1, item.CurrencyPrice, 3, DocumentTypeID, dbCon, null);

                           // These item fields update only the caller's in-memory row for display,
                           // not the database.
                           item.ReferID = 21;
                           item.TransferDate = DateTime.Now;

                           item.ReceiverName = item.selectCash.cashname;

                           item.Description = Lang.ChangLanguage("Message.ChequeFrom", "چک دریافتی از") + " "
                               + item.OwnerName + " " + Lang.ChangLanguage("Message.At", "در") + " " + item.ReceiverName +
                               " " + Lang.ChangLanguage("Message.Criticized", "نقد شد");
                           item.StatusCheck = Lang.ChangLanguage("General.CustomerPayDoc", "اسناد واگذار شده مشتری");
                           Payment = new ShowMessageAccounting();
                           Payment.AccountingNumber = PointPayment;
                           Payment.AccountingID = ShowMessageAccPayment.FirstOrDefault().AccountingID;

                           Payment.Title = Lang.ChangLanguage("Message.TheCheque", "دریافت چک") + " {0} " + Lang.ChangLanguage("Message.AsChequeCashNow", "از چک نقد کن");
                           Payment.Title = string.Format(Payment.Title,
                              item.OwnerName);
                           lstIDcode.Add(Payment);

                           // PointPayment now holds the receipt call's value, so whether the log
                           // is written depends on the receipt.
                           if (PointPayment != -1)
                           {
                               new ClassSettings().SaveLog(208, item.CheckID, null, null, null, null, dbCon);
                           }


                           #endregion

                           #endregion
                       }
                       tranCope.Complete();
                       retVal = true;
                   }
               }

           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
               return retVal;
           }
           return retVal;
       }

       #endregion نقدشدن

       #region اودات شدن
       /// <summary>
       /// Gives each listed cheque back to its customer. A type 4 payment voucher to the cheque's
       /// customer carries the cheque as an owner-cheque line, under _PrimeryFloatCoding and
       /// DateOudateCheck. A non-positive SavePayment result stops the loop, and nothing is
       /// committed. On success, the list item is updated for display, and a message and a log 206
       /// entry are added.
       /// </summary>
       public bool OdatChequeBank(List<CheckShareintoAccount> lstCheck, long _PrimeryFloatCoding,
           DateTime? date, int? CurrencyID, DateTime? DateOudateCheck, out List<ShowMessageAccounting> lstIDcode,
           int DocumentTypeID = 1)
       {
           bool retVal = false;
           // Starts false, so an empty list returns false without committing anything.
           bool confirm = false;
           lstIDcode = new List<ShowMessageAccounting>();
           try
           {
               using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   List<csOwnerDocument> CheckOwner = new List<csOwnerDocument>();

                   using (System.Transactions.TransactionScope tranCope = new TransactionScope())
                   {
                       #region حواله به ثبت بانک و یا حسابهای چک

                       // Starts at 0, so a first cheque with no live row gets a voucher for
                       // customer 0.
                       int CustomerRecipient = 0;
                       decimal _PointRecive = 0;
                       csOwnerDocument CheckCustomer;
                       List<csCustomerDocumnet> lstCheckCustomer = new List<csCustomerDocumnet>();
                       List<ShowMessageAccounting> ShowMessageAccRecive = new List<ShowMessageAccounting>();

                       foreach (var check in lstCheck)
                       {
                           // lstCheckCustomer is always empty. CheckOwner is cleared too, so each
                           // voucher receives only the current cheque.
                           lstCheckCustomer.Clear();
                           CheckOwner.Clear();

                           // The owner line copies the cheque id, amount and status from the list
                           // item.
                           CheckCustomer = new csOwnerDocument();
                           CheckCustomer.CheckID = check.CheckID;
                           CheckCustomer.Amount = check.Amount;
                           CheckCustomer.ReferID = check.ReferID;
                           // Only a live cheque row updates the customer.
                           var queryCust = dbCon.Checks.Where(c => c.Check_ID == check.CheckID && (c.Check_Recycle == false || c.Check_Recycle == null)).FirstOrDefault();
                           if (queryCust != null)
                           {
                               // A recycled or missing cheque keeps the previous iteration's
                               // customer.
                               CustomerRecipient = queryCust.Check_CustomerID.Value;
                           }

                           CheckOwner.Add(CheckCustomer);
                           #region بررسی_آخرین_ریز_سند_دریافت

                           #region
                           // Uses the same shared numbering as NaghdChequeBank. For example, a
                           // largest live number of 12 gives 13, and no rows gives 1.
                           var maxchequ = dbCon.RecivePayments.Where(c => (c.RecivePayment_ReferID == 3 || c.RecivePayment_ReferID == 4) && (c.RecivePayment_Recycle == false || c.RecivePayment_Recycle == null)).Max(c => c.RecivePayment_FishID);

                           decimal _ReceiptID = maxchequ ?? 0;
                           _ReceiptID = _ReceiptID + 1;
                           #endregion
                           _PointRecive = 0;

                           // The voucher is addressed to the cheque's customer, has no document id
                           // yet, and is dated DateOudateCheck.
                           RecivePayment Recivepay = new RecivePayment();
                           Recivepay.RecivePayment_CustomerID = CustomerRecipient;
                           Recivepay.RecivePayment_VisitorID = null;
                           Recivepay.RecivePayment_USID = ClassDataBaseAsan7.USID;
                           Recivepay.RecivePayment_FishID = _ReceiptID;
                           Recivepay.RecivePayment_AccountDoc_ID = null;
                           Recivepay.RecivePayment_Date = DateOudateCheck;
                           Recivepay.RecivePayment_ReferID = 4;
                           Recivepay.RecivePayment_DateSet = DateTime.Now;
                           Recivepay.RecivePayment_Description = "";

                           // The cheque goes in the owner list, and the customer list is passed
                           // empty.
                           int ResultRecive = InsertRecivePay.SavePayment(out _PointRecive, out ShowMessageAccRecive, _PrimeryFloatCoding, Recivepay, null, new List<cslstShowReceive>(),
                                                                       lstCheckCustomer, CheckOwner, null, CurrencyID ?? 1, check.CurrencyPrice, 4, DocumentTypeID, dbCon, null);
                           if (ResultRecive > 0)
                           {
                               // Each successful voucher is submitted before the next number
                               // query, so the next cheque's number is read after it is saved.
                               dbCon.SubmitChanges();

                               #region بروز_رسانی_چک

                               // These fields change only the caller's row objects, and no Check
                               // row is written here.
                               check.ReferID = 20;
                               // ReceiverName is set to the owner's name, and the description then
                               // uses it in its {0} slot.
                               check.ReceiverName = check.OwnerName;
                               check.TransferDate = DateOudateCheck;
                               check.StatusCheck = Lang.ChangLanguage("General.CustomerPayDoc", "اسناد واگذارشده مشتری");
                               check.Description = string.Format(Lang.ChangLanguage("Message.ChequeFrom", "چک دریافتی از") + " {0} " +
                                   Lang.ChangLanguage("Message.WereReturnedCheque", "عودت داده شد"), check.ReceiverName);

                               // No AccountingID is set on this message, unlike the other voucher
                               // messages.
                               ShowMessageAccounting Chk = new ShowMessageAccounting();
                               Chk.AccountingNumber = _PointRecive;
                               Chk.Title = Lang.ChangLanguage("Message.Payments", "پرداخت به") + " {0} ";
                               Chk.Title = string.Format(Chk.Title,
                                  check.OwnerName);
                               lstIDcode.Add(Chk);
                               // Log 206 is written through the same context, inside the scope.
                               new ClassSettings().SaveLog(206, check.CheckID, null, null, null, null, dbCon);

                               confirm = true;
                               #endregion بروز_رسانی_چک
                           }
                           else
                           {
                               confirm = false;
                               break;
                           }

                           #endregion

                       }
                       // confirm stays true only when every cheque's SavePayment result is positive.
                       // Otherwise the scope is not completed and nothing is committed.
                       if (confirm)
                       {
                           tranCope.Complete();
                           retVal = true;
                       }
                       #endregion حواله به ثبت بانک و یا حسابهای چک
                   }
               }

           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
               return retVal;
           }
           return retVal;
       }
       #endregion اودات شدن
       #endregion ريز پلكربندي
       #endregion چک پرداختی به صندوق و ریز پلکربندی
      
       #region بسته چک
       ///<summary>
       ///فاکتوربسته چک
       ///</summary>
       public int SaveFactorChequGroup(FactorGroup factorgroup)
       {
           // Stays 0 on failure, and on success it becomes the generated group id.
           int retVal = 0;
           try
           {
               // There is no TransactionScope here, and the insert commits with SubmitChanges. If
               // the log call then throws, the group row stays saved and 0 is returned.
               using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   dbCon.FactorGroups.InsertOnSubmit(factorgroup);
                   dbCon.SubmitChanges();
                   // The log is written after SubmitChanges so the generated FactorGroup_ID
                   // exists.
                   new ClassSettings().SaveLog(571, factorgroup.FactorGroup_ID, null, null, null, null, dbCon);
                   retVal = factorgroup.FactorGroup_ID;
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
               retVal = 0;
           }
           return retVal;

       }

       /// <summary>
       /// This sets isActive to true. A missing group id throws on item, which is logged, and the
       /// method returns 0.
       /// </summary>
       public int ChangechkActiveChecked(int FactorGroupID)// آزاد کردن چک
       {
           int retVal = 0;
           try
           {
               using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   var item = dbCon.FactorGroups.Where(w => w.FactorGroup_ID == FactorGroupID).FirstOrDefault();
                   item.FactorGroup_isActive = true;

                   dbCon.SubmitChanges();
                   // Log 572 is written after the flag change has been submitted.
                   new ClassSettings().SaveLog(572, item.FactorGroup_ID, null, null, null, null, dbCon);
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
               retVal = 0;
           }
           return retVal;

       }

       /// <summary>
       /// This sets isActive to false. It always returns 0, including on success.
       /// </summary>
       public int ChangechkActiveUnchecked(int FactorGroupID) // بستن چک
       {
           int retVal = 0;
           try
           {
               using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   var item = dbCon.FactorGroups.Where(w => w.FactorGroup_ID == FactorGroupID).FirstOrDefault();
                   item.FactorGroup_isActive = false;

                   dbCon.SubmitChanges();
                   // Log 573 follows the submit, as in ChangechkActiveChecked.
                   new ClassSettings().SaveLog(573, item.FactorGroup_ID, null, null, null, null, dbCon);
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
               retVal = 0;
           }
           return retVal;
       }
       ///<summary>
       ///حذف چک
       ///</summary>
       public bool DeleteFactorChequGroup(int FactorGroupID)
       {
           bool retVal = false;
           try
           {
               // The group is soft-deleted through the Recycle fields, and no log entry is
               // written, unlike the other group operations.
               using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // An unknown id leaves item null, so the next line throws and the method
                   // returns false.
                   var item = dbCon.FactorGroups.Where(w => w.FactorGroup_ID == FactorGroupID).FirstOrDefault();
                   item.FactorGroup_Recycle = true;
                   item.FactorGroup_RecycleDateSet = DateTime.Now;
                   item.FactorGroup_RecycleUSID = ClassDataBaseAsan7.USID;
                   dbCon.SubmitChanges();
                   retVal = true;
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
               retVal = false;
           }
           return retVal;
       }
       #endregion بسته چک
    }
}
