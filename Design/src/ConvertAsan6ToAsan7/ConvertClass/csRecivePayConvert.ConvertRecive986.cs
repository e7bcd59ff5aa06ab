/*
 * Converts old direct-receipt journal rows into new receipts, receipt details, cheques, cheque
 * performances, bank operations and balanced accounting documents. Journal rows are first matched
 * to old cheques. They are then grouped by SND, ActionDate, PersonID and Factor and joined to new
 * customers, so each group becomes one receipt. For each group the loop assigns ids by advancing
 * the shared counters IdStartDocument, IdStartRecivePay, IdStartBankOperation and IdStartcheck,
 * and it links records to each other through those ids. Nothing is written inside the loop: every
 * record is collected in lists and handed to UpdateOayReciveConvert in one call at the end.
 */
using Asan;
using DataBase;
using SharedDLL;
using SharedDLL.DocumentEngine;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Design.ConvertAsan6ToAsan7.ConvertClass
{
    public partial class csRecivePayConvert
    {
        /// <summary>
        /// The id counters are fields of the class, so their values are read and advanced here and
        /// stay advanced after return. Only IdStartDocument is reset here, and only when the new
        /// database already holds a document. IdStartRecivePay, IdStartBankOperation and
        /// IdStartcheck must already hold the last used id, because each is incremented before its
        /// first use.
        /// </summary>
        private void convertRecive986(List<RoznameDescription> lstSescriptionAll, List<Cheque> lstcheque6, List<AllBank> lstAllBank7, List<Rozname> lstRozname,
            List<Customer> lstCustomerAsan7, SharedDLL.fld_Control.UcProgressbar pb)
        {
            // Any exception below ends the whole conversion before the final write call. Examples
            // are a missing cash record, an unmatched holder bank or a cheque number that does not
            // parse.
            try
            {
                List<RoznameDescription> lstsescription = lstSescriptionAll;

                // Loaded once so the per-row holder lookups by Bank_ID run in memory.
                List<AccountingDataContext.Bank> lstholderBank7 = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();

                // The first cash record supplies both the cash id for cash receipt details and the
                // coding for every cash row below. With no cash record, reading its members
                // throws.
                var cash1 = ClassDataBaseAsan7.asan_dbAsan7.Cashes.FirstOrDefault();

                AccountingDocument doc986 = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.FirstOrDefault();

                // The first document serves only as an existence check. When documents exist, the
                // counter moves to the current maximum id, so the first group gets max + 1 after
                // its increment: a max of 120 gives a first document of 121. A null maxId becomes
                // 0. If the procedure returns no row, FirstOrDefault yields null and reading maxId
                // throws.
                if (doc986 != null) IdStartDocument = SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentMaxId().FirstOrDefault().maxId ?? 0;



                // Each phase reports a progress stage before it runs: cheque merge, journal merge,
                // per-group build and final write.
                pb.SetProgress(1, "ادغام چک های دریافتی مستقیم 986", false, 1);
                // The left join keeps every old cheque, even when its bank is not among the new
                // banks. When a bank matches, AllBank_ID equals the join key, so IdBank is the
                // cheque's BankID either way. A BankID matched by several banks yields the cheque
                // once per match.
                var lstchecS = (from chk in lstcheque6
                                join b in lstAllBank7 on chk.BankID equals b.AllBank_ID into Allchk
                                from ac in Allchk.DefaultIfEmpty()
                                select new
                                {
                                    // The due date passes through its string form into
                                    // DateTimeConvert.
                                    dateSar = DateTimeConvert(chk.Date_sar.ToString()),
                                    jari = chk.Jari,
                                    numCheck = chk.Number,
                                    IdBank = ac != null ? ac.AllBank_ID : chk.BankID,

                                    Owner = chk.Owner,
                                    Date_Receive_Pay = chk.Date_Receive_Pay,
                                    Price = chk.Price
                                }).ToList();

                // Only journal rows with Atf 3 (cash), 10 (petty cash), 12 (receivable cheques),
                // 16 or 57 (bank) and KalaID 0 are taken. Each row comes through once, carrying
                // every old cheque whose number, parsed as a double, equals Tedad and whose amount
                // equals Price. A row with no such cheque has an empty chkall.
                var lstgroup = lstRozname.Where(w => (w.Atf == 3 || w.Atf == 12 || w.Atf == 10 || w.Atf == 16 || w.Atf == 57) && w.KalaID == 0)
                 .GroupJoin(lstchecS, r => new { r.Tedad, r.Price },
                   b => new { Tedad = double.Parse(b.numCheck.ToString()), b.Price }, (r, chkall) => new { r, chkall }).Select(a =>
                    new
                    {
                        a.r.ActionDate,
                        a.r.AnbarID,
                        a.r.ArzCode,
                        a.r.ArzPrice,
                        a.r.Atf,
                        a.r.Darsad_takhfif,
                        a.r.Date,
                        a.r.Date1,
                        a.r.Date_tasvie,
                        a.r.day,
                        a.r.Description_ID,
                        a.r.Factor,
                        a.r.KalaID,
                        a.r.MashinID,
                        a.r.Month,
                        a.r.PersonID,
                        a.r.Price,
                        a.r.Price_without_takhfif,
                        a.r.SHR_radif,
                        a.r.SHR11,
                        a.r.SND,
                        a.r.TaedID,
                        a.r.TED_shr_Radif,
                        a.r.Tedad,
                        a.r.TedadGoz,
                        a.r.UserID,
                        a.r.VisitorID,
                        a.r.VisitorPercent,
                        a.r.year,
                        a.chkall
                    }).ToList();

                pb.SetProgress(1, "ادغام اسناد روزنامه دریافتی مستقیم 986  ", false, 1);
                // Each group of rows sharing SND, ActionDate, PersonID and Factor becomes one
                // receipt. The inner join on PersonID = Customer_CustomerCode drops groups whose
                // person has no customer, and a code held by two customers produces the group
                // twice. CustomercodingsL is the coding credited and debited for the customer in
                // every document of the group.
                var lstgroupAll = lstgroup.GroupBy(d => new { d.SND, d.ActionDate, d.PersonID, d.Factor }).
                                                Join(lstCustomerAsan7, d => d.FirstOrDefault().PersonID, per => per.Customer_CustomerCode,
                                                 (d, per) => new
                                                 {
                                                     d.Key,
                                                     customerid = per.Customer_ID,
                                                     CustomercodingsL = per.Customer_Coding,
                                                     SHri = d.FirstOrDefault().Factor,
                                                     d
                                                 })
                                                .ToList();

                var lstrozname57 = lstRozname.Where(w => w.Atf == 57 && w.PersonID != 0).ToList();

                // These accumulators are filled by the loop and passed together to the write call.
                // Records inside them point at each other by id, so adding or dropping a record
                // means keeping those links in step.
                List<BankOperation> lstbo = new List<BankOperation>();
                List<RecivePayment> lstRecive = new List<RecivePayment>();
                List<RecivePaymentDetail> lstRecived = new List<RecivePaymentDetail>();
                List<BankOperationDetail> lstboDetail = new List<BankOperationDetail>();

                List<CheckPerformance> lstcheckperformance = new List<CheckPerformance>();

                List<Check> lstcheck = new List<Check>();
                List<RowDoc> lstRowDocument = new List<RowDoc>();
                List<AccountingDocument> lstAccount = new List<AccountingDocument>();

                // The connection is only built here, with the new database's connection string,
                // and passed to the write call. It is not opened in this method.
                var ttt = new SqlConnection();
                ttt.ConnectionString = ClassDataBaseAsan7.ConnectionString;




                pb.SetProgress(1, "دریافت کلیات اسناد دریافتی مستقیم  986 ", false, 1);
                foreach (var res in lstgroupAll)
                {
                    // Each group moves both counters by one. The document counter ends each group
                    // on the last id it used, so this increment starts the next group past it.
                    // Every row is Atf 3, 10, 12, 16 or 57, so each group yields two or four
                    // documents. Example: a group with both non-bank and bank rows uses D, D+1,
                    // D+2 and D+3, and the next group starts at D+4.
                    IdStartDocument++;
                    IdStartRecivePay++;
                    // With non-bank rows the group gets a document pair before its bank document.
                    bool hasNonBank = res.d.Any(w => w.Atf != 16 && w.Atf != 57);


                    List<cslstShowReceive> lstrece = new List<cslstShowReceive>();

                    List<csListCheckDocument> lstChecr = new List<csListCheckDocument>();

                    foreach (var recn in res.d)
                    {



                        if (recn.Atf == 3) //حساب صندوق
                        {
                            // A cash row gets a receipt detail with ReferID 6, tied to the first
                            // cash record. Its debit row goes on the group's first document, where
                            // the customer credit after the loop balances it.
                            var recD = new RecivePaymentDetail();
                            recD.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            recD.RecivePaymentDetail_Amount = Convert.ToDecimal(recn.Price);
                            recD.RecivePaymentDetail_ReferID = 6;
                            recD.RecivePaymentDetail_CashID = cash1.Cash_ID;
                            recD.RecivePaymentDetail_Description = recn.SHR11;
                            lstRecived.Add(recD);



                            RowDoc docC = new RowDoc();
                            docC.AccDocumentID = IdStartDocument;
                            docC.CodingID = cash1.Cash_Coding;

                            docC.Count = null;
                            docC.DebtorAmount = Convert.ToDecimal(recn.Price);
                            docC.CreditorAmount = null;
                            docC.Description = "";
                            lstRowDocument.Add(docC);
                        }

                        else if (recn.Atf == 16 || recn.Atf == 57)// حساب بانک هلدر
                        {

                            // The holder bank is found by matching KalaID to Bank_ID. If no bank
                            // matches, holder is null, reading it below throws, and the exception is
                            // handled at the catch.
                            var holder = lstholderBank7.Where(h => h.Bank_ID == recn.KalaID).FirstOrDefault();
                            // One bank operation is made per bank row and linked to the receipt
                            // through IdStartRecivePay.
                            BankOperation rbo = new BankOperation();
                            rbo.BankOperation_Date = recn.ActionDate;
                            rbo.BankOperation_USID = ClassDataBaseAsan7.USID;
                            rbo.BankOperation_DateSet = DateTime.Now;
                            rbo.BankOperation_RecivePaymentID = IdStartRecivePay;
                            // The bank operation is stamped with the id the bank document gets
                            // below: the current id for a bank-only group, two past it when the
                            // group also holds non-bank rows.
                            rbo.BankOperation_AccDocumentID = hasNonBank ? IdStartDocument + 2 : IdStartDocument;
                            rbo.BankOperation_Recycle = false;

                            lstbo.Add(rbo);

                            BankOperationDetail bod = new BankOperationDetail();
                            // The bank operation id comes from this prefix increment, since the
                            // BankOperation object itself gets none. The detail here and the
                            // receipt detail below both carry this id, and each bank row takes a
                            // new one.
                            bod.BankOperationDetail_BankOperationID = ++IdStartBankOperation;
                            bod.BankOperationDetail_Amount = Convert.ToDecimal(recn.Price);
                            bod.BankOperationDetail_CustomerID = res.customerid;
                            bod.BankOperationDetail_TransactionNumber = recn.SHR11;
                            bod.BankOperationDetail_ReferID = 11;
                            bod.BankOperationDetail_BankID = holder.Bank_ID;
                            bod.BankOperationDetail_Description = "";
                            lstboDetail.Add(bod);

                            var recD = new RecivePaymentDetail();
                            recD.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            recD.RecivePaymentDetail_Amount = Convert.ToDecimal(recn.Price);
                            recD.RecivePaymentDetail_ReferID = 11;
                            recD.RecivePaymentDetail_BankID = holder.Bank_ID;
                            recD.RecivePaymentDetail_BankOperationID = IdStartBankOperation;
                            recD.RecivePaymentDetail_Description = recn.SHR11;
                            lstRecived.Add(recD);




                        }
                        else if (recn.Atf == 12)  // حساب چکهای قابل وصول
                        {
                            // Only the first matched cheque is used, even when several old cheques
                            // share the number and amount. A row with no match gets no check,
                            // performance or detail, but its Price still counts in the Atf 12
                            // total and in the customer credit after the loop.
                            if (recn.chkall.Count() > 0)
                            {
                                // The check id is advanced before use, so Check_ID, the
                                // performance's CheckID and the detail's CheckID all hold the same
                                // new value.
                                IdStartcheck++;
                                Check c = new Check();
                                c.Check_AllBankID = recn.chkall.FirstOrDefault().IdBank;
                                c.Check_ReferID = 20;
                                c.Check_Recycle = false;
                                c.Check_RowID = "";
                                c.Check_SerialID = recn.chkall.FirstOrDefault().numCheck.ToString();
                                c.Check_ID = IdStartcheck;
                                c.Check_CustomerID = res.customerid;
                                c.Check_checking = recn.chkall.FirstOrDefault().jari.ToString();
                                c.Check_Amount = Convert.ToDecimal(recn.Price);
                                c.Check_DeliveryDate = recn.ActionDate;
                                c.Check_CalendarDate = recn.chkall.FirstOrDefault().dateSar;
                                c.Check_USID = ClassDataBaseAsan7.USID;
                                c.Check_DateSet = DateTime.Now;
                                lstcheck.Add(c);

                                CheckPerformance cp = new CheckPerformance();

                                cp.CheckPerformance_CheckID = IdStartcheck;
                                cp.CheckPerformance_ReferID = 20;
                                cp.CheckPerformance_PerformanceDate = recn.ActionDate;
                                cp.CheckPerformance_DateSet = DateTime.Now;
                                cp.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                                cp.CheckPerformance_Recycle = false;
                                // The performance points at the group's first document, the one
                                // that carries the 10302 cheque debit.
                                cp.CheckPerformance_AccountingDocID = IdStartDocument;
                                cp.CheckPerformance_CustomerID = res.customerid;
                                cp.CheckPerformance_BankID = recn.chkall.FirstOrDefault().IdBank;
                                lstcheckperformance.Add(cp);

                                var recD = new RecivePaymentDetail();
                                recD.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                                recD.RecivePaymentDetail_Amount = Convert.ToDecimal(recn.Price);
                                recD.RecivePaymentDetail_ReferID = 20;
                                recD.RecivePaymentDetail_CheckID = IdStartcheck;
                                recD.RecivePaymentDetail_BankID = recn.chkall.FirstOrDefault().IdBank;
                                recD.RecivePaymentDetail_Description = recn.SHR11;
                                lstRecived.Add(recD);
                            }
                        }
                        else if (recn.Atf == 10)//حساب تنخواه گردان
                        {
                            // A petty-cash row gets a receipt detail with ReferID 7 and no cash or
                            // bank id. Its debit row uses a fixed coding instead of a cash record.
                            var recD = new RecivePaymentDetail();
                            recD.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            recD.RecivePaymentDetail_Amount = Convert.ToDecimal(recn.Price);
                            recD.RecivePaymentDetail_ReferID = 7;
                            recD.RecivePaymentDetail_Description = recn.SHR11;
                            lstRecived.Add(recD);

                            RowDoc docC = new RowDoc();
                            docC.AccDocumentID = IdStartDocument;
                            docC.CodingID = 8020200002; //کد تنخواه گردان

                            docC.Count = null;
                            docC.DebtorAmount = Convert.ToDecimal(recn.Price);
                            docC.CreditorAmount = null;
                            docC.Description = "";
                            lstRowDocument.Add(docC);
                        }

                    }
                    // This builds the first document pair. Document D debits cash, petty cash and
                    // the cheque total, and credits the customer with the non-bank total, so it
                    // balances. Example: cash 500 and a cheque of 300 give debits of 500 and 300
                    // against a credit of 800. Document D+1 then credits cash and debits the
                    // customer with the same 800.
                    if (hasNonBank)
                    {
                        // A single summed 10302 debit covers all cheque rows of the group.
                        if (res.d.Where(w => w.Atf == 12).Count() > 0)
                        {
                            RowDoc docC1 = new RowDoc();
                            docC1.AccDocumentID = IdStartDocument;
                            docC1.CodingID = 10302; //کد چک درای وصول
                            docC1.Count = null;
                            docC1.DebtorAmount = decimal.Parse(
                                res.d.Where(w => w.Atf == 12).Select(p => p.Price).Sum().ToString());
                            docC1.CreditorAmount = null;
                            docC1.Description = "";
                            lstRowDocument.Add(docC1);
                        }

                        var rowDoc = new RowDoc();
                        rowDoc.AccDocumentID = IdStartDocument;
                        rowDoc.CodingID = res.CustomercodingsL;

                        rowDoc.Count = null;
                        rowDoc.DebtorAmount = null;
                        rowDoc.CreditorAmount = decimal.Parse(
                            res.d.Where(w => w.Atf != 16 && w.Atf != 57).Select(p => p.Price).Sum()
                                .ToString());
                        rowDoc.Description = "";

                        lstRowDocument.Add(rowDoc);

                        // This document carries ReferID 3 and is numbered with the receipt id, so
                        // the receipt below points at it.
                        AccountingDocument ra = new AccountingDocument();
                        ra.AccountingDocument_Number = IdStartRecivePay;
                        ra.AccountingDocument_ReferID = 3;
                        ra.AccountingDocument_IDCode = IdStartRecivePay;
                        ra.AccountingDocument_Recycle = false;
                        ra.AccountingDocument_DateDoc = res.d.FirstOrDefault().ActionDate;
                        ra.AccountingDocument_DateSet = DateTime.Now;
                        ra.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        ra.AccountingDocument_ID = IdStartDocument;
                        lstAccount.Add(ra);

                        // The second document of the pair takes the next id. The counter now sits
                        // on D+1, which the receipt reads back as IdStartDocument - 1 for D.
                        IdStartDocument++;

                        RowDoc rowDocCash = new RowDoc();
                        rowDocCash.AccDocumentID = IdStartDocument;
                        rowDocCash.CodingID = cash1.Cash_Coding;

                        rowDocCash.Count = null;
                        rowDocCash.DebtorAmount = null;
                        rowDocCash.CreditorAmount = decimal.Parse(
                            res.d.Where(w => w.Atf != 16 && w.Atf != 57).Select(p => p.Price).Sum()
                                .ToString());
                        rowDocCash.Description = "";

                        lstRowDocument.Add(rowDocCash);



                        RowDoc rowDoc1 = new RowDoc();
                        rowDoc1.AccDocumentID = IdStartDocument;
                        rowDoc1.CodingID = res.CustomercodingsL;

                        rowDoc1.Count = null;
                        rowDoc1.DebtorAmount = decimal.Parse(
                           res.d.Where(w => w.Atf != 16 && w.Atf != 57).Select(p => p.Price).Sum()
                                .ToString());
                        rowDoc1.CreditorAmount = null;
                        rowDoc1.Description = "";

                        lstRowDocument.Add(rowDoc1);

                        // The counter document has Number and ReferID set to 0, unlike the receipt
                        // document.
                        AccountingDocument aa = new AccountingDocument();
                        aa.AccountingDocument_Number = 0;
                        aa.AccountingDocument_ReferID = 0;
                        aa.AccountingDocument_IDCode = IdStartDocument;
                        aa.AccountingDocument_Recycle = false;
                        aa.AccountingDocument_DateDoc = res.d.FirstOrDefault().ActionDate;
                        aa.AccountingDocument_DateSet = DateTime.Now;
                        aa.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        aa.AccountingDocument_ID = IdStartDocument;
                        lstAccount.Add(aa);
                    }

                    RecivePayment rp = new RecivePayment();
                    rp.RecivePayment_CustomerID = res.customerid;
                    rp.RecivePayment_VisitorID = null;
                    rp.RecivePayment_USID = ClassDataBaseAsan7.USID;
                    // The receipt record points at its own document for this group. With
                    // non-bank rows this is the first document of the pair, the one that carries
                    // the receipt's ReferID 3.
                    rp.RecivePayment_FishID = hasNonBank ? IdStartDocument - 1 : IdStartDocument;
                    rp.RecivePayment_AccountDoc_ID = hasNonBank ? IdStartDocument - 1 : IdStartDocument;
                    rp.RecivePayment_Date = res.d.FirstOrDefault().ActionDate;
                    rp.RecivePayment_ReferID = 3;
                    rp.RecivePayment_DateSet = DateTime.Now;
                    rp.RecivePayment_Description = "";
                    rp.RecivePayment_Recycle = false;

                    lstRecive.Add(rp);

                    // For bank transfers, each bank row is debited to its own holder bank
                    // coding, and the customer is credited with the total of the bank rows.
                    if (res.d.Where(w => w.Atf == 16 || w.Atf == 57).FirstOrDefault() != null)
                    {
                        // With a non-bank pair at D and D+1, the bank document takes D+2. This
                        // matches the AccDocumentID already stamped on the bank operations. A
                        // bank-only group keeps D.
                        if (hasNonBank)
                            IdStartDocument++;

                        foreach (var bankRow in res.d.Where(w => w.Atf == 16 || w.Atf == 57))
                        {
                        RowDoc doC = new RowDoc();
                        doC.AccDocumentID = IdStartDocument;
                        // The coding is looked up again by KalaID. Reading .Value throws when the
                        // bank has no coding.
                        doC.CodingID = lstholderBank7.Where(h => h.Bank_ID == bankRow.KalaID).FirstOrDefault().Bank_Coding.Value;

                        doC.Count = null;
                        doC.DebtorAmount = Convert.ToDecimal(bankRow.Price);
                        doC.CreditorAmount = null;
                        doC.Description = "";

                        lstRowDocument.Add(doC);
                        }


                        RowDoc dov = new RowDoc();
                        dov.AccDocumentID = IdStartDocument;
                        dov.CodingID = res.CustomercodingsL;

                        dov.Count = null;
                        dov.DebtorAmount = null;
                        // The customer credit equals the sum of the bank rows, which balances the
                        // per-bank debits. Example: transfers of 200 and 150 debit their holder
                        // banks, and the customer is credited 350.
                        dov.CreditorAmount = Convert.ToDecimal(
                          res.d.Where(w => w.Atf == 16 || w.Atf == 57).Select(p => p.Price).Sum());

                        dov.Description = "";

                        lstRowDocument.Add(dov);

                        AccountingDocument ar = new AccountingDocument();
                        // Number takes the current bank operation counter, which is the id given
                        // to the group's last bank row.
                        ar.AccountingDocument_Number = IdStartBankOperation;
                        ar.AccountingDocument_ReferID = 11;
                        ar.AccountingDocument_IDCode = IdStartRecivePay;
                        ar.AccountingDocument_Recycle = false;
                        ar.AccountingDocument_DateDoc = res.d.FirstOrDefault().ActionDate;
                        ar.AccountingDocument_DateSet = DateTime.Now;
                        ar.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        ar.AccountingDocument_ID = IdStartDocument;
                        lstAccount.Add(ar);
                        // The closing bank-side document takes the next id. The counter stays on
                        // that id until the next group's increment.
                        IdStartDocument++;





                        // Like the second non-bank document, this credits cash and debits the
                        // customer, here with the bank total.
                        RowDoc doh = new RowDoc();
                        doh.AccDocumentID = IdStartDocument;
                        doh.CodingID = cash1.Cash_Coding;

                        doh.Count = null;
                        doh.DebtorAmount = null;
                        doh.CreditorAmount = Convert.ToDecimal(
                             res.d.Where(w => w.Atf == 16 || w.Atf == 57).Select(p => p.Price).Sum());
                        doh.Description = "";

                        lstRowDocument.Add(doh);

                        RowDoc ghy = new RowDoc();
                        ghy.AccDocumentID = IdStartDocument;
                        ghy.CodingID = res.CustomercodingsL;

                        ghy.Count = null;
                        ghy.DebtorAmount = Convert.ToDecimal(
                             res.d.Where(w => w.Atf == 16 || w.Atf == 57).Select(p => p.Price).Sum());
                        ghy.CreditorAmount = null;
                        ghy.Description = "";

                        lstRowDocument.Add(ghy);



                        AccountingDocument ghk = new AccountingDocument();
                        ghk.AccountingDocument_Number = 0;
                        ghk.AccountingDocument_ReferID = 0;
                        ghk.AccountingDocument_IDCode = IdStartDocument;
                        ghk.AccountingDocument_Recycle = false;
                        ghk.AccountingDocument_DateDoc = res.d.FirstOrDefault().ActionDate;
                        ghk.AccountingDocument_DateSet = DateTime.Now;
                        ghk.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        ghk.AccountingDocument_ID = IdStartDocument;
                        lstAccount.Add(ghk);
                    }
                }
                pb.SetProgress(1, "تبدیل اسناد دریافتی مستقیم  986", false, 1);
                // All collected records go to the write call in one step, after every group is
                // built.
                ucasanconvert.UpdateOayReciveConvert(lstAccount, lstRowDocument, lstRecive, lstRecived, lstcheck, lstcheckperformance, lstboDetail, lstbo, ttt);
            }
            catch (Exception err)
            {
                // The exception is passed to ClassExceptions.exeption and not rethrown, so the
                // caller continues as after a normal return. Nothing from this run reaches the
                // write call.
                SharedDLL.ClassExceptions.exeption(err, "");
            }
        }
    }
}
