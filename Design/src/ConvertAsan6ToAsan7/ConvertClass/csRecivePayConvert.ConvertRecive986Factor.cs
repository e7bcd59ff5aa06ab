/*
 * Converts Asan 6 receipt rows with operation numbers 10001 to 19999 into Asan 7 receipt vouchers,
 * receipt details, bank operations, cheques, cheque performances and accounting document rows.
 * Rows described "فاکتور" with numbers 11000 to 11070 are left out. It first builds three lookups:
 * cheques paired with their mapped bank, an invoice total per receipt group, and each receipt row
 * paired with the cheques whose number equals its Serial. It then groups the rows by operation
 * number, date, user and invoice number, keeps only groups whose first row's card matches a
 * customer, and walks each group. As it goes, it advances the shared document, receipt, bank
 * operation and cheque counters. Every record is collected in memory and passed to one
 * UpdateOayReciveConvert call at the end.
 */
using Asan;
using DataBase;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_Control;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using System.Windows.Threading;

namespace Design.ConvertAsan6ToAsan7.ConvertClass
{
    public partial class csRecivePayConvert
    {



      
        #region convert 986


            /// <summary>
        ///  363- Get List RecivePayment 986  and Check
        /// </summary>
        private void convertRecive986Factor(List<RoznameDescription> lstSescriptionAll, List<Cheque> lstcheque6, List<AllBank> lstAllBank7,
            List<Rozname> lstRozname, List<Customer> lstCustomerAsan7, UcProgressbar pb)
        {
            // Any exception before the final update call lands in the catch below, so the
            // in-memory lists are dropped and nothing from this batch is written.
            try
            {
                pb.SetProgress(1, "اسناد دریافتی 986 از فاکتور", false, 1);
                // Banks are read once and matched later by Bank_Coding against each bank row's
                // AccountNo. Every Atf 16 or 57 row therefore needs an account number equal to
                // some bank's coding.
                List<AccountingDataContext.Bank> lstBank7 = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                var lstRazDescresionAll = lstSescriptionAll;
                // The first cash record serves every cash line and cash detail in the batch. Its
                // Cash_ID and Cash_Coding are read for each group.
                Cash cash = ClassDataBaseAsan7.asan_dbAsan7.Cashes.FirstOrDefault();
                AccountingDocument accountingDocumentMax = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.FirstOrDefault();
                // The document counter restarts from the stored maximum only when the table
                // already holds a document; otherwise it keeps its current value. A null maxId
                // gives 0. Each group increments the counter before use, so with a stored maximum
                // of 500 the first new document is 501.
                if (accountingDocumentMax != null) IdStartDocument = SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentMaxId().FirstOrDefault().maxId ?? 0;


                #region List Cheque986

                // Left join on the old bank id. A cheque whose BankId matches no AllBank_OldNewNum
                // still appears, with IdBank 0, so later cheque records get bank 0 rather than
                // being skipped.
                var lstCheque986 = (from ch in lstcheque6
                                    join la in lstAllBank7 on ch.BankId equals la.AllBank_OldNewNum into t
                                    from leftL in t.DefaultIfEmpty()
                                    select new
                                    {
                                        dateSar = ch.DueDate,
                                        numCheck = ch.ChequeNo,
                                        jari = ch.No1,
                                        IdBank = leftL == null ? 0 : leftL.AllBank_ID
                                    }).ToList();
                #endregion
                #region List Factor986

                // The operation-number filter here must stay the same as the ones in
                // lstRoznameCheck. For example, 11050 described "فاکتور" is excluded, 11050 with
                // any other description is kept, and 20000 is excluded.
                var lstFactor986 = (from rz in lstRozname
                                    where (rz.BillOPNum >= 10001 && rz.BillOPNum < 20000) && !(rz.OPDescribe == "فاکتور" && rz.BillOPNum >= 11000 && rz.BillOPNum <= 11070)
                                    group rz by new
                                    {
                                        rz.BillOPNum,
                                        rz.fishdate,
                                        rz.UserName,
                                        rz.shr15
                                    }
                 into rozg
                                    select new
                                    {
                                        // The invoice total is the Factor_TotalPrice of the first
                                        // lstFish entry whose Factor_SellFormNo equals shr15 cast
                                        // to long, or 0 when none matches. A zero total suppresses
                                        // the cash difference line further down.
                                        amountFactor = (double)(SharedDLL.SharedClassStatic.lstFish.FirstOrDefault(f => f.Factor_SellFormNo == (long)rozg.Key.shr15) == null ? 0 :
                                         SharedClassStatic.lstFish.FirstOrDefault(f => f.Factor_SellFormNo == (long)rozg.Key.shr15).Factor_TotalPrice),
                                        fishId = rozg.Key.BillOPNum
                                    }).ToList();
                #endregion

                pb.SetProgress(1, "ادغام چک های دریافتی  986 از فاکتور آسان 6 و 7 ", false, 1);

                // The join is flattened with DefaultIfEmpty and Take(1), so a row appears once
                // whether or not any cheque number equals its Serial. chkall carries the whole
                // matched cheque group for that row.
                var lstRoznameCheck = (from r in lstRozname
                                       where (r.BillOPNum >= 10001 && r.BillOPNum < 20000) && !(r.OPDescribe == "فاکتور" && r.BillOPNum >= 11000 && r.BillOPNum <= 11070)
                                       join c in lstCheque986 on (double)r.Serial equals (double)c.numCheck into t
                                       from leftC in t.DefaultIfEmpty().Take(1)
                                       select new
                                       {
                                           r.ActionDate,
                                           r.Atf,
                                           r.Price,
                                           r.SHR11,
                                           r.BillOPNum,
                                           r.fishdate,
                                           r.UserName,
                                           r.shr15,
                                           r.AccountNo,
                                           r.CardCustomer,
                                           chkall = t
                                       }).ToList();

                pb.SetProgress(1, "دریافت گروه های اسناد دریافتی  986 از فاکتور از آسان 6 ", false, 1);

                // Inner join: a group whose first row's card number matches no customer is
                // dropped, with no receipt and no documents. A card shared by two customers
                // produces the group twice, once for each customer.
                var result = (from r in lstRoznameCheck
                              group r by new
                              {
                                  r.BillOPNum,
                                  r.fishdate,
                                  r.UserName,
                                  r.shr15
                              } into rg
                              join c in lstCustomerAsan7 on rg.FirstOrDefault().CardCustomer equals c.Customer_CartNo
                              select new
                              {
                                  rg.Key,
                                  customerid = c.Customer_ID,
                                  CustomercodingsL = c.Customer_Coding,
                                  fishNum = rg.Key.BillOPNum,
                                  d = rg
                              }).ToList();
                // These lists gather records from every group and are only written once the loop
                // ends.
                List<BankOperation> lstBankOperation = new List<BankOperation>();
                List<RecivePayment> lstRecivePayment = new List<RecivePayment>();
                List<RecivePaymentDetail> lstRecivePaymentDetail = new List<RecivePaymentDetail>();
                List<BankOperationDetail> lstBankOperationDetail = new List<BankOperationDetail>();
                List<CheckPerformance> lstCheckPerformance = new List<CheckPerformance>();
                List<Check> lstCheck = new List<Check>();
                List<RowDoc> lstDoc = new List<RowDoc>();
                List<AccountingDocument> lstoay = new List<AccountingDocument>();
                // The connection is only given its connection string here; it is passed unopened
                // to the update call.
                SqlConnection conNew = new SqlConnection();
                conNew.ConnectionString = ClassDataBaseAsan7.ConnectionString;

                pb.SetProgress(1, "دریافت کلیات اسناد دریافتی   986 از فاکتور", false, 1);
                foreach (var item in result)
                {
                    // Because lstFactor986 uses the same filter, a group with this BillOPNum
                    // always exists there. The match is by BillOPNum alone, so two groups that
                    // share a number but differ in date, user or invoice both get the first one's
                    // total.
                    var amountDoc = lstFactor986.FirstOrDefault(r => r.fishId == item.fishNum);
                    // Each group takes a new document id and a new receipt id before any record is
                    // built.
                    IdStartDocument = IdStartDocument + 1;
                    IdStartRecivePay = IdStartRecivePay + 1;
                    // The group's first document id is kept here because IdStartDocument is
                    // advanced again for the cash and bank-transfer vouchers later in this
                    // iteration.
                    var idReciveDocument = IdStartDocument;
                    List<SharedDLL.DocumentEngine.cslstShowReceive> lstshow = new List<SharedDLL.DocumentEngine.cslstShowReceive>();
                    List<csListCheckDocument> lstCheckDocument = new List<csListCheckDocument>();
                    // Holds the bank coding of the last Atf 16 or 57 row in the group. It stays 0
                    // when the group has no bank row, which gates the extra vouchers at the end of
                    // the iteration.
                    long valueCoding = 0;
                    // The difference is booked as cash only when the invoice total exceeds the sum
                    // of all row prices. For example, a total of 1000 against rows summing to 700
                    // gives a cash detail and a cash debit of 300. A total at or below the sum
                    // adds nothing.
                    if (amountDoc.amountFactor > item.d.Sum(r => r.Price))
                    {
                        #region پرداخت نقدی حساب تفاوت فاکتور

                        RecivePaymentDetail recivePaymentDetailAllDifFactor = new RecivePaymentDetail()
                        {
                            RecivePaymentDetail_RecivePaymentID = IdStartRecivePay,
                            RecivePaymentDetail_Amount = Convert.ToDecimal(amountDoc.amountFactor - (double)item.d.Sum(r => r.Price)),
                            RecivePaymentDetail_ReferID = 6,
                            RecivePaymentDetail_CashID = cash.Cash_ID,
                            RecivePaymentDetail_Description = "پرداخت نقدی",
                        };
                        lstRecivePaymentDetail.Add(recivePaymentDetailAllDifFactor);
                        #region Doc All Price Dif Factor
                        // This debit goes into the group's first document, alongside the customer
                        // credit built after the row loop.
                        RowDoc rowDifFactor = new RowDoc();
                        rowDifFactor.AccDocumentID = IdStartDocument;
                        rowDifFactor.CodingID = cash.Cash_Coding;
                         rowDifFactor.Count = null;
                        rowDifFactor.DebtorAmount =Convert.ToDecimal(amountDoc.amountFactor- (double)item.d.Sum(r => r.Price));
                        rowDifFactor.CreditorAmount = null;
                        rowDifFactor.Description = "";
                        lstDoc.Add(rowDifFactor);
                        #endregion
                        #endregion
                    }

                    // Each row is handled by its Atf code: 16 or 57 as a bank transfer, 12 as a
                    // cheque and 10 as cash. Rows with any other code add nothing.
                    foreach (var r in item.d)
                    {
                        #region چکهای دریافتی 986
                        if (r.Atf == 16 || r.Atf == 57)
                        {
                            // The first bank whose coding equals the row's AccountNo is used. Its
                            // coding is also remembered in valueCoding for the extra vouchers
                            // later.
                            AccountingDataContext.Bank bank = lstBank7.Where(l => l.Bank_Coding == r.AccountNo).FirstOrDefault();
                            valueCoding = (long)bank.Bank_Coding;
                            // One bank operation is created per bank row and tied to the current
                            // receipt and the group's first document.
                            BankOperation bankOperation = new BankOperation()
                            {
                                BankOperation_Date = r.ActionDate,
                                BankOperation_USID = ClassDataBaseAsan7.USID,
                                BankOperation_DateSet = DateTime.Now,

                                BankOperation_RecivePaymentID = IdStartRecivePay,
                                BankOperation_AccDocumentID = IdStartDocument,
                                BankOperation_Recycle = false
                            };
                            lstBankOperation.Add(bankOperation);
                            // The pre-increment gives this detail a fresh bank operation id, and
                            // the receipt detail below reuses the same counter value. For example,
                            // a counter of 40 gives both records 41.
                            BankOperationDetail BankOperationDetail = new BankOperationDetail()
                            {
                                BankOperationDetail_BankOperationID = ++IdStartBankOperation,
                                BankOperationDetail_Amount = Convert.ToDecimal(r.Price),
                                BankOperationDetail_CustomerID = item.customerid,
                                BankOperationDetail_TransactionNumber = r.SHR11,
                                BankOperationDetail_ReferID = 11,
                                BankOperationDetail_BankID = bank.Bank_ID,
                                BankOperationDetail_Description = "",

                            };
                            lstBankOperationDetail.Add(BankOperationDetail);

                            RecivePaymentDetail recivePaymentDetail = new RecivePaymentDetail()
                            {
                                RecivePaymentDetail_RecivePaymentID = IdStartRecivePay,
                                RecivePaymentDetail_Amount = Convert.ToDecimal(r.Price),
                                RecivePaymentDetail_ReferID = 11,
                                RecivePaymentDetail_BankID = bank.Bank_ID,
                                RecivePaymentDetail_BankOperationID = IdStartBankOperation,
                                RecivePaymentDetail_Description = r.SHR11
                            };
                            lstRecivePaymentDetail.Add(recivePaymentDetail);

                        }
                        #endregion
                        #region چک های دریافتی 986
                        else if (r.Atf == 12)
                        {
                            // A cheque row whose Serial matched no old cheque is dropped entirely:
                            // no check, no performance, no receipt detail and no document line.
                            if (r.chkall.Count() > 0)
                            {
                                // Bank, serial, account number and due date all come from the
                                // first matched cheque, so if several old cheques share the number
                                // only the first is used. The amount and delivery date come from
                                // the receipt row.
                                IdStartcheck = IdStartcheck + 1;
                                Check check = new Check()
                                {
                                    Check_AllBankID = r.chkall.FirstOrDefault().IdBank,
                                    Check_ReferID = 20,
                                    Check_Recycle = false,
                                    Check_RowID = "",
                                    Check_SerialID = r.chkall.FirstOrDefault().numCheck.ToString(),
                                    Check_ID = IdStartcheck,
                                    Check_CustomerID = item.customerid,
                                    Check_checking = r.chkall.FirstOrDefault().jari.ToString(),

                                    Check_Amount = Convert.ToDecimal(r.Price),
                                    Check_DeliveryDate = r.ActionDate,
                                    Check_CalendarDate = r.chkall.FirstOrDefault().dateSar,
                                    Check_USID = ClassDataBaseAsan7.USID,
                                    Check_DateSet = DateTime.Now,
                                };
                                lstCheck.Add(check);

                                #region Checck Performance
                                // The performance entry ties the new check to the group's first
                                // document and the customer, using the same check id.
                                CheckPerformance CheckPerformance = new CheckPerformance()
                                {
                                    CheckPerformance_CheckID = IdStartcheck,
                                    CheckPerformance_ReferID = 20,
                                    CheckPerformance_PerformanceDate = r.ActionDate,
                                    CheckPerformance_DateSet = DateTime.Now,
                                    CheckPerformance_USID = ClassDataBaseAsan7.USID,
                                    CheckPerformance_Recycle = false,
                                    CheckPerformance_AccountingDocID = IdStartDocument,
                                    CheckPerformance_CustomerID = item.customerid,
                                    CheckPerformance_BankID = r.chkall.FirstOrDefault().IdBank,
                                };
                                lstCheckPerformance.Add(CheckPerformance);
                                #endregion
                                RecivePaymentDetail RecivePaymentDetail = new RecivePaymentDetail()
                                {
                                    RecivePaymentDetail_RecivePaymentID = IdStartRecivePay,
                                    RecivePaymentDetail_Amount = Convert.ToDecimal(r.Price),
                                    RecivePaymentDetail_ReferID = 20,
                                    RecivePaymentDetail_CheckID = IdStartcheck,
                                    RecivePaymentDetail_BankID = r.chkall.FirstOrDefault().IdBank,
                                    RecivePaymentDetail_Description = r.SHR11
                                };
                                lstRecivePaymentDetail.Add(RecivePaymentDetail);
                            }


                        }
                        #endregion
                        #region پرداخت نقدي99 989
                        else if (r.Atf == 10)
                        {
                            //قسمت 1
                            RecivePaymentDetail recivePaymentDetail = new RecivePaymentDetail()
                            {
                                RecivePaymentDetail_RecivePaymentID = IdStartRecivePay,
                                RecivePaymentDetail_Amount = Convert.ToDecimal(r.Price),
                                RecivePaymentDetail_ReferID = 7,
                                RecivePaymentDetail_Description = r.SHR11
                            };
                            lstRecivePaymentDetail.Add(recivePaymentDetail);
                            //Part3 Doc
                            RowDoc RowDocCheck1 = new RowDoc();
                            RowDocCheck1.AccDocumentID = IdStartDocument;
                            RowDocCheck1.CodingID = 8020200002;
                            RowDocCheck1.Count = null;
                            RowDocCheck1.DebtorAmount = Convert.ToDecimal(r.Price);
                            RowDocCheck1.CreditorAmount = null;
                            RowDocCheck1.Description = "";
                            lstDoc.Add(RowDocCheck1);

                        }
                        #endregion
                    }



                    // The receipt voucher and its cash counterpart are built only when there is a
                    // bank transfer (Atf 16), a cash row (Atf 10) or a positive invoice total. A
                    // group with only cheque rows against a zero total gets neither.
                    if (item.d.Where(l => l.Atf == 16).Count() > 0 || item.d.Where(l => l.Atf == 10).Count() > 0 || amountDoc.amountFactor > 0)
                    {
                        RowDoc RowDocCheck = new RowDoc();

                        // Only Atf 16 rows are summed into the 10302 debit; Atf 57 rows are
                        // handled as bank rows above but are not counted here.
                        if (item.d.Where(l => l.Atf == 16).Count() > 0)
                        {
                            RowDocCheck.AccDocumentID = IdStartDocument;
                            RowDocCheck.CodingID = 10302;
                            RowDocCheck.Count = null;
                            RowDocCheck.DebtorAmount = decimal.Parse(item.d.Where(l => l.Atf == 16).Sum(f => f.Price).ToString());
                            RowDocCheck.CreditorAmount = null;
                            RowDocCheck.Description = "";
                            lstDoc.Add(RowDocCheck);

                        }
                        RowDocCheck = new RowDoc();

                        //doc For Aljari Or All Pay
                        RowDocCheck.AccDocumentID = IdStartDocument;
                        RowDocCheck.CodingID = item.CustomercodingsL;
                        RowDocCheck.Count = null;
                        RowDocCheck.DebtorAmount = null;
                        // The customer credit is the invoice total minus the Atf 16 sum, not the
                        // sum of the rows. For example, a total of 1000 with 400 by transfer and
                        // 200 in cash gives a credit of 600.
                        RowDocCheck.CreditorAmount = decimal.Parse((amountDoc.amountFactor - (double)item.d.Where(l => l.Atf == 16).Sum(f => f.Price)).ToString());
                        RowDocCheck.Description = "";
                        lstDoc.Add(RowDocCheck);
                        // The first document of the group has the id taken at the start of the
                        // iteration, and its Number and IDCode are the receipt id, with ReferID 3.
                        AccountingDocument accountingDocument = new AccountingDocument()
                        {
                            AccountingDocument_Number = IdStartRecivePay,
                            AccountingDocument_ReferID = 3,
                            AccountingDocument_IDCode = IdStartRecivePay,
                            AccountingDocument_Recycle = false,
                            AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate,
                            AccountingDocument_DateSet = DateTime.Now,
                            AccountingDocument_USID = ClassDataBaseAsan7.USID,
                            AccountingDocument_ID = IdStartDocument
                        };
                        lstoay.Add(accountingDocument);

                        //Create doc For Cash
                        IdStartDocument = IdStartDocument + 1;

                        RowDoc RowDocCash = new RowDoc();
                        RowDocCash.AccDocumentID = IdStartDocument;
                        RowDocCash.CodingID = cash.Cash_Coding;
                        RowDocCash.Count = null;
                        RowDocCash.DebtorAmount = null;
                        RowDocCash.CreditorAmount = decimal.Parse((amountDoc.amountFactor - (double)item.d.Where(l => l.Atf == 16).Sum(f => f.Price)).ToString());
                        RowDocCash.Description = "";
                        lstDoc.Add(RowDocCash);

                        //Create doc For Customer For Cash

                        RowDoc RowDocCustomerWitche = new RowDoc();
                        //doc For Aljari Or All Pay
                        RowDocCustomerWitche.AccDocumentID = IdStartDocument;
                        RowDocCustomerWitche.CodingID = item.CustomercodingsL;
                        RowDocCustomerWitche.Count = null;
                        RowDocCustomerWitche.DebtorAmount = decimal.Parse((amountDoc.amountFactor - (double)item.d.Where(l => l.Atf == 16).Sum(f => f.Price)).ToString());
                        RowDocCustomerWitche.CreditorAmount = null;
                        RowDocCustomerWitche.Description = "";
                        lstDoc.Add(RowDocCustomerWitche);


                        // The cash-side document gets Number and ReferID 0, and its own id is also
                        // used as IDCode.
                        var accountingDoc = new AccountingDocument()
                        {
                            AccountingDocument_Number = 0,
                            AccountingDocument_ReferID = 0,
                            AccountingDocument_IDCode = IdStartDocument,
                            AccountingDocument_Recycle = false,
                            AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate,
                            AccountingDocument_DateSet = DateTime.Now,
                            AccountingDocument_USID = ClassDataBaseAsan7.USID,
                            AccountingDocument_ID = IdStartDocument
                        };
                        lstoay.Add(accountingDoc);
                    }


                    // Both the fish id and the document id take the receipt voucher id taken at
                    // the start of this invoice.
                    RecivePayment RecivePayment = new RecivePayment()
                    {
                        RecivePayment_CustomerID = item.customerid,
                        RecivePayment_VisitorID = null,
                        RecivePayment_USID = ClassDataBaseAsan7.USID,
                        RecivePayment_FishID = idReciveDocument,
                        RecivePayment_AccountDoc_ID = idReciveDocument,
                        RecivePayment_Date = item.d.FirstOrDefault().ActionDate,
                        RecivePayment_ReferID = 3,
                        RecivePayment_DateSet = DateTime.Now,
                        RecivePayment_Description = "",
                        RecivePayment_Recycle = false
                    };
                    lstRecivePayment.Add(RecivePayment);



                    //مبالغ مختلف در یک فاکتور
                    if ((from r in item.d where r.Atf == 10 select r.Price).Count() > 0 && valueCoding != 0)
                    {
                        // This voucher debits valueCoding and credits the customer. It is built only
                        // when this group had bank rows, and is numbered with the last bank
                        // operation id.
                        IdStartDocument = IdStartDocument + 1;
                        //part CashOrCheck 989
                        RowDoc row98 = new RowDoc()
                        {
                            AccDocumentID = IdStartDocument,
                            CodingID = valueCoding,
                            Count = null,
                            DebtorAmount = Convert.ToDecimal(item.d.Where(r => r.Atf == 10).Sum(r => r.Price)),
                            CreditorAmount = null,
                            Description = ""
                        };
                        lstDoc.Add(row98);

                        //part cust with CashOrCheck 989
                        RowDoc row98cust = new RowDoc()
                        {
                            AccDocumentID = IdStartDocument,
                            CodingID = item.CustomercodingsL,
                            Count = null,
                            DebtorAmount = null,
                            CreditorAmount = Convert.ToDecimal(item.d.Where(r => r.Atf == 10).Sum(r => r.Price)),
                            Description = ""
                        };
                        lstDoc.Add(row98cust);


                        // Numbered with the bank operation counter as it stands after this group,
                        // which is the id of the group's last bank operation.
                        var accountingDocugn = new AccountingDocument()
                        {
                            AccountingDocument_Number = IdStartBankOperation,
                            AccountingDocument_ReferID = 11,
                            AccountingDocument_IDCode = IdStartRecivePay,
                            AccountingDocument_Recycle = false,
                            AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate,
                            AccountingDocument_DateSet = DateTime.Now,
                            AccountingDocument_USID = ClassDataBaseAsan7.USID,
                            AccountingDocument_ID = IdStartDocument
                        };
                        lstoay.Add(accountingDocugn);


                        // A separate voucher then credits cash and debits the customer by the same
                        // Atf 10 total, keeping each voucher balanced.
                        IdStartDocument = IdStartDocument + 1;
                        //part cashDif For FReigner Cu
                        RowDoc row98gn = new RowDoc()
                        {
                            AccDocumentID = IdStartDocument,
                            CodingID = cash.Cash_Coding,
                            Count = null,
                            DebtorAmount = null,
                            CreditorAmount = Convert.ToDecimal(item.d.Where(r => r.Atf == 10).Sum(r => r.Price)),
                            Description = ""
                        };
                        lstDoc.Add(row98gn);

                        RowDoc row98custpe = new RowDoc()
                        {
                            AccDocumentID = IdStartDocument,
                            CodingID = item.CustomercodingsL,
                            Count = null,
                            DebtorAmount = Convert.ToDecimal(item.d.Where(r => r.Atf == 10).Sum(r => r.Price)),
                            CreditorAmount = null,
                            Description = ""
                        };
                        lstDoc.Add(row98custpe);

                        // This closing document has Number and ReferID 0 and uses its own id as
                        // IDCode.
                        var accountingDocumentgn = new AccountingDocument()
                        {
                            AccountingDocument_Number = 0,
                            AccountingDocument_ReferID = 0,
                            AccountingDocument_IDCode = IdStartDocument,
                            AccountingDocument_Recycle = false,
                            AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate,
                            AccountingDocument_DateSet = DateTime.Now,
                            AccountingDocument_USID = ClassDataBaseAsan7.USID,
                            AccountingDocument_ID = IdStartDocument
                        };
                        lstoay.Add(accountingDocumentgn);
                    }

                }
           
                pb.SetProgress(1, "تبدیل اسناد دریافتی  986 از فاکتور آسان 6 به آسان 7", false, 1);

                // All collected records are handed over together with the connection. This is the
                // only write in the method, and it is reached only if every group converted
                // without an exception.
                ucasanconvert.UpdateOayReciveConvert(lstoay, lstDoc, lstRecivePayment, lstRecivePaymentDetail, lstCheck, lstCheckPerformance,
                lstBankOperationDetail, lstBankOperation, conNew);
            }
            catch (Exception ex)
            {
                // The exception is reported with an empty message. The method then returns without
                // writing any of the lists built so far.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        #endregion

    }
}
