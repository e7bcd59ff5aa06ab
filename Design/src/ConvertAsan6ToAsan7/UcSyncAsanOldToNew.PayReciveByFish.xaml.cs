/*
 * Converts the old system's receipt and payment journal rows (lstRozname) into the new accounting
 * schema: bank operations, receipt/payment headers and details, cheques, cheque performances,
 * accounting documents and their debit/credit lines. ConvertPayAnsReciveNew1 first adds to
 * AllBanks any cheque bank numbers it lacks. It then makes three in-memory passes: an opening pass
 * that turns each receipt-side row with a known customer into a bank operation with its own
 * document, a receipt pass over customer groups, and a payment pass over AnbarID 30 to 33. Running
 * counters (accdocid, operationcount, revicePaymentcount, checkcount) supply the IDs through which
 * records in separate lists refer to each other. All eight lists are bulk-inserted only at the end
 * through one connection, and each pass's elapsed time is appended to Stopwarctime and shown.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;
using System.Runtime.Remoting.Messaging;
using System.Windows.Markup;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using DataBase;
using Microsoft.Win32;
using WPFTaskbarNotifier;
using System.Diagnostics;
using SharedDLL.DocumentEngine;

namespace Design.ConvertAsan6ToAsan7
{
    public partial class UcSyncAsanOldToNew : UserControl, IUcSyncAsanOldToNew
    {
        #region ListزEditableپول_Enter
        //_____________________________________________ تبدیل دریافت و پرداخت ها
        private void ConvertPayAnsReciveNew1()
        {
            // Everything below runs inside one try. Apart from the new AllBanks rows, nothing is
            // written to the database until all three passes finish, so an exception anywhere in
            // the passes ends the method with no documents, receipts, cheques or bank operations
            // inserted.
            try
            {
                // The new system's Banks table is loaded once into memory. Every bank lookup in
                // the three passes searches this list by Bank_Number instead of querying the
                // database.
                var _Banks = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                lstRoznameDescription6 = lstSescriptionAll;
                // The first cash box is used for every cash line, both the ActionDbc 3 receipts
                // and the ActionDbc 4 payments, and its Cash_Coding is the account those lines
                // post to.
                AccountingDataContext.Cash itemcash = ClassDataBaseAsan7.asan_dbAsan7.Cashes.FirstOrDefault();
                // accdocid is the last accounting document ID handed out. Each new document takes
                // accdocid after an increment, and BankOperation, CheckPerformance and
                // RecivePayment rows store the same value to point at their document.
                int accdocid = 0;
                // operationcount numbers bank operations from 1 and becomes
                // BankOperationDetail_BankOperationID and RecivePaymentDetail_BankOperationID.
                // revicePaymentcount numbers RecivePayment headers from 1 and links their details,
                // and checkcount numbers cheques. All three start at zero whatever rows already
                // exist, unlike accdocid.
                int operationcount = 0;int revicePaymentcount = 0;int checkcount = 0;
                // Max over an empty table cannot produce an int, so the table is probed first.
                // With no documents accdocid stays 0 and the first new document gets ID 1;
                // otherwise numbering continues after the largest existing ID, e.g. a maximum of
                // 240 makes the first new one 241.
                AccountingDataContext.AccountingDocument itemAccountingDoc = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.FirstOrDefault();
                if (itemAccountingDoc != null)
                    accdocid = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Max(p => p.AccountingDocument_ID);

                // Collects each distinct bank number, cast to byte, used by the old cheques. These
                // keys are compared with AllBank_ID below and, when missing, become new
                // AllBank_IDs.
                var AllbankId = from cheque in lstcheque6

                                group cheque by (byte)cheque.numver
                    into chequeByBankGroup
                                select chequeByBankGroup.Key;

                // بانکهایی که در سیستم جدید ثبت نشده اند در این تابع اضافه میگردند
                bool isadd = false;
                // isadd records whether any bank was queued, so the submit and the reload happen
                // only when something was actually added.
                foreach (var item in AllbankId)
                {
                    // A bank number already present in lstAllBank7 is skipped. A missing one is
                    // inserted with its number as both ID and name, e.g. number 17 becomes
                    // AllBank_ID 17 named "17".
                    if (lstAllBank7.Where(p => p.AllBank_ID == item).FirstOrDefault() == null)
                    {
                        isadd = true;
                        AccountingDataContext.AllBank objallBank = new AccountingDataContext.AllBank();
                        objallBank.AllBank_ID = item;
                        objallBank.AllBank_Name = item + "";
                        DataBase.ClassDataBaseAsan7.asan_dbAsan7.AllBanks.InsertOnSubmit(objallBank);
                    }
                }

                if (isadd)
                {
                    // These inserts are committed at once, before any other record is built, and
                    // they stay in place if the later passes fail. Reloading lstAllBank7 lets the
                    // join below find the banks just added.
                    DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                    lstAllBank7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AllBanks.ToList();
                }

                // Left join of every old cheque to its bank. Each anonymous row keeps the due
                // date, jari and cheque number, and IdBank is the matched AllBank_ID, or 0 when no
                // bank matches.
                var list1 = (from cheque in lstcheque6
                            join item in lstAllBank7 on cheque.numver equals item.AllBank_ID into bankresult
                            from d in bankresult.DefaultIfEmpty()
                            select (new { dateSar = cheque.cZohrSanadDate, cheque.jari, cheque.numCheck, IdBank = d != null ? d.AllBank_ID : 0 })).ToList();

                // This keeps the old journal rows for AnbarID 1, 2, 4, 5 and 10, which are the
                // receipt side, and attaches the cheques that share their Jari. Each row appears
                // once, carrying the whole chkall set; a row with no matching cheque has an empty
                // chkall.
                var lst = (from item in lstRozname
                           where item.AnbarID == 1 || item.AnbarID == 2 || item.AnbarID == 4 || item.AnbarID == 5 || item.AnbarID == 10
                           join chk in list1 on item.Jari equals chk.jari into chkall
                           select (new
                           {
                               // chkall is carried whole so the ActionDbc 12 branch can read the
                               // first cheque's bank, serial, jari and due date from it. Count and
                               // FirstOrDefault enumerate it again each time they are called.
                               item.ActionDate,
                               item.ActionDbc,
                               item.AnbarID,
                               item.cBarcode,
                               item.CodingID,
                               item.FishId,
                               item.Jari,
                               item.Price,
                               item.SHR11,
                               chkall
                           })).ToList();

                // Groups the receipt rows into one receipt per FishId, ActionDate, CodingID and
                // AnbarID, and inner-joins each group to the customer whose Customer_Code is the
                // CodingID as text. A group with no such customer is dropped from the receipt
                // pass, and a code shared by two customers yields the group twice. Example: two
                // rows of fish 7 on one date for coding 1203 with AnbarID 2 make one entry whose
                // ArroznameAll holds both rows.
                var lstInvoice = (from row in lst
                                  group row by new { row.FishId, row.ActionDate, row.CodingID, row.AnbarID } into g
                                  join c in lstCustomerAsan7 on g.Key.CodingID.ToString() equals c.Customer_Code
                                  select new { Key = g.Key, customerid = c.Customer_ID, CustomercodingsL = c.Customer_Coding, g.Key.FishId, ArroznameAll = g }).ToList();

                // The opening pass uses the same AnbarID filter as the receipt query. Each
                // receipt-side row is therefore also turned into a standalone bank operation
                // there, in addition to whatever the receipt pass builds from it.
                var lstOpening = lstRozname.Where(p => p.AnbarID == 1 || p.AnbarID == 2 || p.AnbarID == 4 || p.AnbarID == 5 || p.AnbarID == 10).ToList();

                // These eight lists hold every record of all three passes in memory. The order of
                // items in each list must match the counters that cross-reference them.
                List<AccountingDataContext.BankOperation> lstBankOperaTion = new List<AccountingDataContext.BankOperation>();
                List<AccountingDataContext.RecivePayment> lstrecivepayment = new List<AccountingDataContext.RecivePayment>();
                List<AccountingDataContext.RecivePaymentDetail> lstrecivepaymentdetail = new List<AccountingDataContext.RecivePaymentDetail>();
                List<AccountingDataContext.BankOperationDetail> lstBankOperationdetail = new List<AccountingDataContext.BankOperationDetail>();
                List<AccountingDataContext.CheckPerformance> lstcheckpe = new List<AccountingDataContext.CheckPerformance>();
                List<AccountingDataContext.Check> lstCheck = new List<AccountingDataContext.Check>();
                List<RowDoc> lstDoc = new List<RowDoc>();
                List<AccountingDataContext.AccountingDocument> lstAccountingDocument = new List<AccountingDataContext.AccountingDocument>();

                // One SqlConnection is configured here but not opened, and it is handed to all
                // eight bulk-insert helpers at the end.
                System.Data.SqlClient.SqlConnection connetionString = new System.Data.SqlClient.SqlConnection();
                connetionString.ConnectionString = DataBase.ClassDataBaseAsan7.ConnectionString;

                // Each pass is timed separately. Its elapsed time is appended to the Stopwarctime
                // field, which is shown in full after the inserts.
                Stopwatch sw = new Stopwatch();
                sw.Start();
                // Opening pass: each row yields one document with two balancing lines, one bank
                // operation and one bank operation detail. accdocid advances before the customer
                // check, so a row whose customer is missing still consumes a document number and
                // leaves a gap.
                foreach (var item in lstOpening)
                {
                    accdocid++;
                    // The customer is found by comparing Customer_Code with the row's CodingID as
                    // text. When several customers match, the first one is used.
                    AccountingDataContext.Customer customer = lstCustomerAsan7.Where(x => x.Customer_Code == item.CodingID.ToString()).FirstOrDefault();
                    if (customer == null)
                    {
                        MessageBox.Show("customerF is null!!!!");
                    }
                    else
                    {
                        if (item == null || item.AnbarID == 0)
                            MessageBox.Show("");
                        // The bank is matched by converting both Bank_Number and the row's
                        // cBarcode to Int64. If these are text, values that differ only in leading
                        // zeros or surrounding spaces still match, while a value that is not a
                        // number makes Convert throw and the outer catch ends the method.
                        var bank = _Banks.Where(c => Convert.ToInt64(c.Bank_Number) == Convert.ToInt64(item.cBarcode)).FirstOrDefault();
                        if (bank == null)
                            MessageBox.Show(item.AnbarID.ToString());
                        long coding = (long)bank.Bank_Coding;

                        // The BankOperation gets no ID here; its detail refers to it through
                        // operationcount. The nth operation added to lstBankOperaTion therefore
                        // pairs with the detail carrying n, and both lists must grow in step at
                        // every site that adds to them.
                        AccountingDataContext.BankOperation objBankOperation = new AccountingDataContext.BankOperation();
                        objBankOperation.BankOperation_Date = item.ActionDate;
                        objBankOperation.BankOperation_USID = ClassDataBaseAsan7.USID;
                        objBankOperation.BankOperation_DateSet = DateTime.Now;
                        objBankOperation.BankOperation_AccDocumentID = accdocid;
                        objBankOperation.BankOperation_Recycle = false;
                        lstBankOperaTion.Add(objBankOperation);

                        operationcount++;
                        // ReferID 15 is set on bank operation details only in this pass. The
                        // transaction number carries the row's SHR11 text.
                        AccountingDataContext.BankOperationDetail objBankOperationDetail = new AccountingDataContext.BankOperationDetail();
                        objBankOperationDetail.BankOperationDetail_BankOperationID = operationcount;
                        objBankOperationDetail.BankOperationDetail_Amount = Convert.ToDecimal(item.Price);
                        objBankOperationDetail.BankOperationDetail_CustomerID = customer.Customer_ID;
                        objBankOperationDetail.BankOperationDetail_TransactionNumber = item.SHR11;
                        objBankOperationDetail.BankOperationDetail_ReferID = 15;
                        objBankOperationDetail.BankOperationDetail_BankID = bank.Bank_ID;
                        objBankOperationDetail.BankOperationDetail_Description = "";
                        lstBankOperationdetail.Add(objBankOperationDetail);

                        // The two lines balance: the customer's coding is credited and the bank's
                        // coding is debited with the same Price. For example, a Price of 500 gives
                        // a customer credit of 500 and a bank debit of 500 under document
                        // accdocid.
                        RowDoc rowdoc = new RowDoc();
                        rowdoc.AccDocumentID = accdocid;
                        rowdoc.CodingID = customer.Customer_Coding;
                        rowdoc.Count = null;
                        rowdoc.DebtorAmount = null;
                        rowdoc.CreditorAmount = Convert.ToDecimal(item.Price);
                        rowdoc.Description = "";
                        rowdoc.Row = null;
                        lstDoc.Add(rowdoc);

                        rowdoc = new RowDoc();
                        rowdoc.AccDocumentID = accdocid;
                        rowdoc.CodingID = coding;
                        rowdoc.Count = null;
                        rowdoc.DebtorAmount = Convert.ToDecimal(item.Price);
                        rowdoc.CreditorAmount = null;
                        rowdoc.Description = "";
                        rowdoc.Row = null;
                        lstDoc.Add(rowdoc);

                        // The header's ID and IDCode are both accdocid. Its Number is
                        // operationcount, which counts the bank operations created so far
                        // including this one, and ReferID 3 is the same value the receipt
                        // documents use.
                        itemAccountingDoc = new AccountingDataContext.AccountingDocument();
                        itemAccountingDoc.AccountingDocument_Number = operationcount;
                        itemAccountingDoc.AccountingDocument_ReferID = 3;
                        itemAccountingDoc.AccountingDocument_IDCode = accdocid;
                        itemAccountingDoc.AccountingDocument_Recycle = false;
                        itemAccountingDoc.AccountingDocument_DateDoc = item.ActionDate;
                        itemAccountingDoc.AccountingDocument_DateSet = DateTime.Now;
                        itemAccountingDoc.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                        itemAccountingDoc.AccountingDocument_ID = accdocid;
                        lstAccountingDocument.Add(itemAccountingDoc);
                    }
                }
                sw.Stop();

                // Appends this pass's elapsed time and its label to the running Stopwarctime text.
                string sw1 = String.Concat(Stopwarctime, "   ", sw.Elapsed, "  افتتاحیه   57   \n");
                Stopwarctime = sw1;

                System.Diagnostics.Stopwatch sw2 = new System.Diagnostics.Stopwatch();
                sw2.Start();
                // Receipt pass: each customer group takes a new document number and a new
                // RecivePayment number. Rows are dispatched by ActionDbc. Values other than 3, 16,
                // 12 and 10 add no records, but they remain part of the group.
                foreach (var iteminvoice in lstInvoice)
                {
                    accdocid++;
                    revicePaymentcount++;
                    // Each ActionDbc 16 row sets coding to its bank's Bank_Coding, so after the
                    // inner loop it holds the coding of the last such row. The separate bank
                    // document built after the RecivePayment debits that coding.
                    long coding = 0;
                    foreach (var item in iteminvoice.ArroznameAll)
                    {
                        // Cash receipt: a detail with ReferID 6 on the shared cash box, plus a
                        // debit of Price on the cash coding. The matching credit to the customer
                        // is written once per group after the loop.
                        if (item.ActionDbc == 3)
                        {
                            AccountingDataContext.RecivePaymentDetail objcashdetail = new AccountingDataContext.RecivePaymentDetail();
                            objcashdetail.RecivePaymentDetail_RecivePaymentID = revicePaymentcount;
                            objcashdetail.RecivePaymentDetail_Amount = Convert.ToDecimal(item.Price);
                            objcashdetail.RecivePaymentDetail_ReferID = 6;
                            objcashdetail.RecivePaymentDetail_CashID = itemcash.Cash_ID;
                            objcashdetail.RecivePaymentDetail_Description = item.SHR11;
                            lstrecivepaymentdetail.Add(objcashdetail);

                            RowDoc rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = accdocid;
                            rowdoc.CodingID = itemcash.Cash_Coding;
                            rowdoc.Count = null;
                            rowdoc.DebtorAmount = Convert.ToDecimal(item.Price);
                            rowdoc.CreditorAmount = null;
                            rowdoc.Description = "";
                            lstDoc.Add(rowdoc);
                        }
                        else if (item.ActionDbc == 16)
                        {
                            var bank = _Banks.Where(c => Convert.ToInt64(c.Bank_Number) == Convert.ToInt64(item.cBarcode)).FirstOrDefault();
                            coding = (long)bank.Bank_Coding;

                            AccountingDataContext.BankOperation objBankOperation = new AccountingDataContext.BankOperation();
                            objBankOperation.BankOperation_Date = item.ActionDate;
                            objBankOperation.BankOperation_USID = ClassDataBaseAsan7.USID;
                            objBankOperation.BankOperation_DateSet = DateTime.Now;
                            objBankOperation.BankOperation_RecivePaymentID = revicePaymentcount;
                            // The operation points to accdocid+1, the number the bank document
                            // takes when accdocid is incremented after the RecivePayment below.
                            // Example: with accdocid at 101 for this group, the operation stores
                            // 102, and the bank document built later is also 102.
                            objBankOperation.BankOperation_AccDocumentID = accdocid+1;
                            objBankOperation.BankOperation_Recycle = false;
                            lstBankOperaTion.Add(objBankOperation);

                            operationcount++;
                            AccountingDataContext.BankOperationDetail objBankOperationDetail = new AccountingDataContext.BankOperationDetail();
                            objBankOperationDetail.BankOperationDetail_BankOperationID = operationcount;
                            objBankOperationDetail.BankOperationDetail_Amount = Convert.ToDecimal(item.Price);
                            objBankOperationDetail.BankOperationDetail_CustomerID = iteminvoice.customerid;
                            objBankOperationDetail.BankOperationDetail_TransactionNumber = item.SHR11;
                            objBankOperationDetail.BankOperationDetail_ReferID = 11;
                            objBankOperationDetail.BankOperationDetail_BankID = bank.Bank_ID;
                            objBankOperationDetail.BankOperationDetail_Description = "";
                            lstBankOperationdetail.Add(objBankOperationDetail);

                            // RecivePaymentDetail_BankOperationID reuses operationcount, which
                            // ties this receipt line to the operation just added.
                            AccountingDataContext.RecivePaymentDetail objrevicepaymentdetail = new AccountingDataContext.RecivePaymentDetail();
                            objrevicepaymentdetail.RecivePaymentDetail_RecivePaymentID = revicePaymentcount;
                            objrevicepaymentdetail.RecivePaymentDetail_Amount = Convert.ToDecimal(item.Price);
                            objrevicepaymentdetail.RecivePaymentDetail_ReferID = 11;
                            objrevicepaymentdetail.RecivePaymentDetail_BankID = bank.Bank_ID;
                            objrevicepaymentdetail.RecivePaymentDetail_BankOperationID = operationcount;
                            objrevicepaymentdetail.RecivePaymentDetail_Description = item.SHR11;
                            lstrecivepaymentdetail.Add(objrevicepaymentdetail);
                        }
                        else if (item.ActionDbc == 12)
                        {
                            // A cheque row with no matching old cheque produces no Check,
                            // performance or detail. Its Price still counts in the group sums
                            // below.
                            if (item.chkall.Count() > 0)
                            {
                                // checkcount is advanced first and then set as Check_ID, so
                                // received cheques are numbered 1, 2, 3 in list order, and the
                                // performance and receipt detail reference the same number. Bank,
                                // serial, jari and due date all come from the first matched
                                // cheque, even when several share the Jari.
                                checkcount++;
                                AccountingDataContext.Check itemCheck = new AccountingDataContext.Check();
                                itemCheck.Check_AllBankID = item.chkall.FirstOrDefault().IdBank;
                                itemCheck.Check_ReferID = 20;//20: چک وارده       21: پرداخت شده      22: چک دریافتی
                                itemCheck.Check_Recycle = false;
                                itemCheck.Check_RowID = "";
                                itemCheck.Check_SerialID = item.chkall.FirstOrDefault().numCheck.ToString();
                                itemCheck.Check_ID = checkcount;
                                itemCheck.Check_CustomerID = iteminvoice.customerid;
                                itemCheck.Check_checking = item.chkall.FirstOrDefault().jari.ToString();
                                itemCheck.Check_Amount = Convert.ToDecimal(item.Price);
                                itemCheck.Check_DeliveryDate = item.ActionDate; 
                                itemCheck.Check_CalendarDate = item.chkall.FirstOrDefault().dateSar;
                                itemCheck.Check_USID = ClassDataBaseAsan7.USID;
                                itemCheck.Check_DateSet = DateTime.Now;
                                lstCheck.Add(itemCheck);

                                // The cheque's first performance, ReferID 20, is tied to this
                                // group's document through accdocid.
                                AccountingDataContext.CheckPerformance itemCheckPerformance = new AccountingDataContext.CheckPerformance();
                                itemCheckPerformance.CheckPerformance_CheckID = checkcount;
                                itemCheckPerformance.CheckPerformance_ReferID = 20;
                                itemCheckPerformance.CheckPerformance_PerformanceDate = item.ActionDate;
                                itemCheckPerformance.CheckPerformance_DateSet = DateTime.Now;
                                itemCheckPerformance.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                                itemCheckPerformance.CheckPerformance_Recycle = false;
                                itemCheckPerformance.CheckPerformance_AccountingDocID = accdocid;
                                itemCheckPerformance.CheckPerformance_CustomerID = iteminvoice.customerid;
                                itemCheckPerformance.CheckPerformance_BankID = Convert.ToInt32(item.chkall.FirstOrDefault().IdBank);
                                lstcheckpe.Add(itemCheckPerformance);

                                AccountingDataContext.RecivePaymentDetail objrevicepaymetdetail = new AccountingDataContext.RecivePaymentDetail();
                                objrevicepaymetdetail.RecivePaymentDetail_RecivePaymentID = revicePaymentcount;
                                objrevicepaymetdetail.RecivePaymentDetail_Amount = Convert.ToDecimal(item.Price);
                                objrevicepaymetdetail.RecivePaymentDetail_ReferID = 20;
                                objrevicepaymetdetail.RecivePaymentDetail_CheckID = checkcount;
                                objrevicepaymetdetail.RecivePaymentDetail_BankID = Convert.ToInt32(item.chkall.FirstOrDefault().IdBank);
                                objrevicepaymetdetail.RecivePaymentDetail_Description = item.SHR11;
                                lstrecivepaymentdetail.Add(objrevicepaymetdetail);
                            }
                        }
                        else if (item.ActionDbc == 10)
                        {
                            AccountingDataContext.RecivePaymentDetail objrevicepaymetdetail = new AccountingDataContext.RecivePaymentDetail();
                            objrevicepaymetdetail.RecivePaymentDetail_RecivePaymentID = revicePaymentcount;
                            objrevicepaymetdetail.RecivePaymentDetail_Amount = Convert.ToDecimal(item.Price);
                            objrevicepaymetdetail.RecivePaymentDetail_ReferID = 7;
                            objrevicepaymetdetail.RecivePaymentDetail_Description = item.SHR11;
                            lstrecivepaymentdetail.Add(objrevicepaymetdetail);

                            RowDoc rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = accdocid;
                            rowdoc.CodingID = 8020200002;
                            rowdoc.Count = null;
                            rowdoc.DebtorAmount = Convert.ToDecimal(item.Price);
                            rowdoc.CreditorAmount = null;
                            rowdoc.Description = "";
                            lstDoc.Add(rowdoc);
                        }
                    }

                    // The receipt document is built only when the group has at least one ActionDbc
                    // 3, 10 or 12 row. A group holding only bank rows (16) gets no document under
                    // the current accdocid, though the RecivePayment below still records that
                    // number.
                    if (iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 3 || x.ActionDbc == 10 || x.ActionDbc == 12).Count() > 0)
                    {
                        // All cheque rows of the group are debited together, as one line, on
                        // coding 10302.
                        if (iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 12).Count() > 0)
                        {
                            RowDoc rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = accdocid;
                            rowdoc.CodingID = 10302;
                            rowdoc.Count = null;
                            rowdoc.DebtorAmount = decimal.Parse(iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 12).Sum(x => x.Price).ToString());
                            rowdoc.CreditorAmount = null;
                            rowdoc.Description = "";
                            lstDoc.Add(rowdoc);
                        }

                        RowDoc objrowdoc = new RowDoc();
                        objrowdoc.AccDocumentID = accdocid;
                        objrowdoc.CodingID = iteminvoice.CustomercodingsL;
                        objrowdoc.Count = null;
                        objrowdoc.DebtorAmount = null;
                        // The customer credit is the sum of all 3, 10 and 12 rows. It balances the
                        // per-row cash and 8020200002 debits plus the 10302 cheque total. Example:
                        // cash of 200 and cheques of 300 and 100 give debits of 200 and 400
                        // against a customer credit of 600.
                        objrowdoc.CreditorAmount = decimal.Parse(iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 3 || x.ActionDbc == 10 || x.ActionDbc == 12).Sum(x => x.Price).ToString());
                        objrowdoc.Description = "";
                        lstDoc.Add(objrowdoc);

                        itemAccountingDoc = new AccountingDataContext.AccountingDocument();
                        // Number and IDCode are the receipt number revicePaymentcount. ActionDate
                        // is part of the grouping key, so the first row's date is the whole
                        // group's date.
                        itemAccountingDoc.AccountingDocument_Number = revicePaymentcount;
                        itemAccountingDoc.AccountingDocument_ReferID = 3;
                        itemAccountingDoc.AccountingDocument_IDCode = revicePaymentcount;
                        itemAccountingDoc.AccountingDocument_Recycle = false;
                        itemAccountingDoc.AccountingDocument_DateDoc = iteminvoice.ArroznameAll.FirstOrDefault().ActionDate;
                        itemAccountingDoc.AccountingDocument_DateSet = DateTime.Now;
                        itemAccountingDoc.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                        itemAccountingDoc.AccountingDocument_ID = accdocid;
                        lstAccountingDocument.Add(itemAccountingDoc);
                    }

                    // One RecivePayment is added per group, even when no row matched a handled
                    // ActionDbc. Its FishID and document ID are the receipt document number, taken
                    // before the bank branch below can advance accdocid.
                    AccountingDataContext.RecivePayment objreviceepayment = new AccountingDataContext.RecivePayment();
                    objreviceepayment.RecivePayment_CustomerID = iteminvoice.customerid;
                    objreviceepayment.RecivePayment_VisitorID = null;
                    objreviceepayment.RecivePayment_USID = ClassDataBaseAsan7.USID;
                    objreviceepayment.RecivePayment_FishID = accdocid;
                    objreviceepayment.RecivePayment_AccountDoc_ID = accdocid;
                    objreviceepayment.RecivePayment_Date = iteminvoice.ArroznameAll.FirstOrDefault().ActionDate;
                    objreviceepayment.RecivePayment_ReferID = 3;
                    objreviceepayment.RecivePayment_DateSet = DateTime.Now;
                    objreviceepayment.RecivePayment_Description = "";
                    objreviceepayment.RecivePayment_Recycle = false;
                    lstrecivepayment.Add(objreviceepayment);

                    // Bank rows get their own document. Inside this branch the inner count test
                    // always holds, so accdocid advances to the number already stored on the
                    // group's BankOperation rows.
                    if (iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 16).FirstOrDefault() != null)
                    {
                        if (iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 16).Count() > 0)
                            accdocid++;

                        // The debit goes to the last bank's coding and the credit goes to the
                        // customer, both for the Price of the first ActionDbc 16 row only. A group
                        // with two bank rows still gets a single pair of lines.
                        RowDoc rowdoc = new RowDoc();
                        rowdoc.AccDocumentID = accdocid;
                        rowdoc.CodingID = coding;
                        rowdoc.Count = null;
                        rowdoc.DebtorAmount = Convert.ToDecimal(iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 16).FirstOrDefault().Price);
                        rowdoc.CreditorAmount = null;
                        rowdoc.Description = "";
                        lstDoc.Add(rowdoc);

                        rowdoc = new RowDoc();
                        rowdoc.AccDocumentID = accdocid;
                        rowdoc.CodingID = iteminvoice.CustomercodingsL;
                        rowdoc.Count = null;
                        rowdoc.DebtorAmount = null;
                        rowdoc.CreditorAmount = Convert.ToDecimal(iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 16).FirstOrDefault().Price);
                        rowdoc.Description = "";
                        lstDoc.Add(rowdoc);

                        // This document carries ReferID 11, Number operationcount and IDCode
                        // revicePaymentcount.
                        itemAccountingDoc = new AccountingDataContext.AccountingDocument();
                        itemAccountingDoc.AccountingDocument_Number = operationcount;
                        itemAccountingDoc.AccountingDocument_ReferID = 11;
                        itemAccountingDoc.AccountingDocument_IDCode = revicePaymentcount;
                        itemAccountingDoc.AccountingDocument_Recycle = false;
                        itemAccountingDoc.AccountingDocument_DateDoc = iteminvoice.ArroznameAll.FirstOrDefault().ActionDate;
                        itemAccountingDoc.AccountingDocument_DateSet = DateTime.Now;
                        itemAccountingDoc.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                        itemAccountingDoc.AccountingDocument_ID = accdocid;
                        lstAccountingDocument.Add(itemAccountingDoc);
                    }
                }
                sw2.Stop();
                // The modal box halts the conversion, showing the receipt pass's time, until it is
                // closed.
                System.Windows.MessageBox.Show(sw2.Elapsed.ToString());
                Stopwarctime =  String.Concat(Stopwarctime,"   ",sw2.Elapsed,"  دریافت \n");

                Stopwatch sw3 = new Stopwatch();
                sw3.Start();
                // Same cheque-to-bank left join as list1, but left deferred, so it is evaluated
                // again each time a payment row's chkall is enumerated.
                var alldoc = from cheque in lstcheque6

                             join item in lstAllBank7 on cheque.numver equals item.AllBank_ID into bankresult
                             from d in bankresult.DefaultIfEmpty()
                             select (new { dateSar = cheque.cZohrSanadDate, cheque.jari, cheque.numCheck, IdBank = d != null ? d.AllBank_ID : 0 });

                // Payment-side rows, AnbarID 30 to 33, are left-joined to cheques by Jari. Unlike
                // the receipt query, the extra from with DefaultIfEmpty flattens the join: a row
                // matching two cheques appears twice, each copy still carrying the full chkall,
                // and a row with none appears once with an empty chkall.
                var iiii = from item in lstRozname
                           where item.AnbarID == 30 || item.AnbarID == 31 || item.AnbarID == 32 || item.AnbarID == 33
                           join chk in alldoc on item.Jari equals chk.jari into chkall
                           from c in chkall.DefaultIfEmpty()
                           select new
                           {
                               item.ActionDate,
                               item.ActionDbc,
                               item.AnbarID,
                               item.cBarcode,
                               item.CodingID,
                               item.FishId,
                               item.Jari,
                               item.Price,
                               item.SHR11,
                               chkall
                           };

                // Payments are grouped by FishId, ActionDate and CodingID only, so rows of
                // different AnbarID that share those three values merge into one payment. The
                // customer join drops groups whose code has no customer.
                var lstPayment = (from row in iiii
                                  group row by new { row.FishId, row.ActionDate, row.CodingID } into g
                                  join c in lstCustomerAsan7 on g.Key.CodingID.ToString() equals c.Customer_Code
                                  select new { Key = g.Key, customerid = c.Customer_ID, CustomercodingsL = c.Customer_Coding, g.Key.FishId, ArroznameAll = g }).ToList();

                // Payment pass: mirrors the receipt pass, with ReferID 4 on the documents and
                // RecivePayments. It runs after the receipt pass, so the cheques created there are
                // already in lstCheck for the ActionDbc 8 and 35 lookups.
                foreach (var iteminvoice in lstPayment)
                {
                    accdocid++;
                    revicePaymentcount++;
                    long coding = 0;
                    foreach (var item in iteminvoice.ArroznameAll)
                    {
                        // Bank payment: like the receipt bank branch, but with ReferID 8 and the
                        // AnbarID text as the transaction number. The operation again points to
                        // accdocid+1, the separate bank document built after the RecivePayment.
                        if (item.ActionDbc == 58)
                        {
                            var bank58 = _Banks.Where(c => Convert.ToInt64(c.Bank_Number) == Convert.ToInt64(item.cBarcode)).FirstOrDefault();
                            coding = (long)bank58.Bank_Coding;

                            AccountingDataContext.BankOperation objBankOperation = new AccountingDataContext.BankOperation();
                            objBankOperation.BankOperation_Date = item.ActionDate;
                            objBankOperation.BankOperation_USID = ClassDataBaseAsan7.USID;
                            objBankOperation.BankOperation_DateSet = DateTime.Now;
                            objBankOperation.BankOperation_RecivePaymentID = revicePaymentcount;
                            objBankOperation.BankOperation_AccDocumentID = accdocid+1;
                            objBankOperation.BankOperation_Recycle = false;
                            lstBankOperaTion.Add(objBankOperation);

                            operationcount++;
                            AccountingDataContext.BankOperationDetail objBankOperationDetail = new AccountingDataContext.BankOperationDetail();
                            objBankOperationDetail.BankOperationDetail_BankOperationID = operationcount;
                            objBankOperationDetail.BankOperationDetail_Amount = Convert.ToDecimal(item.Price);
                            objBankOperationDetail.BankOperationDetail_CustomerID = iteminvoice.customerid;
                            objBankOperationDetail.BankOperationDetail_TransactionNumber = item.AnbarID.ToString();
                            objBankOperationDetail.BankOperationDetail_ReferID = 8;
                            objBankOperationDetail.BankOperationDetail_BankID = bank58.Bank_ID;
                            objBankOperationDetail.BankOperationDetail_Description = "";
                            lstBankOperationdetail.Add(objBankOperationDetail);

                            AccountingDataContext.RecivePaymentDetail objrevicepaymentdetail = new AccountingDataContext.RecivePaymentDetail();
                            objrevicepaymentdetail.RecivePaymentDetail_RecivePaymentID = revicePaymentcount;
                            objrevicepaymentdetail.RecivePaymentDetail_Amount = Convert.ToDecimal(item.Price);
                            objrevicepaymentdetail.RecivePaymentDetail_ReferID = 8;
                            objrevicepaymentdetail.RecivePaymentDetail_BankID = bank58.Bank_ID;
                            objrevicepaymentdetail.RecivePaymentDetail_BankOperationID = operationcount;
                            objrevicepaymentdetail.RecivePaymentDetail_Description = item.SHR11;
                            lstrecivepaymentdetail.Add(objrevicepaymentdetail);
                        }
                        else if (item.ActionDbc == 4)
                        {
                            AccountingDataContext.RecivePaymentDetail objrevicepaymentdetail = new AccountingDataContext.RecivePaymentDetail();
                            objrevicepaymentdetail.RecivePaymentDetail_RecivePaymentID = revicePaymentcount;
                            objrevicepaymentdetail.RecivePaymentDetail_Amount = Convert.ToDecimal(item.Price);
                            objrevicepaymentdetail.RecivePaymentDetail_ReferID = 9;
                            objrevicepaymentdetail.RecivePaymentDetail_CashID = itemcash.Cash_ID;
                            objrevicepaymentdetail.RecivePaymentDetail_Description = item.SHR11;
                            lstrecivepaymentdetail.Add(objrevicepaymentdetail);

                            RowDoc rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = accdocid;
                            rowdoc.CodingID = itemcash.Cash_Coding;
                            rowdoc.Count = null;
                            rowdoc.DebtorAmount = null;
                            rowdoc.CreditorAmount = Convert.ToDecimal(item.Price);
                            rowdoc.Description = Lang.ChangLanguage("General.PayCash", "پرداخت نقدی");
                            lstDoc.Add(rowdoc);
                        }
                        else if (item.ActionDbc == 8)
                        {
                            var tmpalldoc = lstCheck.Where(x => item.chkall.Any(ch => x.Check_SerialID == ch.numCheck.ToString() && x.Check_checking == ch.jari.ToString())).FirstOrDefault();
                            if (tmpalldoc == null)
                                continue;

                            AccountingDataContext.CheckPerformance objCheckPerformance = new AccountingDataContext.CheckPerformance();
                            // The new performance, ReferID 21, takes the found cheque's Check_ID
                            // and uses its AllBankID as the bank.
                            objCheckPerformance.CheckPerformance_CheckID = tmpalldoc.Check_ID;
                            objCheckPerformance.CheckPerformance_ReferID = 21;
                            objCheckPerformance.CheckPerformance_PerformanceDate = item.ActionDate;
                            objCheckPerformance.CheckPerformance_DateSet = DateTime.Now;
                            objCheckPerformance.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                            objCheckPerformance.CheckPerformance_Recycle = false;
                            objCheckPerformance.CheckPerformance_CustomerID = iteminvoice.customerid;
                            objCheckPerformance.CheckPerformance_AccountingDocID = accdocid;
                            objCheckPerformance.CheckPerformance_BankID = tmpalldoc.Check_AllBankID;
                            lstcheckpe.Add(objCheckPerformance);

                            AccountingDataContext.RecivePaymentDetail objrevicepaymentdetail = new AccountingDataContext.RecivePaymentDetail();
                            objrevicepaymentdetail.RecivePaymentDetail_RecivePaymentID = revicePaymentcount;
                            objrevicepaymentdetail.RecivePaymentDetail_Amount = Convert.ToDecimal(item.Price);
                            objrevicepaymentdetail.RecivePaymentDetail_ReferID = 21;
                            objrevicepaymentdetail.RecivePaymentDetail_CheckID = tmpalldoc.Check_ID;
                            objrevicepaymentdetail.RecivePaymentDetail_BankID = tmpalldoc.Check_AllBankID;
                            objrevicepaymentdetail.RecivePaymentDetail_Description = item.SHR11;
                            lstrecivepaymentdetail.Add(objrevicepaymentdetail);
                        }
                        else if (item.ActionDbc == 35)
                        {
                            var tmpalldoc = lstCheck.Where(x => item.chkall.Any(ch => x.Check_SerialID == ch.numCheck.ToString() && x.Check_checking == ch.jari.ToString())).FirstOrDefault();
                            if (tmpalldoc == null)
                                continue;

                            AccountingDataContext.CheckPerformance objCheckPerformance = new AccountingDataContext.CheckPerformance();
                            objCheckPerformance.CheckPerformance_CheckID = tmpalldoc.Check_ID;
                            objCheckPerformance.CheckPerformance_ReferID = 21;
                            objCheckPerformance.CheckPerformance_PerformanceDate = item.ActionDate;
                            objCheckPerformance.CheckPerformance_DateSet = DateTime.Now;
                            objCheckPerformance.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                            objCheckPerformance.CheckPerformance_Recycle = false;
                            objCheckPerformance.CheckPerformance_CustomerID = iteminvoice.customerid;
                            objCheckPerformance.CheckPerformance_BankID = tmpalldoc.Check_AllBankID;
                            objCheckPerformance.CheckPerformance_AccountingDocID = accdocid;
                            lstcheckpe.Add(objCheckPerformance);

                            AccountingDataContext.RecivePaymentDetail objrevicepaymentdetail = new AccountingDataContext.RecivePaymentDetail();
                            objrevicepaymentdetail.RecivePaymentDetail_RecivePaymentID = revicePaymentcount;
                            objrevicepaymentdetail.RecivePaymentDetail_Amount = Convert.ToDecimal(item.Price);
                            objrevicepaymentdetail.RecivePaymentDetail_ReferID = 21;
                            objrevicepaymentdetail.RecivePaymentDetail_CheckID = tmpalldoc.Check_ID;
                            objrevicepaymentdetail.RecivePaymentDetail_BankID = tmpalldoc.Check_AllBankID;
                            objrevicepaymentdetail.RecivePaymentDetail_Description = item.SHR11;
                            lstrecivepaymentdetail.Add(objrevicepaymentdetail);
                        }
                        else if (item.ActionDbc == 6)
                        {
                            var bank6 = _Banks.Where(c => Convert.ToInt64(c.Bank_Number) == Convert.ToInt64(item.cBarcode)).FirstOrDefault();

                            if (item.chkall.FirstOrDefault().numCheck == 123456)
                            {
                                MessageBox.Show("");
                            }
                            // Unlike the received-cheque branch, no Check_ID is assigned here, and
                            // checkcount is advanced after the Check is added. The performance and
                            // detail below take the advanced count as their cheque reference.
                            AccountingDataContext.Check itemCheck = new AccountingDataContext.Check();
                            itemCheck.Check_AllBankID = bank6.Bank_ID;
                            itemCheck.Check_ReferID = 22;//20: چک وارده       21: پرداخت شده      22: چک دریافتی
                            itemCheck.Check_Recycle = false;
                            itemCheck.Check_RowID = "";
                            itemCheck.Check_SerialID = item.chkall.FirstOrDefault().numCheck.ToString();
                            itemCheck.Check_CustomerID = iteminvoice.customerid;
                            itemCheck.Check_Recipient = iteminvoice.customerid;
                            itemCheck.Check_checking = item.chkall.FirstOrDefault().jari.ToString();
                            itemCheck.Check_Amount = Convert.ToDecimal(item.Price);
                            itemCheck.Check_DeliveryDate = item.ActionDate;
                            itemCheck.Check_CalendarDate = item.chkall.FirstOrDefault().dateSar;
                            itemCheck.Check_USID = ClassDataBaseAsan7.USID;
                            itemCheck.Check_DateSet = DateTime.Now;
                            lstCheck.Add(itemCheck);

                            checkcount++;
                            AccountingDataContext.CheckPerformance itemCheckPerformance = new AccountingDataContext.CheckPerformance();
                            itemCheckPerformance.CheckPerformance_CheckID = checkcount;
                            itemCheckPerformance.CheckPerformance_ReferID = 22;
                            itemCheckPerformance.CheckPerformance_PerformanceDate = item.ActionDate;
                            itemCheckPerformance.CheckPerformance_DateSet = DateTime.Now;
                            itemCheckPerformance.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                            itemCheckPerformance.CheckPerformance_Recycle = false;
                            itemCheckPerformance.CheckPerformance_CustomerID = iteminvoice.customerid;
                            itemCheckPerformance.CheckPerformance_AccountingDocID = accdocid;
                            // The performance leaves BankID null, while the Check itself carries
                            // bank6's Bank_ID.
                            itemCheckPerformance.CheckPerformance_BankID = null;
                            lstcheckpe.Add(itemCheckPerformance);

                            AccountingDataContext.RecivePaymentDetail objrevicepaymentdetail = new AccountingDataContext.RecivePaymentDetail();
                            objrevicepaymentdetail.RecivePaymentDetail_RecivePaymentID = revicePaymentcount;
                            objrevicepaymentdetail.RecivePaymentDetail_Amount = Convert.ToDecimal(item.Price);
                            objrevicepaymentdetail.RecivePaymentDetail_ReferID = 22;
                            objrevicepaymentdetail.RecivePaymentDetail_CheckID = checkcount;
                            objrevicepaymentdetail.RecivePaymentDetail_Description = item.SHR11;
                            lstrecivepaymentdetail.Add(objrevicepaymentdetail);
                        }
                        else if (item.ActionDbc == 9)
                        {
                            AccountingDataContext.RecivePaymentDetail objrevicepaymentdetail = new AccountingDataContext.RecivePaymentDetail();
                            objrevicepaymentdetail.RecivePaymentDetail_RecivePaymentID = revicePaymentcount;
                            objrevicepaymentdetail.RecivePaymentDetail_Amount = Convert.ToDecimal(item.Price);
                            objrevicepaymentdetail.RecivePaymentDetail_ReferID = 10;
                            objrevicepaymentdetail.RecivePaymentDetail_Description = item.SHR11;
                            lstrecivepaymentdetail.Add(objrevicepaymentdetail);

                            RowDoc rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = accdocid;
                            rowdoc.CodingID = 8020200002;
                            rowdoc.Count = null;
                            rowdoc.DebtorAmount = null;
                            rowdoc.CreditorAmount = Convert.ToDecimal(item.Price);
                            rowdoc.Description = "";
                            lstDoc.Add(rowdoc);
                        }
                    }

                    // The payment document exists only when the group has a 4, 6, 8, 9 or 35 row.
                    // Cheque totals are credited by kind: 8 on 10302 (the coding the receipt side
                    // debits for incoming cheques), 6 on 30301 and 35 on 10303.
                    if (iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 4 || x.ActionDbc == 6 || x.ActionDbc == 8 || x.ActionDbc == 9 || x.ActionDbc == 35).Count() > 0)
                    {
                        if (iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 8).Count() > 0)
                        {
                            RowDoc rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = accdocid;
                            rowdoc.CodingID = 10302;
                            rowdoc.Count = null;
                            rowdoc.DebtorAmount = null;
                            rowdoc.CreditorAmount = decimal.Parse(iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 8).Sum(x => x.Price).ToString());
                            rowdoc.Description = "";
                            lstDoc.Add(rowdoc);
                        }

                        if (iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 6).Count() > 0)
                        {
                            RowDoc rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = accdocid;
                            rowdoc.CodingID = 30301;
                            rowdoc.Count = null;
                            rowdoc.DebtorAmount = null;
                            rowdoc.CreditorAmount = decimal.Parse(iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 6).Sum(x => x.Price).ToString());
                            rowdoc.Description = "";
                            lstDoc.Add(rowdoc);
                        }
                        if (iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 35).Count() > 0)
                        {
                            RowDoc rowdoc = new RowDoc();
                            rowdoc.AccDocumentID = accdocid;
                            rowdoc.CodingID = 10303;
                            rowdoc.Count = null;
                            rowdoc.DebtorAmount = null;
                            rowdoc.CreditorAmount = decimal.Parse(iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 35).Sum(x => x.Price).ToString());
                            rowdoc.Description = "";
                            lstDoc.Add(rowdoc);
                        }

                        // The customer debit is the sum of every 4, 6, 8, 9 and 35 row. It
                        // balances the per-row cash and 8020200002 credits plus the three cheque
                        // totals. Example: cash of 150 and an issued cheque of 250 give credits of
                        // 150 and 250 against a debit of 400.
                        RowDoc rowdoc2 = new RowDoc();
                        rowdoc2.AccDocumentID = accdocid;
                        rowdoc2.CodingID = iteminvoice.CustomercodingsL;
                        rowdoc2.Count = null;
                        rowdoc2.DebtorAmount = decimal.Parse(iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 4 || x.ActionDbc == 6 || x.ActionDbc == 8 || x.ActionDbc == 9 || x.ActionDbc == 35).Sum(x => x.Price).ToString());
                        rowdoc2.CreditorAmount = null;
                        rowdoc2.Description = "";
                        lstDoc.Add(rowdoc2);

                        // The header has ReferID 4, is numbered by revicePaymentcount and is
                        // identified by accdocid.
                        AccountingDataContext.AccountingDocument itemAccountingDoc2 = new AccountingDataContext.AccountingDocument();
                        itemAccountingDoc2.AccountingDocument_Number = revicePaymentcount;
                        itemAccountingDoc2.AccountingDocument_ReferID = 4;
                        itemAccountingDoc2.AccountingDocument_IDCode = revicePaymentcount;
                        itemAccountingDoc2.AccountingDocument_Recycle = false;
                        itemAccountingDoc2.AccountingDocument_DateDoc = iteminvoice.ArroznameAll.FirstOrDefault().ActionDate;
                        itemAccountingDoc2.AccountingDocument_DateSet = DateTime.Now;
                        itemAccountingDoc2.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                        itemAccountingDoc2.AccountingDocument_ID = accdocid;
                        lstAccountingDocument.Add(itemAccountingDoc2);
                    }

                    // One payment header is added per group, with ReferID 4. It points to the
                    // payment document number, taken before any bank document advances accdocid.
                    AccountingDataContext.RecivePayment objreviceepayment = new AccountingDataContext.RecivePayment();
                    objreviceepayment.RecivePayment_CustomerID = iteminvoice.customerid;
                    objreviceepayment.RecivePayment_VisitorID = null;
                    objreviceepayment.RecivePayment_USID = ClassDataBaseAsan7.USID;
                    objreviceepayment.RecivePayment_FishID = accdocid;
                    objreviceepayment.RecivePayment_AccountDoc_ID = accdocid;
                    objreviceepayment.RecivePayment_Date = iteminvoice.ArroznameAll.FirstOrDefault().ActionDate;
                    objreviceepayment.RecivePayment_ReferID = 4;
                    objreviceepayment.RecivePayment_DateSet = DateTime.Now;
                    objreviceepayment.RecivePayment_Description = "";
                    objreviceepayment.RecivePayment_Recycle = false;
                    lstrecivepayment.Add(objreviceepayment);

                    // Bank payments get a separate document whose number matches the accdocid+1
                    // stored on their operations. The bank coding is credited and the customer
                    // debited with the Price of the first ActionDbc 58 row.
                    if (iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 58).Count() > 0)
                    {
                        if (iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 58).Count() > 0)
                            accdocid++;

                        RowDoc rowdoc = new RowDoc();
                        rowdoc.AccDocumentID = accdocid;
                        rowdoc.CodingID = coding;
                        rowdoc.Count = null;
                        rowdoc.DebtorAmount = null;
                        rowdoc.CreditorAmount = Convert.ToDecimal(iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 58).FirstOrDefault().Price);
                        rowdoc.Description = "";
                        lstDoc.Add(rowdoc);

                        rowdoc = new RowDoc();
                        rowdoc.AccDocumentID = accdocid;
                        rowdoc.CodingID = iteminvoice.CustomercodingsL;
                        rowdoc.Count = null;
                        rowdoc.DebtorAmount = Convert.ToDecimal(iteminvoice.ArroznameAll.Where(x => x.ActionDbc == 58).FirstOrDefault().Price);
                        rowdoc.CreditorAmount = null;
                        rowdoc.Description = "";
                        lstDoc.Add(rowdoc);

                        // The header has ReferID 8, is numbered by operationcount, and has the
                        // payment number as IDCode.
                        itemAccountingDoc = new AccountingDataContext.AccountingDocument();
                        itemAccountingDoc.AccountingDocument_Number = operationcount;
                        itemAccountingDoc.AccountingDocument_ReferID = 8;
                        itemAccountingDoc.AccountingDocument_IDCode = revicePaymentcount;
                        itemAccountingDoc.AccountingDocument_Recycle = false;
                        itemAccountingDoc.AccountingDocument_DateDoc = iteminvoice.ArroznameAll.FirstOrDefault().ActionDate;
                        itemAccountingDoc.AccountingDocument_DateSet = DateTime.Now;
                        itemAccountingDoc.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                        itemAccountingDoc.AccountingDocument_ID = accdocid;
                        lstAccountingDocument.Add(itemAccountingDoc);
                    }
                }
                sw3.Stop();
                // Shows the payment pass's time and waits for the box to close.
                System.Windows.MessageBox.Show(sw3.Elapsed.ToString());
                Stopwarctime =  String.Concat(Stopwarctime,"   ",sw3.Elapsed,"  پرداخت \n");

                // All records are written only now, each list through its own bulk-insert helper
                // on the shared connection. Documents and their lines go first and bank operation
                // details go last.
                InsertFactorDocument(lstAccountingDocument, connetionString);
                InsertFactorDocumentdetail(lstDoc, connetionString);
                InsertBulkRecvivePayment(lstrecivepayment, connetionString);
                InsertBulkRecvivePaymentDetail(lstrecivepaymentdetail,connetionString);
                InsertBulkBankOperation(lstBankOperaTion,connetionString);
                InsertBulkCheck(lstCheck,connetionString);
                InsertBulkCheckPerformanc(lstcheckpe,connetionString);
                InsertBulkBankOperationdetail(lstBankOperationdetail,connetionString);

                // Shows the accumulated timings of all passes.
                System.Windows.MessageBox.Show(Stopwarctime);
            }
            catch (Exception ex)
            {
                // Any exception, whether from a lookup, a conversion or one of the inserts, is
                // passed to the shared exception handler and the method ends. Banks already
                // submitted to AllBanks remain.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
