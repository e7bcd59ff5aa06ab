/*
 * Converts invoice-linked payment rows in lstRozname, and the cheques tied to them, into
 * receive-payment, bank-operation, cheque, cheque-performance and accounting-document records. It
 * builds all of them in memory and hands them to ucasanconvert.UpdateOayReciveConvert in one call.
 * Rows are grouped per invoice, date and customer, and each group takes one receive-payment id and
 * a run of consecutive document ids from the class counters IdStartDocument, IdStartRecivePay,
 * IdStartBankOperation and IdStartcheck. The row type Atf picks the path: 58 bank payment, 8 a
 * stored cheque, 35 a cheque created earlier in this run, 6 a new cheque, and 9 a refer-10 detail.
 * Missing bank ids are inserted and saved first so the cheque join can find them.
 */
#region using
using DataBase;
using WPFTaskbarNotifier;
using Asan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Runtime.Remoting.Channels;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_Control;
using System.Data.SqlClient;
#endregion

namespace Design.ConvertAsan6ToAsan7.ConvertClass
{
    public partial class csRecivePayConvert
    {

        /// <summary>
        /// تبدل سند پرداختی از فاکتور درآمدی
        /// </summary>
        /// <param name="lstSescriptionAll">همه توصبفات</param>
        /// <param name="lstcheque6">لیست چک های آسان 6</param>
        /// <param name="lstAllBank7">لیست بانک های آسان 7</param>
        /// <param name="lstRozname">همه روزنامه</param>
        /// <param name="lstCustomerAsan7">همه مشتری ها</param>
        /// <param name="pb">پروگرس بار</param>
        private void convertPay986Factor(List<RoznameDescription> lstSescriptionAll, List<Cheque> lstcheque6, List<AllBank> lstAllBank7, List<Rozname> lstRozname, List<Customer> lstCustomerAsan7, UcProgressbar pb)
        {
            // Any exception goes to ClassExceptions.exeption. If it is thrown before the final
            // update call, none of the collected lists are saved, though bank rows already
            // submitted below stay in the database.
            try
            {
                #region sp_986Factor_ChequePazir
                // Banks are loaded once. Every Atf 58 and Atf 6 row looks its bank up here by
                // matching Bank_Coding against the row's Code.
                List<AccountingDataContext.Bank> lstBanks = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                var lstDesc = lstSescriptionAll;
                // Only the first cash row is used. Its id and coding go on every cash remainder
                // and on every cash-side document row, so at least one cash row must exist.
                Cash cash = ClassDataBaseAsan7.asan_dbAsan7.Cashes.FirstOrDefault();
                pb.SetProgress(1, "آغاز عملیات تبدیل اسناد پرداختی  986 از فاکتور");
                #region id های سند ها
                // When the document table is empty, IdStartDocument keeps the value it already
                // had. Otherwise it restarts from the stored maximum id, with a null maximum read
                // as 0. New document ids are then handed out by incrementing from there.
                var accountingDocument = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.FirstOrDefault();
                if (accountingDocument != null)
                    IdStartDocument = SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentMaxId().FirstOrDefault().maxId ?? 0;
                #endregion

                #region AllBank

                // This yields each distinct bank id referenced by the source cheques.
                var groupby = from c in lstcheque6
                              group c by c.Cheque_AllBankID into g
                              select g.Key;

                bool submit6 = false;
                foreach (var item in groupby)
                {
                    // A bank id with no match in the target list gets a placeholder row whose name
                    // is just the id as text, e.g. id 12 is named "12".
                    if (lstAllBank7.Where(c => c.AllBank_ID == item).FirstOrDefault() == null)
                    {
                        submit6 = true;
                        AllBank allbank7 = new AllBank();
                        allbank7.AllBank_ID = item;
                        allbank7.AllBank_Name = item.ToString();
                        ClassDataBaseAsan7.asan_dbAsan7.AllBanks.InsertOnSubmit(allbank7);
                    }
                }
                // The save and the reload run only when a row was added. The reload matters
                // because the join below is an inner join on lstAllBank7, so a cheque whose bank
                // is missing from the list would drop out of nnn.
                if (submit6)
                {
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                    lstAllBank7 = ClassDataBaseAsan7.asan_dbAsan7.AllBanks.ToList();
                }
                #endregion

                // These lists collect every record built for every group. They are written
                // together only at the end.
                List<BankOperation> lstBankOperation = new List<BankOperation>();
                List<RecivePayment> lstRecivePayment = new List<RecivePayment>();
                List<RecivePaymentDetail> lstRecivePaymentDetail = new List<RecivePaymentDetail>();
                List<BankOperationDetail> lstBankOperationDetail = new List<BankOperationDetail>();
                List<CheckPerformance> lstCheckPerformance = new List<CheckPerformance>();
                List<Check> lstCheck = new List<Check>();
                List<RowDoc> lstDocument = new List<RowDoc>();
                List<AccountingDocument> lstAccountDoc = new List<AccountingDocument>();
                // The connection is only configured here and is passed, unopened, to the final
                // update call.
                SqlConnection cn = new SqlConnection();
                cn.ConnectionString = ClassDataBaseAsan7.ConnectionString;

                // This totals the amounts of non-zero invoice rows per invoice number, date, sale
                // type and payment type. The per-group total is compared below with the prices in
                // each payment group to find a cash remainder.
                var lstRoznamefactor = (from c in lstRozname.Where(c => c.Factor_Shomare != 0)
                                        group c by new
                                        {
                                            serialfactor = c.Factor_Shomare,
                                            date = c.Factor_Tarikh,
                                            saleType = c.Factor_V_S,
                                            peymantype = c.Factor_Peyman
                                        } into g
                                        select new
                                        {
                                            amountFactor =  (double)g.Sum(c=>c.Factor_Mablagh),
                                            factorid = g.Key.serialfactor,
                                        }).ToList();

                pb.SetProgress(1, "ادغام چک های دریافتی  986 از فاکتور آسان 6 و 7 ");
                // nnn is an inner join, so only cheques whose bank id is in lstAllBank7 survive.
                // It keeps just the due date, cheque number, invoice number and jari value used
                // for matching and for new cheques.
                var nnn = from cheq6 in lstcheque6
                          join allbanks in lstAllBank7 on cheq6.Cheque_AllBankID equals allbanks.AllBank_ID into b
                          from bankgroup in b
                          select new
                          {
                              dateSar = cheq6.Cheque_DateSar,
                              numCheck = cheq6.Cheque_NumCheck,
                              factorFrom = cheq6.Cheque_FactorFrom,
                              jari = cheq6.Cheque_Jari,
                          };

                // This keeps only rows of type 1 or 2 that are not marked as from-temp, a null
                // flag counting as not. Each one is joined to the cheques whose factorFrom equals
                // the invoice number. Because of `where jx.Any()`, invoice rows with no matching
                // cheque are dropped entirely. An invoice row with several cheques appears once,
                // and carries the full cheque group as chkall.
                var result = from obj in lstRozname.Where(c => (c.Factor_V_S == 1 || c.Factor_V_S == 2) && (c.Factor_FromTemp == false || c.Factor_FromTemp == null))
                             join pay in nnn on obj.Factor_Shomare equals (double)pay.factorFrom into jx
                             where jx.Any()
                             select new
                             {
                                 ActionDate = obj.Factor_Tarikh,
                                 Atf = obj.Factor_Type,
                                 Price = (double)obj.Factor_Mablagh,
                                 AnbarID = obj.Factor_Shomare,
                                 SHR11 = obj.Factor_Description,
                                 Code = obj.Factor_Code,
                                 factorFrom = obj.Factor_Shomare,
                                 customerCode = obj.Factor_KodHesab ?? 0,
                                 chkall = jx
                             };

                pb.SetProgress(1, "دریافت گروه های اسناد پرداختی  986 از فاکتور از آسان 6 ");
                // Rows are grouped by invoice number, date and customer code, where a null code
                // becomes 0. The inner join with lstCustomerAsan7 drops any group whose code has
                // no customer with that id. Each surviving group yields one receive payment.
                var lstGroup = (from x in result
                                group x by new
                                {
                                    x.factorFrom,
                                    x.ActionDate,
                                    x.customerCode
                                } into g
                                join cust in lstCustomerAsan7 on g.Key.customerCode equals (long?)cust.Customer_ID
                                select new
                                {
                                    g.Key,
                                    customerid = cust.Customer_ID,
                                    CustomercodingsL = cust.Customer_Coding,
                                    factorFrom = g.Key.factorFrom,
                                    d = g
                                }).ToList();

                // These are the stored cheques that type-8 rows may match: refer 20 or 26 and not
                // recycled. Because the last test is Check_Recycle != true, a null flag counts as
                // not recycled.
                var checkList = ClassDataBaseAsan7.asan_dbAsan7.Checks.Where(c => (c.Check_ReferID == 20 || c.Check_ReferID == 26) && (c.Check_Recycle==false ||c.Check_Recycle==null || c.Check_Recycle!=true)).ToList();
                pb.SetProgress(1, "دریافت کلیات اسناد پرداختی   986 از فاکتور");

                foreach (var item in lstGroup)
                {
                    #region Id های ورودی در جداول پرداخت
                    // Both counters are bumped before use, so the first group takes the previous
                    // maximum plus one. For example, IdStartDocument 100 gives this group's first
                    // document the id 101.
                    IdStartDocument++;
                    IdStartRecivePay++;
                    #endregion

                    // If several invoice groups share this number, for example with different
                    // dates, only the first group's total is used.
                    var unionFactor = lstRoznamefactor.Where(c => c.factorid == item.factorFrom).FirstOrDefault();
                    // A general document is built when the group has a row other than type 58 or
                    // a cash remainder.
                    bool generalDoc = item.d.Count(c => c.Atf != 58) > 0 || unionFactor.amountFactor > item.d.Sum(c => c.Price);

                    #region دریافت مانده حساب
                    // Example: an invoice total of 1000 against group prices summing to 700 gives
                    // a 300 cash detail with refer 9, and a 300 creditor row on the cash coding in
                    // the group's first document.
                    if (unionFactor.amountFactor > item.d.Sum(c => c.Price))
                    {
                        RecivePaymentDetail r1 = new RecivePaymentDetail();
                        r1.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                        r1.RecivePaymentDetail_Amount = Convert.ToDecimal(unionFactor.amountFactor - item.d.Sum(c => c.Price));
                        r1.RecivePaymentDetail_ReferID = 9;
                        r1.RecivePaymentDetail_CashID = cash.Cash_ID;
                        r1.RecivePaymentDetail_Description = "پرداخت نقدی 986";
                        lstRecivePaymentDetail.Add(r1);

                        RowDoc r11 = new RowDoc();
                        r11.AccDocumentID = IdStartDocument;
                        r11.CodingID = cash.Cash_Coding;
                        r11.Count = null;
                        r11.DebtorAmount = null;
                        r11.CreditorAmount = Convert.ToDecimal(unionFactor.amountFactor - item.d.Sum(c => c.Price));
                        r11.Description = "پرداخت نقدی";
                        lstDocument.Add(r11);
                    }
                    #endregion

                    #region Vaziat
                    // Each row adds detail records by its Atf value. A row with any other value
                    // adds no detail but still counts toward generalDoc and the customer amount
                    // below.
                    foreach (var paym in item.d)
                    {
                        #region Mode
                        //پرداخت بانکی
                        if (paym.Atf == 58 )
                        {
                            // This assumes a bank with this coding exists. Otherwise bankAsan7 is
                            // null and reading it below throws.
                            var bankAsan7 = lstBanks.Where(c => c.Bank_Coding == paym.Code).FirstOrDefault();
                            #region BankOperation
                            // The operation's own id is not set here. The detail below points to
                            // it through the next IdStartBankOperation value, so operations are
                            // expected to be saved in list order with consecutive ids.
                            BankOperation bko = new BankOperation();
                            bko.BankOperation_Date = paym.ActionDate;
                            bko.BankOperation_USID = ClassDataBaseAsan7.USID;
                            bko.BankOperation_DateSet = DateTime.Now;
                            bko.BankOperation_RecivePaymentID = IdStartRecivePay;
                            // This refers to the document id the bank document block below takes:
                            // two past the current one when the general document is built.
                            bko.BankOperation_AccDocumentID = IdStartDocument + (generalDoc ? 2 : 0);
                            bko.BankOperation_Recycle = false;
                            lstBankOperation.Add(bko);
                            #endregion

                            #region BankOperationDetail
                            BankOperationDetail bkod = new BankOperationDetail();
                            // The pre-increment hands each type-58 row a new operation id. The
                            // receive detail reuses the same value.
                            bkod.BankOperationDetail_BankOperationID = ++IdStartBankOperation;
                            bkod.BankOperationDetail_Amount = Convert.ToDecimal(paym.Price);
                            bkod.BankOperationDetail_CustomerID = item.customerid;
                            // The transaction number is the invoice number as text.
                            bkod.BankOperationDetail_TransactionNumber = paym.AnbarID.ToString();
                            bkod.BankOperationDetail_ReferID = 8;
                            bkod.BankOperationDetail_BankID = bankAsan7.Bank_ID;
                            bkod.BankOperationDetail_Description = "";
                            lstBankOperationDetail.Add(bkod);
                            #endregion

                            #region RcpDetail
                            RecivePaymentDetail rd = new RecivePaymentDetail();
                            rd.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            rd.RecivePaymentDetail_Amount = Convert.ToDecimal(paym.Price);
                            rd.RecivePaymentDetail_ReferID = 8;
                            rd.RecivePaymentDetail_BankID = bankAsan7.Bank_ID;
                            rd.RecivePaymentDetail_BankOperationID = IdStartBankOperation;
                            rd.RecivePaymentDetail_Description = paym.SHR11;
                            lstRecivePaymentDetail.Add(rd);
                            #endregion
                        }
                            // چک قدیمی برای فقط فاکتورها چک پذیر
                        else if (paym.Atf == 8)
                        {
                            // A stored cheque matches only when customer, serial, jari, due date
                            // and amount are all equal. Serial, jari and due date come from the
                            // first cheque joined to this invoice row, so with several cheques on
                            // one invoice only that first one can match.
                            var chk = checkList.Where(c => c.Check_CustomerID == item.customerid && c.Check_SerialID == paym.chkall.FirstOrDefault().numCheck.ToString() && c.Check_checking == paym.chkall.FirstOrDefault().jari.ToString() && c.Check_CalendarDate == paym.chkall.FirstOrDefault().dateSar && c.Check_Amount == Convert.ToDecimal(paym.Price)).FirstOrDefault();
                            if (chk == null)
                            {
                                // An unmatched row gets no performance or detail record. The
                                // type-8 creditor row in the general document still includes its
                                // price.
                                continue;
                            }
                            #region Checkperformance
                            CheckPerformance chp = new CheckPerformance();
                            // The performance row uses the matched cheque's own id and bank, and
                            // links to the group's first document.
                            chp.CheckPerformance_CheckID = chk.Check_ID;
                            chp.CheckPerformance_ReferID = 21;
                            chp.CheckPerformance_PerformanceDate = paym.ActionDate;
                            chp.CheckPerformance_DateSet = DateTime.Now;
                            chp.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                            chp.CheckPerformance_Recycle = false;
                            chp.CheckPerformance_CustomerID = item.customerid;
                            chp.CheckPerformance_AccountingDocID = IdStartDocument;
                            chp.CheckPerformance_BankID = chk.Check_AllBankID;
                            lstCheckPerformance.Add(chp);
                            #endregion

                            #region RcpDetail
                            RecivePaymentDetail rd = new RecivePaymentDetail();
                            rd.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            rd.RecivePaymentDetail_Amount = Convert.ToDecimal(paym.Price);
                            rd.RecivePaymentDetail_ReferID = 21;
                            rd.RecivePaymentDetail_CheckID = chk.Check_ID;
                            rd.RecivePaymentDetail_BankID = chk.Check_AllBankID;
                            rd.RecivePaymentDetail_Description = paym.SHR11;
                            lstRecivePaymentDetail.Add(rd);
                            #endregion
                        }
                        // وصول چک هاى پرداختى
                        else if (paym.Atf == 35)
                        {
                            // Matching here searches lstCheck, which holds only cheques created by
                            // type-6 rows earlier in this run, not stored ones. A type-35 row is
                            // found only if its type-6 cheque came from an earlier row or group.
                            var chk = lstCheck.Where(c => c.Check_CustomerID == item.customerid && c.Check_SerialID == paym.chkall.FirstOrDefault().numCheck.ToString() && c.Check_checking == paym.chkall.FirstOrDefault().jari.ToString() && c.Check_CalendarDate == paym.chkall.FirstOrDefault().dateSar && c.Check_Amount == Convert.ToDecimal(paym.Price)).FirstOrDefault();
                            if (chk == null)
                            {
                                // Unmatched type-35 rows are skipped silently, as with type 8.
                                continue;
                            }
                            #region Checkperformance
                            CheckPerformance chp = new CheckPerformance();
                            chp.CheckPerformance_CheckID = chk.Check_ID;
                            chp.CheckPerformance_ReferID = 21;
                            chp.CheckPerformance_PerformanceDate = paym.ActionDate;
                            chp.CheckPerformance_DateSet = DateTime.Now;
                            chp.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                            chp.CheckPerformance_Recycle = false;
                            chp.CheckPerformance_CustomerID = item.customerid;
                            chp.CheckPerformance_BankID = chk.Check_AllBankID;
                            chp.CheckPerformance_AccountingDocID = IdStartDocument;
                            lstCheckPerformance.Add(chp);
                            #endregion

                            #region RcpDetail
                            RecivePaymentDetail rd = new RecivePaymentDetail();
                            rd.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            rd.RecivePaymentDetail_Amount = Convert.ToDecimal(paym.Price);
                            rd.RecivePaymentDetail_ReferID = 21;
                            rd.RecivePaymentDetail_CheckID = chk.Check_ID;
                            rd.RecivePaymentDetail_BankID = chk.Check_AllBankID;
                            rd.RecivePaymentDetail_Description = paym.SHR11;
                            lstRecivePaymentDetail.Add(rd);
                            #endregion
                        }
                            //چک جدید
                        else if (paym.Atf == 6)
                        {
                            // The bank comes from the row's coding. Bank_ID is read from it, so a
                            // row whose coding matches no bank throws here.
                            var bank = lstBanks.Where(c => c.Bank_Coding == paym.Code).FirstOrDefault();
                            #region Check
                            Check chk7 = new Check();
                            chk7.Check_AllBankID = bank.Bank_ID;
                            chk7.Check_ReferID = 22;
                            chk7.Check_Recycle = false;
                            chk7.Check_RowID = "";
                            // Serial, jari and due date come from the first joined cheque. Amount
                            // and delivery date come from the invoice row.
                            chk7.Check_SerialID = paym.chkall.FirstOrDefault().numCheck.ToString();
                            chk7.Check_CustomerID = item.customerid;
                            chk7.Check_Recipient = item.customerid;
                            chk7.Check_checking = paym.chkall.FirstOrDefault().jari.ToString();
                            chk7.Check_Amount = Convert.ToDecimal(paym.Price);
                            chk7.Check_DeliveryDate = paym.ActionDate;
                            chk7.Check_CalendarDate = paym.chkall.FirstOrDefault().dateSar;
                            chk7.Check_USID = ClassDataBaseAsan7.USID;
                            chk7.Check_DateSet = DateTime.Now;
                            lstCheck.Add(chk7);
                            // The new cheque's id is assumed to be IdStartcheck after the
                            // increment. The cheque-performance and detail rows link to it by that
                            // value, so cheques must be saved in list order with consecutive ids.
                            // The cheque keeps it too, for the Atf 35 rows that match it later.
                            IdStartcheck++;
                            chk7.Check_ID = IdStartcheck;
                            #region Checkperformance
                            CheckPerformance chp = new CheckPerformance();
                            // The performance and detail rows link to the new cheque by the
                            // counter value, not by an object reference.
                            chp.CheckPerformance_CheckID = IdStartcheck;
                            chp.CheckPerformance_ReferID = 22;
                            chp.CheckPerformance_PerformanceDate = paym.ActionDate;
                            chp.CheckPerformance_DateSet = DateTime.Now;
                            chp.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                            chp.CheckPerformance_Recycle = false;
                            chp.CheckPerformance_CustomerID = item.customerid;
                            chp.CheckPerformance_AccountingDocID = IdStartDocument;
                            // Unlike the stored-cheque paths, the bank is left empty on this
                            // performance row.
                            chp.CheckPerformance_BankID = null;
                            lstCheckPerformance.Add(chp);
                            #endregion
                            #endregion

                            #region RcpDetail
                            RecivePaymentDetail rd = new RecivePaymentDetail();
                            rd.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            rd.RecivePaymentDetail_Amount = Convert.ToDecimal(paym.Price);
                            rd.RecivePaymentDetail_ReferID = 22;
                            rd.RecivePaymentDetail_CheckID = IdStartcheck;
                            
                            rd.RecivePaymentDetail_Description = paym.SHR11;
                            lstRecivePaymentDetail.Add(rd);
                            #endregion
                        }
                         

                        else if (paym.Atf == 9)
                        {
                            #region RcpDetail
                            // Type 9 adds a refer-10 detail and no bank or cheque record.
                            RecivePaymentDetail rd = new RecivePaymentDetail();
                            rd.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            rd.RecivePaymentDetail_Amount = Convert.ToDecimal(paym.Price);
                            rd.RecivePaymentDetail_ReferID = 10;
                            rd.RecivePaymentDetail_Description = paym.SHR11;
                            lstRecivePaymentDetail.Add(rd);
                            #endregion
                            // This creditor row is added once per type-9 row. The general-document
                            // block also adds a summed creditor row on coding 10302, so each
                            // type-9 price is credited twice in the group's first document.
                            RowDoc rado9Tasvir = new RowDoc();
                            rado9Tasvir.AccDocumentID = IdStartDocument;
                            rado9Tasvir.CodingID = 8020200002;
                            rado9Tasvir.Count = null;
                            rado9Tasvir.DebtorAmount = null;
                            rado9Tasvir.CreditorAmount = Convert.ToDecimal(paym.Price);
                            rado9Tasvir.Description = "";
                            lstDocument.Add(rado9Tasvir);
                        }

                        #endregion
                    }
                    #endregion

                    #region Document
                    #region 0
                    // A general document is built when the group has a row other than type 58,
                    // or a cash remainder.
                    if (generalDoc)
                    {
                        // Each branch adds one summed creditor row per present type, in the order
                        // 9, 35, 8, to the group's first document.
                        if (item.d.Count(c => c.Atf == 9) > 0)
                        {
                            RowDoc raw9 = new RowDoc();
                            raw9.AccDocumentID = IdStartDocument;
                            raw9.CodingID = 10302;
                            raw9.Count = null;
                            raw9.DebtorAmount = null;
                            // The double sum passes through its string form before parsing. The
                            // value is the same sum in decimal form.
                            raw9.CreditorAmount = decimal.Parse(item.d.Where(c => c.Atf == 9).Sum(c => c.Price).ToString());
                            raw9.Description = "";
                            lstDocument.Add(raw9);
                        }
                        if (item.d.Count(c => c.Atf == 35) > 0)
                        {
                            RowDoc raw35 = new RowDoc();
                            raw35.AccDocumentID = IdStartDocument;
                            raw35.CodingID = 30301;
                            raw35.Count = null;
                            raw35.DebtorAmount = null;
                            raw35.CreditorAmount = decimal.Parse(item.d.Where(c => c.Atf == 35).Sum(c => c.Price).ToString());
                            raw35.Description = "";
                            lstDocument.Add(raw35);
                        }
                        if (item.d.Count(c => c.Atf == 8) > 0)
                        {
                            RowDoc raw8 = new RowDoc();
                            raw8.AccDocumentID = IdStartDocument;
                            raw8.CodingID = 10303;
                            raw8.Count = null;
                            raw8.DebtorAmount = null;
                            raw8.CreditorAmount = decimal.Parse(item.d.Where(c => c.Atf == 8).Sum(c => c.Price).ToString());
                            raw8.Description = "";
                            lstDocument.Add(raw8);
                        }
                        RowDoc rao = new RowDoc();
                        rao.AccDocumentID = IdStartDocument;
                        rao.CodingID = item.CustomercodingsL;
                        rao.Count = null;
                        // The customer is debited the invoice total minus the prices of rows whose
                        // type is none of 8, 9, 35 or 58, which leaves type 6 and any unhandled
                        // type. For example, a total of 1000 with one type-6 row of 400 and one
                        // type-8 row of 300 gives 600.
                        rao.DebtorAmount = decimal.Parse((unionFactor.amountFactor - item.d.Where(c => c.Atf != 8 && c.Atf != 9 && c.Atf != 35 && c.Atf != 58).Sum(c => c.Price)).ToString());
                        rao.CreditorAmount = null;
                        rao.Description = "";
                        lstDocument.Add(rao);
                        // The general document takes the receive-payment id as its number and
                        // code, with refer 4, and sits at the group's first document id.
                        AccountingDocument acco = new AccountingDocument();
                        acco.AccountingDocument_Number = IdStartRecivePay;
                        acco.AccountingDocument_ReferID = 4;
                        acco.AccountingDocument_IDCode = IdStartRecivePay;
                        acco.AccountingDocument_Recycle = false;
                        acco.AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate;
                        acco.AccountingDocument_DateSet = DateTime.Now;
                        acco.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        acco.AccountingDocument_ID = IdStartDocument;
                        lstAccountDoc.Add(acco);
                        // The next id gets a second document with the same amount: cash debited
                        // and the customer credited, with number and refer 0. After this,
                        // IdStartDocument points at that second document.
                        IdStartDocument++;
                        RowDoc rao2 = new RowDoc();
                        rao2.AccDocumentID = IdStartDocument;
                        rao2.CodingID = cash.Cash_Coding;
                        rao2.Count = null;
                        rao2.DebtorAmount = decimal.Parse((unionFactor.amountFactor - item.d.Where(c => c.Atf != 8 && c.Atf != 9 && c.Atf != 35 && c.Atf != 58).Sum(c => c.Price)).ToString());
                        rao2.CreditorAmount = null;
                        rao2.Description = "";
                        lstDocument.Add(rao2);
                        RowDoc rao3 = new RowDoc();
                        rao3.AccDocumentID = IdStartDocument;
                        rao3.CodingID = item.CustomercodingsL;
                        rao3.Count = null;
                        rao3.DebtorAmount = null;
                        rao3.CreditorAmount = decimal.Parse((unionFactor.amountFactor - item.d.Where(c => c.Atf != 8 && c.Atf != 9 && c.Atf != 35 && c.Atf != 58).Sum(c => c.Price)).ToString());
                        rao3.Description = "";
                        lstDocument.Add(rao3);
                        AccountingDocument acco0 = new AccountingDocument();
                        // Its code is its own id rather than the receive-payment id.
                        acco0.AccountingDocument_Number = 0;
                        acco0.AccountingDocument_ReferID = 0;
                        acco0.AccountingDocument_IDCode = IdStartDocument;
                        acco0.AccountingDocument_Recycle = false;
                        acco0.AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate;
                        acco0.AccountingDocument_DateSet = DateTime.Now;
                        acco0.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        acco0.AccountingDocument_ID = IdStartDocument;
                        lstAccountDoc.Add(acco0);
                    }
                    #endregion

                    #region 1
                    // Exactly one receive payment is created per group, whichever row types it
                    // holds.
                    RecivePayment rc = new RecivePayment();
                    rc.RecivePayment_CustomerID = item.customerid;
                    rc.RecivePayment_VisitorID = null;
                    rc.RecivePayment_USID = ClassDataBaseAsan7.USID;
                    // The receipt points at its own document: the general document (refer 4), one
                    // before the current id when it was built, else the bank document to come.
                    rc.RecivePayment_FishID = IdStartDocument - (generalDoc ? 1 : 0);
                    rc.RecivePayment_AccountDoc_ID = IdStartDocument - (generalDoc ? 1 : 0);
                    // The date is that of the group's first row. All rows in a group share an
                    // invoice date, since date is part of the grouping key.
                    rc.RecivePayment_Date = item.d.FirstOrDefault().ActionDate;
                    rc.RecivePayment_ReferID = 4;
                    rc.RecivePayment_DateSet = DateTime.Now;
                    rc.RecivePayment_Description = "";
                    rc.RecivePayment_Recycle = false;
                    lstRecivePayment.Add(rc);

                    // Example: with a group start of 101 and generalDoc true, 101 is the general
                    // document and 102 its pair, so the bank document becomes 103. This matches
                    // the BankOperation reference set earlier, and its pair is 104. Without
                    // generalDoc, the bank document is 101 and its pair 102.
                    if ((item.d.Count(c => c.Atf == 58)) > 0)
                    {
                        if (generalDoc)
                        {
                            IdStartDocument++;
                        }
                        // Each type-58 row is booked on its own bank's coding.
                        foreach (var row58 in item.d.Where(c => c.Atf == 58))
                        {
                            RowDoc rao = new RowDoc();
                            rao.AccDocumentID = IdStartDocument;
                            // The coding written is the matched bank's Bank_Coding, which equals
                            // row58.Code. The lookup throws when no bank has that coding.
                            rao.CodingID = (long)lstBanks.Where(c => c.Bank_Coding == row58.Code).FirstOrDefault().Bank_Coding;
                            rao.Count = null;
                            rao.DebtorAmount = null;
                            rao.CreditorAmount = Convert.ToDecimal(row58.Price);
                            rao.Description = "";
                            lstDocument.Add(rao);
                        }

                        // The customer is debited once with the total of all type-58 rows,
                        // balancing the per-bank creditor rows above.
                        RowDoc rao2 = new RowDoc();
                        rao2.AccDocumentID = IdStartDocument;
                        rao2.CodingID = item.CustomercodingsL;
                        rao2.Count = null;
                        rao2.DebtorAmount = Convert.ToDecimal(item.d.Where(c => c.Atf == 58).Sum(c => c.Price));
                        rao2.CreditorAmount = null;
                        rao2.Description = "";
                        lstDocument.Add(rao2);

                        AccountingDocument acco = new AccountingDocument();
                        // The number is the last operation id handed out to this group, so a group
                        // with several type-58 rows is numbered after its final one.
                        acco.AccountingDocument_Number = IdStartBankOperation;
                        acco.AccountingDocument_ReferID = 8;
                        acco.AccountingDocument_IDCode = IdStartRecivePay;
                        acco.AccountingDocument_Recycle = false;
                        acco.AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate;
                        acco.AccountingDocument_DateSet = DateTime.Now;
                        acco.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        acco.AccountingDocument_ID = IdStartDocument;
                        lstAccountDoc.Add(acco);

                        // The bank document also gets a following pair document, with cash debited
                        // and the customer credited by the type-58 total. IdStartDocument ends on
                        // it, so the next group starts one past it.
                        IdStartDocument++;
                        RowDoc rao3 = new RowDoc();
                        rao3.AccDocumentID = IdStartDocument;
                        rao3.CodingID = cash.Cash_Coding;
                        rao3.Count = null;
                        rao3.DebtorAmount = Convert.ToDecimal(item.d.Where(c => c.Atf == 58).Sum(c => c.Price));
                        rao3.CreditorAmount = null;
                        rao3.Description = "";
                        lstDocument.Add(rao3);

                        RowDoc rao4 = new RowDoc();
                        rao4.AccDocumentID = IdStartDocument;
                        rao4.CodingID = item.CustomercodingsL;
                        rao4.Count = null;
                        rao4.DebtorAmount = null;
                        rao4.CreditorAmount = Convert.ToDecimal(item.d.Where(c => c.Atf == 58).Sum(c => c.Price));
                        rao4.Description = "";
                        lstDocument.Add(rao4);

                        AccountingDocument acco3 = new AccountingDocument();
                        acco3.AccountingDocument_Number = 0;
                        acco3.AccountingDocument_ReferID = 0;
                        acco3.AccountingDocument_IDCode = IdStartDocument;
                        acco3.AccountingDocument_Recycle = false;
                        acco3.AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate;
                        acco3.AccountingDocument_DateSet = DateTime.Now;
                        acco3.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        acco3.AccountingDocument_ID = IdStartDocument;
                        lstAccountDoc.Add(acco3);
                    }
                    #endregion
                    #endregion
                }
                // Every group's records go to the update call only after all groups are built. The
                // ids set above are expected to be the ids the rows get when saved.
                pb.SetProgress(1, "تبدیل اسناد پرداختی  986 از فاکتور آسان 6 به آسان 7");
                ucasanconvert.UpdateOayReciveConvert(lstAccountDoc, lstDocument, lstRecivePayment, lstRecivePaymentDetail, lstCheck, lstCheckPerformance, lstBankOperationDetail, lstBankOperation, cn);
                #endregion
            }
            catch (Exception ex)
            {
                // After the exception is handled, the method returns normally, so its caller
                // continues.
                ClassExceptions.exeption(ex);
            }
        }
    }
}
