/*
 * Converts Asan 6 receipt entries into Asan 7 receipt, bank-operation, cheque and accounting
 * records, all built in memory and then handed to one save call. Journal rows of the handled kinds
 * are joined to Asan 6 cheques by number and amount, grouped into receipts by voucher, date,
 * person and invoice, and matched to Asan 7 customers. Each group takes the next receipt id and
 * document id from the class's shared counters, which this code advances itself as it builds
 * records. Document, cheque and bank-operation ids must therefore stay in step with what the save
 * call writes. An exception raised before the save stops the whole conversion and goes to the
 * shared exception handler.
 */
using Asan;
using DataBase;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_Control;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;

namespace Design.ConvertAsan6ToAsan7.ConvertClass
{
    public partial class csRecivePayConvert
    {

        /// <summary>
        /// The counters IdStartDocument, IdStartRecivePay, IdStartBankOperation and IdStartcheck
        /// are class fields that this method advances. After it returns, they hold the last ids it
        /// assigned. Results leave only through ucasanconvert.UpdateOayReciveConvert.
        /// </summary>
        void convertRecive(List<RoznameDescription> lstSescriptionAll, List<Asan.Cheque> lstcheque6,
           List<AccountingDataContext.AllBank> lstAllBank7, List<Rozname> lstRozname, List<AccountingDataContext.Customer> lstCustomerAsan7
           , UcProgressbar pb)
        {
            // Everything sits in one try block. A failure while building records skips the save
            // call at the end, so none of the records built up to that point are written.
            try
            {
                // Asan 7 banks are loaded once and then searched in memory by Bank_7Key for each
                // card or transfer row below.
                var lstBank = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();

                var lstSescriptionAll7 = lstSescriptionAll;

                //هزینه مالی
                Cash recMf = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Cashes.FirstOrDefault();
                // IdStartDocument is reseeded from the stored procedure's max document id only
                // when Asan 7 already holds an accounting document. A null max becomes 0, and with
                // no documents the field keeps its existing value. Each group adds 1 before use,
                // so with maxId 120 the first receipt document gets id 121.
                AccountingDocument acdocf = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.FirstOrDefault();
                if (acdocf != null)
                {
                    var maxId = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentMaxId().FirstOrDefault().maxId;
                    IdStartDocument = maxId == null ? 0 : (int)maxId;
                }
                pb.SetProgress(1, "ادغام چک های آسان 6 و 7", false, 1);
                // Left join of Asan 6 cheques to Asan 7 all-banks on the bank id, so an unmatched
                // cheque still appears, with IdBank 1. For example, a cheque with BankID 9 and no
                // AllBank_ID 9 gets IdBank 1, which later forms the bank key "B1". The due date
                // passes through DateTimeConvert from its string form.
                var lstlots = lstcheque6.GroupJoin(lstAllBank7, (chk) => chk.BankID, (b) => b.AllBank_ID, (chk, Allchk) => new { chk, Allchk })
                    .SelectMany(a => a.Allchk.DefaultIfEmpty(), (a, ac) => new
                    {
                        jari = a.chk.Jari,
                        numCheck = a.chk.Number,
                        owner = a.chk.Owner,
                        dateEn = a.chk.Date_Receive_Pay,
                        Price = a.chk.Price,
                        dateSar = DateTimeConvert(a.chk.Date_sar.ToString()),
                        IdBank = ac == null ? 1 : ac.AllBank_ID


                    }).ToList();


                var lst = lstlots.Where(w => w.numCheck == 718688).ToList();

                var chkall = lst;

                pb.SetProgress(1, "ادغام چک و روزنامه", false, 1);
                // Keeps journal rows of kinds 3, 10, 12, 16 and 57 with KalaID 0. Each row is
                // matched to cheques whose number equals Tedad (the number is parsed to double for
                // the comparison) and whose amount equals Price. DefaultIfEmpty().Take(1) yields
                // exactly one output per journal row, matched or not, while chkall carries the
                // whole matched group, possibly empty. A row with Tedad 1234 and Price 300 picks
                // up cheque 1234 of amount 300.
                var lstLinqRozCode = lstRozname.Where(w => (w.Atf == 3 || w.Atf == 12 || w.Atf == 10 || w.Atf == 16 || w.Atf == 57) && w.KalaID == 0).
                 GroupJoin(lstlots, r => new { Tedad = r.Tedad, price = r.Price }, b => new { Tedad = double.Parse(b.numCheck.ToString()), price = b.Price },
                (r, chk) => new { r, chk }).SelectMany(
                      a => a.chk.DefaultIfEmpty().Take(1),
                      (a, ch) => new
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
                          chkall = a.chk
                      })
                .ToList();


                var lstList = lstLinqRozCode.Where(w => w.Tedad == 718688).ToList();



                // Next, the joined rows are grouped by SND, action date, person and invoice, and
                // each group becomes one receipt. The groups are inner-joined to Asan 7 customers
                // on PersonID against Customer_CustomerCode, so a group with no matching customer
                // is dropped. A code shared by two customers yields that group twice.
                pb.SetProgress(1, "دریافت گروه ها از آسان 6 ", false, 1);
                //گروه بندی کلی
                var lstlinq = lstLinqRozCode.
                        GroupBy(a => new { a.SND, a.ActionDate, a.PersonID, a.Factor }).
                     Join(lstCustomerAsan7, d => d.FirstOrDefault().PersonID, per => per.Customer_CustomerCode
                         , (d, per) => new
                         {
                             d.Key,
                             customerid = per.Customer_ID,
                             CustomercodingsL = per.Customer_Coding,
                             Factor = d.FirstOrDefault().Factor,
                             d
                         }).ToList();

                var lsttest = lstRozname.Where(w => w.Atf == 57 && w.PersonID != 0).ToList();

                // These accumulators collect every record type built in the loop. Nothing is
                // written until all of them go together to UpdateOayReciveConvert at the end.
                List<AccountingDataContext.BankOperation> allOper = new List<BankOperation>();
                List<AccountingDataContext.RecivePayment> allropay = new List<RecivePayment>();
                List<AccountingDataContext.RecivePaymentDetail> allrpd = new List<RecivePaymentDetail>();
                List<AccountingDataContext.BankOperationDetail> allbod = new List<BankOperationDetail>();
                List<AccountingDataContext.CheckPerformance> lstcp = new List<CheckPerformance>();
                List<AccountingDataContext.Check> lstCheck = new List<Check>();
                List<RowDoc> lstDoc = new List<RowDoc>();
                List<AccountingDocument> lstacdoc = new List<AccountingDocument>();


                // The connection is only configured here with the Asan 7 connection string; it is
                // passed on to the save call.
                var op = new SqlConnection();
                op.ConnectionString = ClassDataBaseAsan7.ConnectionString;
                pb.SetProgress(1, "دریافت کلیات سند های دریافتی از آسان 6 ", false, 1);
                foreach (var sndcode in lstlinq)
                {
                    // Both counters move first, so every record of this group uses the new values.
                    // A group that mixes card or transfer rows with other rows takes a second
                    // document id further down.
                    IdStartDocument = IdStartDocument + 1;
                    IdStartRecivePay = IdStartRecivePay + 1;

                    List<cslstShowReceive> lst6 = new List<cslstShowReceive>();
                    List<csListCheckDocument> lstCheckId = new List<csListCheckDocument>();
                    foreach (var recn in sndcode.d)
                    {
                        // Cash receipt: a detail with refer 6 on the first Cash row read earlier,
                        // plus a debit row on that cash's coding for the same amount, both on this
                        // group's receipt document.
                        if (recn.Atf == 3)
                        {
                            //برای نقدی
                            RecivePaymentDetail rpdc = new RecivePaymentDetail()
                            {
                                RecivePaymentDetail_RecivePaymentID = IdStartRecivePay,
                                RecivePaymentDetail_Amount = Convert.ToDecimal(recn.Price),
                                RecivePaymentDetail_ReferID = 6,
                                RecivePaymentDetail_CashID = recMf.Cash_ID,
                                RecivePaymentDetail_Description = recn.SHR11
                            };
                            allrpd.Add(rpdc);

                            RowDoc rdoccmr = new RowDoc()
                            {
                                AccDocumentID = IdStartDocument,
                                CodingID = recMf.Cash_Coding,
                                Count = null,
                                DebtorAmount = Convert.ToDecimal(recn.Price),
                                CreditorAmount = null,
                                Description = ""
                            };
                            lstDoc.Add(rdoccmr);

                        }
                        else if (recn.Atf == 16 || recn.Atf == 57)
                        {
                            //برای کارت به  کارت
                            var bnnn = lstBank.Where(w => w.Bank_7Key == "B" + recn.chkall.FirstOrDefault().IdBank).FirstOrDefault();
                            //پر کردن جدول تجمیعی عملیات بانکی
                            BankOperation bop = new BankOperation()
                            {
                                BankOperation_Date = recn.ActionDate,
                                BankOperation_USID = DataBase.ClassDataBaseAsan7.USID,
                                BankOperation_DateSet = DateTime.Now,
                                BankOperation_RecivePaymentID = IdStartRecivePay,
                                BankOperation_AccDocumentID = sndcode.d.Where(w => w.Atf != 16 && w.Atf != 57).Count() > 0 ? IdStartDocument + 1 : IdStartDocument,
                                BankOperation_Recycle = false,
                            };
                            // This operation points at IdStartDocument + 1 when the group also has
                            // non-card rows, because the receipt document keeps IdStartDocument
                            // and the bank document gets the next id later. In a card-only group
                            // both use IdStartDocument. With IdStartDocument 40, a group of one
                            // cash row and one card row gives receipt document 40 and bank
                            // document 41. The bank comes from the key "B" plus the IdBank of the
                            // row's first matched cheque.
                            allOper.Add(bop);

                            //عملیات بانکی بانک مرکزی چک
                            BankOperationDetail bodch = new BankOperationDetail()
                            {
                                BankOperationDetail_BankOperationID = IdStartBankOperation = IdStartBankOperation + 1,
                                BankOperationDetail_Amount = Convert.ToDecimal(recn.Price),
                                BankOperationDetail_CustomerID = sndcode.customerid,
                                BankOperationDetail_TransactionNumber = recn.SHR11,
                                BankOperationDetail_ReferID = 11,
                                BankOperationDetail_BankID = bnnn.Bank_ID,
                                BankOperationDetail_Description = ""

                            };
                            // IdStartBankOperation is advanced inside the detail's initializer, so
                            // each card or transfer row gets the next operation id. The receipt
                            // detail below reuses that same id to link to it.
                            allbod.Add(bodch);

                            //جدول اسناد دریافتی


                            RecivePaymentDetail rpd = new RecivePaymentDetail()
                            {
                                RecivePaymentDetail_RecivePaymentID = IdStartRecivePay,
                                RecivePaymentDetail_Amount = Convert.ToDecimal(recn.Price),
                                RecivePaymentDetail_ReferID = 11,
                                RecivePaymentDetail_BankID = bnnn.Bank_ID,
                                RecivePaymentDetail_BankOperationID = IdStartBankOperation,
                                RecivePaymentDetail_Description = recn.SHR11
                            };
                            // No debit row is added here for card rows. Their bank debits are
                            // written later, in the bank document section.
                            allrpd.Add(rpd);
                        }
                        else if (recn.Atf == 12)
                        {
                            // A cheque row produces records only when it matched at least one Asan
                            // 6 cheque. The first match supplies the bank, serial number, jari and
                            // due date. The row's amount still counts toward the summed cheque
                            // debit and the customer credit below, whether or not it matched.
                            if (recn.chkall.Count() > 0)
                            {
                                //چک دریافتی
                                IdStartcheck = IdStartcheck + 1;
                                // Check_ID is set explicitly from IdStartcheck. The performance
                                // row and receipt detail below reuse that id to refer to this
                                // cheque.
                                Check chk = new Check()
                                {
                                    Check_AllBankID = recn.chkall.FirstOrDefault().IdBank,
                                    Check_ReferID = 20,
                                    Check_Recycle = false,
                                    Check_RowID = "",
                                    Check_SerialID = recn.chkall.FirstOrDefault().numCheck.ToString(),
                                    Check_ID = IdStartcheck,
                                    Check_CustomerID = sndcode.customerid,
                                    Check_checking = recn.chkall.FirstOrDefault().jari.ToString(),
                                    Check_Amount = Convert.ToDecimal(recn.Price),
                                    Check_DeliveryDate = recn.ActionDate,
                                    Check_CalendarDate = recn.chkall.FirstOrDefault().dateSar,
                                    Check_USID = DataBase.ClassDataBaseAsan7.USID,
                                    Check_DateSet = DateTime.Now,
                                };
                                lstCheck.Add(chk);


                                // A refer-20 performance row ties the received cheque to this
                                // group's receipt document and customer, dated at the action date.
                                CheckPerformance cp = new CheckPerformance()
                                {
                                    CheckPerformance_CheckID = IdStartcheck,
                                    CheckPerformance_ReferID = 20,
                                    CheckPerformance_PerformanceDate = recn.ActionDate,
                                    CheckPerformance_DateSet = DateTime.Now,
                                    CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID,
                                    CheckPerformance_Recycle = false,
                                    CheckPerformance_AccountingDocID = IdStartDocument,
                                    CheckPerformance_CustomerID = sndcode.customerid,
                                    CheckPerformance_BankID = recn.chkall.FirstOrDefault().IdBank,

                                };
                                lstcp.Add(cp);

                                RecivePaymentDetail rpd = new RecivePaymentDetail()
                                {
                                    RecivePaymentDetail_RecivePaymentID = IdStartRecivePay,
                                    RecivePaymentDetail_Amount = Convert.ToDecimal(recn.Price),
                                    RecivePaymentDetail_ReferID = 20,
                                    RecivePaymentDetail_CheckID = IdStartcheck,
                                    RecivePaymentDetail_BankID = recn.chkall.FirstOrDefault().IdBank,
                                    RecivePaymentDetail_Description = recn.SHR11
                                };
                                allrpd.Add(rpd);

                            }
                        }
                        else if (recn.Atf == 10)
                        {
                            // Rows of kind 10 get a refer-7 detail with no cash, bank or cheque
                            // link, and a debit on a fixed coding in the receipt document.
                            RecivePaymentDetail rpdOC = new RecivePaymentDetail()
                            {
                                RecivePaymentDetail_RecivePaymentID = IdStartRecivePay,
                                RecivePaymentDetail_Amount = Convert.ToDecimal(recn.Price),
                                RecivePaymentDetail_ReferID = 7,
                                RecivePaymentDetail_Description = recn.SHR11
                            };
                            allrpd.Add(rpdOC);

                            RowDoc rdocOC = new RowDoc()
                            {
                                AccDocumentID = IdStartDocument,
                                CodingID = 8020200002,
                                Count = null,
                                DebtorAmount = Convert.ToDecimal(recn.Price),
                                CreditorAmount = null,
                                Description = ""
                            };
                            lstDoc.Add(rdocOC);
                        }
                    }
                    pb.SetProgress(1, "دریافت کلیات سند های دریافتی از آسان 6 ", false, 1);

                    // A receipt accounting document is built only when the group has rows other
                    // than card or transfer. Its debits are the cash and kind-10 rows added in the
                    // loop plus one summed cheque debit. Its single credit to the customer's
                    // coding is the sum of all those rows, so it balances. For cash 500 and a
                    // cheque of 300, the debits are 500 on the cash coding and 300 on 10302,
                    // against a credit of 800.
                    if (sndcode.d.Where(w => w.Atf != 16 && w.Atf != 57).Count() > 0)
                    {
                        if (sndcode.d.Where(w => w.Atf == 12).Count() > 0)
                        {
                            RowDoc andoc1 = new RowDoc()
                            {
                                AccDocumentID = IdStartDocument,
                                CodingID = 10302,
                                Count = null,
                                DebtorAmount = decimal.Parse(sndcode.d.Where(w => w.Atf == 12).Sum(s => s.Price).ToString()),
                                CreditorAmount = null,
                                Description = ""
                            };
                            lstDoc.Add(andoc1);
                        }

                        RowDoc andoc2 = new RowDoc()
                        {
                            AccDocumentID = IdStartDocument,
                            CodingID = sndcode.CustomercodingsL,
                            Count = null,
                            DebtorAmount = null,
                            CreditorAmount = decimal.Parse(sndcode.d.Where(w => w.Atf != 16 && w.Atf != 57).Sum(s => s.Price).ToString()),
                            Description = ""
                        };
                        lstDoc.Add(andoc2);
                        //پر کردن سند حسابداری
                        AccountingDocument accdoc = new AccountingDocument()
                        {
                            AccountingDocument_Number = IdStartRecivePay,
                            AccountingDocument_ReferID = 3,
                            AccountingDocument_IDCode = IdStartRecivePay,
                            AccountingDocument_Recycle = false,
                            AccountingDocument_DateDoc = sndcode.d.FirstOrDefault().ActionDate,
                            AccountingDocument_DateSet = DateTime.Now,
                            AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID,
                            AccountingDocument_ID = IdStartDocument
                        };
                        // Number and IDCode both take the receipt id, while AccountingDocument_ID
                        // is the IdStartDocument that this group's rows reference.
                        lstacdoc.Add(accdoc);
                    }

                    // پر کردن اسناد دریافتی
                    RecivePayment paym = new RecivePayment()
                    {
                        RecivePayment_CustomerID = sndcode.customerid,
                        RecivePayment_VisitorID = null,
                        RecivePayment_USID = DataBase.ClassDataBaseAsan7.USID,
                        RecivePayment_FishID = IdStartDocument,
                        RecivePayment_AccountDoc_ID = IdStartDocument,
                        RecivePayment_Date = sndcode.d.FirstOrDefault().ActionDate,
                        RecivePayment_ReferID = 3,
                        RecivePayment_DateSet = DateTime.Now,
                        RecivePayment_Description = "",
                        RecivePayment_Recycle = false
                    };
                    // One receipt is added per group, including card-only groups. Its FishID and
                    // AccountDoc_ID take IdStartDocument before the increment below. In a mixed
                    // group they point at the receipt document; in a card-only group, at the bank
                    // document.
                    allropay.Add(paym);


                    //بانک مرکزی

                    if (sndcode.d.Where(w => w.Atf == 16 || w.Atf == 57).FirstOrDefault() != null)
                    {
                        // In a mixed group the receipt document already holds IdStartDocument, so
                        // the bank document moves to the next id, the value the bank operations
                        // were given in the loop. The next group's increment then starts after it.
                        if (sndcode.d.Where(w => w.Atf != 16 && w.Atf != 57).Count() > 0)
                        {
                            IdStartDocument = IdStartDocument + 1;
                        }

                        // One debit row per card or transfer row, each on its own bank's coding.
                        foreach (var recb in sndcode.d.Where(w => w.Atf == 16 || w.Atf == 57))
                        {
                            // The debit coding comes from the bank found by "B" plus the first
                            // cheque's IdBank, the same key used for the bank operation. One group
                            // may therefore debit several banks.
                            RowDoc andoc3 = new RowDoc()
                            {
                                AccDocumentID = IdStartDocument,
                                CodingID = (long)lstBank.Where(w => w.Bank_7Key == "B" + recb.chkall.FirstOrDefault().IdBank).FirstOrDefault().Bank_Coding,
                                Count = null,
                                DebtorAmount = Convert.ToDecimal(recb.Price),
                                CreditorAmount = null,
                                Description = ""
                            };
                            lstDoc.Add(andoc3);
                        }
                        //سند بانک مرکزی
                        AccountingDocument ainb = new AccountingDocument()
                        {
                            AccountingDocument_Number = IdStartBankOperation,
                            AccountingDocument_ReferID = 11,
                            AccountingDocument_IDCode = IdStartRecivePay,
                            AccountingDocument_Recycle = false,
                            AccountingDocument_DateDoc = sndcode.d.FirstOrDefault().ActionDate,
                            AccountingDocument_DateSet = DateTime.Now,
                            AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID,
                            AccountingDocument_ID = IdStartDocument
                        };
                        // The document number is IdStartBankOperation, which is the operation id
                        // of the group's last card or transfer row. IDCode ties the document to
                        // the receipt id.
                        lstacdoc.Add(ainb);

                        //سند طرف حساب مشتری
                        RowDoc andoc4 = new RowDoc()
                        {
                            AccDocumentID = IdStartDocument,
                            CodingID = sndcode.CustomercodingsL,
                            Count = null,
                            DebtorAmount = null,
                            CreditorAmount = Convert.ToDecimal(sndcode.d.Where(w => w.Atf == 16 || w.Atf == 57).Sum(s => s.Price)),
                            Description = ""
                        };
                        // The customer credit is the sum of the card and transfer rows, which
                        // balances the bank debits above.
                        lstDoc.Add(andoc4);

                    }
                   

                }
                // All records are passed in one call with the configured connection. The ids they
                // carry come from the counters advanced above, not from the database.
                pb.SetProgress(1, "تبدیل اسناد دریافتی از آسان 6 به آسان 7 ", false, 1);

                //پر کردن سند حسابداری
                ucasanconvert.UpdateOayReciveConvert(lstacdoc, lstDoc, allropay, allrpd, lstCheck, lstcp, allbod, allOper, op);

            }
            catch (Exception e)
            {
                // Errors are only reported through ClassExceptions, and the method then returns
                // normally. An exception raised before the save call leaves every built record
                // unsaved.
                ClassExceptions.exeption(e, "");
            }

        }

    }
}
