/*
 * Turns source journal rows and cheques into receive/payment records for the target database. It
 * first adds an AllBank row for every cheque bank id that has none and submits those rows at once.
 * It then pairs journal rows with cheques by number and groups them by customer, day and posid.
 * Each group becomes one payment with details, plus bank operations, cheques, cheque performances
 * and accounting documents chosen by the row's Atf value. Ids that link these records are
 * predicted from class counters such as IdStartDocument and IdStartRecivePay, and all lists go to
 * ucasanconvert.UpdateOayReciveConvert in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using DataBase;
using System.Data.SqlClient;
using Asan;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_Control;

namespace Design.ConvertAsan6ToAsan7.ConvertClass
{
    public partial class csRecivePayConvert
    {
        #region convert ReciveAndPay



        /// <summary>
        /// lstRozname supplies the rows to convert and lstcheque6 the cheques matched to them. A
        /// group is converted only when some customer in lstCustomerAsan7 has a Customer_Coding
        /// equal to the group's cheque customer id. Any exception in the body is passed to the
        /// catch at the end, so an exception after the AllBank submit leaves those AllBank rows
        /// written while none of the collected lists reach UpdateOayReciveConvert.
        /// </summary>
        void convertPay(List<RoznameDescription> lstSescriptionAll, List<Asan.Cheque> lstcheque6, List<AllBank> lstAllBank7, List<Asan.Rozname> lstRozname, List<Customer> lstCustomerAsan7, UcProgressbar pb)
        {
            try
            {
                var lstDesAsan = lstSescriptionAll;
                // All banks are loaded once and searched in memory by Bank_Coding for Atf 58 and
                // Atf 6 rows.
                var BanksAsan7 = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                // Only this first cash is used: Atf 4 rows take its Cash_ID and Cash_Coding, so
                // converting Atf 4 rows needs at least one cash to exist, or CashAsan7 is null and
                // the exception lands in the catch below.
                var CashAsan7 = ClassDataBaseAsan7.asan_dbAsan7.Cashes.FirstOrDefault();
                var AccDoc = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.FirstOrDefault();
                // The stored procedure's max id is read only when some document exists, and a null
                // maxId gives 0. With an empty table, IdStartDocument keeps the value it already
                // had. Each group adds 1 before use, so a max id of 500 makes the first group's
                // document 501.
                if (AccDoc != null)
                    IdStartDocument = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentMaxId().FirstOrDefault().maxId ?? 0;


                #region AllBank
                // These are the distinct BankID values of all source cheques. Each one missing
                // from lstAllBank7 gets an AllBank whose name is just the id as text.
                var idbank = lstcheque6.GroupBy(c => c.BankID).Select(c => c.Key);
                bool IsAdd = false;
                foreach (var item in idbank)
                {
                    if (lstAllBank7.Where(w => w.AllBank_ID == item).FirstOrDefault() == null)
                    {
                        IsAdd = true;
                        AllBank _AllBank = new AllBank();
                        _AllBank.AllBank_ID = item;
                        _AllBank.AllBank_Name = item.ToString();
                        ClassDataBaseAsan7.asan_dbAsan7.AllBanks.InsertOnSubmit(_AllBank);
                    }
                }
                // The new AllBank rows are submitted here, before any other record is built. The
                // local list is then reloaded so the cheque join below sees them; the caller's
                // list object is not replaced.
                if (IsAdd)
                {
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                    lstAllBank7 = ClassDataBaseAsan7.asan_dbAsan7.AllBanks.ToList();
                }
                #endregion


                // These lists collect every record of the run and are written together at the end;
                // nothing in them goes through the data context's submit here.
                List<BankOperation> lstBankOperation7 = new List<BankOperation>();
                List<RecivePayment> lstRecivePayment7 = new List<RecivePayment>();
                List<RecivePaymentDetail> lstRecivePaymentDetail7 = new List<RecivePaymentDetail>();
                List<BankOperationDetail> lstBankOperationDetail7 = new List<BankOperationDetail>();
                List<CheckPerformance> lstChecksPerformance = new List<CheckPerformance>();
                List<AccountingDataContext.Check> lstQr_Checks = new List<AccountingDataContext.Check>();
                List<RowDoc> lstRecDoc = new List<RowDoc>();
                List<AccountingDocument> lstAccountingDocument = new List<AccountingDocument>();



                // The connection only gets its connection string here and is not opened; it is
                // handed to UpdateOayReciveConvert as is.
                SqlConnection con = new SqlConnection();
                con.ConnectionString = ClassDataBaseAsan7.ConnectionString;

                pb.SetProgress(1, "ادغام چک های پرداختی آسان 6 و 7 ");
                // Each source cheque is paired with the AllBank rows of its BankID, or with none,
                // so it yields one row when that id is unique in lstAllBank7. The query is lazy:
                // it runs, and DateTimeConvert converts DateShmsi, only when lstRozname7 is
                // enumerated while q1 is built. A cheque with a null DateShmsi throws at that
                // point.
                var lstcheque = (from c in lstcheque6
                                 from cAsan in lstAllBank7.Where(x => x.AllBank_ID == c.BankID).DefaultIfEmpty()
                                 select new
                                 {
                                     // numCheck is compared as a double with the journal anbarid
                                     // below, and as text with Check_SerialID in the Atf 8, 35 and
                                     // 6 branches. jari holds GetTime and is matched against
                                     // Check_RowID or Check_checking.
                                     numCheck = c.Number_Cheque,
                                     dateSar = DateTimeConvert(c.DateShmsi.Value.ToString()),
                                     jari = c.GetTime,
                                     customeridCheque = c.ChequeCustomerID,
                                 });


                #region lstRozname
                // Journal rows with dokNumber 0 are excluded. Each remaining row is matched to
                // cheques whose number, converted to double, equals its anbarid; every row appears
                // once, with a null cheque when none matches and with the first match otherwise.
                var lstRozname7 = lstRozname.Where(w => w.dokNumber != 0)
           .GroupJoin(lstcheque, Rozname => Rozname.anbarid, cheque => Convert.ToDouble(cheque.numCheck), (d, dCheque) => new { d, dCheque })
           .SelectMany(dd => dd.dCheque.DefaultIfEmpty().Take(1), (dc, dCheque) => new
           {
               ActionDate = dc.d.timerecord.Value,
               Atf = dc.d.sAtF,
               Price = dc.d.property.Value,
               kardid = dc.d.kardnumber,
               AnbarID = dc.d.anbarid,
               ursername = dc.d.ursername,
               posid = dc.d.posid,
               sanadadad = dc.d.sanadadad,
               statususer = dc.d.statususer,
               statuspos = dc.d.statuspos,
               amountded = dc.d.amountded,
               amountbed = dc.d.amountbed.Value,
               codefish = dc.d.codefish.Value,
               fishAmount = dc.d.fishAmount.Value,
               idcode = dc.d.idcode,
               accfish = dc.d.accfish,
               accpricefish = dc.d.accpricefish,
               acpricefishAmount = dc.d.acpricefishAmount,
               specialsale = dc.d.specialsale,
               specialsalefish = dc.d.specialsalefish,
               codebsf = dc.d.codebsf,
               serial_bank = dc.d.serial_bank,
               toz = dc.d.toz.Value,
               status = dc.d.status.Value,
               isformal = dc.d.isformal.Value,
               discount_formal = dc.d.discount_formal,
               currency = dc.d.currency,
               curramount = dc.d.curramount,
               VahedTol = dc.d.VahedTol,
               agent = dc.d.agent.Value,
               bsf = dc.d.bsf,
               codeBank = dc.d.codeBank,
               ID = dc.d.ID,
               customerid = dCheque == null ? (int?)null : DataBase.ClassDataBaseAsan7.GetCustomerID(dCheque.customeridCheque),
               SHR11 = dc.d.Description,
               chkall = dc.dCheque,
           });
                #endregion



                pb.SetProgress(1, "دریافت گروه های اسناد پرداختی از آسان 6 ");

                // Rows are grouped by customer, calendar day of ActionDate and posid, so one
                // customer's rows on one day at one posid form a single payment. Every row's
                // customer id comes from its matched cheque, so rows without a cheque carry a null
                // id. The inner join keeps a group only when some customer's Customer_Coding
                // equals its id, and keeps it once for each such customer. ToList runs the whole
                // lazy chain, including GetCustomerID for each row.
                var q1 = lstRozname7
                         .GroupBy(i => new { customerid = i.customerid, date = i.ActionDate.Date, posid = i.posid })
                         .Join(lstCustomerAsan7, c1 => c1.Key.customerid, c2 => c2.Customer_Coding, (c1, customer7) => new
                         {
                             d = c1,
                             customerid = c1.Key.customerid.Value,
                             CustomercodingsL = customer7.Customer_Coding,
                         }).ToList();

                // Existing cheques with Check_ReferID 20 or 26 and Check_Recycle false or null are
                // loaded once, and the Atf 8 branch searches only these. Cheques added by Atf 6
                // rows in this run are not in this list.
                var listCheksAsan7 = ClassDataBaseAsan7.asan_dbAsan7.Checks
.Where(c => (c.Check_ReferID == 20 || c.Check_ReferID == 26) && (c.Check_Recycle == false || c.Check_Recycle == null || c.Check_Recycle != true))
.ToList();

                pb.SetProgress(1, "پردازش کلیات پرداخت ها");
                // GroupBy keeps the source order inside each group. That order decides which Atf 6
                // cheques already exist when an Atf 35 row is matched, and which bank coding ends
                // up in codding.
                foreach (var item in q1)
                {
                    // Every group advances the document and payment counters by one.
                    IdStartDocument = IdStartDocument + 1;
                    // The payment details refer to the payment through this value, and the
                    // RecivePayment built after the loop sets no id of its own. The value also
                    // serves as the main document's number and IDCode.
                    IdStartRecivePay++;
                    // codding keeps the coding of the last Atf 58 bank in this group; the cash
                    // document below uses it as the creditor account, and falls back to the cash
                    // coding when it stays 0 because the group has no Atf 58 row.
                    long codding = 0;
                    // A row whose Atf is not 58, 4, 8, 35, 6 or 9 adds nothing in this loop.
                    foreach (var Payn in item.d)
                    {
                        if (Payn.Atf == 58)
                        {
                            // A codeBank with no matching bank leaves bank null, and the row is
                            // skipped.
                            var bank = BanksAsan7.Where(b => b.Bank_Coding == Payn.codeBank).FirstOrDefault();
                            if (bank == null) continue;
                            codding = (long)bank.Bank_Coding;
                            // The operation itself gets no id. The detail below links to it
                            // through the next IdStartBankOperation value, so that counter has to
                            // follow the ids given to operations in the order of
                            // lstBankOperation7.
                            BankOperation _BankOperation = new BankOperation();
                            _BankOperation.BankOperation_Date = Payn.ActionDate;
                            _BankOperation.BankOperation_USID = ClassDataBaseAsan7.USID;
                            _BankOperation.BankOperation_DateSet = DateTime.Now;
                            _BankOperation.BankOperation_RecivePaymentID = IdStartRecivePay;
                            // The bank operation points at the payment document id used by the
                            // other rows of this group.
                            _BankOperation.BankOperation_AccDocumentID = IdStartDocument;
                            _BankOperation.BankOperation_Recycle = false;
                            lstBankOperation7.Add(_BankOperation);

                            BankOperationDetail _BankOperationDetail7 = new BankOperationDetail();
                            // The counter is advanced and used in one expression. The payment
                            // detail below reads the same value for
                            // RecivePaymentDetail_BankOperationID.
                            _BankOperationDetail7.BankOperationDetail_BankOperationID = IdStartBankOperation = IdStartBankOperation + 1;
                            _BankOperationDetail7.BankOperationDetail_Amount = Convert.ToDecimal(Payn.Price);
                            _BankOperationDetail7.BankOperationDetail_CustomerID = item.customerid;
                            // The journal row's anbarid, which also matched the cheque number,
                            // becomes the transaction number as text.
                            _BankOperationDetail7.BankOperationDetail_TransactionNumber = Payn.AnbarID.ToString();
                            _BankOperationDetail7.BankOperationDetail_ReferID = 8;
                            _BankOperationDetail7.BankOperationDetail_BankID = bank.Bank_ID;
                            _BankOperationDetail7.BankOperationDetail_Description = "";
                            lstBankOperationDetail7.Add(_BankOperationDetail7);

                            // Atf 58 rows add no document row here. Their amount enters the main
                            // document only through the customer debit total below.
                            RecivePaymentDetail _RecivePaymentDetail7 = new RecivePaymentDetail();
                            _RecivePaymentDetail7.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            _RecivePaymentDetail7.RecivePaymentDetail_Amount = Convert.ToDecimal(Payn.Price);
                            _RecivePaymentDetail7.RecivePaymentDetail_ReferID = 8;
                            _RecivePaymentDetail7.RecivePaymentDetail_BankID = bank.Bank_ID;
                            _RecivePaymentDetail7.RecivePaymentDetail_BankOperationID = IdStartBankOperation;
                            _RecivePaymentDetail7.RecivePaymentDetail_Description = Payn.SHR11;
                            lstRecivePaymentDetail7.Add(_RecivePaymentDetail7);
                        }
                        else if (Payn.Atf == 4)
                        {
                            // A cash row gets a ReferID 9 detail with the first cash's id. It also
                            // gets a creditor row on the group's main document with that cash's
                            // coding.
                            RecivePaymentDetail _RecivePaymentDetail7 = new RecivePaymentDetail();
                            _RecivePaymentDetail7.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            _RecivePaymentDetail7.RecivePaymentDetail_Amount = Convert.ToDecimal(Payn.Price);
                            _RecivePaymentDetail7.RecivePaymentDetail_ReferID = 9;
                            _RecivePaymentDetail7.RecivePaymentDetail_CashID = CashAsan7.Cash_ID;
                            _RecivePaymentDetail7.RecivePaymentDetail_Description = Payn.SHR11;
                            lstRecivePaymentDetail7.Add(_RecivePaymentDetail7);

                            RowDoc _RowDoc = new RowDoc();
                            _RowDoc.AccDocumentID = IdStartDocument;
                            _RowDoc.CodingID = CashAsan7.Cash_Coding;
                            _RowDoc.Count = null;
                            _RowDoc.DebtorAmount = null;
                            _RowDoc.CreditorAmount = (decimal)Payn.Price;
                            _RowDoc.Description = "پرداخت نقدی";
                            lstRecDoc.Add(_RowDoc);

                        }
                        else if (Payn.Atf == 8)
                        {
                            // chkall is the row's whole GroupJoin match group, and its first
                            // element is the cheque the row was paired with. That cheque's number
                            // and GetTime, as text, have to equal an existing cheque's serial and
                            // row id.
                            var check = listCheksAsan7.Where(c => c.Check_SerialID == Payn.chkall.FirstOrDefault()?.numCheck.ToString() && c.Check_RowID == Payn.chkall.FirstOrDefault().jari.ToString()).FirstOrDefault();
                            if (check == null) continue;
                            // The ReferID 21 performance ties the existing cheque to the main
                            // document and the group's customer, and takes its bank from the
                            // cheque.
                            CheckPerformance _CheckingPerformance = new CheckPerformance();
                            _CheckingPerformance.CheckPerformance_CheckID = check.Check_ID;
                            _CheckingPerformance.CheckPerformance_ReferID = 21;
                            _CheckingPerformance.CheckPerformance_PerformanceDate = Payn.ActionDate;
                            _CheckingPerformance.CheckPerformance_DateSet = DateTime.Now;
                            _CheckingPerformance.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                            _CheckingPerformance.CheckPerformance_Recycle = false;
                            _CheckingPerformance.CheckPerformance_CustomerID = item.customerid;
                            _CheckingPerformance.CheckPerformance_AccountingDocID = IdStartDocument;
                            _CheckingPerformance.CheckPerformance_BankID = check.Check_AllBankID;
                            lstChecksPerformance.Add(_CheckingPerformance);


                            RecivePaymentDetail _RecivePaymentDetail7 = new RecivePaymentDetail();
                            _RecivePaymentDetail7.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            _RecivePaymentDetail7.RecivePaymentDetail_Amount = Convert.ToDecimal(Payn.Price);
                            _RecivePaymentDetail7.RecivePaymentDetail_ReferID = 21;
                            _RecivePaymentDetail7.RecivePaymentDetail_CheckID = check.Check_ID;
                            _RecivePaymentDetail7.RecivePaymentDetail_BankID = check.Check_AllBankID;
                            _RecivePaymentDetail7.RecivePaymentDetail_Description = Payn.SHR11;
                            lstRecivePaymentDetail7.Add(_RecivePaymentDetail7);
                        }
                        else if (Payn.Atf == 35)
                        {
                            // Atf 35 rows only match cheques created earlier in this run by Atf 6
                            // rows, so their order inside the groups decides whether a match is
                            // found. Those cheques have an empty row id and keep jari in
                            // Check_checking, so the match uses that field.
                            var check = lstQr_Checks.Where(c => c.Check_SerialID == Payn.chkall.FirstOrDefault()?.numCheck.ToString() && c.Check_checking == Payn.chkall.FirstOrDefault()?.jari.ToString()).FirstOrDefault();
                            if (check == null) continue;
                            CheckPerformance _CheckingPerformance = new CheckPerformance();
                            _CheckingPerformance.CheckPerformance_CheckID = check.Check_ID;
                            _CheckingPerformance.CheckPerformance_ReferID = 21;
                            _CheckingPerformance.CheckPerformance_PerformanceDate = Payn.ActionDate;
                            _CheckingPerformance.CheckPerformance_DateSet = DateTime.Now;
                            _CheckingPerformance.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                            _CheckingPerformance.CheckPerformance_Recycle = false;
                            _CheckingPerformance.CheckPerformance_CustomerID = item.customerid;
                            _CheckingPerformance.CheckPerformance_BankID = check.Check_AllBankID;
                            _CheckingPerformance.CheckPerformance_AccountingDocID = IdStartDocument;
                            lstChecksPerformance.Add(_CheckingPerformance);

                            RecivePaymentDetail _RecivePaymentDetail7 = new RecivePaymentDetail();
                            _RecivePaymentDetail7.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            _RecivePaymentDetail7.RecivePaymentDetail_Amount = Convert.ToDecimal(Payn.Price);
                            _RecivePaymentDetail7.RecivePaymentDetail_ReferID = 21;
                            _RecivePaymentDetail7.RecivePaymentDetail_CheckID = check.Check_ID;
                            _RecivePaymentDetail7.RecivePaymentDetail_BankID = check.Check_AllBankID;
                            _RecivePaymentDetail7.RecivePaymentDetail_Description = Payn.SHR11;
                            lstRecivePaymentDetail7.Add(_RecivePaymentDetail7);

                        }
                        else if (Payn.Atf == 6)
                        {
                            // A row with a missing bank or without a matched cheque is skipped.
                            var bankAsan7 = BanksAsan7.Where(b => b.Bank_Coding == Payn.codeBank).FirstOrDefault();
                            if (bankAsan7 == null || Payn.chkall.FirstOrDefault() == null) continue;
                            // A new ReferID 22 cheque is built from the matched source cheque. It
                            // takes that cheque's number as serial, its GetTime as Check_checking
                            // with an empty row id, and its converted date as calendar date, with
                            // the row date as delivery date. The group's customer is both owner
                            // and recipient.
                            AccountingDataContext.Check _Check = new AccountingDataContext.Check();
                            _Check.Check_AllBankID = bankAsan7.Bank_ID;
                            _Check.Check_ReferID = 22;
                            _Check.Check_Recycle = false;
                            _Check.Check_RowID = "";
                            _Check.Check_SerialID = Payn.chkall.FirstOrDefault().numCheck.ToString();
                            _Check.Check_CustomerID = item.customerid;
                            _Check.Check_Recipient = item.customerid;
                            _Check.Check_checking = Payn.chkall.FirstOrDefault().jari.ToString();
                            _Check.Check_Amount = Convert.ToDecimal(Payn.Price);
                            _Check.Check_DeliveryDate = Payn.ActionDate;
                            _Check.Check_CalendarDate = Payn.chkall.FirstOrDefault().dateSar;
                            _Check.Check_USID = ClassDataBaseAsan7.USID;
                            _Check.Check_DateSet = DateTime.Now;
                            // The cheque is added before its id is set. The list holds the same
                            // object, so the id assigned below is still seen by the Atf 35 search
                            // and by the final write.
                            lstQr_Checks.Add(_Check);

                            // The new cheque's id is predicted by incrementing the counter, and
                            // the performance and payment detail use that predicted id, so it must
                            // equal the id the database will assign in insertion order. The cheque
                            // keeps it too, for the Atf 35 rows that match it later.
                            IdStartcheck++;
                            _Check.Check_ID = IdStartcheck;
                            CheckPerformance _CheckingPerformance = new CheckPerformance();
                            _CheckingPerformance.CheckPerformance_CheckID = IdStartcheck;
                            _CheckingPerformance.CheckPerformance_ReferID = 22;
                            _CheckingPerformance.CheckPerformance_PerformanceDate = Payn.ActionDate;
                            _CheckingPerformance.CheckPerformance_DateSet = DateTime.Now;
                            _CheckingPerformance.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                            _CheckingPerformance.CheckPerformance_Recycle = false;
                            _CheckingPerformance.CheckPerformance_CustomerID = item.customerid;
                            _CheckingPerformance.CheckPerformance_AccountingDocID = IdStartDocument;
                            // Unlike the ReferID 21 performances, this one carries no bank id.
                            _CheckingPerformance.CheckPerformance_BankID = null;
                            lstChecksPerformance.Add(_CheckingPerformance);

                            RecivePaymentDetail _RecivePaymentDetail7 = new RecivePaymentDetail();
                            _RecivePaymentDetail7.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            _RecivePaymentDetail7.RecivePaymentDetail_Amount = Convert.ToDecimal(Payn.Price);
                            _RecivePaymentDetail7.RecivePaymentDetail_ReferID = 22;
                            _RecivePaymentDetail7.RecivePaymentDetail_CheckID = IdStartcheck;
                            _RecivePaymentDetail7.RecivePaymentDetail_Description = Payn.SHR11;
                            lstRecivePaymentDetail7.Add(_RecivePaymentDetail7);


                        }
                        else if (Payn.Atf == 9)
                        {
                            // The ReferID 10 detail carries no bank, cash or check id, only the
                            // amount and description.
                            RecivePaymentDetail _RecivePaymentDetail7 = new RecivePaymentDetail();
                            _RecivePaymentDetail7.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            _RecivePaymentDetail7.RecivePaymentDetail_Amount = Convert.ToDecimal(Payn.Price);
                            _RecivePaymentDetail7.RecivePaymentDetail_ReferID = 10;
                            _RecivePaymentDetail7.RecivePaymentDetail_Description = Payn.SHR11;
                            lstRecivePaymentDetail7.Add(_RecivePaymentDetail7);

                            RowDoc _RowDoc = new RowDoc();
                            _RowDoc.AccDocumentID = IdStartDocument;
                            // Atf 9 amounts are credited to a fixed coding id; the summary rows
                            // below repeat them.
                            _RowDoc.CodingID = 8020200002;
                            _RowDoc.Count = null;
                            _RowDoc.DebtorAmount = null;
                            _RowDoc.CreditorAmount = (decimal)Payn.Price;
                            _RowDoc.Description = "";
                            lstRecDoc.Add(_RowDoc);
                        }
                    }


                    // The main document and its summary rows are written for every group, so the
                    // payment header always refers to a document id that is written.
                    if (item.d.Any())
                    {
                        // Each of Atf 35, 6 and 9 that has rows in the group adds one creditor row
                        // with the total for that Atf, under a fixed coding id. Example: Atf 35
                        // rows of 40 and 60 give one 10302 row of 100.
                        if (item.d.Where(d => d.Atf == 35).Count() > 0)
                        {
                            RowDoc _RowDocBank = new RowDoc();
                            _RowDocBank.AccDocumentID = IdStartDocument;
                            _RowDocBank.CodingID = 10302;
                            _RowDocBank.Count = null;
                            _RowDocBank.DebtorAmount = null;
                            _RowDocBank.CreditorAmount = decimal.Parse(item.d.Where(d => d.Atf == 35).Sum(a => a.Price).ToString());
                            _RowDocBank.Description = "";
                            lstRecDoc.Add(_RowDocBank);
                        }
                        if (item.d.Where(d => d.Atf == 6).Count() > 0)
                        {
                            RowDoc _RowDocBank = new RowDoc();
                            _RowDocBank.AccDocumentID = IdStartDocument;
                            _RowDocBank.CodingID = 30301;
                            _RowDocBank.Count = null;
                            _RowDocBank.DebtorAmount = null;
                            _RowDocBank.CreditorAmount = decimal.Parse(item.d.Where(d => d.Atf == 6).Sum(a => a.Price).ToString());
                            _RowDocBank.Description = "";
                            lstRecDoc.Add(_RowDocBank);
                        }
                        if (item.d.Where(d => d.Atf == 9).Count() > 0)
                        {
                            RowDoc _RowDocBank = new RowDoc();
                            _RowDocBank.AccDocumentID = IdStartDocument;
                            _RowDocBank.CodingID = 10303;
                            _RowDocBank.Count = null;
                            _RowDocBank.DebtorAmount = null;
                            _RowDocBank.CreditorAmount = decimal.Parse(item.d.Where(d => d.Atf == 9).Sum(a => a.Price).ToString());
                            _RowDocBank.Description = "";
                            lstRecDoc.Add(_RowDocBank);
                        }


                        // The customer's coding is debited with the total of the Atf 58, 35, 6 and
                        // 9 rows, which leaves the Atf 4 total to be debited on the separate
                        // document below. Example: a group with Atf 58 of 100, Atf 6 of 50 and Atf
                        // 9 of 30 gets 30301 credited 50, 10303 credited 30, 8020200002 credited
                        // 30 and the customer debited 180.
                        RowDoc _RowDoc = new RowDoc();
                        _RowDoc.AccDocumentID = IdStartDocument;
                        _RowDoc.CodingID = item.CustomercodingsL;
                        _RowDoc.Count = null;
                        _RowDoc.DebtorAmount = decimal.Parse(item.d.Where(d => d.Atf == 58 || d.Atf == 35 || d.Atf == 6 || d.Atf == 9).Sum(a => a.Price).ToString());
                        _RowDoc.CreditorAmount = null;
                        _RowDoc.Description = "";
                        lstRecDoc.Add(_RowDoc);



                        // The main document takes the id predicted by IdStartDocument and uses the
                        // payment counter as its number and IDCode. Its date is the first row's
                        // ActionDate, which falls on the same day as every row in the group but
                        // may differ in time.
                        AccountingDocument _AccountingDocument = new AccountingDocument();
                        _AccountingDocument.AccountingDocument_Number = IdStartRecivePay;
                        _AccountingDocument.AccountingDocument_ReferID = 4;
                        _AccountingDocument.AccountingDocument_IDCode = IdStartRecivePay;
                        _AccountingDocument.AccountingDocument_Recycle = false;
                        _AccountingDocument.AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate;
                        _AccountingDocument.AccountingDocument_DateSet = DateTime.Now;
                        _AccountingDocument.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        _AccountingDocument.AccountingDocument_ID = IdStartDocument;
                        lstAccountingDocument.Add(_AccountingDocument);
                    }



                    // FishID and AccountDoc_ID both point at the main document id, read before the
                    // cash document below advances the counter.
                    RecivePayment _RecivePayment = new RecivePayment();
                    _RecivePayment.RecivePayment_CustomerID = item.customerid;
                    _RecivePayment.RecivePayment_VisitorID = null;
                    _RecivePayment.RecivePayment_USID = ClassDataBaseAsan7.USID;
                    _RecivePayment.RecivePayment_FishID = IdStartDocument;
                    _RecivePayment.RecivePayment_AccountDoc_ID = IdStartDocument;
                    _RecivePayment.RecivePayment_Date = item.d.FirstOrDefault().ActionDate;
                    _RecivePayment.RecivePayment_ReferID = 4;
                    _RecivePayment.RecivePayment_DateSet = DateTime.Now;
                    _RecivePayment.RecivePayment_Description = "";
                    _RecivePayment.RecivePayment_Recycle = false;
                    lstRecivePayment7.Add(_RecivePayment);



                    // Groups with Atf 4 rows get a second document with the next document id, so
                    // the next group's ids start one higher. Example: IdStartDocument at 500
                    // before the group gives main document 501 and cash document 502, and the next
                    // group starts at 503.
                    if (item.d.Where(d => d.Atf == 4).Count() > 0)
                    {
                        if (item.d.Where(d => d.Atf == 4).Count() > 0) IdStartDocument++;
                        RowDoc _RowDoc2 = new RowDoc();
                        _RowDoc2.AccDocumentID = IdStartDocument;
                        // The creditor coding is the last Atf 58 bank's coding when one was
                        // recorded, and the first cash's coding otherwise.
                        _RowDoc2.CodingID = codding != 0 ? codding : CashAsan7.Cash_Coding;
                        _RowDoc2.Count = null;
                        _RowDoc2.DebtorAmount = null;
                        // All cash rows' amounts are summed, matching the payment details they
                        // got.
                        _RowDoc2.CreditorAmount = Convert.ToDecimal(item.d.Where(d => d.Atf == 4).Sum(a => a.Price));
                        _RowDoc2.Description = "";
                        lstRecDoc.Add(_RowDoc2);

                        // The customer is debited the same Atf 4 total that is credited above, so
                        // this document balances by itself.
                        RowDoc _RowDoc = new RowDoc();
                        _RowDoc.AccDocumentID = IdStartDocument;
                        _RowDoc.CodingID = item.CustomercodingsL;
                        _RowDoc.Count = null;
                        _RowDoc.DebtorAmount = Convert.ToDecimal(item.d.Where(d => d.Atf == 4).Sum(a => a.Price));
                        _RowDoc.CreditorAmount = null;
                        _RowDoc.Description = "";
                        lstRecDoc.Add(_RowDoc);

                        AccountingDocument _AccountingDocument = new AccountingDocument();
                        // The number is the current IdStartBankOperation value, which only Atf 58
                        // rows advance. Groups that add no bank operation can therefore repeat the
                        // previous number.
                        _AccountingDocument.AccountingDocument_Number = IdStartBankOperation;
                        _AccountingDocument.AccountingDocument_ReferID = 8;
                        _AccountingDocument.AccountingDocument_IDCode = IdStartRecivePay;
                        _AccountingDocument.AccountingDocument_Recycle = false;
                        _AccountingDocument.AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate;
                        _AccountingDocument.AccountingDocument_DateSet = DateTime.Now;
                        _AccountingDocument.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        _AccountingDocument.AccountingDocument_ID = IdStartDocument;
                        lstAccountingDocument.Add(_AccountingDocument);
                    }
                }

                pb.SetProgress(1, "تبدیل اسناد پرداختی از آسان 6 به آسان 7");
                // All eight lists go out in one call together with the connection. The ids the
                // counters set above are what link records across these lists.
                ucasanconvert.UpdateOayReciveConvert(lstAccountingDocument, lstRecDoc, lstRecivePayment7, lstRecivePaymentDetail7, lstQr_Checks, lstChecksPerformance, lstBankOperationDetail7, lstBankOperation7, con);
            }
            catch (Exception ex)
            {
                // The exception goes to the shared handler with an empty text. The records built
                // so far are never passed on, while the AllBank rows submitted earlier stay
                // written.
                SharedDLL.ClassExceptions.exeption(ex,"");
            }

        }
        #endregion
    }
}
