/*
 * Converts cheque events from old ledger lists into records for the new database: cheque
 * performances, accounting documents with balanced debit and credit rows, and bank operations with
 * their details. Old rows come from lstroznamebankasn6 and lstRozname. Each row is matched to a
 * cheque in the new Checks table by serial text, and its Atf code picks the branch that builds its
 * records. Counters seeded from the current maximum ids number the documents and bank operations,
 * so the records can point at each other before anything is saved. Everything is gathered in
 * memory and handed to the Insert helpers only after both loops finish; ConvertBankOp runs last.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Design.Properties;
using SharedDLL.DocumentEngine;
using ListBox = System.Windows.Controls.ListBox;
using MessageBox = System.Windows.MessageBox;

namespace Design.ConvertAsan6ToAsan7
{
    public partial class UcSyncAsanOldToNew : UserControl, IUcSyncAsanOldToNew
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It reads the class fields lstroznamebankasn6,
        /// lstRozname and lstCustomerAsan7, so these must be filled before the call. The queries
        /// and max-id lookups ahead of the try block are outside its handler, so an exception there
        /// leaves this method uncaught.
        /// </summary>
        private void ConvertCheckOperation()
        {
            // Old rows with the six event codes are grouped by cheque number, so each cheque's
            // events are converted together in one pass. The filter lists the same six codes the
            // branches below test, so every grouped row reaches exactly one branch. Rows with
            // other codes never enter the main loop.
            var grpchk = (from w in lstroznamebankasn6
                          where w.Atf == 53 || w.Atf == 55 || w.Atf == 51 || w.Atf == 50 || w.Atf == 56 || w.Atf == 59
                          group w by w.chequeNumber
                              into grp
                              select new
                              {
                                  Key = grp.Key,
                                  grp
                              }).ToList();
            // Rows with codes 32 and 33 feed the two extra loops after the main one. Rows with
            // code 34 are never converted on their own. They are only looked up by cheque number
            // (Tedad) to decide whether codes 56, 55 and 33 get a second document.
            var lstnew = (from w in lstRozname
                          where w.Atf == 32 || w.Atf == 33 || w.Atf == 34
                          select w).ToList();
            var lstrozbank = (from w in lstroznamebankasn6
                              where w.chequeNumber >= 0
                              group w by w.Atf
                                  into grp
                                  select new
                                  {
                                      atf = grp.Key,
                                      grp
                                  }).ToList();

            // All cheques of the new database are loaded into the class field lstAllcheck7, and
            // every cheque lookup below searches this in-memory list. The branches for codes 56
            // and 53 change properties on these loaded objects, and a later event of the same
            // cheque reads those changed values.
            lstAllcheck7 = (from w in DataBase.ClassDataBaseAsan7.asan_dbAsan7.Checks
                            select w).ToList();
            // Banks are loaded once. Branches match them either by Bank_ID against the cheque's
            // Check_AllBankID, or by Bank_Address against the old store id in text form.
            var lstbankasn7 = (from w in DataBase.ClassDataBaseAsan7.asan_dbAsan7.Banks
                               select w).ToList();

            // docid is the id and IDCode of each accounting document. It is also the AccDocumentID
            // of that document's rows and the AccountingDocID of its performance, so these three
            // lists are tied together only by this number.
            int docid = 0;
            // opbank is the number each bank operation detail stores as its BankOperationID.
            int opbank = 0;
            // perid is written as each document's AccountingDocument_Number and moves in step with
            // docid.
            int perid = 0;
            // Each counter starts at the current stored maximum and is raised by one before a
            // record is made, so the first new record continues the existing sequence. For
            // example, with a largest document id of 120, the first event gets docid 121. A null
            // maximum becomes 0, so an empty table starts numbering at 1. If a procedure returns
            // no row at all, FirstOrDefault gives null and reading maxId throws outside the try
            // block.
            docid = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentMaxId().FirstOrDefault().maxId ?? 0;
            opbank = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_BankOperationeMaxId().FirstOrDefault().maxId ?? 0;
            perid = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_ChequePerformanceMaxId().FirstOrDefault().maxId ?? 0;
            // These lists hold every new record in memory. They are written only in the save block
            // at the end, so an exception in either loop means none of them reaches the insert
            // helpers.
            var lstbankop = new List<AccountingDataContext.BankOperation>();
            var lstbankopdet = new List<AccountingDataContext.BankOperationDetail>();
            var lstperf = new List<AccountingDataContext.CheckPerformance>();
            var lstchk = new List<AccountingDataContext.Check>();
            var lstrowdoc = new List<RowDoc>();
            var lstdoc = new List<AccountingDataContext.AccountingDocument>();
            // One connection object is created here, not opened in this method, and passed to
            // every insert helper in the save block.
            var myConnection = new SqlConnection(DataBase.ClassDataBaseAsan7.ConnectionString);
            var re = 0;
            #region ConvertCheck

            #region cheque pardakhti  =>true
            //cheque pardakht azad

            try
            {

                #region convert loop

                // Each group is one old cheque number together with all of its filtered events.
                foreach (var item in grpchk)
                {
                    // The new-database cheque is matched by serial text, so the integer cheque
                    // number from the old data must format exactly as the stored Check_SerialID.
                    // When none matches, the cheque's events are skipped before any counter moves.
                    var query_Check = lstAllcheck7.Where(w => w.Check_SerialID == item.Key.ToString()).FirstOrDefault();
                    if (query_Check == null) continue;
                    // Events are sorted by the calendar day of their converted date, so ids are
                    // handed out in time order. OrderBy is stable, so events on the same day keep
                    // their order within the group. If DateTimeConvert yields null for any event,
                    // .Value throws and the outer catch ends the whole run before anything is
                    // saved.
                    var chk = (from ch in item.grp
                               select ch).ToList().OrderBy(w => DateTimeConvert(w.Date.ToString()).Value.Date).ToList();
                    // Each event makes at least one performance and one accounting document with
                    // two rows of equal amount, one debit and one credit. Codes 50 and 51 also add
                    // a bank operation and its detail. Codes 56 and 55 may add a second document.
                    foreach (var itemch in chk)
                    {
                        // Every event takes the next value of the document and performance
                        // counters, whichever branch runs. The bank operation counter rises only
                        // for codes 50 and 51, which are the branches that create a bank operation.
                        docid = docid + 1;
                        if (itemch.Atf == 50 || itemch.Atf == 51)
                            opbank = opbank + 1;
                        perid = perid + 1;
                        #region cheque khordei Check_Type = 52 => true
                        // In this branch the customer is found by matching the old PersonID to
                        // Customer_CustomerCode. It is used only for the row description text.
                        if (itemch.Atf == 50)
                        {
                            var customerCheck = (from w in lstCustomerAsan7
                                                 where w.Customer_CustomerCode == itemch.PersonID
                                                 select w).FirstOrDefault();


                            // The bank comes from the cheque's Check_AllBankID, and its
                            // Bank_Coding becomes the coding of one document row. When no bank
                            // matches, cadeHesabBank stays 0 and that row is posted with coding 0.
                            // A found bank whose Bank_Coding is null makes .Value throw, which
                            // ends the run through the outer catch.
                            var findBank = (from b in lstbankasn7
                                            where b.Bank_ID == query_Check.Check_AllBankID
                                            select b).FirstOrDefault();
                            long cadeHesabBank = 0;
                            if (findBank != null)
                            {
                                cadeHesabBank = findBank.Bank_Coding.Value;
                            }
                            #region Bank Operation

                            // The bank operation gets the event date, the current user and the
                            // conversion time. No id is set on it; the detail below refers to it
                            // only through the opbank value this event took.
                            var lstBop = new AccountingDataContext.BankOperation();
                            lstBop.BankOperation_Date =
                                DateTimeConvert(itemch.Date.ToString()).Value;
                            // USID is the same class-level user id for every record this method
                            // creates.
                            lstBop.BankOperation_USID = DataBase.ClassDataBaseAsan7.USID;
                            // DateSet is the moment of conversion, while the event's own date goes
                            // into BankOperation_Date.
                            lstBop.BankOperation_DateSet = DateTime.Now;
                            lstBop.BankOperation_RecivePaymentID = null;
                            lstBop.BankOperation_Recycle = false;
                            lstbankop.Add(lstBop);
                            #endregion

                            #region bank opershion detail

                            var lstBopdet = new AccountingDataContext.BankOperationDetail();
                            // opbank was raised for this event before the branch, so the detail
                            // carries that new number. For example, with a stored maximum of 7,
                            // the first event with code 50 or 51 gives its detail BankOperationID
                            // 8, and the next such event gives 9.
                            lstBopdet.BankOperationDetail_BankOperationID = opbank;
                            // The detail amount is the new cheque's Check_Amount, while the
                            // document rows below use the old row's Price. A null Check_Amount
                            // makes .Value throw.
                            lstBopdet.BankOperationDetail_Amount = query_Check.Check_Amount.Value;
                            lstBopdet.BankOperationDetail_CustomerID = query_Check.Check_CustomerID;
                            lstBopdet.BankOperationDetail_TransactionNumber = "";
                            // Refer id 25 is used on this branch's detail, performance and
                            // document alike.
                            lstBopdet.BankOperationDetail_ReferID = 25;
                            lstBopdet.BankOperationDetail_BankID = query_Check.Check_AllBankID;
                            lstBopdet.BankOperationDetail_Description = "";
                            lstBopdet.BankOperationDetail_checkID = query_Check.Check_ID;
                            lstbankopdet.Add(lstBopdet);
                            #endregion

                            #region chanceperformance
                            var lstPer = new AccountingDataContext.CheckPerformance();
                            lstPer.CheckPerformance_CheckID = query_Check.Check_ID;
                            // The performance refers to this event's document through docid, the
                            // same number the rows and document below carry.
                            lstPer.CheckPerformance_AccountingDocID = docid;
                            lstPer.CheckPerformance_ReferID = 25;
                            // PerformanceDate keeps DateTimeConvert's nullable result, while the
                            // bank operation date above needs .Value.
                            lstPer.CheckPerformance_PerformanceDate = DateTimeConvert(itemch.Date.ToString());
                            lstPer.CheckPerformance_DateSet = DateTime.Now;
                            lstPer.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstPer.CheckPerformance_Recycle = false;
                            lstPer.CheckPerformance_CustomerID = query_Check.Check_CustomerID;
                            // Check_Recipient may already have been changed by an earlier code 53
                            // event of the same cheque, because all events of one cheque run in
                            // date order on the same loaded object.
                            lstPer.CheckPerformance_BankID = query_Check.Check_Recipient;
                            lstperf.Add(lstPer);

                            #endregion

                            #region Sanad

                            // The two rows form a balanced pair: coding 10301 is credited with the
                            // old Price, and the bank's coding is debited with the same amount.
                            // decimal.Parse reads Price through its string form in the current
                            // culture; a value it cannot parse throws and ends the run before
                            // saving.
                            var rowsharedone = new RowDoc();
                            rowsharedone.AccDocumentID = docid;
                            rowsharedone.CodingID = 10301;
                            rowsharedone.Count = null;
                            rowsharedone.DebtorAmount = null;
                            rowsharedone.CreditorAmount =
                                decimal.Parse(itemch.Price.ToString());
                            // The description joins two localized text keys with their fallback
                            // text, the customer's name and family name, and the cheque serial. An
                            // unknown customer leaves the name part empty.
                            rowsharedone.Description =
                                string.Format(Lang.ChangLanguage("FixedText.ProceedsFromCheque", "بابت وصولی چک") + " {0} " + Lang.ChangLanguage("FixedText.BeNumber", "به شماره") + " {1}", customerCheck != null ? customerCheck.Customer_Name + " " + customerCheck.Customer_family : "", query_Check.Check_SerialID);
                            rowsharedone.Row = null;
                            lstrowdoc.Add(rowsharedone);
                            // The second row repeats the amount and description on the opposite
                            // side, so the document's debit total equals its credit total.
                            var row2sharedone = new RowDoc();
                            row2sharedone.AccDocumentID = docid;
                            row2sharedone.CodingID = cadeHesabBank;
                            row2sharedone.Count = null;
                            row2sharedone.DebtorAmount =
                                decimal.Parse(itemch.Price.ToString());
                            row2sharedone.CreditorAmount = null;
                            row2sharedone.Description =
                                string.Format(Lang.ChangLanguage("FixedText.ProceedsFromCheque", "بابت وصولی چک") + " {0} " + Lang.ChangLanguage("FixedText.BeNumber", "به شماره") + " {1}", customerCheck != null ? customerCheck.Customer_Name + " " + customerCheck.Customer_family : "", query_Check.Check_SerialID);
                            lstrowdoc.Add(row2sharedone);

                            // The document's Number is perid, and both its id and IDCode are
                            // docid. With counters at 121 and 41, this document has id 121 and
                            // Number 41, and its rows and performance point at 121.
                            var lstAccDoc = new AccountingDataContext.AccountingDocument();
                            lstAccDoc.AccountingDocument_Number = perid;
                            lstAccDoc.AccountingDocument_ReferID = 25;
                            lstAccDoc.AccountingDocument_IDCode = docid;
                            lstAccDoc.AccountingDocument_Recycle = false;
                            lstAccDoc.AccountingDocument_DateDoc =
                                DateTimeConvert(itemch.Date.ToString());
                            lstAccDoc.AccountingDocument_DateSet = DateTime.Now;
                            lstAccDoc.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstAccDoc.AccountingDocument_ID = docid;
                            lstdoc.Add(lstAccDoc);

                            #endregion
                        }
                        #endregion

                        #region cheque vasooly  => true

                        //cheque vasooli
                        else if (itemch.Atf == 51)
                        {

                            // This is the same bank lookup as code 50, but here the bank's coding
                            // goes on the credit row.
                            long cadeHesabBank = 0;
                            var findBank = (from b in lstbankasn7
                                            where b.Bank_ID == query_Check.Check_AllBankID
                                            select b).FirstOrDefault();
                            if (findBank != null)
                            {
                                cadeHesabBank = findBank.Bank_Coding.Value;
                            }

                            #region Bank Operation

                            var lstBop = new AccountingDataContext.BankOperation();
                            lstBop.BankOperation_Date =
                                DateTimeConvert(itemch.Date.ToString()).Value;
                            lstBop.BankOperation_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstBop.BankOperation_DateSet = DateTime.Now;
                            lstBop.BankOperation_RecivePaymentID = null;
                            lstBop.BankOperation_Recycle = false;
                            lstbankop.Add(lstBop);
                            #endregion

                            #region bank opershion detail

                            var lstBopdet = new AccountingDataContext.BankOperationDetail();
                            lstBopdet.BankOperationDetail_BankOperationID = opbank;
                            lstBopdet.BankOperationDetail_Amount = query_Check.Check_Amount.Value;
                            lstBopdet.BankOperationDetail_CustomerID = query_Check.Check_CustomerID;
                            lstBopdet.BankOperationDetail_TransactionNumber = "";
                            // This branch uses refer id 24 on its detail, performance and
                            // document, where code 50 uses 25. Its performance records
                            // Check_AllBankID as the bank.
                            lstBopdet.BankOperationDetail_ReferID = 24;
                            lstBopdet.BankOperationDetail_BankID = query_Check.Check_AllBankID;
                            lstBopdet.BankOperationDetail_Description = "";
                            lstBopdet.BankOperationDetail_checkID = query_Check.Check_ID;
                            lstbankopdet.Add(lstBopdet);
                            #endregion

                            #region chanceperformance

                            var lstPer = new AccountingDataContext.CheckPerformance();
                            lstPer.CheckPerformance_CheckID = query_Check.Check_ID;
                            lstPer.CheckPerformance_AccountingDocID = docid;
                            lstPer.CheckPerformance_ReferID = 24;
                            lstPer.CheckPerformance_PerformanceDate = DateTimeConvert(itemch.Date.ToString());
                            lstPer.CheckPerformance_DateSet = DateTime.Now;
                            lstPer.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstPer.CheckPerformance_Recycle = false;
                            lstPer.CheckPerformance_CustomerID = query_Check.Check_CustomerID;
                            lstPer.CheckPerformance_BankID = query_Check.Check_AllBankID;
                            lstperf.Add(lstPer);

                            #endregion

                            #region Sanad

                            // The pair is the mirror of code 50: coding 10302 is debited and the
                            // bank's coding is credited with the same Price.
                            var rowShared2 = new RowDoc();
                            rowShared2.AccDocumentID = docid;
                            rowShared2.CodingID = 10302;
                            rowShared2.DebtorAmount =
                                decimal.Parse(itemch.Price.ToString());
                            rowShared2.CreditorAmount = null;
                            // Both rows share one description built from a localized key and the
                            // cheque serial.
                            rowShared2.Description = Lang.ChangLanguage("FixedText.ChequePassTheNo", "پاس کردن چک خودمان به شماره") + " " + query_Check.Check_SerialID;
                            lstrowdoc.Add(rowShared2);

                            var rowShared2second = new RowDoc();
                            rowShared2second.AccDocumentID = docid;
                            rowShared2second.CodingID = cadeHesabBank;
                            rowShared2second.DebtorAmount = null;
                            rowShared2second.CreditorAmount =
                                decimal.Parse(itemch.Price.ToString());
                            rowShared2second.Description = Lang.ChangLanguage("FixedText.ChequePassTheNo", "پاس کردن چک خودمان به شماره") + " " + query_Check.Check_SerialID;
                            lstrowdoc.Add(rowShared2second);

                            // Numbering is the same as in code 50: Number from perid, id and
                            // IDCode from docid.
                            var lstAccDoc = new AccountingDataContext.AccountingDocument();
                            lstAccDoc.AccountingDocument_Number = perid;
                            lstAccDoc.AccountingDocument_ReferID = 24;
                            lstAccDoc.AccountingDocument_IDCode = docid;
                            lstAccDoc.AccountingDocument_Recycle = false;
                            lstAccDoc.AccountingDocument_DateDoc =
                                DateTimeConvert(itemch.Date.ToString());
                            lstAccDoc.AccountingDocument_DateSet = DateTime.Now;
                            lstAccDoc.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstAccDoc.AccountingDocument_ID = docid;
                            lstdoc.Add(lstAccDoc);

                            #endregion

                        }
                        #endregion

                        #region ChequeBarghashti => true

                        //برگشتی
                        else if (itemch.Atf == 56)
                        {
                            int customerid = 0;
                            int? customerIdReceipent = null;
                            decimal felyan = 0;
                            decimal qabeleh = 0;
                            long? customerCoding = null;
                            long cadeHesabBank = 0;
                            int? sharhid = null;
                            int? checkPerformanceAddress = null;
                            // query_Check is never null here: a cheque that was not found is
                            // skipped above, before its events.
                            customerid = query_Check.Check_CustomerID.Value;
                            customerIdReceipent = query_Check.Check_Recipient;



                            var findBankAs = (from b in lstbankasn7
                                              where b.Bank_ID == query_Check.Check_AllBankID
                                              select b).FirstOrDefault();
                            if (findBankAs != null)
                            {
                                cadeHesabBank = findBankAs.Bank_Coding.Value;
                            }


                            // The return date is set on the in-memory cheque object from
                            // lstAllcheck7. It is not added to any of the lists saved below.
                            query_Check.Check_ReturnsDate = DateTimeConvert(itemch.Date.ToString());
                            customerIdReceipent = query_Check.Check_CustomerID.Value;
                            // The first performance for this event uses refer id 26 and the docid
                            // taken before the branch.
                            var lstPer = new AccountingDataContext.CheckPerformance();
                            lstPer.CheckPerformance_CheckID = query_Check.Check_ID;
                            lstPer.CheckPerformance_AccountingDocID = docid;
                            lstPer.CheckPerformance_ReferID = 26;
                            lstPer.CheckPerformance_PerformanceDate = DateTimeConvert(itemch.Date.ToString());
                            lstPer.CheckPerformance_DateSet = DateTime.Now;
                            lstPer.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstPer.CheckPerformance_Recycle = false;
                            lstPer.CheckPerformance_CustomerID = query_Check.Check_CustomerID;
                            // The bank here is the cheque's recipient as it stands at this point
                            // in the event order.
                            lstPer.CheckPerformance_BankID = query_Check.Check_Recipient;
                            lstperf.Add(lstPer);

                            #region Sanad

                            // The first document credits coding 10301 and debits coding 10303 with
                            // the old Price, both with empty descriptions.
                            var rowShared4 = new RowDoc();
                            rowShared4.AccDocumentID = docid;
                            rowShared4.CodingID = 10301;
                            rowShared4.Count = null;
                            rowShared4.DebtorAmount = null;
                            rowShared4.CreditorAmount =
                                decimal.Parse(itemch.Price.ToString());
                            rowShared4.Description = "";
                            rowShared4.Row = null;
                            lstrowdoc.Add(rowShared4);


                            var rowShared5 = new RowDoc();
                            rowShared5.AccDocumentID = docid;
                            rowShared5.CodingID = 10303;
                            rowShared5.Count = null;
                            rowShared5.DebtorAmount =
                                decimal.Parse(itemch.Price.ToString());
                            rowShared5.CreditorAmount = null;
                            rowShared5.Description = "";
                            lstrowdoc.Add(rowShared5);

                            // This first document keeps the counters taken before the branch. The
                            // second document, if any, takes the next ones.
                            var lstAccDoc = new AccountingDataContext.AccountingDocument();
                            lstAccDoc.AccountingDocument_Number = perid;
                            lstAccDoc.AccountingDocument_ReferID = 26;
                            lstAccDoc.AccountingDocument_IDCode = docid;
                            lstAccDoc.AccountingDocument_Recycle = false;
                            lstAccDoc.AccountingDocument_DateDoc =
                                DateTimeConvert(itemch.Date.ToString());
                            lstAccDoc.AccountingDocument_DateSet = DateTime.Now;
                            lstAccDoc.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstAccDoc.AccountingDocument_ID = docid;
                            lstdoc.Add(lstAccDoc);

                            #endregion

                            #region line barghashti

                            // A second document is made only when both lookups succeed: a code 34
                            // row in lstnew whose Tedad equals this cheque number, and a customer
                            // whose Customer_ID is the cheque's customer. If either is missing,
                            // customerCoding stays null and no second document is made.
                            var per = (from w in lstCustomerAsan7
                                       where w.Customer_ID == query_Check.Check_CustomerID
                                       select w).FirstOrDefault();

                            var lstrzroz = (from w in lstnew
                                            where w.Tedad == itemch.chequeNumber &&
                                                  w.Atf == 34
                                            select w).FirstOrDefault();
                            if (lstrzroz != null)
                            {
                                if (per != null)
                                {
                                    // Customer_Coding.Value throws if the found customer has no
                                    // coding; the outer catch then stops the run.
                                    customerCoding = per.Customer_Coding.Value;
                                }
                            }


                            int? derhal = null;
                            if (customerCoding != null)
                            {
                                // The counters are raised again so the second document gets its
                                // own id and Number. For example, an event entering with docid 121
                                // and perid 41 gives its first document 121, then this one 122
                                // with Number 42, and the next event starts at 123.
                                perid = perid + 1;
                                docid = docid + 1;

                                #region chanceperformance

                                // The second performance uses refer id 21 and records no bank.
                                var lstPer2 = new AccountingDataContext.CheckPerformance();
                                lstPer2.CheckPerformance_CheckID = query_Check.Check_ID;
                                lstPer2.CheckPerformance_AccountingDocID = docid;
                                lstPer2.CheckPerformance_ReferID = 21;
                                lstPer2.CheckPerformance_PerformanceDate = DateTimeConvert(itemch.Date.ToString());
                                lstPer2.CheckPerformance_DateSet = DateTime.Now;
                                lstPer2.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                                lstPer2.CheckPerformance_Recycle = false;
                                lstPer2.CheckPerformance_CustomerID = query_Check.Check_CustomerID;
                                lstPer2.CheckPerformance_BankID = null;
                                lstperf.Add(lstPer2);

                                #endregion


                                
                                #region Sanad Arzeshi


                                // The second pair credits coding 10303 with the amount the first
                                // document debited to it, and debits the customer's coding.
                                var rowShared51 = new RowDoc();
                                rowShared51.AccDocumentID = docid;
                                rowShared51.CodingID = 10303;
                                rowShared51.DebtorAmount = null;
                                rowShared51.CreditorAmount =
                                    decimal.Parse(itemch.Price.ToString());
                                rowShared51.Description = "";
                                lstrowdoc.Add(rowShared51);


                                var rowShared52 = new RowDoc();
                                rowShared52.AccDocumentID = docid;
                                rowShared52.CodingID = customerCoding;
                                rowShared52.DebtorAmount =
                                    decimal.Parse(itemch.Price.ToString());
                                rowShared52.CreditorAmount = null;
                                rowShared52.Description = "";
                                lstrowdoc.Add(rowShared52);
                                // The second document carries refer id 21 and the raised counters,
                                // matching its performance and rows.
                                var lstAccDoc6 = new AccountingDataContext.AccountingDocument();
                                lstAccDoc6.AccountingDocument_Number = perid;
                                lstAccDoc6.AccountingDocument_ReferID = 21;
                                lstAccDoc6.AccountingDocument_IDCode = docid;
                                lstAccDoc6.AccountingDocument_Recycle = false;
                                lstAccDoc6.AccountingDocument_DateDoc =
                                    DateTimeConvert(itemch.Date.ToString());
                                lstAccDoc6.AccountingDocument_DateSet = DateTime.Now;
                                lstAccDoc6.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                                lstAccDoc6.AccountingDocument_ID = docid;
                                lstdoc.Add(lstAccDoc6);
                                #endregion

                            }

                            #endregion


                        }
                        #endregion

                        #region ChequeVariz ha  => true

                        //چک واریز چک واریز بته انبار
                        else if (itemch.Atf == 53)
                        {

                            var sanad = new SharedDLL.DocumentEngine.Asnad();
                            sanad.Amount = query_Check.Check_Amount;
                            sanad.CheckNumber = query_Check.Check_SerialID;
                            sanad.CheckID = query_Check.Check_ID;

                            // The bank is found by comparing Bank_Address with the old store id as
                            // text. If several banks share an address, the first in list order
                            // wins.
                            var bank = (from w in lstbankasn7
                                        where w.Bank_Address == itemch.AnbarID.ToString()
                                        select w).FirstOrDefault();
                            // The recipient is set only when a bank address matches.
                            if (bank != null)
                                query_Check.Check_Recipient = bank.Bank_ID;

                            // Code 53 creates no bank operation, and opbank was not raised for it.
                            // It makes only a performance with refer id 23 and one document.
                            var lstPerf = new AccountingDataContext.CheckPerformance();
                            lstPerf.CheckPerformance_CheckID = query_Check.Check_ID;
                            lstPerf.CheckPerformance_AccountingDocID = docid;
                            lstPerf.CheckPerformance_ReferID = 23;
                            lstPerf.CheckPerformance_PerformanceDate = DateTimeConvert(itemch.Date.ToString());
                            lstPerf.CheckPerformance_DateSet = DateTime.Now;
                            lstPerf.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstPerf.CheckPerformance_Recycle = false;
                            lstPerf.CheckPerformance_CustomerID = query_Check.Check_CustomerID;
                            // A bank that was not found gives bank id 0.
                            lstPerf.CheckPerformance_BankID = bank != null ? bank.Bank_ID : 0;
                            lstperf.Add(lstPerf);

                            #region Sanad#

                            
                            // Coding 10302 is credited and coding 10301 debited with the old
                            // Price.
                            var row22sharedone = new RowDoc();
                            row22sharedone.AccDocumentID = docid;
                            row22sharedone.CodingID = 10302;
                            row22sharedone.DebtorAmount = null;
                            row22sharedone.CreditorAmount =
                                decimal.Parse(itemch.Price.ToString());
                            // The date placed in the text is the event date's DateTime.Date.
                            // string.Format therefore prints it with a midnight time, in the
                            // current culture's format.
                            row22sharedone.Description = string.Format(Lang.ChangLanguage("FixedText.IntoAccountChequeNo", "به حساب گذاشتن چک شماره") + " {0} " + Lang.ChangLanguage("FixedText.InDate", "در تاریخ") + " {1}", query_Check.Check_SerialID, DateTimeConvert(itemch.Date.ToString()).Value.Date);
                            lstrowdoc.Add(row22sharedone);
                            var row212sharedone = new RowDoc();
                            row212sharedone.AccDocumentID = docid;
                            row212sharedone.CodingID = 10301;
                            row212sharedone.DebtorAmount =
                                decimal.Parse(itemch.Price.ToString());
                            row212sharedone.CreditorAmount = null;
                            row212sharedone.Description = string.Format(Lang.ChangLanguage("FixedText.IntoAccountChequeNo", "به حساب گذاشتن چک شماره") + " {0} " + Lang.ChangLanguage("FixedText.InDate", "در تاریخ") + " {1}", query_Check.Check_SerialID, DateTimeConvert(itemch.Date.ToString()).Value.Date);
                            lstrowdoc.Add(row212sharedone);

                            // The document uses refer id 23 and the counters taken before the
                            // branch.
                            var lstAccDoccc = new AccountingDataContext.AccountingDocument();
                            lstAccDoccc.AccountingDocument_Number = perid;
                            lstAccDoccc.AccountingDocument_ReferID = 23;
                            lstAccDoccc.AccountingDocument_IDCode = docid;
                            lstAccDoccc.AccountingDocument_Recycle = false;
                            lstAccDoccc.AccountingDocument_DateDoc =
                                DateTimeConvert(itemch.Date.ToString());
                            lstAccDoccc.AccountingDocument_DateSet = DateTime.Now;
                            lstAccDoccc.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstAccDoccc.AccountingDocument_ID = docid;
                            lstdoc.Add(lstAccDoccc);

                            #endregion

                        }
                        #endregion

                        #region Cheque_Vasool_Tosaee_Bedeh_regardrs_ToBank

                        else if (itemch.Atf == 55)
                        {
                            // Code 55 follows the same two-step pattern as code 56. It always
                            // makes one document, and makes a second only when a matching code 34
                            // row and a customer with a coding are both found. Unlike code 56, it
                            // does not touch the cheque's return date.
                            long? codingCustomer = null;
                            var per = (from w in lstCustomerAsan7
                                       where w.Customer_ID == query_Check.Check_CustomerID
                                       select w).FirstOrDefault();
                            var lstrzroz = (from w in lstnew
                                            where w.Tedad == itemch.chequeNumber &&
                                                  w.Atf == 34
                                            select w).FirstOrDefault();
                            if (lstrzroz != null)
                            {
                                if (per != null)
                                {
                                    codingCustomer = per.Customer_Coding.Value;
                                }
                            }




                            // The first performance and document use refer id 26 with the same
                            // coding pair as code 56: 10301 is credited and 10303 debited.
                            var lstPer2 = new AccountingDataContext.CheckPerformance();
                            lstPer2.CheckPerformance_CheckID = query_Check.Check_ID;
                            lstPer2.CheckPerformance_AccountingDocID = docid;
                            lstPer2.CheckPerformance_ReferID = 26;
                            lstPer2.CheckPerformance_PerformanceDate = DateTimeConvert(itemch.Date.ToString());
                            lstPer2.CheckPerformance_DateSet = DateTime.Now;
                            lstPer2.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstPer2.CheckPerformance_Recycle = false;
                            lstPer2.CheckPerformance_CustomerID = query_Check.Check_CustomerID;
                            // Check_Recipient may hold a bank set by an earlier code 53 event of
                            // this cheque. If no such event ran, it is the value loaded from the
                            // database.
                            lstPer2.CheckPerformance_BankID = query_Check.Check_Recipient;
                            lstperf.Add(lstPer2);

                            var row21shared = new RowDoc();
                            row21shared.AccDocumentID = docid;
                            row21shared.CodingID = 10301;
                            row21shared.Count = null;
                            row21shared.DebtorAmount = null;
                            row21shared.CreditorAmount = decimal.Parse(itemch.Price.ToString());
                            row21shared.Description = "";
                            row21shared.Row = null;
                            lstrowdoc.Add(row21shared);
                            var row212shared = new RowDoc();
                            row212shared.AccDocumentID = docid;
                            row212shared.CodingID = 10303;
                            row212shared.Count = null;
                            row212shared.DebtorAmount = decimal.Parse(itemch.Price.ToString());
                            row212shared.CreditorAmount = null;
                            row212shared.Description = "";
                            lstrowdoc.Add(row212shared);
                            // This first document uses the docid and perid taken before the
                            // branch.
                            var lstAccDoc7 = new AccountingDataContext.AccountingDocument();
                            lstAccDoc7.AccountingDocument_Number = perid;
                            lstAccDoc7.AccountingDocument_ReferID = 26;
                            lstAccDoc7.AccountingDocument_IDCode = docid;
                            lstAccDoc7.AccountingDocument_Recycle = false;
                            lstAccDoc7.AccountingDocument_DateDoc =
                                DateTimeConvert(itemch.Date.ToString());
                            lstAccDoc7.AccountingDocument_DateSet = DateTime.Now;
                            lstAccDoc7.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstAccDoc7.AccountingDocument_ID = docid;
                            lstdoc.Add(lstAccDoc7);

                            decimal add;
                            if (codingCustomer != null)
                            {
                                // The counters move only after the first document is fully built.
                                // The first document keeps its original docid, and the second
                                // performance, rows and document below all share the next one.
                                docid = docid + 1;
                                perid = perid + 1;
                                #region chanceperformance

                                var lstPer2f = new AccountingDataContext.CheckPerformance();
                                lstPer2f.CheckPerformance_CheckID = query_Check.Check_ID;
                                lstPer2f.CheckPerformance_AccountingDocID = docid;
                                lstPer2f.CheckPerformance_ReferID = 21;
                                lstPer2f.CheckPerformance_PerformanceDate = DateTimeConvert(itemch.Date.ToString());
                                lstPer2f.CheckPerformance_DateSet = DateTime.Now;
                                lstPer2f.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                                lstPer2f.CheckPerformance_Recycle = false;
                                lstPer2f.CheckPerformance_CustomerID = query_Check.Check_CustomerID;
                                lstPer2f.CheckPerformance_BankID = null;
                                lstperf.Add(lstPer2f);
                                // As with code 56, the second document credits coding 10303 and
                                // debits the customer's coding with the same Price.
                                var row2132shared = new RowDoc();
                                row2132shared.AccDocumentID = docid;
                                row2132shared.CodingID = 10303;
                                row2132shared.Count = null;
                                row2132shared.DebtorAmount = null;
                                row2132shared.CreditorAmount =
                                    decimal.Parse(itemch.Price.ToString());
                                row2132shared.Description = "";
                                row2132shared.Row = null;
                                lstrowdoc.Add(row2132shared);
                                var row212sharedsss = new RowDoc();
                                row212sharedsss.AccDocumentID = docid;
                                row212sharedsss.CodingID = codingCustomer;
                                row212sharedsss.Count = null;
                                row212sharedsss.DebtorAmount =
                                    decimal.Parse(itemch.Price.ToString());
                                row212sharedsss.CreditorAmount = null;
                                row212sharedsss.Description = "";
                                lstrowdoc.Add(row212sharedsss);
                                // The second document carries refer id 21.
                                var lstAccDoc8 = new AccountingDataContext.AccountingDocument();
                                lstAccDoc8.AccountingDocument_Number = perid;
                                lstAccDoc8.AccountingDocument_ReferID = 21;
                                lstAccDoc8.AccountingDocument_IDCode = docid;
                                lstAccDoc8.AccountingDocument_Recycle = false;
                                lstAccDoc8.AccountingDocument_DateDoc =
                                    DateTimeConvert(itemch.Date.ToString());
                                lstAccDoc8.AccountingDocument_DateSet = DateTime.Now;
                                lstAccDoc8.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                                lstAccDoc8.AccountingDocument_ID = docid;
                                lstdoc.Add(lstAccDoc8);
                                #endregion

                            }
                        }
                        #endregion

                        #region ChequeBargashti  =>true

                        //چک برگشتی چک های خرج شده
                        else if (itemch.Atf == 59)
                        {
                            // The performance's customer comes from customerId, which stays null
                            // in this branch.
                            int count = 0;
                            int? customerIdReceipent = null;
                            decimal felyan = 0;
                            decimal qabeleh = 0;
                            long? customerCoding = null;
                            long cadeHesabBank = 0;
                            int? customerId = null;
                            // The bank is matched by address against the old store id. If none is
                            // found, the performance row gets bank id 0.
                            var b = (from w in lstbankasn7
                                     where w.Bank_Address == itemch.AnbarID.ToString()
                                     select w).FirstOrDefault();

                            // Code 59 uses refer id 23 like code 53, but the coding pair is
                            // reversed: coding 10303 is credited and coding 10301 debited.
                            var lstPerf = new AccountingDataContext.CheckPerformance();
                            lstPerf.CheckPerformance_CheckID = query_Check.Check_ID;
                            lstPerf.CheckPerformance_AccountingDocID = docid;
                            lstPerf.CheckPerformance_ReferID = 23;
                            lstPerf.CheckPerformance_PerformanceDate = DateTimeConvert(itemch.Date.ToString());
                            lstPerf.CheckPerformance_DateSet = DateTime.Now;
                            lstPerf.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstPerf.CheckPerformance_Recycle = false;
                            lstPerf.CheckPerformance_CustomerID = customerId;
                            lstPerf.CheckPerformance_BankID = b != null ? b.Bank_ID : 0;
                            lstperf.Add(lstPerf);

                            int? codingbank = null;
                            #region Sanad#

                            
                            var row211shared = new RowDoc();
                            row211shared.AccDocumentID = docid;
                            row211shared.CodingID = 10303;
                            row211shared.DebtorAmount = null;
                            row211shared.CreditorAmount = decimal.Parse(itemch.Price.ToString());
                            // The maturity date is passed to string.Format as the nullable
                            // Check_CalendarDate, so a null value prints as empty text.
                            row211shared.Description = string.Format(Lang.ChangLanguage("FixedText.ChequeIntoAccountNumber", "چک به حساب به شماره") + " {0} " +Lang.ChangLanguage("General.DateMaturity", "تاریخ سر رسید") + " {1}", query_Check.Check_SerialID, query_Check.Check_CalendarDate);
                            lstrowdoc.Add(row211shared);
                            var row2111shared = new RowDoc();
                            row2111shared.AccDocumentID = docid;
                            row2111shared.CodingID = 10301;
                            row2111shared.DebtorAmount = decimal.Parse(itemch.Price.ToString());
                            row2111shared.CreditorAmount = null;
                            row2111shared.Description =
                                string.Format(Lang.ChangLanguage("FixedText.ChequeIntoAccountNumber", "چک به حساب به شماره") + " {0} " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سر رسید") + " {1}", query_Check.Check_SerialID, query_Check.Check_CalendarDate);
                            lstrowdoc.Add(row2111shared);
                            // The document uses refer id 23 and the counters taken before the
                            // branch.
                            var lstAccDoc1aaa = new AccountingDataContext.AccountingDocument();
                            lstAccDoc1aaa.AccountingDocument_Number = perid;
                            lstAccDoc1aaa.AccountingDocument_ReferID = 23;
                            lstAccDoc1aaa.AccountingDocument_IDCode = docid;
                            lstAccDoc1aaa.AccountingDocument_Recycle = false;
                            lstAccDoc1aaa.AccountingDocument_DateDoc =
                                DateTimeConvert(itemch.Date.ToString());
                            lstAccDoc1aaa.AccountingDocument_DateSet = DateTime.Now;
                            lstAccDoc1aaa.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            lstAccDoc1aaa.AccountingDocument_ID = docid;
                            lstdoc.Add(lstAccDoc1aaa);
                            #endregion

                        }
                        #endregion
                    }



                }

                #endregion
               

                #region extra loop for ChequeFayyezi  => true

                // Code 32 rows each become one document. They are handled after all grouped
                // cheques, so their ids continue after the last id used in the main loop.
                var lstowchr = (from w in lstnew
                                where w.Atf == 32
                                select w).ToList();

                foreach (var item in lstowchr)
                {
                    // Here the counters move before the cheque lookup, so a row whose serial
                    // matches no cheque still takes an id and gets a document.
                    perid = perid + 1;
                    docid = docid + 1;
                    // The cheque may be missing here. The performance row falls back to id 0, and
                    // the description lines below leave the cheque's parts blank.
                    var checkid = (from w in lstAllcheck7
                                   where w.Check_SerialID == item.Tedad.ToString()
                                   select w).FirstOrDefault();
                    int customerIdReceipent = 0;
                    // customerCoding starts at 0 rather than null. When no customer is found, the
                    // credit row below is posted with coding 0.
                    long? customerCoding = 0;
                    try
                    {
                        customerIdReceipent = checkid==null?0: checkid.Check_CustomerID.Value;

                    }
                    catch (Exception)
                    {
                    
                    MessageBox.Show("");
                        
                    }
                    // The customer is matched by the cheque's Customer_ID. A missing cheque leaves
                    // the search id at 0.
                    var per = (from c in lstCustomerAsan7
                               where c.Customer_ID == customerIdReceipent
                               select c).FirstOrDefault();
                    if (per != null)
                    {
                        customerCoding = per.Customer_Coding.Value;
                    }
                    // The performance uses refer id 27. For a found cheque with no customer,
                    // Check_CustomerID.Value in its customer field throws outside the inner try,
                    // so the outer catch stops the run.
                    var cheqPerf = new AccountingDataContext.CheckPerformance();
                    cheqPerf.CheckPerformance_CheckID = checkid != null ? checkid.Check_ID : 0;
                    cheqPerf.CheckPerformance_AccountingDocID = docid;
                    cheqPerf.CheckPerformance_ReferID = 27;
                    cheqPerf.CheckPerformance_PerformanceDate = DateTimeConvert(item.Date.ToString());
                    cheqPerf.CheckPerformance_DateSet = DateTime.Now;
                    cheqPerf.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                    cheqPerf.CheckPerformance_Recycle = false;
                    cheqPerf.CheckPerformance_CustomerID = checkid != null ? checkid.Check_CustomerID.Value : 0;
                    cheqPerf.CheckPerformance_BankID = checkid != null ? checkid.Check_AllBankID : 0;
                    lstperf.Add(cheqPerf);


                    #region Sanad
                    
                    // The customer's coding is credited and coding 10304 is debited, both with the
                    // old Price.
                    var rowShared6 = new RowDoc();
                    rowShared6.AccDocumentID = docid;
                    rowShared6.CodingID = customerCoding;
                    rowShared6.Count = null;
                    rowShared6.DebtorAmount = null;
                    rowShared6.CreditorAmount = decimal.Parse(item.Price.ToString());
                    // A missing cheque or maturity date leaves that part of the description blank.
                    rowShared6.Description = string.Format(Lang.ChangLanguage("FixedText.ChequeOurselvesBackNo", "برگشت چک خودمان به شماره") + " {0} " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " {1}", checkid != null ? checkid.Check_SerialID : "", checkid != null && checkid.Check_CalendarDate.HasValue ? checkid.Check_CalendarDate.Value.Date.ToString() : "");
                    rowShared6.Row = null;
                    lstrowdoc.Add(rowShared6);
                    var row21shared = new RowDoc();
                    row21shared.AccDocumentID = docid;
                    row21shared.CodingID = 10304;
                    row21shared.Count = null;
                    row21shared.DebtorAmount =
                        decimal.Parse(item.Price.ToString());
                    row21shared.CreditorAmount = null;
                    row21shared.Description = string.Format(Lang.ChangLanguage("FixedText.ChequeOurselvesBackNo", "برگشت چک خودمان به شماره") + " {0} " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " {1}", checkid != null ? checkid.Check_SerialID : "", checkid != null && checkid.Check_CalendarDate.HasValue ? checkid.Check_CalendarDate.Value.Date.ToString() : "");
                    row21shared.Row = null;
                    lstrowdoc.Add(row21shared);
                    // The document uses refer id 27, id docid and Number perid.
                    var lstAccDoc = new AccountingDataContext.AccountingDocument();
                    lstAccDoc.AccountingDocument_Number = perid;
                    lstAccDoc.AccountingDocument_ReferID = 27;
                    lstAccDoc.AccountingDocument_IDCode = docid;
                    lstAccDoc.AccountingDocument_Recycle = false;
                    lstAccDoc.AccountingDocument_DateDoc =
                        DateTimeConvert(item.Date.ToString());
                    lstAccDoc.AccountingDocument_DateSet = DateTime.Now;
                    lstAccDoc.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                    lstAccDoc.AccountingDocument_ID = docid;
                    lstdoc.Add(lstAccDoc);

                    #endregion

                }
                #endregion


                #region extra loop for Cheque_Bargashti_Chekhay_Kharjshode => true

                // Code 33 rows are handled last. Unlike code 32, a row without a matching cheque
                // is dropped before it takes an id.
                var lstchq = (from w in lstnew
                              where w.Atf == 33
                              select w).ToList();

                foreach (var item in lstchq)
                {
                    var checkid = (from w in lstAllcheck7
                                   where w.Check_SerialID == item.Tedad.ToString()
                                   select w).FirstOrDefault();
                    // A row whose cheque is not found is skipped before the counters move.
                    if (checkid == null)
                        continue;
                    // The counters are raised only once the cheque is known, so a skipped row
                    // leaves no gap in the numbering.
                    perid = perid + 1;
                    docid = docid + 1;
                    long? codingchk = 0;
                    // The customer is found by customer code. An unknown code gives the
                    // performance row customer id 0.
                    var person = (from c in lstCustomerAsan7
                                  where c.Customer_CustomerCode == item.PersonID
                                  select c).FirstOrDefault();
                    if (person != null)
                    {
                        codingchk = person.Customer_Coding.Value;
                    }

                    #region chanceperformance

                    // The performance uses refer id 26 and no bank. Its customer is the person
                    // matched by code, not the cheque's own customer.
                    var cheqPerf = new AccountingDataContext.CheckPerformance();
                    cheqPerf.CheckPerformance_CheckID = checkid.Check_ID;
                    cheqPerf.CheckPerformance_AccountingDocID = docid;
                    cheqPerf.CheckPerformance_ReferID = 26;
                    cheqPerf.CheckPerformance_PerformanceDate = DateTimeConvert(item.Date.ToString());
                    cheqPerf.CheckPerformance_DateSet = DateTime.Now;
                    cheqPerf.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                    cheqPerf.CheckPerformance_Recycle = false;
                    cheqPerf.CheckPerformance_CustomerID = person != null ? person.Customer_ID : 0;
                    cheqPerf.CheckPerformance_BankID = null;
                    lstperf.Add(cheqPerf);

                    #endregion


                    #region Line Cheque_Bargashti_Chekhay_Kharjshode

                    var rowShared6 = new RowDoc();
                    rowShared6.AccDocumentID = docid;
                    // This passes the nullable coding as it is, so a customer without a coding
                    // leaves this row's coding null. An unknown customer posts this row to coding 0.
                    rowShared6.CodingID = person != null ? person.Customer_Coding : 0;
                    rowShared6.Count = null;
                    rowShared6.DebtorAmount = null;
                    rowShared6.CreditorAmount =
                        decimal.Parse(item.Price.ToString());
                    rowShared6.Description = string.Format(Lang.ChangLanguage("FixedText.BackChequeSpendNumbers", "برگشت چک خرج شده به شماره") + " {0} " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " {1}", checkid.Check_SerialID, checkid.Check_CalendarDate.HasValue ? checkid.Check_CalendarDate.Value.Date.ToString() : "");
                    rowShared6.Row = null;
                    lstrowdoc.Add(rowShared6);
                    var row21shared = new RowDoc();
                    row21shared.AccDocumentID = docid;
                    // The customer's coding is credited above, and coding 10303 is debited here
                    // with the same Price.
                    row21shared.CodingID = 10303;
                    row21shared.Count = null;
                    row21shared.DebtorAmount =
                        decimal.Parse(item.Price.ToString());
                    row21shared.CreditorAmount = null;
                    row21shared.Description = string.Format(Lang.ChangLanguage("FixedText.BackChequeSpendNumbers", "برگشت چک خرج شده به شماره") + " {0} " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " {1}", checkid.Check_SerialID, checkid.Check_CalendarDate.HasValue ? checkid.Check_CalendarDate.Value.Date.ToString() : "");
                    row21shared.Row = null;
                    lstrowdoc.Add(row21shared);
                    // The first document for this row uses refer id 26.
                    var lstAccDoc = new AccountingDataContext.AccountingDocument();
                    lstAccDoc.AccountingDocument_Number = perid;
                    lstAccDoc.AccountingDocument_ReferID = 26;
                    lstAccDoc.AccountingDocument_IDCode = docid;
                    lstAccDoc.AccountingDocument_Recycle = false;
                    lstAccDoc.AccountingDocument_DateDoc =
                        DateTimeConvert(item.Date.ToString());
                    lstAccDoc.AccountingDocument_DateSet = DateTime.Now;
                    lstAccDoc.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                    lstAccDoc.AccountingDocument_ID = docid;
                    lstdoc.Add(lstAccDoc);

                    long? codingCustomer = null;
                    // The second document again depends on a code 34 row with the same Tedad.
                    // Unlike codes 56 and 55, its customer is found from that code 34 row's
                    // PersonID by customer code, not from the cheque's Customer_ID.
                    var lstrzroz = (from w in lstnew
                                    where w.Tedad == item.Tedad &&
                                          w.Atf == 34
                                    select w).FirstOrDefault();
                    if (lstrzroz != null)
                    {
                        var ch = (from ch2 in lstCustomerAsan7 where ch2.Customer_CustomerCode == lstrzroz.PersonID select ch2).FirstOrDefault();
                        if (ch != null)
                        { 
                        // Customer_Coding.Value throws if the found customer has no coding, and
                        // the outer catch then ends the run.
                        codingCustomer = ch.Customer_Coding.Value;
                        }
                    }


                    #region Bargashti chequekharj shode

                    if (codingCustomer != null)
                    {
                        // As in the main loop, the second document takes fresh counters after the
                        // first is complete. With docid 300 on entry, the first document is 300
                        // and this one is 301.
                        perid = perid + 1;
                        docid = docid + 1;

                        #region chanceperformance

                        // This performance uses refer id 21, no bank, and the cheque's own
                        // customer id.
                        var cheqPerf1 = new AccountingDataContext.CheckPerformance();
                        cheqPerf1.CheckPerformance_CheckID = checkid.Check_ID;
                        cheqPerf1.CheckPerformance_AccountingDocID = docid;
                        cheqPerf1.CheckPerformance_ReferID = 21;
                        cheqPerf1.CheckPerformance_PerformanceDate =
                            DateTimeConvert(item.Date.ToString());
                        cheqPerf1.CheckPerformance_DateSet = DateTime.Now;
                        cheqPerf1.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                        cheqPerf1.CheckPerformance_Recycle = false;
                        cheqPerf1.CheckPerformance_CustomerID = checkid.Check_CustomerID;
                        cheqPerf1.CheckPerformance_BankID = null;
                        lstperf.Add(cheqPerf1);

                        // The rows credit coding 10303 and debit the coding of the customer found
                        // through the code 34 row.
                        var rowShared1 = new RowDoc();
                        rowShared1.AccDocumentID = docid;
                        rowShared1.CodingID = 10303;
                        rowShared1.Count = null;
                        rowShared1.DebtorAmount = null;
                        rowShared1.CreditorAmount =
                            decimal.Parse(item.Price.ToString());
                        rowShared1.Description = "";
                        rowShared1.Row = null;
                        lstrowdoc.Add(rowShared1);

                        var row21shared1 = new RowDoc();
                        row21shared1.AccDocumentID = docid;
                        row21shared1.CodingID = codingCustomer;
                        row21shared1.Count = null;
                        row21shared1.DebtorAmount =
                            decimal.Parse(item.Price.ToString());
                        row21shared1.CreditorAmount = null;
                        row21shared1.Description = "";
                        lstrowdoc.Add(row21shared1);

                        // The second document carries refer id 21 and the raised counters.
                        var lstAccDoc11 = new AccountingDataContext.AccountingDocument();
                        lstAccDoc11.AccountingDocument_Number = perid;
                        lstAccDoc11.AccountingDocument_ReferID = 21;
                        lstAccDoc11.AccountingDocument_IDCode = docid;
                        lstAccDoc11.AccountingDocument_Recycle = false;
                        lstAccDoc11.AccountingDocument_DateDoc =
                            DateTimeConvert(item.Date.ToString());
                        lstAccDoc11.AccountingDocument_DateSet = DateTime.Now;
                        lstAccDoc11.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                        lstAccDoc11.AccountingDocument_ID = docid;
                        lstdoc.Add(lstAccDoc11);

                        #endregion


                    }

                    #endregion



                    #endregion


                }
                #endregion


                #region Save To DataBase and Convert To AsanCheck7
                // Documents are inserted before their rows, and bank operations before checks,
                // performances and bank operation details, all through the same connection object.
                // No transaction is opened in this method. If one insert throws, the earlier ones
                // have already run and the later ones, including ConvertBankOp, are skipped.
                InsertFactorDocument(lstdoc, myConnection);
                InsertFactorDocumentdetail(lstrowdoc, myConnection);
                InsertBulkBankOperation(lstbankop, myConnection);
                InsertBulkCheck(lstchk, myConnection);
                InsertBulkCheckPerformanc(lstperf, myConnection);
                InsertBulkBankOperationdetail(lstbankopdet, myConnection);
                // ConvertBankOp is called only after every insert call has returned.
                ConvertBankOp();
                #endregion

                // The status text box is set to "0" only when the whole try block finished without
                // an exception.
                txbproductEndstatus.Text = "0";
            }
            catch (Exception ex)
            {
                // Any exception from the loops or the saves goes to the shared handler with an
                // empty message, and the method then returns normally. The status text is left
                // unchanged in that case.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            #endregion

            #endregion
        }
        
    }
}
