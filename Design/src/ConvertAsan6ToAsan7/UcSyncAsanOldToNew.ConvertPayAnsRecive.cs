/*
 * Converts the old ledger rows (lstRozname) and old cheques (lstcheque6) into new-schema records:
 * accounting documents and their rows, receive-payment headers and details, bank operations with
 * details, checks and check performances. First it makes sure every cheque bank exists in
 * AllBanks. Then it joins ledger rows to cheques and groups them by AnbarID, ActionDate and
 * PersonID. Three passes follow: one per ungrouped row whose Atf is not 58, then two over the
 * customer groups, all appending to shared in-memory lists that are bulk-inserted at the end.
 * Apart from the starting document ID, new IDs come from the counters roc, pay, d and pembeh, so
 * they must stay in step with the lists. The third pass looks up checks created by the second, so
 * the passes must run in this order.
 */
using Asan;
using DataBase;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.DocumentEngine;
using Design.ConvertAsan6ToAsan7;
using System.Diagnostics;

namespace Design.ConvertAsan6ToAsan7
{
    public partial class UcSyncAsanOldToNew : UserControl , IUcSyncAsanOldToNew
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It reads the class lists lstcheque6, lstRozname,
        /// lstCustomerAsan7 and lstAllBank7, replaces lstAllBank7 when banks are added, and appends
        /// timing text to Stopwarctime. The only database writes are the AllBank submit near the
        /// start and the bulk inserts at the end.
        /// </summary>
        private void ConvertPayAnsRecive()
        {
            // Any exception from the lookups, projections or bulk inserts lands in the single
            // catch at the bottom. That catch reports it and returns without rethrowing, so the
            // caller gets no sign of whether the conversion finished.
            try
            {


                // Loaded once, so each bank lookup in the loops searches memory instead of
                // querying. Lookups match Bank_ID against a row's AnbarID or AtfAddress, and the
                // bank's Bank_Coding becomes the ledger coding of the bank side.
                List<AccountingDataContext.Bank> bk = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();

                lstRoznameDescription6 = lstSescriptionAll;

                // Only the first Cash row is used. Every cash detail and every cash ledger row in
                // both group passes takes its Cash_ID and Cash_Coding from this one record, so at
                // least one Cash row must exist before those rows are reached.
                Cash cash = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Cashes.FirstOrDefault();

                // roc is the running AccountingDocument ID. It is raised before each document is
                // built, and its value is also reused as IDCode, FishID and AccountDoc_ID.
                int roc = 0;
                // pay numbers the RecivePayment headers. It rises once per group in each group
                // pass, and exactly one header is added per group, so at the end of each iteration
                // pay equals rp.Count. Details refer to their header by this number.
                int pay = 0;
                // d counts BankOperation rows. Every bko.Add is paired with one d++, so d equals
                // bko.Count, and a BankOperationDetail or RecivePaymentDetail points to its
                // operation by that position. It is also reused as AccountingDocument_Number for
                // bank-related documents.
                int d = 0;
                // pembeh counts Check rows the same way. Every chk.Add is paired with one
                // pembeh++, and CheckPerformance and RecivePaymentDetail rows refer to the check
                // by that number.
                int pembeh = 0;

                AccountingDocument acc = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.FirstOrDefault();

                // Max is called only when at least one document exists, because Max over an empty
                // table yields no value. Starting roc at the highest existing ID places the new
                // documents after it; with an empty table roc stays 0, so the first new document
                // gets ID 1.
                if (acc != null)
                {
                    roc = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Max(p => p.AccountingDocument_ID);
                }

                // Distinct ChkBank values across all old cheques. The grouping only removes
                // duplicates, so each absent bank is queued once even when many cheques share it.
                var x = lstcheque6.GroupBy(q => q.ChkBank).Select(q => q.Key);

                bool newbank = false;

                foreach (var idXb in x)
                {
                    // A bank counts as absent when no AllBank in lstAllBank7 has the same ID. The
                    // cheque joins below look up AllBank by this ID to fill IdBank for checks, so
                    // every ChkBank is made to exist first.
                    if (lstAllBank7.Where(f => f.AllBank_ID == idXb).FirstOrDefault() == null)
                    {
                        newbank = true;

                        // The placeholder AllBank keeps the old ChkBank value as its ID and uses
                        // the same number, as text, for its name. For example, ChkBank 7 becomes
                        // AllBank 7 named "7".
                        AllBank AB = new AllBank();
                        AB.AllBank_ID = idXb;
                        AB.AllBank_Name = idXb.ToString();
                        DataBase.ClassDataBaseAsan7.asan_dbAsan7.AllBanks.InsertOnSubmit(AB);
                    }



                }
                // SubmitChanges runs only if something was queued. The list is then reloaded so
                // the joins below see the new rows. These inserts are committed at once and stay
                // even if a later step throws.
                if (newbank)
                {
                    DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                    lstAllBank7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AllBanks.ToList();
                }


                // Left join of every old cheque to its AllBank. A null ToBank falls back to a
                // fixed default date for the calendar date, and a null ChkJari or ChkNo becomes 0.
                // IdBank is read from the matched AllBank.
                var mqc4 = (from qc in lstcheque6
                            join qcb in lstAllBank7 on qc.ChkBank equals qcb.AllBank_ID into gqcb
                            from qbg in gqcb.DefaultIfEmpty()
                            select new
                            {
                                dateSar = qc.ToBank == null ? new DateTime(2011, 11, 11) : qc.ToBank,

                                jari = qc.ChkJari ?? 0,

                                numCheck = qc.ChkNo ?? 0,

                                IdBank = qbg.AllBank_ID

                            }).ToList();

                // Group join of each ledger row to the cheques whose numCheck equals its SHR9.
                // chkall holds zero or more matches, and a row with no matching cheque is still
                // kept, with an empty chkall. Price is converted to double here, so the sums below
                // are double sums later turned back into decimal.
                var mrec4 = (from recp in lstRozname
                             join recv3 in mqc4 on recp.SHR9 equals recv3.numCheck into grecv
                             select new
                             {
                                 AnbarID = recp.AnbarID,
                                 ActionDate = recp.ActionDate,
                                 SHR7 = recp.SHR7 ?? "",
                                 SHR11 = recp.SHR11 ?? "",
                                 Price = (double)recp.Price,
                                 Atf = recp.Atf,
                                 ATF1 = recp.ATF1,
                                 AtfAddress = recp.AtfAddress,
                                 PersonID = recp.PersonID,
                                 Payed = recp.Payed,
                                 Factor = recp.Factor,
                                 chkall = grecv
                             }).ToList();

                // Groups ledger rows by AnbarID, the exact ActionDate and PersonID, then
                // inner-joins the customer. A group whose PersonID matches no Customer_ID is
                // dropped entirely and produces nothing in the group passes. For example, three
                // rows for person 42 with the same AnbarID and ActionDate form one group and later
                // one RecivePayment.
                var recnn4 = (from recn in mrec4
                              group recn by new
                              {
                                  recn.AnbarID,
                                  recn.ActionDate,
                                  recn.PersonID
                              } into g
                              join cust in lstCustomerAsan7 on g.Key.PersonID equals (long?)cust.Customer_ID
                              select new
                              {

                                  // The property d is the whole group, not the counter d. Naghdrec
                                  // is the same rows without Atf 58, and customerid and
                                  // CustomercodingsL are the customer's ID and ledger coding.
                                  d = g,

                                  Naghdrec = g.Where(jl => jl.Atf != 58),

                                  customerid = cust.Customer_ID,

                                  CustomercodingsL = cust.Customer_Coding
                              }).ToList();

                // Rows for the first pass: every ledger row except Atf 58, ungrouped and without
                // the customer join. Because of that, a row without a customer is handled inside
                // the loop.
                List<Rozname> mrecn = lstRozname.Where(a => a.Atf != 58).ToList();

                // In-memory output lists. Nothing is written to the database until the bulk
                // inserts at the end, and the counters above are the only link between items in
                // different lists.
                List<BankOperation> bko = new List<BankOperation>();
                List<RecivePayment> rp = new List<RecivePayment>();
                List<RecivePaymentDetail> rpd = new List<RecivePaymentDetail>();
                List<BankOperationDetail> bkod = new List<BankOperationDetail>();

                List<CheckPerformance> chpr = new List<CheckPerformance>();
                List<Check> chk = new List<Check>();

                List<RowDoc> rd = new List<RowDoc>();
                List<AccountingDocument> acc4 = new List<AccountingDocument>();
                // One connection object is shared by all eight bulk-insert calls at the end. Here
                // it is only created and given the Asan7 connection string; this method does not
                // open it.
                SqlConnection sqlcon = new SqlConnection();
                sqlcon.ConnectionString = ClassDataBaseAsan7.ConnectionString;

                // Times the first pass. The elapsed value is appended to Stopwarctime afterwards.
                Stopwatch time = new Stopwatch();
                time.Start();
                // First pass: one bank receipt per ledger row whose Atf is not 58. Each row gets
                // its own document ID roc and its own BankOperation, so grouping does not apply
                // here.
                foreach (var recn in mrecn)
                {
                    // roc is raised before the customer check, so a row skipped for having no
                    // customer leaves that document ID unused.
                    roc++;
                    // Matches the row's PersonID to Customer_ID. The customer's ID goes on the
                    // bank detail and the customer's coding on the credit row.
                    Customer customerF = lstCustomerAsan7.Where(c => c.Customer_ID == recn.PersonID).FirstOrDefault();

                    // Without a customer the row produces nothing: the message is shown and the
                    // loop moves to the next row.
                    if (customerF == null)
                    {
                        MessageBox.Show("customerF is null!!!!");
                        continue;
                    }

                    if (recn == null || recn.AnbarID == 0)
                    {
                        MessageBox.Show("");
                    }

                    // The bank is found by matching Bank_ID to the row's AnbarID. Its Bank_Coding
                    // becomes the debit side of this row's document.
                    AccountingDataContext.Bank bankF = bk.Where(h => h.Bank_ID == recn.AnbarID).FirstOrDefault();

                    if (bankF == null)
                    {
                        MessageBox.Show(recn.AnbarID.ToString());
                    }
                    // Precondition: the bank exists and has a Bank_Coding. Reading .Value on an
                    // empty coding throws, and the outer catch then ends the whole conversion.
                    long CoddingBank = bankF.Bank_Coding.Value;

                    // The BankOperation is tied to this row's document through AccDocumentID =
                    // roc. Its own ID is implied by its position in bko, which d tracks.
                    BankOperation bbki = new BankOperation();
                    bbki.BankOperation_Date = recn.ActionDate;
                    bbki.BankOperation_USID = DataBase.ClassDataBaseAsan7.USID;
                    bbki.BankOperation_DateSet = DateTime.Now;
                    bbki.BankOperation_AccDocumentID = roc;

                    bbki.BankOperation_Recycle = false;
                    bko.Add(bbki);

                    // After this increment d equals bko.Count, so the detail below points at the
                    // operation just added.
                    d++;

                    BankOperationDetail bod = new BankOperationDetail();
                    bod.BankOperationDetail_BankOperationID = d;

                    // The detail carries the row's Price as decimal, ReferID 15, this bank's ID,
                    // the customer and SHR11 as the transaction number.
                    bod.BankOperationDetail_Amount = Convert.ToDecimal(recn.Price);
                    bod.BankOperationDetail_CustomerID = customerF.Customer_ID;
                    bod.BankOperationDetail_TransactionNumber = recn.SHR11;
                    bod.BankOperationDetail_ReferID = 15;
                    bod.BankOperationDetail_BankID = bankF.Bank_ID;
                    bod.BankOperationDetail_Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                    bkod.Add(bod);

                    // Each document gets two balancing rows: the customer coding is credited and
                    // the bank coding debited with the same Price. For example, Price 250 gives a
                    // 250 credit to the customer and a 250 debit to the bank, both on document
                    // roc.
                    RowDoc rdded = new RowDoc();
                    rdded.AccDocumentID = roc;
                    rdded.CodingID = customerF.Customer_Coding;
                    rdded.Count = null;
                    rdded.DebtorAmount = null;
                    rdded.CreditorAmount = Convert.ToDecimal(recn.Price);
                    rdded.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                    rdded.Row = null;
                    rd.Add(rdded);

                    RowDoc rdded2 = new RowDoc();
                    rdded2.AccDocumentID = roc;
                    rdded2.CodingID = CoddingBank;
                    rdded2.Count = null;
                    rdded2.DebtorAmount = Convert.ToDecimal(recn.Price);
                    rdded2.CreditorAmount = null;
                    rdded2.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                    rdded2.Row = null;
                    rd.Add(rdded2);

                    // Header for the two rows. ID and IDCode both equal roc, Number is the
                    // bank-operation counter d, ReferID is 3, and the date is the row's
                    // ActionDate.
                    AccountingDocument accd = new AccountingDocument();
                    accd.AccountingDocument_Number = d;
                    accd.AccountingDocument_ReferID = 3;
                    accd.AccountingDocument_IDCode = roc;
                    accd.AccountingDocument_Recycle = false;
                    accd.AccountingDocument_DateDoc = recn.ActionDate;
                    accd.AccountingDocument_DateSet = DateTime.Now;
                    accd.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                    accd.AccountingDocument_ID = roc;
                    acc4.Add(accd);

                }
                time.Stop();
                // Appends the first pass's elapsed time with a fixed label to Stopwarctime. The
                // collected text is shown once all inserts are done.
                Stopwarctime = Stopwarctime + "   " + time.Elapsed + "  افتتاحیه   57   \n";




                Stopwatch time2 = new Stopwatch();
                time2.Start();

                // Second pass: one RecivePayment per customer group. Each group opens document
                // roc. When the group has any paid row, a second document roc + 1 is opened at the
                // end for the bank leg.
                foreach (var recn in recnn4)
                {
                    // roc and pay move together once per group; roc may move a second time near
                    // the end of the iteration.
                    roc++;
                    pay++;
                    if (roc == 14495)
                    {
                        MessageBox.Show("14495IdStartDocument");
                    }
                    if (pay == 14495)
                    {
                        MessageBox.Show("14495 IdStartRecivePay");
                    }

                    // Applies when the PersonID's decimal text starts with 986. The net of paid
                    // minus unpaid Atf 3 rows becomes an extra cash detail. For example, paid Atf
                    // 3 rows of 500 and unpaid ones of 200 give caglan 300, adding a 300 cash
                    // detail and a 300 cash debit; a net of zero or less adds nothing.
                    if (recn.d.Key.PersonID.ToString().StartsWith("986"))
                    {
                        double Z2 = recn.Naghdrec.Where(c => c.Atf == 3 && c.Payed == true).Sum(r => r.Price);
                        double Z1 = recn.Naghdrec.Where(c => c.Atf == 3 && c.Payed == false).Sum(r => r.Price);

                        double caglan = Z2 - Z1;
                        if (caglan > 0)
                        {
                            RecivePaymentDetail rpdcagl = new RecivePaymentDetail();
                            rpdcagl.RecivePaymentDetail_RecivePaymentID = pay;
                            rpdcagl.RecivePaymentDetail_Amount = Convert.ToDecimal(caglan);
                            rpdcagl.RecivePaymentDetail_ReferID = 6;
                            rpdcagl.RecivePaymentDetail_CashID = cash.Cash_ID;
                            rpd.Add(rpdcagl);

                            RowDoc rded2cagl = new RowDoc();
                            rded2cagl.AccDocumentID = roc;
                            rded2cagl.CodingID = cash.Cash_Coding;

                            rded2cagl.Count = null;
                            rded2cagl.DebtorAmount = Convert.ToDecimal(caglan);
                            rded2cagl.CreditorAmount = null;
                            rded2cagl.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                            rded2cagl.Row = null;
                            rd.Add(rded2cagl);
                        }

                    }

                    // Holds the coding of the bank from the last Atf 16 row in the group. It stays
                    // 0 when the group has none and is used for the bank row of the second
                    // document.
                    long CoddingBankIm = 0;

                    // Each row of the group, including Atf 58 rows, is dispatched by its Atf
                    // value. No branch here handles 58, and any Atf other than 3, 16, 12 or 10
                    // adds nothing.
                    foreach (var Naghd in recn.d)
                    {

                        // Atf 3 adds a cash detail with ReferID 6 under header pay and a cash
                        // debit row on document roc. The row's SHR11 becomes the detail
                        // description.
                        if (Naghd.Atf == 3)
                        {
                            RecivePaymentDetail rpdN = new RecivePaymentDetail();
                            rpdN.RecivePaymentDetail_RecivePaymentID = pay;
                            rpdN.RecivePaymentDetail_Amount = Convert.ToDecimal(Naghd.Price);
                            rpdN.RecivePaymentDetail_ReferID = 6;
                            rpdN.RecivePaymentDetail_CashID = cash.Cash_ID;
                            rpdN.RecivePaymentDetail_Description = Naghd.SHR11;
                            rpd.Add(rpdN);

                            RowDoc rded2Naghd = new RowDoc();
                            rded2Naghd.AccDocumentID = roc;
                            rded2Naghd.CodingID = cash.Cash_Coding;
                            rded2Naghd.Count = null;
                            rded2Naghd.DebtorAmount = Convert.ToDecimal(Naghd.Price);
                            rded2Naghd.CreditorAmount = null;
                            rded2Naghd.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                            rd.Add(rded2Naghd);

                        }
                        else if (Naghd.Atf == 16)
                        {
                            // Atf 16 takes its bank from AtfAddress. The BankOperation points at
                            // document roc + 1, the document opened after the roc increment at the
                            // end of this iteration when the group has a paid row.
                            AccountingDataContext.Bank bankF = bk.Where(h => h.Bank_ID == Naghd.AtfAddress).FirstOrDefault();
                            CoddingBankIm = bankF.Bank_Coding.Value;

                            BankOperation bbki = new BankOperation();
                            bbki.BankOperation_Date = Naghd.ActionDate;
                            bbki.BankOperation_USID = DataBase.ClassDataBaseAsan7.USID;
                            bbki.BankOperation_DateSet = DateTime.Now;
                            bbki.BankOperation_RecivePaymentID = pay;
                            bbki.BankOperation_AccDocumentID = roc + 1;
                            bbki.BankOperation_Recycle = false;



                            bko.Add(bbki);

                            BankOperationDetail bod = new BankOperationDetail();
                            // d is raised right after bko.Add so it matches the new operation's
                            // position. Both the bank detail and the receive detail refer to it.
                            d++;
                            bod.BankOperationDetail_BankOperationID = d;
                            bod.BankOperationDetail_Amount = Convert.ToDecimal(Naghd.Price);
                            bod.BankOperationDetail_CustomerID = recn.customerid;
                            bod.BankOperationDetail_TransactionNumber = Naghd.SHR11;
                            bod.BankOperationDetail_ReferID = 11;
                            bod.BankOperationDetail_BankID = bankF.Bank_ID;
                            bod.BankOperationDetail_Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                            bkod.Add(bod);

                            RecivePaymentDetail RPDBBANK = new RecivePaymentDetail();
                            RPDBBANK.RecivePaymentDetail_RecivePaymentID = pay;
                            RPDBBANK.RecivePaymentDetail_Amount = Convert.ToDecimal(Naghd.Price);
                            RPDBBANK.RecivePaymentDetail_ReferID = 11;
                            RPDBBANK.RecivePaymentDetail_BankID = bankF.Bank_ID;
                            RPDBBANK.RecivePaymentDetail_BankOperationID = d;
                            RPDBBANK.RecivePaymentDetail_Description = Naghd.SHR11;
                            rpd.Add(RPDBBANK);
                        }
                        else if (Naghd.Atf == 12)
                        {
                            // Atf 12 needs at least one matching cheque; without one the row adds
                            // nothing. Only the first matched cheque supplies the bank, serial,
                            // jari and calendar date.
                            if (Naghd.chkall.Count() > 0)
                            {
                                // pembeh is raised before the check is built, so Check_ID, the
                                // performance and the receive detail all share the same number.
                                pembeh++;
                                Check Chk = new Check();
                                Chk.Check_AllBankID = Naghd.chkall.FirstOrDefault().IdBank;
                                Chk.Check_ReferID = 20;
                                Chk.Check_Recycle = false;
                                Chk.Check_RowID = "";
                                Chk.Check_SerialID = Naghd.chkall.FirstOrDefault().numCheck.ToString();
                                Chk.Check_ID = pembeh;
                                Chk.Check_CustomerID = recn.customerid;
                                Chk.Check_checking = Naghd.chkall.FirstOrDefault().jari.ToString();
                                Chk.Check_Amount = Convert.ToDecimal(Naghd.Price);
                                Chk.Check_DeliveryDate = Naghd.ActionDate;
                                Chk.Check_CalendarDate = Naghd.chkall.FirstOrDefault().dateSar;
                                Chk.Check_USID = DataBase.ClassDataBaseAsan7.USID;
                                Chk.Check_DateSet = DateTime.Now;
                                chk.Add(Chk);

                                // The performance has ReferID 20, is booked on document roc, and
                                // uses the cheque's AllBank ID as BankID.
                                CheckPerformance chprefbank = new CheckPerformance();
                                chprefbank.CheckPerformance_CheckID = pembeh;
                                chprefbank.CheckPerformance_ReferID = 20;
                                chprefbank.CheckPerformance_AccountingDocID = roc;
                                chprefbank.CheckPerformance_PerformanceDate = Naghd.ActionDate;
                                chprefbank.CheckPerformance_DateSet = DateTime.Now;
                                chprefbank.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                                chprefbank.CheckPerformance_Recycle = false;
                                chprefbank.CheckPerformance_CustomerID = recn.customerid;
                                chprefbank.CheckPerformance_BankID = Naghd.chkall.FirstOrDefault().IdBank;
                                chpr.Add(chprefbank);

                                // Receive detail linking header pay to check pembeh for the row's
                                // Price, with ReferID 20.
                                RecivePaymentDetail RPDcheque = new RecivePaymentDetail();
                                RPDcheque.RecivePaymentDetail_RecivePaymentID = pay;
                                RPDcheque.RecivePaymentDetail_Amount = Convert.ToDecimal(Naghd.Price);
                                RPDcheque.RecivePaymentDetail_ReferID = 20;
                                RPDcheque.RecivePaymentDetail_CheckID = pembeh;
                                RPDcheque.RecivePaymentDetail_BankID = Naghd.chkall.FirstOrDefault().IdBank;
                                RPDcheque.RecivePaymentDetail_Description = Naghd.SHR11;
                                rpd.Add(RPDcheque);
                            }

                        }
                        else if (Naghd.Atf == 10)
                        {
                            // Atf 10 adds a detail with ReferID 7 and no cash or bank. It also
                            // adds a debit to the fixed coding 8020200002 on document roc.
                            RecivePaymentDetail RPDcss = new RecivePaymentDetail();
                            RPDcss.RecivePaymentDetail_RecivePaymentID = pay;
                            RPDcss.RecivePaymentDetail_Amount = Convert.ToDecimal(Naghd.Price);
                            RPDcss.RecivePaymentDetail_ReferID = 7;
                            RPDcss.RecivePaymentDetail_Description = Naghd.SHR11;
                            rpd.Add(RPDcss);

                            RowDoc rded2Naghd = new RowDoc();
                            rded2Naghd.AccDocumentID = roc;
                            rded2Naghd.CodingID = 8020200002;
                            rded2Naghd.Count = null;
                            rded2Naghd.DebtorAmount = Convert.ToDecimal(Naghd.Price);
                            rded2Naghd.CreditorAmount = null;
                            rded2Naghd.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                            rd.Add(rded2Naghd);

                        }

                    }


                    // Groups with at least one paid row take this branch.
                    if (recn.d.Where(p => p.Payed == true).FirstOrDefault() != null)
                    {
                        // The first row's Factor and the 986 prefix select this layout. OneRec and
                        // TwoRec are the paid and unpaid Atf 1 sums with positive Price. For
                        // example, paid 800 and unpaid 300 give 500 credited to the customer,
                        // while coding 10302 is debited with the paid Atf 1 rows that have a
                        // positive Factor.
                        if (recn.d.FirstOrDefault().Factor > 0 && recn.d.Key.PersonID.ToString().StartsWith("986"))
                        {
                            double OneRec = recn.Naghdrec.Where(c => c.Price > 0 && c.Atf == 1 && c.Payed == true).Sum(r => r.Price);
                            double TwoRec = recn.d.Where(c => c.Atf == 1 && c.Price > 0 && c.Payed == false).Sum(r => r.Price);

                            double OneRecAndTwo = OneRec - TwoRec;
                            // Nothing in this layout is added unless some paid Atf 1 row has a
                            // positive Factor.
                            if (recn.d.Where(c => c.Atf == 1 && c.Factor > 0 && c.Payed == true).Count() > 0)
                            {
                                if (recn.d.Where(c => c.Atf == 1 && c.Factor > 0 && c.Payed == true).Count() > 0)
                                {
                                    RowDoc rded10302 = new RowDoc();
                                    rded10302.AccDocumentID = roc;
                                    rded10302.CodingID = 10302;
                                    rded10302.Count = null;
                                    rded10302.DebtorAmount = decimal.Parse(recn.d.Where(c => c.Atf == 1 && c.Factor > 0 && c.Payed == true).Sum(r => r.Price).ToString());
                                    rded10302.CreditorAmount = null;
                                    rded10302.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                    rd.Add(rded10302);
                                }

                                RowDoc rded2cus = new RowDoc();
                                rded2cus.AccDocumentID = roc;
                                rded2cus.CodingID = recn.CustomercodingsL;

                                rded2cus.Count = null;
                                rded2cus.DebtorAmount = null;
                                rded2cus.CreditorAmount = decimal.Parse(OneRecAndTwo.ToString());
                                rded2cus.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                rd.Add(rded2cus);

                                // Header for this document: Number is pay, IDCode is roc, ReferID
                                // is 3, and the date is the first row's ActionDate.
                                AccountingDocument accd = new AccountingDocument();
                                accd.AccountingDocument_Number = pay;
                                accd.AccountingDocument_ReferID = 3;
                                accd.AccountingDocument_IDCode = roc;
                                accd.AccountingDocument_Recycle = false;
                                accd.AccountingDocument_DateDoc = recn.d.FirstOrDefault().ActionDate;
                                accd.AccountingDocument_DateSet = DateTime.Now;
                                accd.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                                accd.AccountingDocument_ID = roc;
                                acc4.Add(accd);
                            }

                        }
                        else
                        {
                            // Other paid groups debit coding 10302 and credit the customer with
                            // the same sum of paid Atf 1 rows. For example, paid rows of 100 and
                            // 150 give 250 on each side. Here IDCode is pay rather than roc.
                            if (recn.d.Where(c => c.Atf == 1 && c.Payed == true).Count() > 0)
                            {
                                if (recn.d.Where(c => c.Atf == 1 && c.Payed == true).Count() > 0)
                                {
                                    RowDoc rded10302 = new RowDoc();
                                    rded10302.AccDocumentID = roc;
                                    rded10302.CodingID = 10302;
                                    rded10302.Count = null;
                                    rded10302.DebtorAmount = decimal.Parse(recn.d.Where(c => c.Atf == 1 && c.Payed == true).Sum(r => r.Price).ToString());
                                    rded10302.CreditorAmount = null;
                                    rded10302.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                    rd.Add(rded10302);
                                }

                                RowDoc rded2cus = new RowDoc();
                                rded2cus.AccDocumentID = roc;
                                rded2cus.CodingID = recn.CustomercodingsL;

                                rded2cus.Count = null;
                                rded2cus.DebtorAmount = null;
                                rded2cus.CreditorAmount = decimal.Parse(recn.d.Where(c => c.Atf == 1 && c.Payed == true).Sum(r => r.Price).ToString());
                                rded2cus.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                rd.Add(rded2cus);

                                AccountingDocument accd = new AccountingDocument();
                                accd.AccountingDocument_Number = pay;
                                accd.AccountingDocument_ReferID = 3;
                                accd.AccountingDocument_IDCode = pay;
                                accd.AccountingDocument_Recycle = false;
                                accd.AccountingDocument_DateDoc = recn.d.FirstOrDefault().ActionDate;
                                accd.AccountingDocument_DateSet = DateTime.Now;
                                accd.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                                accd.AccountingDocument_ID = roc;
                                acc4.Add(accd);
                            }
                        }
                    }
                    else
                    {
                        if (recn.d.Where(c => c.Atf == 1 && c.Payed == true).Count() > 0)
                        {

                            if (recn.d.Where(c => c.Atf == 1 && c.Payed == true).Count() > 0)
                            {
                                RowDoc rded10302 = new RowDoc();
                                rded10302.AccDocumentID = roc;
                                rded10302.CodingID = 10302;
                                rded10302.Count = null;
                                rded10302.DebtorAmount = decimal.Parse(recn.d.Where(c => c.Atf == 1 && c.Payed == true).Sum(r => r.Price).ToString());
                                rded10302.CreditorAmount = null;
                                rded10302.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                rd.Add(rded10302);
                            }

                            RowDoc rded2cus = new RowDoc();
                            rded2cus.AccDocumentID = roc;
                            rded2cus.CodingID = recn.CustomercodingsL;

                            rded2cus.Count = null;
                            rded2cus.DebtorAmount = null;
                            rded2cus.CreditorAmount = decimal.Parse(recn.d.Where(c => c.Atf == 1 && c.Payed == true).Sum(r => r.Price).ToString());
                            rded2cus.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                            rd.Add(rded2cus);

                            AccountingDocument accd = new AccountingDocument();
                            accd.AccountingDocument_Number = pay;
                            accd.AccountingDocument_ReferID = 3;
                            accd.AccountingDocument_IDCode = pay;
                            accd.AccountingDocument_Recycle = false;
                            accd.AccountingDocument_DateDoc = recn.d.FirstOrDefault().ActionDate;
                            accd.AccountingDocument_DateSet = DateTime.Now;
                            accd.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            accd.AccountingDocument_ID = roc;
                            acc4.Add(accd);
                        }
                    }

                    // The header is added for every group, whatever the branches above did, so its
                    // position in rp matches pay. FishID and AccountDoc_ID take the current roc,
                    // before any second increment.
                    RecivePayment RPaymentt = new RecivePayment();
                    RPaymentt.RecivePayment_CustomerID = recn.customerid;
                    RPaymentt.RecivePayment_VisitorID = null;
                    RPaymentt.RecivePayment_USID = DataBase.ClassDataBaseAsan7.USID;
                    RPaymentt.RecivePayment_FishID = roc;
                    RPaymentt.RecivePayment_AccountDoc_ID = roc;
                    RPaymentt.RecivePayment_Date = recn.d.FirstOrDefault().ActionDate;
                    RPaymentt.RecivePayment_ReferID = 3;
                    RPaymentt.RecivePayment_DateSet = DateTime.Now;
                    RPaymentt.RecivePayment_Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                    RPaymentt.RecivePayment_Recycle = false;
                    rp.Add(RPaymentt);
                    // Paid groups open a second document for the bank leg. roc moves on, which
                    // matches the roc + 1 given to Atf 16 bank operations.
                    if (recn.d.Where(p => p.Payed == true).FirstOrDefault() != null)
                    {
                        if (recn.d.Where(p => p.Payed == true).Count() > 0)
                        {
                            roc++;
                        }
                        // Debits CoddingBankIm and credits the customer with the Price of the
                        // first paid row only. For example, paid rows of 400 and 100 give 400 on
                        // each side. CoddingBankIm is 0 if no Atf 16 row was seen in the group.
                        RowDoc rded2cus = new RowDoc();
                        rded2cus.AccDocumentID = roc;

                        rded2cus.CodingID = CoddingBankIm;

                        rded2cus.Count = null;
                        rded2cus.DebtorAmount = Convert.ToDecimal(recn.d.Where(p => p.Payed == true).FirstOrDefault().Price);
                        rded2cus.CreditorAmount = null;
                        rded2cus.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                        rd.Add(rded2cus);

                        RowDoc rded2cus2 = new RowDoc();
                        rded2cus2.AccDocumentID = roc;
                        rded2cus2.CodingID = recn.CustomercodingsL;

                        rded2cus2.Count = null;
                        rded2cus2.DebtorAmount = null;
                        rded2cus2.CreditorAmount = Convert.ToDecimal(recn.d.Where(p => p.Payed == true).FirstOrDefault().Price);
                        rded2cus2.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                        rd.Add(rded2cus2);

                        // Header with ReferID 11, Number d (the bank-operation count at this
                        // point) and IDCode pay.
                        AccountingDocument accd = new AccountingDocument();
                        accd.AccountingDocument_Number = d;
                        accd.AccountingDocument_ReferID = 11;
                        accd.AccountingDocument_IDCode = pay;
                        accd.AccountingDocument_Recycle = false;
                        accd.AccountingDocument_DateDoc = recn.d.FirstOrDefault().ActionDate;
                        accd.AccountingDocument_DateSet = DateTime.Now;
                        accd.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                        accd.AccountingDocument_ID = roc;
                        acc4.Add(accd);

                    }






                }
                time2.Stop();
                // Shows the second pass's elapsed time, then records it in Stopwarctime with its
                // own label.
                MessageBox.Show(time2.Elapsed.ToString());

                Stopwarctime = Stopwarctime + "   " + time2.Elapsed + "  دریافت \n";
                Stopwatch time3 = new Stopwatch();
                time3.Start();

                // Same left join, group join and grouping as before the second pass, rebuilt for
                // the third pass. The source lists have not changed in between, so the groups come
                // out the same.
                var m3qc4 = (from qc in lstcheque6
                             join qcb in lstAllBank7 on qc.ChkBank equals qcb.AllBank_ID into gqcb
                             from qbg in gqcb.DefaultIfEmpty()
                             select new
                             {

                                 dateSar = qc.ToBank == null ? new DateTime(2011, 11, 11) : qc.ToBank,

                                 jari = qc.ChkJari ?? 0,

                                 numCheck = qc.ChkNo ?? 0,

                                 IdBank = qbg.AllBank_ID

                             }).ToList();

                var m4rec = (from recido in lstRozname
                             join recv in m3qc4 on recido.SHR9 equals recv.numCheck into grecv
                             select new
                             {
                                 AnbarID = recido.AnbarID,
                                 ActionDate = recido.ActionDate,
                                 SHR7 = recido.SHR7 ?? "",
                                 SHR11 = recido.SHR11 ?? "",
                                 Price = (double)recido.Price,
                                 Atf = recido.Atf,
                                 ATF1 = recido.ATF1,
                                 AtfAddress = recido.AtfAddress,
                                 PersonID = recido.PersonID,
                                 Payed = recido.Payed,
                                 Factor = recido.Factor,
                                 chkall = grecv
                             }).ToList();
                var recnn = (from recn in m4rec
                             group recn by new
                             {
                                 recn.AnbarID,
                                 recn.ActionDate,
                                 recn.PersonID
                             } into g
                             join cust in lstCustomerAsan7 on g.Key.PersonID equals (long?)cust.Customer_ID
                             select new
                             {

                                 d = g,

                                 Naghdrec = g.Where(jl => jl.Atf != 58),

                                 customerid = cust.Customer_ID,

                                 CustomercodingsL = cust.Customer_Coding
                             }).ToList();


                // Third pass over the same groups: one more RecivePayment per group, covering Atf
                // 58 bank rows, cash and cheque rows, and a closing document built from the paid
                // or unpaid totals. It relies on chk already holding the checks added in the
                // second pass.
                foreach (var recn in recnn)
                {
                    // roc and pay continue from the values the second pass left, so this pass's
                    // IDs follow on without overlap.
                    roc++;
                    if (roc == 14571)
                    {
                        MessageBox.Show("");
                    }
                    pay++;
                    long CoddingBankIm = 0;
                    if (roc == 14495)
                    {
                        MessageBox.Show("14495IdStartDocument");
                    }
                    if (pay == 14495)
                    {
                        MessageBox.Show("14495 IdStartRecivePay");
                    }


                    // Same 986 net as in the second pass, but the detail has ReferID 9 and the
                    // cash coding is credited instead of debited.
                    if (recn.d.Key.PersonID.ToString().StartsWith("986"))
                    {
                        double Z2 = recn.Naghdrec.Where(c => c.Atf == 3 && c.Payed == true).Sum(r => r.Price);
                        double Z1 = recn.Naghdrec.Where(c => c.Atf == 3 && c.Payed == false).Sum(r => r.Price);

                        double caglan = Z2 - Z1;
                        if (caglan > 0)
                        {
                            RecivePaymentDetail rpdcagl = new RecivePaymentDetail();
                            rpdcagl.RecivePaymentDetail_RecivePaymentID = pay;
                            rpdcagl.RecivePaymentDetail_Amount = Convert.ToDecimal(caglan);
                            rpdcagl.RecivePaymentDetail_ReferID = 9;
                            rpdcagl.RecivePaymentDetail_CashID = cash.Cash_ID;
                            rpd.Add(rpdcagl);

                            RowDoc rded2cagl = new RowDoc();
                            rded2cagl.AccDocumentID = roc;
                            rded2cagl.CodingID = cash.Cash_Coding;

                            rded2cagl.Count = null;
                            rded2cagl.DebtorAmount = null;
                            rded2cagl.CreditorAmount = Convert.ToDecimal(caglan);
                            rded2cagl.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                            rd.Add(rded2cagl);
                        }

                    }
                    // Rows are dispatched by Atf. Values other than 58, 4, 8, 35, 6 and 9 add
                    // nothing.
                    foreach (var Naghd in recn.d)
                    {
                        // Atf 58 rows create a bank operation linked to header pay and set
                        // CoddingBankIm from the bank at AtfAddress. The 986 variant uses ReferID
                        // 15, SHR11 as the transaction number and no document link. The other
                        // variant uses ReferID 8, the AnbarID text and document roc + 1, which is
                        // opened at the end of the iteration.
                        if (Naghd.Atf == 58)
                        {
                            if (Naghd.PersonID.ToString().StartsWith("986"))
                            {
                                AccountingDataContext.Bank bankF = bk.Where(h => h.Bank_ID == Naghd.AtfAddress).FirstOrDefault();
                                CoddingBankIm = bankF.Bank_Coding.Value;

                                BankOperation bbki = new BankOperation();
                                bbki.BankOperation_Date = Naghd.ActionDate;
                                bbki.BankOperation_USID = DataBase.ClassDataBaseAsan7.USID;
                                bbki.BankOperation_DateSet = DateTime.Now;
                                bbki.BankOperation_RecivePaymentID = pay;
                                bbki.BankOperation_Recycle = false;
                                bko.Add(bbki);

                                // d follows bko.Add, so both details below point at this
                                // operation.
                                d++;
                                BankOperationDetail bod = new BankOperationDetail();
                                bod.BankOperationDetail_BankOperationID = d;
                                bod.BankOperationDetail_Amount = Convert.ToDecimal(Naghd.Price);
                                bod.BankOperationDetail_CustomerID = recn.customerid;
                                bod.BankOperationDetail_TransactionNumber = Naghd.SHR11;
                                bod.BankOperationDetail_ReferID = 15;
                                bod.BankOperationDetail_BankID = bankF.Bank_ID;
                                bod.BankOperationDetail_Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                bkod.Add(bod);

                                RecivePaymentDetail RPDBBANK = new RecivePaymentDetail();
                                RPDBBANK.RecivePaymentDetail_RecivePaymentID = pay;
                                RPDBBANK.RecivePaymentDetail_Amount = Convert.ToDecimal(Naghd.Price);
                                RPDBBANK.RecivePaymentDetail_ReferID = 15;
                                RPDBBANK.RecivePaymentDetail_BankID = bankF.Bank_ID;
                                RPDBBANK.RecivePaymentDetail_BankOperationID = d;
                                RPDBBANK.RecivePaymentDetail_Description = Naghd.SHR11;
                                rpd.Add(RPDBBANK);
                            }
                            else
                            {
                                AccountingDataContext.Bank bankF = bk.Where(h => h.Bank_ID == Naghd.AtfAddress).FirstOrDefault();
                                CoddingBankIm = bankF.Bank_Coding.Value;

                                BankOperation bbki = new BankOperation();
                                bbki.BankOperation_Date = Naghd.ActionDate;
                                bbki.BankOperation_USID = DataBase.ClassDataBaseAsan7.USID;
                                bbki.BankOperation_DateSet = DateTime.Now;
                                bbki.BankOperation_RecivePaymentID = pay;
                                bbki.BankOperation_AccDocumentID = roc + 1;

                                bbki.BankOperation_Recycle = false;
                                bko.Add(bbki);
                                // Same pairing as above: d now equals the position of the
                                // operation just added.
                                d++;

                                BankOperationDetail bod = new BankOperationDetail();
                                bod.BankOperationDetail_BankOperationID = d;
                                bod.BankOperationDetail_Amount = Convert.ToDecimal(Naghd.Price);
                                bod.BankOperationDetail_CustomerID = recn.customerid;
                                bod.BankOperationDetail_TransactionNumber = Naghd.AnbarID.ToString();
                                bod.BankOperationDetail_ReferID = 8;
                                bod.BankOperationDetail_BankID = bankF.Bank_ID;
                                bod.BankOperationDetail_Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                bkod.Add(bod);

                                RecivePaymentDetail RPDBBANK = new RecivePaymentDetail();
                                RPDBBANK.RecivePaymentDetail_RecivePaymentID = pay;
                                RPDBBANK.RecivePaymentDetail_Amount = Convert.ToDecimal(Naghd.Price);
                                RPDBBANK.RecivePaymentDetail_ReferID = 8;
                                RPDBBANK.RecivePaymentDetail_BankID = bankF.Bank_ID;
                                RPDBBANK.RecivePaymentDetail_BankOperationID = d;
                                RPDBBANK.RecivePaymentDetail_Description = Naghd.SHR11;
                                rpd.Add(RPDBBANK);
                            }
                        }
                        else if (Naghd.Atf == 4)
                        {
                            // Atf 4 adds a cash detail with ReferID 9 and a cash credit row on
                            // document roc. The row's description comes from Lang.ChangLanguage
                            // with the given key and fallback text.
                            RecivePaymentDetail RPDcss = new RecivePaymentDetail();
                            RPDcss.RecivePaymentDetail_RecivePaymentID = pay;
                            RPDcss.RecivePaymentDetail_Amount = Convert.ToDecimal(Naghd.Price);
                            RPDcss.RecivePaymentDetail_ReferID = 9;
                            RPDcss.RecivePaymentDetail_CashID = cash.Cash_ID;

                            RPDcss.RecivePaymentDetail_Description = Naghd.SHR11;
                            rpd.Add(RPDcss);

                            RowDoc rded2Naghd = new RowDoc();
                            rded2Naghd.AccDocumentID = roc;
                            rded2Naghd.CodingID = cash.Cash_Coding;
                            rded2Naghd.Count = null;
                            rded2Naghd.DebtorAmount = null;
                            rded2Naghd.CreditorAmount = Convert.ToDecimal(Naghd.Price);
                            rded2Naghd.Description = Lang.ChangLanguage("General.PayCash", "پرداخت نقدی");
                            rd.Add(rded2Naghd);

                        }
                        else if (Naghd.Atf == 8)
                        {
                            // Atf 8 looks for an already-built check whose serial equals the first
                            // matched cheque number as text. Checks from the second pass, or from
                            // earlier Atf 6 rows in this pass, qualify. If chkall is empty the
                            // lookup key is null and no check matches.
                            CheckPerformance chpr1 = new CheckPerformance();
                            var per = chk.Where(c => c.Check_SerialID == Naghd.chkall.Select(k => k.numCheck.ToString()).FirstOrDefault()).FirstOrDefault();
                            // With no matching check only this row is skipped; the rest of the
                            // group is still processed.
                            if (per == null)
                            {
                                continue;
                            }
                            // The performance and the detail both use ReferID 21 and the found
                            // check's Check_ID and Check_AllBankID. The performance is booked on
                            // document roc.
                            chpr1.CheckPerformance_CheckID = per.Check_ID;
                            chpr1.CheckPerformance_ReferID = 21;
                            chpr1.CheckPerformance_PerformanceDate = Naghd.ActionDate;
                            chpr1.CheckPerformance_DateSet = DateTime.Now;
                            chpr1.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                            chpr1.CheckPerformance_Recycle = false;
                            chpr1.CheckPerformance_AccountingDocID = roc;
                            chpr1.CheckPerformance_CustomerID = recn.customerid;
                            chpr1.CheckPerformance_BankID = per.Check_AllBankID;
                            chpr.Add(chpr1);

                            RecivePaymentDetail RPDch = new RecivePaymentDetail();
                            RPDch.RecivePaymentDetail_RecivePaymentID = pay;
                            RPDch.RecivePaymentDetail_Amount = Convert.ToDecimal(Naghd.Price);
                            RPDch.RecivePaymentDetail_ReferID = 21;
                            RPDch.RecivePaymentDetail_CheckID = per.Check_ID;

                            RPDch.RecivePaymentDetail_BankID = per.Check_AllBankID;
                            RPDch.RecivePaymentDetail_Description = Naghd.SHR11;
                            rpd.Add(RPDch);
                        }
                        else if (Naghd.Atf == 35)
                        {
                            // Atf 35 is handled exactly like Atf 8.
                            CheckPerformance chpr1 = new CheckPerformance();
                            var per = chk.Where(c => c.Check_SerialID == Naghd.chkall.Select(k => k.numCheck.ToString()).FirstOrDefault()).FirstOrDefault();
                            if (per == null)
                            {
                                continue;
                            }
                            chpr1.CheckPerformance_CheckID = per.Check_ID;
                            chpr1.CheckPerformance_ReferID = 21;
                            chpr1.CheckPerformance_PerformanceDate = Naghd.ActionDate;
                            chpr1.CheckPerformance_DateSet = DateTime.Now;
                            chpr1.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                            chpr1.CheckPerformance_Recycle = false;
                            chpr1.CheckPerformance_AccountingDocID = roc;
                            chpr1.CheckPerformance_CustomerID = recn.customerid;
                            chpr1.CheckPerformance_BankID = per.Check_AllBankID;
                            chpr.Add(chpr1);

                            RecivePaymentDetail RPDch = new RecivePaymentDetail();
                            RPDch.RecivePaymentDetail_RecivePaymentID = pay;
                            RPDch.RecivePaymentDetail_Amount = Convert.ToDecimal(Naghd.Price);
                            RPDch.RecivePaymentDetail_ReferID = 21;
                            RPDch.RecivePaymentDetail_CheckID = per.Check_ID;

                            RPDch.RecivePaymentDetail_BankID = per.Check_AllBankID;
                            RPDch.RecivePaymentDetail_Description = Naghd.SHR11;
                            rpd.Add(RPDch);
                        }
                        ///for Transfer checqe Receive                           
                        else if (Naghd.Atf == 6)
                        {
                            // Atf 6 builds a new check from the first matched cheque, with the
                            // bank from AtfAddress and the customer as both owner and recipient.
                            // The row must have a matched cheque and a bank, because member access
                            // on a null result throws.
                            AccountingDataContext.Bank bk2 = bk.Where(r => r.Bank_ID == (Naghd.AtfAddress)).FirstOrDefault();
                            if (Naghd.chkall.FirstOrDefault().numCheck == 123456)
                            {
                                MessageBox.Show("");
                            }

                            Check chk5 = new Check();
                            chk5.Check_AllBankID = bk2.Bank_ID;
                            chk5.Check_ReferID = 22;
                            chk5.Check_Recycle = false;
                            chk5.Check_RowID = "";
                            chk5.Check_SerialID = Naghd.chkall.FirstOrDefault().numCheck.ToString();
                            chk5.Check_CustomerID = recn.customerid;
                            chk5.Check_Recipient = recn.customerid;
                            chk5.Check_checking = Naghd.chkall.FirstOrDefault().jari.ToString();
                            chk5.Check_Amount = Convert.ToDecimal(Naghd.Price);
                            chk5.Check_DeliveryDate = Naghd.ActionDate;
                            chk5.Check_CalendarDate = Naghd.chkall.FirstOrDefault().dateSar;
                            chk5.Check_USID = DataBase.ClassDataBaseAsan7.USID;
                            chk5.Check_DateSet = DateTime.Now;
                            chk.Add(chk5);

                            // pembeh is raised right after chk.Add, so it equals the new check's
                            // position in chk. The performance, which has no BankID, and the
                            // receive detail refer to the check by that number.
                            pembeh++;
                            CheckPerformance chpr2 = new CheckPerformance();
                            chpr2.CheckPerformance_CheckID = pembeh;
                            chpr2.CheckPerformance_ReferID = 22;
                            chpr2.CheckPerformance_PerformanceDate = Naghd.ActionDate;
                            chpr2.CheckPerformance_DateSet = DateTime.Now;
                            chpr2.CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID;
                            chpr2.CheckPerformance_Recycle = false;
                            chpr2.CheckPerformance_AccountingDocID = roc;
                            chpr2.CheckPerformance_CustomerID = recn.customerid;
                            chpr2.CheckPerformance_BankID = null;
                            chpr.Add(chpr2);

                            RecivePaymentDetail RPDch = new RecivePaymentDetail();
                            RPDch.RecivePaymentDetail_RecivePaymentID = pay;
                            RPDch.RecivePaymentDetail_Amount = Convert.ToDecimal(Naghd.Price);
                            RPDch.RecivePaymentDetail_ReferID = 22;
                            RPDch.RecivePaymentDetail_CheckID = pembeh;
                            RPDch.RecivePaymentDetail_Description = Naghd.SHR11;
                            rpd.Add(RPDch);
                        }
                        else if (Naghd.Atf == 9)
                        {
                            // Atf 9 adds a detail with ReferID 10 and no cash or bank. It also
                            // adds a credit to coding 8020200002 on document roc.
                            RecivePaymentDetail RPDcss = new RecivePaymentDetail();
                            RPDcss.RecivePaymentDetail_RecivePaymentID = pay;
                            RPDcss.RecivePaymentDetail_Amount = Convert.ToDecimal(Naghd.Price);
                            RPDcss.RecivePaymentDetail_ReferID = 10;
                            RPDcss.RecivePaymentDetail_Description = Naghd.SHR11;
                            rpd.Add(RPDcss);

                            RowDoc rded2Naghd = new RowDoc();
                            rded2Naghd.AccDocumentID = roc;
                            rded2Naghd.CodingID = 8020200002;
                            rded2Naghd.Count = null;
                            rded2Naghd.DebtorAmount = null;
                            rded2Naghd.CreditorAmount = Convert.ToDecimal(Naghd.Price);
                            rded2Naghd.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                            rd.Add(rded2Naghd);
                        }

                    }
                    // Paid groups choose one of two closing layouts by the first row's Factor and
                    // the 986 prefix.
                    if (recn.d.Where(p => p.Payed == true).FirstOrDefault() != null)
                    {
                        if (recn.d.FirstOrDefault().Factor > 0 && recn.d.Key.PersonID.ToString().StartsWith("986"))
                        {
                            // OnePay sums paid rows without Atf 58, TwoPay sums all unpaid rows,
                            // and Iternal is the paid Atf 4 total already credited to cash above.
                            // For example, with no Atf 58 rows, paid 1000 of which 200 is Atf 4,
                            // and unpaid 300: OnePayAndTwo = 700 and PayRemain = 500, which is
                            // debited to the customer.
                            double OnePay = recn.Naghdrec.Where(c => c.Payed == true).Sum(r => r.Price);
                            double TwoPay = recn.d.Where(c => c.Payed == false).Sum(r => r.Price);
                            double OnePayAndTwo = OnePay - TwoPay;

                            // Rows are added only when some paid row has a positive Factor.
                            if (recn.d.Where(c => c.Factor > 0 && c.Payed == true).Count() > 0)
                            {
                                double Iternal = recn.d.Where(c => c.Atf == 4 && c.Payed == true).Sum(r => r.Price);
                                double PayRemain = OnePayAndTwo - Iternal;

                                // Codings 10302 and 10303 are each credited with the full paid
                                // sum. Coding 30301 is credited with the unpaid sum when unpaid
                                // rows exist.
                                if (recn.d.Where(c => c.Payed == true).Count() > 0)
                                {
                                    RowDoc rded10302 = new RowDoc();
                                    rded10302.AccDocumentID = roc;
                                    rded10302.CodingID = 10302;
                                    rded10302.Count = null;
                                    rded10302.DebtorAmount = null;
                                    rded10302.CreditorAmount = decimal.Parse(recn.d.Where(c => c.Payed == true).Sum(r => r.Price).ToString());
                                    rded10302.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                    rd.Add(rded10302);
                                }

                                if (recn.d.Where(c => c.Payed == false).Count() > 0)
                                {
                                    RowDoc rded30301 = new RowDoc();
                                    rded30301.AccDocumentID = roc;
                                    rded30301.CodingID = 30301;
                                    rded30301.Count = null;
                                    rded30301.DebtorAmount = null;
                                    rded30301.CreditorAmount = decimal.Parse(recn.d.Where(c => c.Payed == false).Sum(r => r.Price).ToString());
                                    rded30301.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                    rd.Add(rded30301);
                                }

                                if (recn.d.Where(c => c.Payed == true).Count() > 0)
                                {
                                    RowDoc rded10303 = new RowDoc();
                                    rded10303.AccDocumentID = roc;
                                    rded10303.CodingID = 10303;
                                    rded10303.Count = null;
                                    rded10303.DebtorAmount = null;
                                    rded10303.CreditorAmount = decimal.Parse(recn.d.Where(c => c.Payed == true).Sum(r => r.Price).ToString());
                                    rded10303.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                    rd.Add(rded10303);
                                }

                                RowDoc rded2cus = new RowDoc();
                                rded2cus.AccDocumentID = roc;
                                rded2cus.CodingID = recn.CustomercodingsL;

                                rded2cus.Count = null;
                                rded2cus.DebtorAmount = decimal.Parse(PayRemain.ToString());
                                rded2cus.CreditorAmount = null;
                                rded2cus.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                rd.Add(rded2cus);

                                // Header with ReferID 4, Number pay and IDCode roc.
                                AccountingDocument accd = new AccountingDocument();
                                accd.AccountingDocument_Number = pay;
                                accd.AccountingDocument_ReferID = 4;
                                accd.AccountingDocument_IDCode = roc;
                                accd.AccountingDocument_Recycle = false;
                                accd.AccountingDocument_DateDoc = recn.d.FirstOrDefault().ActionDate;
                                accd.AccountingDocument_DateSet = DateTime.Now;
                                accd.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                                accd.AccountingDocument_ID = roc;
                                acc4.Add(accd);
                            }
                        }
                        else
                        {
                            // Other paid groups use the same credits, and the customer is debited
                            // with the paid sum. For example, paid 600 and unpaid 150 give credits
                            // of 600 to 10302 and 10303, 150 to 30301, and a 600 debit to the
                            // customer; IDCode is pay.
                            if (recn.d.Where(c => c.Payed == true).Count() > 0)
                            {
                                if (recn.d.Where(c => c.Payed == true).Count() > 0)
                                {
                                    RowDoc rded10302 = new RowDoc();
                                    rded10302.AccDocumentID = roc;
                                    rded10302.CodingID = 10302;
                                    rded10302.Count = null;
                                    rded10302.DebtorAmount = null;
                                    rded10302.CreditorAmount = decimal.Parse(recn.d.Where(c => c.Payed == true).Sum(r => r.Price).ToString());
                                    rded10302.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                    rd.Add(rded10302);
                                }

                                if (recn.d.Where(c => c.Payed == false).Count() > 0)
                                {
                                    RowDoc rded30301 = new RowDoc();
                                    rded30301.AccDocumentID = roc;
                                    rded30301.CodingID = 30301;
                                    rded30301.Count = null;
                                    rded30301.DebtorAmount = null;
                                    rded30301.CreditorAmount = decimal.Parse(recn.d.Where(c => c.Payed == false).Sum(r => r.Price).ToString());
                                    rded30301.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                    rd.Add(rded30301);
                                }

                                if (recn.d.Where(c => c.Payed == true).Count() > 0)
                                {
                                    RowDoc rded10303 = new RowDoc();
                                    rded10303.AccDocumentID = roc;
                                    rded10303.CodingID = 10303;
                                    rded10303.Count = null;
                                    rded10303.DebtorAmount = null;
                                    rded10303.CreditorAmount = decimal.Parse(recn.d.Where(c => c.Payed == true).Sum(r => r.Price).ToString());
                                    rded10303.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                    rd.Add(rded10303);
                                }

                                RowDoc rded2cus = new RowDoc();
                                rded2cus.AccDocumentID = roc;
                                rded2cus.CodingID = recn.CustomercodingsL;

                                rded2cus.Count = null;
                                rded2cus.DebtorAmount = decimal.Parse(recn.d.Where(c => c.Payed == true).Sum(r => r.Price).ToString());
                                rded2cus.CreditorAmount = null;
                                rded2cus.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                rd.Add(rded2cus);

                                AccountingDocument accd = new AccountingDocument();
                                accd.AccountingDocument_Number = pay;
                                accd.AccountingDocument_ReferID = 4;
                                accd.AccountingDocument_IDCode = pay;
                                accd.AccountingDocument_Recycle = false;
                                accd.AccountingDocument_DateDoc = recn.d.FirstOrDefault().ActionDate;
                                accd.AccountingDocument_DateSet = DateTime.Now;
                                accd.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                                accd.AccountingDocument_ID = roc;
                                acc4.Add(accd);
                            }
                        }
                    }
                    else
                    {
                        // Groups without a paid row use the unpaid sum for all three credits and
                        // for the customer debit. For example, unpaid 300 gives 300 credits to
                        // 10302, 30301 and 10303 and a 300 debit to the customer.
                        if (recn.d.Where(c => c.Payed == false).Count() > 0)
                        {
                            if (recn.d.Where(c => c.Payed == false).Count() > 0)
                            {
                                RowDoc rded10302 = new RowDoc();
                                rded10302.AccDocumentID = roc;
                                rded10302.CodingID = 10302;
                                rded10302.Count = null;
                                rded10302.DebtorAmount = null;
                                rded10302.CreditorAmount = decimal.Parse(recn.d.Where(c => c.Payed == false).Sum(r => r.Price).ToString());
                                rded10302.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                rd.Add(rded10302);
                            }

                            if (recn.d.Where(c => c.Payed == false).Count() > 0)
                            {
                                RowDoc rded10303 = new RowDoc();
                                rded10303.AccDocumentID = roc;
                                rded10303.CodingID = 30301;
                                rded10303.Count = null;
                                rded10303.DebtorAmount = null;
                                rded10303.CreditorAmount = decimal.Parse(recn.d.Where(c => c.Payed == false).Sum(r => r.Price).ToString());
                                rded10303.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                rd.Add(rded10303);
                            }

                            if (recn.d.Where(c => c.Payed == false).Count() > 0)
                            {
                                RowDoc rded10303 = new RowDoc();
                                rded10303.AccDocumentID = roc;
                                rded10303.CodingID = 10303;
                                rded10303.Count = null;
                                rded10303.DebtorAmount = null;
                                rded10303.CreditorAmount = decimal.Parse(recn.d.Where(c => c.Payed == false).Sum(r => r.Price).ToString());
                                rded10303.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                                rd.Add(rded10303);
                            }

                            RowDoc rded2cus = new RowDoc();
                            rded2cus.AccDocumentID = roc;
                            rded2cus.CodingID = recn.CustomercodingsL;

                            rded2cus.Count = null;
                            rded2cus.DebtorAmount = decimal.Parse(recn.d.Where(c => c.Payed == false).Sum(r => r.Price).ToString());
                            rded2cus.CreditorAmount = null;
                            rded2cus.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                            rd.Add(rded2cus);

                            AccountingDocument accd = new AccountingDocument();
                            accd.AccountingDocument_Number = pay;
                            accd.AccountingDocument_ReferID = 4;
                            accd.AccountingDocument_IDCode = pay;
                            accd.AccountingDocument_Recycle = false;
                            accd.AccountingDocument_DateDoc = recn.d.FirstOrDefault().ActionDate;
                            accd.AccountingDocument_DateSet = DateTime.Now;
                            accd.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                            accd.AccountingDocument_ID = roc;
                            acc4.Add(accd);
                        }
                    }


                    // Third-pass header with ReferID 4, added once per group, so pay again matches
                    // rp.Count. FishID and AccountDoc_ID use roc before the Atf 58 increment
                    // below.
                    RecivePayment prp = new RecivePayment();
                    prp.RecivePayment_CustomerID = recn.customerid;
                    prp.RecivePayment_VisitorID = null;
                    prp.RecivePayment_USID = DataBase.ClassDataBaseAsan7.USID;
                    prp.RecivePayment_FishID = roc;
                    prp.RecivePayment_AccountDoc_ID = roc;
                    prp.RecivePayment_Date = recn.d.FirstOrDefault().ActionDate;
                    prp.RecivePayment_ReferID = 4;
                    prp.RecivePayment_DateSet = DateTime.Now;
                    prp.RecivePayment_Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                    prp.RecivePayment_Recycle = false;
                    rp.Add(prp);


                    // Groups with an Atf 58 row open one more document, roc + 1, the ID given
                    // earlier to non-986 Atf 58 bank operations. It credits CoddingBankIm, the
                    // bank of the last Atf 58 row seen, and debits the customer with the first Atf
                    // 58 row's Price only.
                    if (recn.d.Where(p => p.Atf == 58).Count() > 0)
                    {
                        if (recn.d.Where(p => p.Atf == 58).Count() > 0)
                        {
                            roc++;
                        }
                        RowDoc RDbank = new RowDoc();
                        RDbank.AccDocumentID = roc;
                        RDbank.CodingID = CoddingBankIm;

                        RDbank.Count = null;
                        RDbank.DebtorAmount = null;
                        RDbank.CreditorAmount = Convert.ToDecimal(recn.d.Where(p => p.Atf == 58).FirstOrDefault().Price);
                        RDbank.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                        rd.Add(RDbank);

                        RowDoc RDbankIM = new RowDoc();
                        RDbankIM.AccDocumentID = roc;
                        RDbankIM.CodingID = recn.CustomercodingsL;
                        RDbankIM.Count = null;
                        RDbankIM.DebtorAmount = Convert.ToDecimal(recn.d.Where(p => p.Atf == 58).FirstOrDefault().Price);
                        RDbankIM.CreditorAmount = null;
                        RDbankIM.Description = AllTranslate.ResourceManager.GetString("_NoDescription", System.Threading.Thread.CurrentThread.CurrentCulture);
                        rd.Add(RDbankIM);

                        // Header with ReferID 8, Number d and IDCode pay.
                        AccountingDocument accdbank2 = new AccountingDocument();
                        accdbank2.AccountingDocument_Number = d;
                        accdbank2.AccountingDocument_ReferID = 8;
                        accdbank2.AccountingDocument_IDCode = pay;
                        accdbank2.AccountingDocument_Recycle = false;
                        accdbank2.AccountingDocument_DateDoc = recn.d.FirstOrDefault().ActionDate;
                        accdbank2.AccountingDocument_DateSet = DateTime.Now;
                        accdbank2.AccountingDocument_USID = DataBase.ClassDataBaseAsan7.USID;
                        accdbank2.AccountingDocument_ID = roc;
                        acc4.Add(accdbank2);

                    }






                }

                time3.Stop();

                // Shows the third pass's elapsed time, then records it in Stopwarctime with its
                // own label.
                MessageBox.Show(time3.Elapsed.ToString());

                Stopwarctime = Stopwarctime + "   " + time3.Elapsed + "  پرداخت \n";

                // Writes the eight lists in this order over the shared connection. Apart from the
                // AllBank rows submitted earlier, nothing from this conversion reaches the
                // database before this point.
                InsertFactorDocument(acc4, sqlcon);
                InsertFactorDocumentdetail(rd, sqlcon);
                InsertBulkRecvivePayment(rp, sqlcon);
                InsertBulkRecvivePaymentDetail(rpd, sqlcon);
                InsertBulkBankOperation(bko, sqlcon);
                InsertBulkCheck(chk, sqlcon);
                InsertBulkCheckPerformanc(chpr, sqlcon);
                InsertBulkBankOperationdetail(bkod, sqlcon);
                // Shows the accumulated timings of all three passes in one message.
                MessageBox.Show(Stopwarctime);



            }
            catch (Exception ex)
            {
                // Every exception is passed to ClassExceptions.exeption and not rethrown. Lists
                // built so far are discarded with the method's locals, while AllBank rows already
                // submitted stay in the database.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
