/*
 * Converts cheque history from the older data set into cheque performances, bank operations and
 * two-row accounting documents for the newer one, and offers several repair routines over stored
 * cheque data. ConvertCheque stores the calling control and hands off to ConvertCheckOperation.
 * That method reads the current maximum ids, walks cheque rows grouped by serial in date order,
 * then walks the returned-cheque rows, builds everything in memory and passes it to
 * UpdateChequeConvert in one call. The id counters are instance fields reset at the start of each
 * conversion, and every record built refers to the others through them. TarmimCheque,
 * TarmimDateCheque, TarmimBankOperationDetail and TarmimDescriptionAccountingReturnCheque each
 * work on stored data on their own and report failures through ClassExceptions.exeption instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DataBase;
using System.Data.SqlClient;
using SharedDLL.fld_Control;
using Asan;
using System.Windows.Controls;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using System.Windows;
using SharedDLL.DocumentEngine;
using SharedDLL.AsanMessageBox;
using System.Data.Linq;
using SharedDLL.DatabaseContext;

namespace Design.ConvertAsan6ToAsan7.ConvertClass
{
     /// <summary>
     /// Holds the id counters, the calendar and the saving control that the conversion methods
     /// share. An instance keeps its counter values between calls, but ConvertCheckOperation
     /// reloads them from the database before it uses them.
     /// </summary>
     public  class csChequeOperationConvert
    {

        #region param

        /// <summary>
        /// Looks up the description texts by key; every non-empty document row description in the
        /// conversion is built from its results.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Starts at the largest stored accounting document id and is increased before each new
        /// document. Its current value is therefore the id of the document being built, and
        /// performances and rows point to that document through it.
        /// </summary>
        int IdStartDocument = 0;
        int IdStartRecivePay = 0;
        int IdStartcheck = 0;
        /// <summary>
        /// Starts at the largest stored bank operation id and moves only for Atf 50 and 51 rows.
        /// Each BankOperationDetail takes its current value as its bank operation id.
        /// </summary>
        int IdBankOperationStart = 0;
        /// <summary>
        /// Starts at the largest stored cheque performance id and moves together with
        /// IdStartDocument. Its value is also written as the accounting document number.
        /// </summary>
        int IdcheckPerformancStart = 0;
        /// <summary>
        /// Passed to the DateTime constructor in DateTimeConvert, so the parsed year, month and day
        /// are read as Persian calendar values and turned into an ordinary DateTime.
        /// </summary>
        FarsiLibrary.Utils.PersianCalendar pcal = new FarsiLibrary.Utils.PersianCalendar();
        #endregion param
        /// <summary>
        /// ConvertCheque sets this before it calls ConvertCheckOperation, which needs it for the
        /// final save through UpdateChequeConvert.
        /// </summary>
        UcSyncAsanOldToNew ucasanconvert;

        /// <summary>
        /// Parses a stored date string of six digits (yymmdd, with the year read as 13yy) or eight
        /// digits (yyyymmdd) as a Persian calendar date. For example, "970105" becomes year 1397,
        /// month 1, day 5, and "13970105" gives the same date. Any other length returns the default
        /// DateTime, 0001-01-01, not null. Non-digit text makes int.Parse throw.
        /// </summary>
        DateTime? DateTimeConvert(string _datetimest)
        {
            DateTime? _Datetime = new DateTime();

            if (_datetimest.Length == 6)
            {


                // Day 30 of month 12 exists only in leap years of the Persian calendar. So
                // "971230" becomes "971229", which keeps the DateTime constructor from throwing in
                // non-leap years. Only the six-digit form gets this change.
                if (_datetimest.Substring(2) == "1230")
                {
                    _datetimest = _datetimest.Substring(0, 2) + "1229";
                }
                // The two-digit year is prefixed with "13", so "97" becomes 1397; a six-digit date
                // can only express years 1300 to 1399.
                _Datetime = new DateTime(int.Parse("13" + _datetimest.Substring(0, 2)),
                    int.Parse(_datetimest.Substring(2, 2)),
                    int.Parse(_datetimest.Substring(4, 2)), pcal);
            }
            else if (_datetimest.Length == 8)
            {
                // Eight digits are split 4-2-2 with no year or day adjustment, e.g. "14010720"
                // gives year 1401, month 7, day 20.
                _Datetime = new DateTime(int.Parse(_datetimest.Substring(0, 4)),
                      int.Parse(_datetimest.Substring(4, 2)),
                      int.Parse(_datetimest.Substring(6, 2)), pcal);
            }
            // Every path returns a non-null value, so callers use .Value without a null check.
            return _Datetime;
        }

        /// <summary>
        /// Public entry point for the cheque conversion. It stores the control that performs the
        /// save and then runs ConvertCheckOperation. Because every exception is caught and
        /// reported, the caller never learns of a failure through an exception.
        /// </summary>
        public void ConvertCheque(UcSyncAsanOldToNew _ucasanconvert,
            List<Asan.RoznameBank> lstroznamebankasn6,
             List<Check> lstAllcheck7,
                List<Asan.Rozname> lstRozname,
                List<Customer> lstCustomerAsan7,
            UcProgressbar pb)
        {
            try
            {
                // Must be set before ConvertCheckOperation runs, because that method's final save
                // goes through this control.
                this.ucasanconvert = _ucasanconvert;
                ConvertCheckOperation(lstroznamebankasn6,
               lstAllcheck7,
             lstRozname,
               lstCustomerAsan7,
                pb);


            }
            catch (Exception ex)
            {
                // Exceptions thrown in ConvertCheckOperation before its own try are reported here.
                // These include the database reads and the max-id procedure calls.
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Builds all records in memory and saves them in one call at the end. It runs in three
        /// passes: first the per-cheque history rows of Atf 50, 51, 53, 55, 56 and 59, then Atf 32
        /// rows, then Atf 33 rows. Each pass creates accounting documents of exactly two rows, one
        /// debtor and one creditor of the same Price, each with a matching CheckPerformance. Atf 50
        /// and 51 also add a bank operation. An exception inside the main try is reported, and
        /// nothing from this run reaches UpdateChequeConvert.
        /// </summary>
        private void ConvertCheckOperation(

             List<Asan.RoznameBank> lstroznamebankasn6,
             List<Check> lstAllcheck7,
                List<Asan.Rozname> lstRozname,
                List<Customer> lstCustomerAsan7,
            UcProgressbar pb)

        {
            pb.SetProgress(1, "آغاز عملیات دریافت چک ها از آسان 6", false);

            // Keeps only the six kinds of movement handled in the first pass and groups them by
            // cheque number, so each group is the whole history of one cheque. Rows with any other
            // Atf value are not used in this pass.
            var chknumberlist = lstroznamebankasn6.Where(w => w.Atf == 53 ||
                w.Atf == 55 || w.Atf == 51 || w.Atf == 50 || w.Atf == 56 || w.Atf == 59).GroupBy(ch => ch.chequeNumber).Select(sd => new
                {
                    chnum = sd.Key,
                    sd = sd
                }).ToList();

            // Atf 32 and 33 rows feed the second and third passes. Atf 34 rows are searched to
            // decide whether a follow-up document is added.
            var arzRozname = lstRozname.Where(w => w.Atf == 32 || w.Atf == 33 || w.Atf == 34).ToList();
            // The cheque list is read from the database here, replacing the argument's value;
            // every serial lookup below uses this list.
            lstAllcheck7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Checks.ToList();
            // Banks are later matched by Bank_Address against the row's AnbarID as text. The
            // matched bank's Bank_Coding becomes the account of one document row.
            var banksasan7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();

            // Each counter starts at the maximum id its stored procedure reports, or at 0 when
            // that maximum is null. The loops add 1 before use, so with a maximum document id of
            // 100 the first document built here is 101.
            IdStartDocument = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentMaxId().FirstOrDefault().maxId??0;
            IdBankOperationStart = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_BankOperationeMaxId().FirstOrDefault().maxId??0;
            IdcheckPerformancStart = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_ChequePerformanceMaxId().FirstOrDefault().maxId??0 ;
         
            
            // These lists collect everything built below and are handed together to
            // UpdateChequeConvert; nothing is written before that call.
            var lstBankOperation = new List<BankOperation>();
            var lstBankOperationDetail = new List<BankOperationDetail>();
            var lstCheckPerformance = new List<CheckPerformance>();
            var lstcheck = new List<Check>();
            var lstDocument = new List<RowDoc>();
            var lstAccountingDocument = new List<AccountingDocument>();
            // The connection only receives its connection string here and is passed to the save
            // call without being opened in this method.
            SqlConnection sqlConnection1 = new SqlConnection();
            sqlConnection1.ConnectionString = ClassDataBaseAsan7.ConnectionString;


            try
            {
                pb.SetProgress(1, "تبدیل  چک ها از آسان 6 به آسان 7", false);
                ///check
                foreach (var chkr6 in chknumberlist)
                {
                    // The cheque is looked up by serial text. When several cheques share a serial,
                    // the first one wins. When none matches, the cheque's rows are skipped.
                    var query_Check = lstAllcheck7.Where(w => w.Check_SerialID == chkr6.chnum.ToString()).FirstOrDefault();
                    if (query_Check == null) continue;
                    // Sorting by converted date puts each cheque's movements in time order, so
                    // their ids and document numbers rise with the date. A date string of
                    // unexpected length converts to 0001-01-01 and sorts first.
                    var lstchequr6item = chkr6.sd.OrderBy(w => this.DateTimeConvert(w.Date.ToString()).Value.Date).ToList();
                    foreach (var itemch in lstchequr6item)
                    {

                        // The document and performance counters move once per source row,
                        // whichever branch runs. The bank operation counter moves only for kinds
                        // that add a BankOperation. Branches that add a
                        // follow-up document advance the document and performance counters a
                        // second time.
                        IdcheckPerformancStart += 1;
                        IdStartDocument += 1;
                        // Worked numbers: start from document 100, performance 40 and bank
                        // operation 7. An Atf 50 row then gets performance 41, document 101 and
                        // bank operation 8. A following Atf 56 row that has a follow-up gets 42
                        // and 102 for its first document and 43 and 103 for the follow-up.
                        if (itemch.Atf == 50 || itemch.Atf == 51) IdBankOperationStart += 1;
                        // The customer is matched by customer code against the row's PersonID.
                        // Only its name is used, in the Atf 50 descriptions, and a missing
                        // customer leaves that part of the text empty.
                        var queryCustomer7 = lstCustomerAsan7.Where(w => w.Customer_CustomerCode == itemch.PersonID).FirstOrDefault();
                        #region Vosoli
                        if (itemch.Atf == 50) //Vosoli
                        {

                            // The bank is found by comparing Bank_Address with AnbarID as text.
                            // When none matches, Coding_Customer stays 0 and the debtor row below
                            // is posted to coding 0.
                            var queryBank_r6 = banksasan7.Where(b => b.Bank_Address == itemch.AnbarID.ToString()).FirstOrDefault();
                            long Coding_Customer = 0;
                            if (queryBank_r6 != null)
                            {
                                Coding_Customer = queryBank_r6.Bank_Coding.Value;
                            }
                            #region operation
                            // lstBankOperation and lstBankOperationDetail each get one entry per
                            // Atf 50 or 51 row, in the same order. The detail points to its
                            // operation only through IdBankOperationStart.
                            BankOperation Add_OperationBank = new BankOperation()
                            {
                                BankOperation_Date = this.DateTimeConvert(itemch.Date.ToString()).Value,
                                BankOperation_USID = DataBase.ClassDataBaseAsan7.USID,
                                BankOperation_DateSet = System.DateTime.Now,
                                BankOperation_RecivePaymentID = null,
                                BankOperation_Recycle = false
                            };
                            lstBankOperation.Add(Add_OperationBank);

                            // The detail amount comes from the cheque's Check_Amount, whereas the
                            // document rows below take the journal row's Price.
                            BankOperationDetail Add_OperationBankDetail = new BankOperationDetail()
                            {
                                BankOperationDetail_BankOperationID = IdBankOperationStart,
                                BankOperationDetail_Amount = query_Check.Check_Amount.Value,
                                BankOperationDetail_CustomerID = query_Check.Check_CustomerID,
                                BankOperationDetail_TransactionNumber = "",
                                BankOperationDetail_ReferID = 25,
                                BankOperationDetail_BankID = query_Check.Check_AllBankID,
                                BankOperationDetail_Description = "",
                                BankOperationDetail_checkID = query_Check.Check_ID

                            };
                            lstBankOperationDetail.Add(Add_OperationBankDetail);
                            #endregion operation

                            // Links the cheque to the document built just below through
                            // IdStartDocument, and records the cheque's Check_Recipient as the
                            // bank.
                            CheckPerformance AddCheckPerformance = new CheckPerformance()
                            {
                                CheckPerformance_CheckID = query_Check.Check_ID,
                                CheckPerformance_AccountingDocID = IdStartDocument,
                                CheckPerformance_ReferID = 25,
                                CheckPerformance_PerformanceDate = this.DateTimeConvert(itemch.Date.ToString()),
                                CheckPerformance_DateSet = System.DateTime.Now,
                                CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID,
                                CheckPerformance_Recycle = false,
                                CheckPerformance_CustomerID = query_Check.Check_CustomerID,
                                CheckPerformance_BankID = query_Check.Check_Recipient
                            };
                            lstCheckPerformance.Add(AddCheckPerformance);

                            // A creditor row on coding 10301 and a debtor row on the matched
                            // bank's coding, both for the row's Price, so the document balances.
                            // For example, a Price of 2500000 gives 2500000 credit on 10301 and
                            // 2500000 debit on the bank coding.
                            var rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = IdStartDocument;
                            rowdoc.CodingID = 10301;
                            rowdoc.Count = null;
                            rowdoc.DebtorAmount = null;
                            rowdoc.CreditorAmount = decimal.Parse(itemch.Price.ToString());
                            // The description joins the two looked-up texts and puts the
                            // customer's name in {0} and the cheque serial in {1}.
                            rowdoc.Description = string.Format(Lang.ChangLanguage("FixedText.ProceedsFromCheque", "بابت وصولی چک") + " {0} " + Lang.ChangLanguage("FixedText.BeNumber", "به شماره") + " {1}",
                                queryCustomer7 != null ? queryCustomer7.Customer_Name + " " + queryCustomer7.Customer_family : "", query_Check.Check_SerialID);
                            rowdoc.Row = null;
                            lstDocument.Add(rowdoc);

                            var rowdoc1 = new RowDoc();
                            rowdoc1.AccDocumentID = IdStartDocument;
                            rowdoc1.CodingID = Coding_Customer;
                            rowdoc1.Count = null;
                            rowdoc1.DebtorAmount = decimal.Parse(itemch.Price.ToString());
                            rowdoc1.CreditorAmount = null;
                            rowdoc1.Description = string.Format(Lang.ChangLanguage("FixedText.ProceedsFromCheque", "بابت وصولی چک") + " {0} " + Lang.ChangLanguage("FixedText.BeNumber", "به شماره") + " {1}",
                                queryCustomer7 != null ? queryCustomer7.Customer_Name + " " + queryCustomer7.Customer_family : "", query_Check.Check_SerialID);
                            lstDocument.Add(rowdoc1);
                            // The document takes IdStartDocument as both its id and its IDCode,
                            // and the performance counter as its Number. Every branch below
                            // repeats this pattern.
                            var accountingdocument = new AccountingDocument();
                            accountingdocument.AccountingDocument_Number = IdcheckPerformancStart;
                            accountingdocument.AccountingDocument_ReferID = 25;
                            accountingdocument.AccountingDocument_IDCode = IdStartDocument;
                            accountingdocument.AccountingDocument_Recycle = false;
                            accountingdocument.AccountingDocument_DateDoc = DateTimeConvert(itemch.Date.ToString());
                            accountingdocument.AccountingDocument_DateSet = System.DateTime.Now;
                            accountingdocument.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            accountingdocument.AccountingDocument_ID = IdStartDocument;
                            lstAccountingDocument.Add(accountingdocument);
                        }
                        else if (itemch.Atf == 51) //Pardakht
                        {

                            // Same shape as the Atf 50 branch, with ReferID 24 in place of 25. The
                            // sides are swapped: debit on coding 10302 and credit on the bank
                            // coding. The performance records Check_AllBankID instead of
                            // Check_Recipient.
                            long Coding_Customer = 0;

                            // As in the Atf 50 branch, when no bank matches, the creditor row goes
                            // to coding 0.
                            var queryBank_r6 = banksasan7.Where(b => b.Bank_Address == itemch.AnbarID.ToString()).FirstOrDefault();
                            if (queryBank_r6 != null)
                            {
                                Coding_Customer = queryBank_r6.Bank_Coding.Value;
                            }

                            #region operation
                            BankOperation Add_OperationBank = new BankOperation()
                            {
                                BankOperation_Date = this.DateTimeConvert(itemch.Date.ToString()).Value,
                                BankOperation_USID = DataBase.ClassDataBaseAsan7.USID,
                                BankOperation_DateSet = System.DateTime.Now,
                                BankOperation_RecivePaymentID = null,
                                BankOperation_Recycle = false
                            };
                            lstBankOperation.Add(Add_OperationBank);
                            BankOperationDetail Add_OperationBankDetail = new BankOperationDetail()
                            {
                                BankOperationDetail_BankOperationID = IdBankOperationStart,
                                BankOperationDetail_Amount = query_Check.Check_Amount.Value,
                                BankOperationDetail_CustomerID = query_Check.Check_CustomerID,
                                BankOperationDetail_TransactionNumber = "",
                                BankOperationDetail_ReferID = 24,
                                BankOperationDetail_BankID = query_Check.Check_AllBankID,
                                BankOperationDetail_Description = "",
                                BankOperationDetail_checkID = query_Check.Check_ID
                            };
                            lstBankOperationDetail.Add(Add_OperationBankDetail);
                            #endregion operation

                            CheckPerformance AddCheckPerformance = new CheckPerformance()
                            {
                                CheckPerformance_CheckID = query_Check.Check_ID,
                                CheckPerformance_AccountingDocID = IdStartDocument,
                                CheckPerformance_ReferID = 24,
                                CheckPerformance_PerformanceDate = this.DateTimeConvert(itemch.Date.ToString()),
                                CheckPerformance_DateSet = System.DateTime.Now,
                                CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID,
                                CheckPerformance_Recycle = false,
                                CheckPerformance_CustomerID = query_Check.Check_CustomerID,
                                CheckPerformance_BankID = query_Check.Check_AllBankID
                            };
                            lstCheckPerformance.Add(AddCheckPerformance);

                            // Both rows carry the same text followed by the cheque serial, and
                            // both are for the row's Price.
                            var rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = IdStartDocument;
                            rowdoc.CodingID = 10302;
                            rowdoc.DebtorAmount = decimal.Parse(itemch.Price.ToString());
                            rowdoc.CreditorAmount = null;
                            rowdoc.Description = Lang.ChangLanguage("FixedText.ChequePassTheNo", "پاس کردن چک خودمان به شماره")
                                + " " + query_Check.Check_SerialID;
                            lstDocument.Add(rowdoc);

                            var rowdoc1 = new RowDoc();
                            rowdoc1.AccDocumentID = IdStartDocument;
                            rowdoc1.CodingID = Coding_Customer;
                            rowdoc1.DebtorAmount = null;
                            rowdoc1.CreditorAmount = decimal.Parse(itemch.Price.ToString());
                            rowdoc1.Description = Lang.ChangLanguage("FixedText.ChequePassTheNo", "پاس کردن چک خودمان به شماره")
                                + " " + query_Check.Check_SerialID;
                            lstDocument.Add(rowdoc1);
                            var accountingdocument = new AccountingDocument();
                            accountingdocument.AccountingDocument_Number = IdcheckPerformancStart;
                            accountingdocument.AccountingDocument_ReferID = 24;
                            accountingdocument.AccountingDocument_IDCode = IdStartDocument;
                            accountingdocument.AccountingDocument_Recycle = false;
                            accountingdocument.AccountingDocument_DateDoc = DateTimeConvert(itemch.Date.ToString());
                            accountingdocument.AccountingDocument_DateSet = System.DateTime.Now;
                            accountingdocument.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            accountingdocument.AccountingDocument_ID = IdStartDocument;
                            lstAccountingDocument.Add(accountingdocument);
                        }
                        #endregion Pardakht
                        #region Modat
                        else if (itemch.Atf == 56) //modatDap
                        {
                            // Atf 56 builds a ReferID 26 performance and document (credit 10301,
                            // debit 10303). A second ReferID 21 document follows when a matching
                            // Atf 34 row and the cheque's customer are both found; it moves the
                            // amount from 10303 to the customer's coding.
                            int CustomerID = 0;
                            int? BankID = null;

                            long? Coding_Person7 = null;
                            long Coding_Bank = 0;

                            // query_Check is never null here: a cheque that was not found is
                            // skipped above, before its rows.
                            CustomerID = query_Check.Check_CustomerID.Value;
                            BankID = query_Check.Check_Recipient;
                            var queryBank_r6 = banksasan7.Where(b => b.Bank_Address == itemch.AnbarID.ToString()).FirstOrDefault();
                            if (queryBank_r6 != null)
                            {
                                Coding_Bank = queryBank_r6.Bank_Coding.Value;
                            }


                            #region Bank
                            // The return date is written onto the loaded cheque entity itself;
                            // nowhere else in the conversion is Check_ReturnsDate set.
                            query_Check.Check_ReturnsDate = DateTimeConvert(itemch.Date.ToString());
                            BankID = query_Check.Check_CustomerID.Value;
                            #endregion Bank

                            #region  checkPerformance
                            // Uses IdStartDocument before the possible follow-up moves it, so this
                            // performance and the next two rows belong to the first document.
                            CheckPerformance AddCheckPerformance = new CheckPerformance()
                            {
                                CheckPerformance_CheckID = query_Check.Check_ID,
                                CheckPerformance_AccountingDocID = IdStartDocument,
                                CheckPerformance_ReferID = 26,
                                CheckPerformance_PerformanceDate = this.DateTimeConvert(itemch.Date.ToString()),
                                CheckPerformance_DateSet = System.DateTime.Now,
                                CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID,
                                CheckPerformance_Recycle = false,
                                CheckPerformance_CustomerID = query_Check.Check_CustomerID,
                                CheckPerformance_BankID = query_Check.Check_Recipient
                            };
                            lstCheckPerformance.Add(AddCheckPerformance);
                            #endregion  checkPerformance

                            #region Document
                            // Credit 10301 and debit 10303, both for the row's Price and with
                            // empty descriptions.
                            var rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = IdStartDocument;
                            rowdoc.CodingID = 10301;
                            rowdoc.Count = null;
                            rowdoc.DebtorAmount = null;
                            rowdoc.CreditorAmount = decimal.Parse(itemch.Price.ToString());
                            rowdoc.Description = "";
                            rowdoc.Row = null;
                            lstDocument.Add(rowdoc);

                            var rowdoc1 = new RowDoc();
                            rowdoc1.AccDocumentID = IdStartDocument;
                            rowdoc1.CodingID = 10303;
                            rowdoc1.Count = null;
                            rowdoc1.DebtorAmount = decimal.Parse(itemch.Price.ToString());
                            rowdoc1.CreditorAmount = null;
                            rowdoc1.Description = "";
                            lstDocument.Add(rowdoc1);

                            var accountingdocument = new AccountingDocument();
                            accountingdocument.AccountingDocument_Number = IdcheckPerformancStart;
                            accountingdocument.AccountingDocument_ReferID = 26; //modatdaar
                            accountingdocument.AccountingDocument_IDCode = IdStartDocument;
                            accountingdocument.AccountingDocument_Recycle = false;
                            accountingdocument.AccountingDocument_DateDoc = DateTimeConvert(itemch.Date.ToString());
                            accountingdocument.AccountingDocument_DateSet = System.DateTime.Now;
                            accountingdocument.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            accountingdocument.AccountingDocument_ID = IdStartDocument;
                            lstAccountingDocument.Add(accountingdocument);
                            #endregion Document

                            // This customer is found by id from the cheque, not by code from the
                            // journal row as at the top of the loop.
                            var query_Customer7 = lstCustomerAsan7.Where(c => c.Customer_ID == query_Check.Check_CustomerID).FirstOrDefault();
                            // Atf 34 rows are matched on Tedad equal to this row's cheque number,
                            // and the first match decides. The follow-up is added only when both
                            // this row and the cheque's customer are found.
                            var queryrozname_r6 = arzRozname.Where(w => w.Tedad == itemch.chequeNumber
                                && w.Atf == 34).FirstOrDefault();
                            if (queryrozname_r6 != null)
                            {
                                if (query_Customer7 != null)
                                {
                                    Coding_Person7 = query_Customer7.Customer_Coding.Value;
                                }
                            }
                            if (Coding_Person7 != null)
                            {

                                // The follow-up takes the next performance and document ids, e.g.
                                // 43 and 103 when the first document was 102. Later rows of this
                                // cheque continue counting from there.
                                IdcheckPerformancStart += 1;
                                IdStartDocument += 1;
                                // When this is a cheque's latest performance, TarmimCheque handles
                                // ReferID 21 by setting the transfer date and making the
                                // performance's customer the recipient.
                                CheckPerformance Add_CheckPerformance1 = new CheckPerformance()
                                {
                                    CheckPerformance_CheckID = query_Check.Check_ID,
                                    CheckPerformance_AccountingDocID = IdStartDocument,
                                    CheckPerformance_ReferID = 21,
                                    CheckPerformance_PerformanceDate = this.DateTimeConvert(itemch.Date.ToString()),
                                    CheckPerformance_DateSet = System.DateTime.Now,
                                    CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID,
                                    CheckPerformance_Recycle = false,
                                    CheckPerformance_CustomerID = query_Check.Check_CustomerID,
                                    CheckPerformance_BankID = null
                                };
                                lstCheckPerformance.Add(Add_CheckPerformance1);
                                #region Add_Document2
                                // Reverses the 10303 debit of the first document: credit 10303 and
                                // debit the customer's coding, for the same Price.
                                var rowdoc2 = new RowDoc();
                                rowdoc2.AccDocumentID = IdStartDocument;
                                rowdoc2.CodingID = 10303;
                                rowdoc2.DebtorAmount = null;
                                rowdoc2.CreditorAmount = decimal.Parse(itemch.Price.ToString());
                                rowdoc2.Description = "";
                                lstDocument.Add(rowdoc2);

                                var rowdoc1_2 = new RowDoc();
                                rowdoc1_2.AccDocumentID = IdStartDocument;
                                rowdoc1_2.CodingID = Coding_Person7;
                                rowdoc1_2.DebtorAmount = decimal.Parse(itemch.Price.ToString());
                                rowdoc1_2.CreditorAmount = null;
                                rowdoc1_2.Description = "";
                                lstDocument.Add(rowdoc1_2);
                                var accountingdocument1 = new AccountingDocument();
                                accountingdocument1.AccountingDocument_Number = IdcheckPerformancStart;
                                accountingdocument1.AccountingDocument_ReferID = 21; // moshtarimodat
                                accountingdocument1.AccountingDocument_IDCode = IdStartDocument;
                                accountingdocument1.AccountingDocument_Recycle = false;
                                accountingdocument1.AccountingDocument_DateDoc = DateTimeConvert(itemch.Date.ToString());
                                accountingdocument1.AccountingDocument_DateSet = System.DateTime.Now;
                                accountingdocument1.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                                accountingdocument1.AccountingDocument_ID = IdStartDocument;
                                lstAccountingDocument.Add(accountingdocument1);
                                #endregion Add_Document2
                            }
                        }
                        #endregion Modat
                        #region vosooli ba hesab
                        else if (itemch.Atf == 53) //VosoliCh
                        {
                            SharedDLL.DocumentEngine.Asnad Add_Asnad = new SharedDLL.DocumentEngine.Asnad();
                            Add_Asnad.Amount = query_Check.Check_Amount;
                            Add_Asnad.CheckNumber = query_Check.Check_SerialID;
                            Add_Asnad.CheckID = query_Check.Check_ID;

                            // Atf 53 builds a single ReferID 23 document with credit 10302 and
                            // debit 10301. The bank is matched the same way as for Atf 50 and 51,
                            // and when found it becomes the cheque's recipient.
                            var queryBank_asn6 = banksasan7.Where(w => w.Bank_Address == itemch.AnbarID.ToString()).FirstOrDefault();
                            // When no bank matches the warehouse id, the recipient is left as it
                            // was and the performance below gets bank 0.
                            if (queryBank_asn6 != null) query_Check.Check_Recipient = queryBank_asn6.Bank_ID;

                            #region CheckPerformance

                            // When this is the cheque's latest performance, TarmimCheque copies
                            // CheckPerformance_BankID of a ReferID 23 performance back into
                            // Check_Recipient.
                            CheckPerformance AddCheckPerformance = new CheckPerformance()
                            {
                                CheckPerformance_CheckID = query_Check.Check_ID,
                                CheckPerformance_AccountingDocID = IdStartDocument,
                                CheckPerformance_ReferID = 23,// daryaftechequBehesab
                                CheckPerformance_PerformanceDate = this.DateTimeConvert(itemch.Date.ToString()),
                                CheckPerformance_DateSet = System.DateTime.Now,
                                CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID,
                                CheckPerformance_Recycle = false,
                                CheckPerformance_CustomerID = query_Check.Check_CustomerID,
                                CheckPerformance_BankID = queryBank_asn6 != null ? queryBank_asn6.Bank_ID : 0
                            };
                            lstCheckPerformance.Add(AddCheckPerformance);
                            #endregion CheckPerformance

                            #region DocumentRow
                            var rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = IdStartDocument;
                            rowdoc.CodingID = 10302;
                            rowdoc.DebtorAmount = null;
                            rowdoc.CreditorAmount = decimal.Parse(itemch.Price.ToString());
                            // The description is first built with {0} and {1} placeholders. The
                            // next line fills them with the serial and the converted date.
                            rowdoc.Description = Lang.ChangLanguage("FixedText.IntoAccountChequeNo", "به حساب گذاشتن چک شماره") + " {0} " +
                                Lang.ChangLanguage("FixedText.InDate", "در تاریخ") + " {1}";

                            rowdoc.Description = string.Format(rowdoc.Description, query_Check.Check_SerialID, DateTimeConvert(itemch.Date.ToString()).Value.Date);
                            lstDocument.Add(rowdoc);
                            var rowdoc1 = new RowDoc();
                            rowdoc1.AccDocumentID = IdStartDocument;
                            rowdoc1.CodingID = 10301;
                            rowdoc1.DebtorAmount = decimal.Parse(itemch.Price.ToString());
                            rowdoc1.CreditorAmount = null;
                            rowdoc1.Description = Lang.ChangLanguage("FixedText.IntoAccountChequeNo", "به حساب گذاشتن چک شماره") + " {0} " +
                               Lang.ChangLanguage("FixedText.InDate", "در تاریخ") + " {1}";
                            rowdoc1.Description = string.Format(rowdoc1.Description, query_Check.Check_SerialID, DateTimeConvert(itemch.Date.ToString()).Value.Date);
                            lstDocument.Add(rowdoc1);
                            var accountingdocument = new AccountingDocument();
                            accountingdocument.AccountingDocument_Number = IdcheckPerformancStart;
                            accountingdocument.AccountingDocument_ReferID = 23; // vosoliBack
                            accountingdocument.AccountingDocument_IDCode = IdStartDocument;
                            accountingdocument.AccountingDocument_Recycle = false;
                            accountingdocument.AccountingDocument_DateDoc = DateTimeConvert(itemch.Date.ToString());
                            accountingdocument.AccountingDocument_DateSet = System.DateTime.Now;
                            accountingdocument.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            accountingdocument.AccountingDocument_ID = IdStartDocument;
                            lstAccountingDocument.Add(accountingdocument);
                            #endregion DocumentRow
                        }
                        #endregion vosooli ba hesab
                        else if (itemch.Atf == 55) //VosoliCh Take
                        {

                            // Atf 55 builds the same records as Atf 56: a ReferID 26 document
                            // (credit 10301, debit 10303) and the optional ReferID 21 follow-up.
                            // The cheque's return date is left unchanged here.
                            long? Coding_Person7 = null;

                            var queryCustomer7_1 = lstCustomerAsan7.Where(c => c.Customer_ID == query_Check.Check_CustomerID).FirstOrDefault();
                            var queryrozname_r6 = arzRozname.Where(w => w.Tedad == itemch.chequeNumber
                                && w.Atf == 34).FirstOrDefault();
                            if (queryrozname_r6 != null)
                            {
                                if (queryCustomer7_1 != null)
                                {
                                    Coding_Person7 = queryCustomer7_1.Customer_Coding.Value;
                                }
                            }

                            #region checkperformance
                            // Built before the follow-up moves the counters, so it links to the
                            // first document.
                            CheckPerformance AddCheckPerformance = new CheckPerformance()
                            {
                                CheckPerformance_CheckID = query_Check.Check_ID,
                                CheckPerformance_AccountingDocID = IdStartDocument,
                                CheckPerformance_ReferID = 26,
                                CheckPerformance_PerformanceDate = this.DateTimeConvert(itemch.Date.ToString()),
                                CheckPerformance_DateSet = System.DateTime.Now,
                                CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID,
                                CheckPerformance_Recycle = false,
                                CheckPerformance_CustomerID = query_Check.Check_CustomerID,
                                CheckPerformance_BankID = query_Check.Check_Recipient
                            };
                            lstCheckPerformance.Add(AddCheckPerformance);
                            #endregion checkperformance

                            #region Document
                            var rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = IdStartDocument;
                            rowdoc.CodingID = 10301;
                            rowdoc.Count = null;
                            rowdoc.DebtorAmount = null;
                            rowdoc.CreditorAmount = decimal.Parse(itemch.Price.ToString());
                            rowdoc.Description = "";
                            rowdoc.Row = null;
                            lstDocument.Add(rowdoc);

                            var rowdoc1 = new RowDoc();
                            rowdoc1.AccDocumentID = IdStartDocument;
                            rowdoc1.CodingID = 10303;
                            rowdoc1.Count = null;
                            rowdoc1.DebtorAmount = decimal.Parse(itemch.Price.ToString());
                            rowdoc1.CreditorAmount = null;
                            rowdoc1.Description = "";

                            lstDocument.Add(rowdoc1);

                            var accountingdocument = new AccountingDocument();
                            accountingdocument.AccountingDocument_Number = IdcheckPerformancStart;
                            accountingdocument.AccountingDocument_ReferID = 26;
                            accountingdocument.AccountingDocument_IDCode = IdStartDocument;
                            accountingdocument.AccountingDocument_Recycle = false;
                            accountingdocument.AccountingDocument_DateDoc = DateTimeConvert(itemch.Date.ToString());
                            accountingdocument.AccountingDocument_DateSet = System.DateTime.Now;
                            accountingdocument.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            accountingdocument.AccountingDocument_ID = IdStartDocument;
                            lstAccountingDocument.Add(accountingdocument);
                            #endregion Document

                            // Same follow-up rule as for Atf 56: it needs an Atf 34 row with this
                            // cheque number and the cheque's customer.
                            if (Coding_Person7 != null)
                            {

                                IdcheckPerformancStart += 1;
                                IdStartDocument += 1;
                                CheckPerformance Add_CheckPerformance1 = new CheckPerformance()
                                {
                                    CheckPerformance_CheckID = query_Check.Check_ID,
                                    CheckPerformance_AccountingDocID = IdStartDocument,
                                    CheckPerformance_ReferID = 21,
                                    CheckPerformance_PerformanceDate = this.DateTimeConvert(itemch.Date.ToString()),
                                    CheckPerformance_DateSet = System.DateTime.Now,
                                    CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID,
                                    CheckPerformance_Recycle = false,
                                    CheckPerformance_CustomerID = query_Check.Check_CustomerID,
                                    CheckPerformance_BankID = null
                                };
                                lstCheckPerformance.Add(Add_CheckPerformance1);
                                #region Add_Document2

                                var rowdoc2 = new RowDoc();
                                rowdoc2.AccDocumentID = IdStartDocument;
                                rowdoc2.CodingID = 10303;
                                rowdoc2.Count = null;
                                rowdoc2.DebtorAmount = null;
                                rowdoc2.CreditorAmount = decimal.Parse(itemch.Price.ToString());
                                rowdoc2.Description = "";
                                rowdoc2.Row = null;
                                lstDocument.Add(rowdoc2);

                                var rowdoc1_2 = new RowDoc();
                                rowdoc1_2.AccDocumentID = IdStartDocument;
                                rowdoc1_2.CodingID = Coding_Person7;
                                rowdoc1_2.Count = null;
                                rowdoc1_2.DebtorAmount = decimal.Parse(itemch.Price.ToString());
                                rowdoc1_2.CreditorAmount = null;
                                rowdoc1_2.Description = "";

                                lstDocument.Add(rowdoc1_2);
                                var accountingdocument1 = new AccountingDocument();
                                accountingdocument1.AccountingDocument_Number = IdcheckPerformancStart;
                                accountingdocument1.AccountingDocument_ReferID = 21; // moshtarimodat
                                accountingdocument1.AccountingDocument_IDCode = IdStartDocument;
                                accountingdocument1.AccountingDocument_Recycle = false;
                                accountingdocument1.AccountingDocument_DateDoc = DateTimeConvert(itemch.Date.ToString());
                                accountingdocument1.AccountingDocument_DateSet = System.DateTime.Now;
                                accountingdocument1.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                                accountingdocument1.AccountingDocument_ID = IdStartDocument;
                                lstAccountingDocument.Add(accountingdocument1);
                                #endregion Add_Document2
                            }

                        }
                        else if (itemch.Atf == 59) //Modat ba hesab
                        {

                            // Atf 59 builds one ReferID 23 document with credit 10303 and debit
                            // 10301. IdPerson stays null, so the performance carries a null
                            // customer.
                            int? IdPerson = null;

                            var queryBank_r6 = banksasan7.Where(w => w.Bank_Address == itemch.AnbarID.ToString()).FirstOrDefault();
                            #region checkperformance
                            CheckPerformance AddCheckPerformance = new CheckPerformance()
                            {
                                CheckPerformance_CheckID = query_Check.Check_ID,
                                CheckPerformance_AccountingDocID = IdStartDocument,
                                CheckPerformance_ReferID = 23,
                                CheckPerformance_PerformanceDate = this.DateTimeConvert(itemch.Date.ToString()),
                                CheckPerformance_DateSet = System.DateTime.Now,
                                CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID,
                                CheckPerformance_Recycle = false,
                                CheckPerformance_CustomerID = IdPerson,
                                CheckPerformance_BankID = queryBank_r6 != null ? queryBank_r6.Bank_ID : 0
                            };
                            lstCheckPerformance.Add(AddCheckPerformance);
                            #endregion checkperformance

                            #region Document
                            var rowdoc1 = new RowDoc();
                            rowdoc1.AccDocumentID = IdStartDocument;
                            rowdoc1.CodingID = 10303;
                            rowdoc1.DebtorAmount = null;
                            rowdoc1.CreditorAmount = decimal.Parse(itemch.Price.ToString());
                            // The {1} slot receives Check_CalendarDate as stored; a null value
                            // formats as empty text.
                            rowdoc1.Description = string.Format(Lang.ChangLanguage("FixedText.ChequeIntoAccountNumber", "چک به حساب به شماره") +
                                " {0} " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سر رسید") + " {1}",
                                query_Check.Check_SerialID, query_Check.Check_CalendarDate
                                );

                            lstDocument.Add(rowdoc1);


                            var rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = IdStartDocument;
                            rowdoc.CodingID = 10301;
                            rowdoc.DebtorAmount = decimal.Parse(itemch.Price.ToString());
                            rowdoc.CreditorAmount = null;
                            rowdoc.Description = string.Format(Lang.ChangLanguage("FixedText.ChequeIntoAccountNumber", "چک به حساب به شماره") +
                               " {0} " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سر رسید") + " {1}",
                              query_Check.Check_SerialID, query_Check.Check_CalendarDate
                              );

                            lstDocument.Add(rowdoc);
                            var accountingdocument = new AccountingDocument();
                            accountingdocument.AccountingDocument_Number = IdcheckPerformancStart;
                            accountingdocument.AccountingDocument_ReferID = 23; // modat
                            accountingdocument.AccountingDocument_IDCode = IdStartDocument;
                            accountingdocument.AccountingDocument_Recycle = false;
                            accountingdocument.AccountingDocument_DateDoc = DateTimeConvert(itemch.Date.ToString());
                            accountingdocument.AccountingDocument_DateSet = System.DateTime.Now;
                            accountingdocument.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            accountingdocument.AccountingDocument_ID = IdStartDocument;
                            lstAccountingDocument.Add(accountingdocument);
                            #endregion Document
                        }

                    }

                }

                //برگشتی چک ما
                #region bargashti
                pb.SetProgress(1, "تبدیل برگشتی چک خودمان ", false);
                // Second pass: each Atf 32 row becomes one ReferID 27 document, with credit on the
                // cheque customer's coding and debit on 10304. This pass moves the counters before
                // looking anything up, so every Atf 32 row uses an id even when its cheque is
                // missing.
                var arrCheck = arzRozname.Where(w => w.Atf == 32).ToList();
                foreach (var itemowCh in arrCheck)
                {
                    #region checkperformance
                    IdcheckPerformancStart += 1;
                    IdStartDocument += 1;


                    // When the serial matches no cheque, the performance falls back to id 0
                    // values and the description lines below use empty text.
                    var queryCheck = lstAllcheck7.Where(w => w.Check_SerialID == itemowCh.Tedad.ToString()).FirstOrDefault();

                    int CustomerIdReceipent = 0;
                    long Coding_Customer = 0;
                    try
                    {
                        // A cheque whose Check_CustomerID is null makes .Value throw. The empty
                        // catch keeps CustomerIdReceipent at 0, and the pass goes on.
                        CustomerIdReceipent = queryCheck == null ? 0 : queryCheck.Check_CustomerID.Value;
                    }
                    catch (Exception ex)
                    {

                    }
                    // When no customer has this id, Coding_Customer stays 0 and the creditor row
                    // goes to coding 0.
                    var query_customer = lstCustomerAsan7.Where(c => c.Customer_ID == CustomerIdReceipent).FirstOrDefault();
                    if (query_customer != null)
                    {
                        Coding_Customer = query_customer.Customer_Coding.Value;
                    }
                    CheckPerformance AddCheckPerformance = new CheckPerformance()
                    {
                        CheckPerformance_CheckID = queryCheck == null ? 0 : queryCheck.Check_ID,
                        CheckPerformance_AccountingDocID = IdStartDocument,
                        CheckPerformance_ReferID = 27,
                        CheckPerformance_PerformanceDate = this.DateTimeConvert(itemowCh.Date.ToString()),
                        CheckPerformance_DateSet = System.DateTime.Now,
                        CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID,
                        CheckPerformance_Recycle = false,
                        CheckPerformance_CustomerID = CustomerIdReceipent,
                        CheckPerformance_BankID = queryCheck == null ? 0 : queryCheck.Check_AllBankID
                    };
                    lstCheckPerformance.Add(AddCheckPerformance);
                    #endregion checkperformance
                    #region Document
                    var rowdoc = new RowDoc();
                    rowdoc.AccDocumentID = IdStartDocument;
                    rowdoc.CodingID = Coding_Customer;
                    rowdoc.Count = null;
                    rowdoc.DebtorAmount = null;
                    rowdoc.CreditorAmount = decimal.Parse(itemowCh.Price.ToString());
                    // The maturity date slot gets empty text when the cheque or its
                    // Check_CalendarDate is missing.
                    rowdoc.Description = string.Format(Lang.ChangLanguage("FixedText.ChequeOurselvesBackNo", "برگشت چک خودمان به شماره") +
                        " {0} " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " {1}",
                        queryCheck == null ? "" : queryCheck.Check_SerialID, queryCheck == null || !queryCheck.Check_CalendarDate.HasValue ? "" : queryCheck.Check_CalendarDate.Value.Date.ToString());
                    rowdoc.Row = null;
                    lstDocument.Add(rowdoc);

                    var rowdoc1 = new RowDoc();
                    rowdoc1.AccDocumentID = IdStartDocument;
                    rowdoc1.CodingID = 10304;
                    rowdoc1.Count = null;
                    // The debit on 10304 for the same Price balances the customer credit above.
                    rowdoc1.DebtorAmount = decimal.Parse(itemowCh.Price.ToString());
                    rowdoc1.CreditorAmount = null;
                    rowdoc1.Description = string.Format(Lang.ChangLanguage("FixedText.ChequeOurselvesBackNo", "برگشت چک خودمان به شماره") +
                          " {0} " + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " {1}",
                           queryCheck == null ? "" : queryCheck.Check_SerialID, queryCheck == null || !queryCheck.Check_CalendarDate.HasValue ? "" : queryCheck.Check_CalendarDate.Value.Date.ToString());
                    rowdoc1.Row = null;
                    lstDocument.Add(rowdoc1);
                    var accountingdocument = new AccountingDocument();
                    accountingdocument.AccountingDocument_Number = IdcheckPerformancStart;
                    accountingdocument.AccountingDocument_ReferID = 27; // Return
                    accountingdocument.AccountingDocument_IDCode = IdStartDocument;
                    accountingdocument.AccountingDocument_Recycle = false;
                    accountingdocument.AccountingDocument_DateDoc = DateTimeConvert(itemowCh.Date.ToString());
                    accountingdocument.AccountingDocument_DateSet = System.DateTime.Now;
                    accountingdocument.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                    accountingdocument.AccountingDocument_ID = IdStartDocument;
                    lstAccountingDocument.Add(accountingdocument);
                    #endregion Document
                }
                #endregion bargashti

                //bargashti Cheque Moshtari

                pb.SetProgress(1, "تبدیل  چک های مشتری خودمان ", false);
                // Third pass: each Atf 33 row becomes a ReferID 26 document, with credit on the
                // row person's coding and debit on 10303. A ReferID 21 follow-up is added when an
                // Atf 34 row carries the same Tedad.
                var Victim = arzRozname.Where(w => w.Atf == 33).ToList();

                foreach (var itemowCh in Victim)
                {
                    #region checkperformance
                    // The cheque is matched by comparing its serial text with the row's Tedad.
                    var queryCheck = lstAllcheck7.Where(w => w.Check_SerialID == itemowCh.Tedad.ToString()).FirstOrDefault();


                    long Coding_Customer = 0;

                    // The person comes from the row's PersonID code, not from the cheque.
                    var query_customer = lstCustomerAsan7.Where(c => c.Customer_CustomerCode == itemowCh.PersonID).FirstOrDefault();
                    if (query_customer != null)
                    {
                        Coding_Customer = query_customer.Customer_Coding.Value;
                    }
                    // A skipped row must not move the counters, or every later id is off by one.
                    if (queryCheck == null || query_customer == null) continue;
                    IdcheckPerformancStart += 1;
                    IdStartDocument += 1;

                    CheckPerformance AddCheckPerformance = new CheckPerformance()
                    {
                        CheckPerformance_CheckID = queryCheck.Check_ID,
                        CheckPerformance_AccountingDocID = IdStartDocument,
                        CheckPerformance_ReferID = 26,
                        CheckPerformance_PerformanceDate = this.DateTimeConvert(itemowCh.Date.ToString()),
                        CheckPerformance_DateSet = System.DateTime.Now,
                        CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID,
                        CheckPerformance_Recycle = false,
                        CheckPerformance_CustomerID = query_customer.Customer_ID,
                        CheckPerformance_BankID = null
                    };
                    lstCheckPerformance.Add(AddCheckPerformance);
                    #endregion checkperformance
                    #region Document
                    // Repeats the lookup of query_customer, so after the skip above it cannot be
                    // null.
                    var query_person = lstCustomerAsan7.Where(w => w.Customer_CustomerCode == itemowCh.PersonID).FirstOrDefault();
                    var rowdoc = new RowDoc();
                    rowdoc.AccDocumentID = IdStartDocument;
                    // CodingID takes the nullable Customer_Coding as it is, while the other
                    // lookups take .Value.
                    rowdoc.CodingID = query_person.Customer_Coding;
                    rowdoc.Count = null;
                    rowdoc.DebtorAmount = null;
                    rowdoc.CreditorAmount = decimal.Parse(itemowCh.Price.ToString());
                    rowdoc.Description = string.Format(Lang.ChangLanguage("FixedText.BackChequeSpendNumbers", "برگشت چک خرج شده به شماره") + " {0} " +
                        Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " {1}", queryCheck.Check_SerialID, queryCheck.Check_CalendarDate.HasValue ? queryCheck.Check_CalendarDate.Value.Date.ToString() : "");
                    rowdoc.Row = null;
                    lstDocument.Add(rowdoc);

                    var rowdoc1 = new RowDoc();
                    rowdoc1.AccDocumentID = IdStartDocument;
                    rowdoc1.CodingID = 10303;
                    rowdoc1.Count = null;
                    // The debit on 10303 for the same Price balances the credit on the person's
                    // coding.
                    rowdoc1.DebtorAmount = decimal.Parse(itemowCh.Price.ToString());
                    rowdoc1.CreditorAmount = null;
                    rowdoc1.Description = string.Format(Lang.ChangLanguage("FixedText.BackChequeSpendNumbers", "برگشت چک خرج شده به شماره") + " {0} " +
                          Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " {1}", queryCheck.Check_SerialID, queryCheck.Check_CalendarDate.HasValue ? queryCheck.Check_CalendarDate.Value.Date.ToString() : "");
                    rowdoc1.Row = null;
                    lstDocument.Add(rowdoc1);
                    var accountingdocument = new AccountingDocument();
                    accountingdocument.AccountingDocument_Number = IdcheckPerformancStart;
                    accountingdocument.AccountingDocument_ReferID = 26; // return hesab
                    accountingdocument.AccountingDocument_IDCode = IdStartDocument;
                    accountingdocument.AccountingDocument_Recycle = false;
                    accountingdocument.AccountingDocument_DateDoc = DateTimeConvert(itemowCh.Date.ToString());
                    accountingdocument.AccountingDocument_DateSet = System.DateTime.Now;
                    accountingdocument.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                    accountingdocument.AccountingDocument_ID = IdStartDocument;
                    lstAccountingDocument.Add(accountingdocument);
                    long? Coding_Person7 = null;

                    // Here the follow-up customer is the person on the Atf 34 row, found by its
                    // PersonID code, rather than the cheque's customer as in the first pass. The
                    // performance below still records the cheque's Check_CustomerID.
                    var queryrozname_r6 = arzRozname.Where(w => w.Tedad == itemowCh.Tedad
                        && w.Atf == 34).FirstOrDefault();
                    if (queryrozname_r6 != null)
                    {
                        var queryCustomer7_2 = lstCustomerAsan7.Where(c => c.Customer_CustomerCode == queryrozname_r6.PersonID).FirstOrDefault();
                        if (queryCustomer7_2!=null)
                        {
                            Coding_Person7 = queryCustomer7_2.Customer_Coding.Value;
                        }
                    }
                    if (Coding_Person7 != null)
                    {
                        // For example, when this row's document was 120 and its performance 60,
                        // the follow-up gets 121 and 61.
                        IdStartDocument += 1;
                        IdcheckPerformancStart += 1;

                        CheckPerformance Add_CheckPerformance1 = new CheckPerformance()
                        {
                            CheckPerformance_CheckID = queryCheck.Check_ID,
                            CheckPerformance_AccountingDocID = IdStartDocument,
                            CheckPerformance_ReferID = 21,
                            CheckPerformance_PerformanceDate = this.DateTimeConvert(itemowCh.Date.ToString()),
                            CheckPerformance_DateSet = System.DateTime.Now,
                            CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID,
                            CheckPerformance_Recycle = false,
                            CheckPerformance_CustomerID = queryCheck.Check_CustomerID,
                            CheckPerformance_BankID = null
                        };
                        lstCheckPerformance.Add(Add_CheckPerformance1);
                        #region Add_Document2
                        var rowdoc2 = new RowDoc();
                        rowdoc2.AccDocumentID = IdStartDocument;
                        rowdoc2.CodingID = 10303;
                        rowdoc2.Count = null;
                        rowdoc2.DebtorAmount = null;
                        rowdoc2.CreditorAmount = decimal.Parse(itemowCh.Price.ToString());
                        rowdoc2.Description = "";
                        rowdoc2.Row = null;
                        lstDocument.Add(rowdoc2);

                        var rowdoc1_2 = new RowDoc();
                        rowdoc1_2.AccDocumentID = IdStartDocument;
                        rowdoc1_2.CodingID = Coding_Person7;
                        rowdoc1_2.Count = null;
                        rowdoc1_2.DebtorAmount = decimal.Parse(itemowCh.Price.ToString());
                        rowdoc1_2.CreditorAmount = null;
                        rowdoc1_2.Description = "";
                        lstDocument.Add(rowdoc1_2);
                        var accountingdocument1 = new AccountingDocument();
                        accountingdocument1.AccountingDocument_Number = IdcheckPerformancStart;
                        accountingdocument1.AccountingDocument_ReferID = 21;
                        accountingdocument1.AccountingDocument_IDCode = IdStartDocument;
                        accountingdocument1.AccountingDocument_Recycle = false;
                        accountingdocument1.AccountingDocument_DateDoc = DateTimeConvert(itemowCh.Date.ToString());
                        accountingdocument1.AccountingDocument_DateSet = System.DateTime.Now;
                        accountingdocument1.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                        accountingdocument1.AccountingDocument_ID = IdStartDocument;
                        lstAccountingDocument.Add(accountingdocument1);
                        #endregion Add_Document2
                    }
                    #endregion Document

                }
                // All collected lists go to UpdateChequeConvert in one call. A failure in any
                // earlier pass therefore means that call is never reached.
                pb.SetProgress(1, "ذخیره چک ها در آسان 7 ", false);
                //save 
                ucasanconvert.UpdateChequeConvert(lstAccountingDocument, lstDocument, lstcheck,
                    lstCheckPerformance, lstBankOperationDetail, lstBankOperation, sqlConnection1);
            }
            catch (Exception ex)
            {
                // Reports the error instead of rethrowing, so ConvertCheque's own catch never sees
                // failures raised inside this try.
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// After a Yes/No confirmation, rebuilds each cheque's state from its latest performance.
        /// Only non-recycled performances and cheques (Recycle false or null) take part. For each
        /// cheque, the performance with the highest CheckPerformance_ID sets Check_ReferID; for
        /// ReferIDs 20 to 27 it also sets one date field and the recipient. Returns true only when
        /// the user chose Yes and the changes were submitted without an exception.
        /// </summary>
        public bool TarmimCheque()
        {
            bool blol = false;
            try
            {
                // Any answer other than Yes leaves the data untouched, and the method returns
                // false.
                var resultmessagebox = csAsanMessageBox.Show("اجرای این ترمیم ممکن است موجب خرابی اطلاعات شود آیا ادامه می دهید؟", "", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (resultmessagebox == MessageBoxResult.Yes)
                {
               
                        // The context obtained here is disposed at the end of the block, after all
                        // edits are submitted once.
                        using (var Datacontext = new  SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                        {


                            var listcheckPerformance = Datacontext.CheckPerformances.Where(p => p.CheckPerformance_Recycle == false || p.CheckPerformance_Recycle == null).ToList();
                            var listcheck = Datacontext.Checks.Where(p => p.Check_Recycle == false || p.Check_Recycle == null).ToList();
                            // Performances are grouped by cheque id; a group whose cheque is
                            // recycled or missing is skipped by the lookup below.
                            var listchequeperformancegrouping = listcheckPerformance.GroupBy(p => p.CheckPerformance_CheckID).Select(op => new { op.Key, op });

                            foreach (var item in listchequeperformancegrouping)
                            {
                                var queryche = listcheck.Where(w => w.Check_ID == item.Key).FirstOrDefault();
                                if (queryche == null) continue;
                                // The highest id counts as the latest; dates are not compared. For
                                // example, performances 10 (ReferID 20) and 15 (ReferID 25) on one
                                // cheque leave it with ReferID 25, Check_RecoveryDate from
                                // performance 15 and Check_Recipient set to that performance's
                                // BankID.
                                var lastordercheqePreg = item.op.OrderByDescending(q => q.CheckPerformance_ID).First();
                                queryche.Check_ReferID = lastordercheqePreg.CheckPerformance_ReferID;
                                // For 20, 26 and 27 the recipient is cleared; for 21, 22 and 24 it
                                // becomes the performance's customer; for 23 and 25 it becomes its
                                // bank. Any other ReferID only updates Check_ReferID. Date fields
                                // that other states set earlier are left in place.
                                if (lastordercheqePreg.CheckPerformance_ReferID == 20)
                                {
                                    queryche.Check_DeliveryDate = lastordercheqePreg.CheckPerformance_PerformanceDate;
                                    queryche.Check_Recipient = null;
                                }
                                else if (lastordercheqePreg.CheckPerformance_ReferID == 21)
                                {
                                    queryche.Check_TransferDate = lastordercheqePreg.CheckPerformance_PerformanceDate;
                                    queryche.Check_Recipient = lastordercheqePreg.CheckPerformance_CustomerID;
                                }
                                else if (lastordercheqePreg.CheckPerformance_ReferID == 22)
                                {
                                    queryche.Check_TransferDate = lastordercheqePreg.CheckPerformance_PerformanceDate;
                                    queryche.Check_Recipient = lastordercheqePreg.CheckPerformance_CustomerID;
                                }
                                else if (lastordercheqePreg.CheckPerformance_ReferID == 23)
                                {
                                    queryche.Check_TransferDate = lastordercheqePreg.CheckPerformance_PerformanceDate;
                                    queryche.Check_Recipient = lastordercheqePreg.CheckPerformance_BankID;
                                }
                                else if (lastordercheqePreg.CheckPerformance_ReferID == 24)
                                {
                                    queryche.Check_RecoveryDate = lastordercheqePreg.CheckPerformance_PerformanceDate;
                                    queryche.Check_Recipient = lastordercheqePreg.CheckPerformance_CustomerID;
                                }
                                else if (lastordercheqePreg.CheckPerformance_ReferID == 25)
                                {
                                    queryche.Check_RecoveryDate = lastordercheqePreg.CheckPerformance_PerformanceDate;
                                    queryche.Check_Recipient = lastordercheqePreg.CheckPerformance_BankID;
                                }
                                else if (lastordercheqePreg.CheckPerformance_ReferID == 26)
                                {
                                    queryche.Check_ReturnsDate = lastordercheqePreg.CheckPerformance_PerformanceDate;
                                    queryche.Check_Recipient = null;
                                }
                                else if (lastordercheqePreg.CheckPerformance_ReferID == 27)
                                {
                                    queryche.Check_ReturnsDate = lastordercheqePreg.CheckPerformance_PerformanceDate;
                                    queryche.Check_Recipient = null;
                                }
                            }
                            // One submit covers all cheques, so an exception before this point
                            // leaves none of these edits saved.
                            Datacontext.SubmitChanges();
                        }
                    blol = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return blol;
        }

        /// <summary>
        /// Sets each cheque's Check_DeliveryDate to the date of the receive/payment record that
        /// holds it, and copies that date to the cheque's ReferID 20 performances. It works on the
        /// shared asan_dbAsan7 context and submits after every cheque, so cheques handled before a
        /// failure keep their changes.
        /// </summary>
        public void TarmimDateCheque(UcProgressbar _ucprogressBar = null)
        {
            try
            {
                if (_ucprogressBar != null) _ucprogressBar.SetProgress(4, "پرکردن لیستهای دریافت و پرداخت  ", false); 
                // All four tables are loaded into memory first, then searched with LINQ to Objects
                // once per cheque.
                var lstrecivepayment=DataBase.ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.ToList();
                var lstrecivepaymentdetail = DataBase.ClassDataBaseAsan7.asan_dbAsan7.RecivePaymentDetails.ToList();
                if (_ucprogressBar != null) _ucprogressBar.SetProgress(4, "پرکردن لیستهای چک و عملیات بر روی چک ها  ", false); 
                var lstchequePer=DataBase.ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances.ToList();
                var lstcheque = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Checks.ToList();
                if (_ucprogressBar != null) _ucprogressBar.SetProgress(4, "بررسی تاریخ های دریافت  ", false);
                foreach (var item in lstcheque)
                {
                    // The first detail that references the cheque decides, and its header is then
                    // looked up by id. When no detail exists, the lookups yield default values,
                    // and that default is still written as the delivery date.
                    var detail = lstrecivepaymentdetail.Where(w => w.RecivePaymentDetail_CheckID == item.Check_ID)
                        .Select(w => w.RecivePaymentDetail_RecivePaymentID).FirstOrDefault();
                    var datetime = lstrecivepayment.Where(w => w.RecivePayment_ID == detail).Select(w=>w.RecivePayment_Date).FirstOrDefault();

                    item.Check_DeliveryDate = datetime;
                    // Only ReferID 20 performances change, which is the ReferID for which
                    // TarmimCheque reads the performance date into Check_DeliveryDate.
                    var Order20=lstchequePer.Where(w => w.CheckPerformance_CheckID == item.Check_ID && w.CheckPerformance_ReferID == 20).ToList();
                    foreach (var item1 in Order20)
                    {
                        item1.CheckPerformance_PerformanceDate = item.Check_DeliveryDate; 
                    }
                    DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Runs the stored procedure sp_TarmimBakOperationDetail on the shared context. When a
        /// progress control is given, it first shows 90 with the last flag true. Failures are
        /// reported, not thrown.
        /// </summary>
        public void TarmimBankOperationDetail(UcProgressbar _ucprogressBar = null)
        {
            try
            {
                if (_ucprogressBar != null) _ucprogressBar.SetProgress(90, "بروز رسانی حواله ها  ",true);
                SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_TarmimBakOperationDetail();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Rewrites the description of matching non-recycled accounting documents with the given
        /// ReferID, and of the receive/payment record each one points to. The document's Number is
        /// used as the RecivePayment id, and the cheque serial comes from that record's first
        /// detail. Both descriptions get the same text and are submitted once at the end.
        /// </summary>
        public void TarmimDescriptionAccountingReturnCheque(int referID=4)
        {
            try
            {
                using (var cntx = new  SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var docbaz = cntx.AccountingDocuments.Where(p => p.AccountingDocument_ReferID == referID && (p.AccountingDocument_Recycle == false || p.AccountingDocument_Recycle == null));
                    // SqlMethods.Like becomes a SQL LIKE, so only descriptions containing the
                    // phrase with a space before and after it are picked.
                    docbaz = docbaz.Where(d => System.Data.Linq.SqlClient.SqlMethods.Like(d.AccountingDocument_Description, "% چک برگشتی %"));
                    foreach (var item in docbaz)
                    {
                        // When no record has this id, or the record has no details, the next line
                        // throws. The whole method then stops, and no change is submitted.
                        var recive = cntx.RecivePayments.Where(p=>p.RecivePayment_ID==item.AccountingDocument_Number).FirstOrDefault();
                        var checkserial = recive.RecivePaymentDetails.FirstOrDefault().Check.Check_SerialID;
                        string descri = "";
                        // Only referID 4 produces text; for any other value descri stays empty,
                        // and both descriptions are set to empty text.
                        if(referID==4)
                        {
                            // A null bill number fills the first slot with empty text; otherwise
                            // the number is formatted with "#.#".
                            descri = string.Format("پرداخت شماره {0} بابت چک برگشتی {1} ",
                                item.AccountingDocument_BillNumber!=null?item.AccountingDocument_BillNumber.Value.ToString ("#.#"):null,
                                checkserial);
                        }
                        recive.RecivePayment_Description = descri;
                        item.AccountingDocument_Description = descri;
                    }
                    // A single submit after the loop saves every rewritten description together.
                    cntx.SubmitChanges();
                }
            }
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
