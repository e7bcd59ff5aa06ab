/*
 * Turns the old program's receipt and payment journal rows, together with its cheques, into the
 * new program's receipts and their detail lines, cheques, cheque performances, bank operations,
 * and accounting vouchers with their rows. Journal rows are grouped by date and customer code, and
 * within a group each row's type code (Atf) decides which records it produces. Records point at
 * each other through ids predicted from the shared counter fields IdStartDocument,
 * IdStartRecivePay, IdStartBankOperation and IdStartcheck, not through ids read back from the
 * database. Everything is built in local lists and written by one call to
 * ucasanconvert.UpdateOayReciveConvert at the end; an exception anywhere is logged and ends the
 * run.
 */
using DataBase;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;


namespace Design.ConvertAsan6ToAsan7.ConvertClass
{
    public partial class csRecivePayConvert
    {
        /// <summary>
        /// lstcheque6 supplies cheque number, account, due date and bank id for type 6 rows,
        /// matched to journal rows through FSID. lstCustomerAsan7 resolves each group's customer
        /// code to an id and a ledger coding. lstAllBank7 is replaced with a fresh read when banks
        /// are added.
        /// </summary>
        private void convertPay986(List<Asan.RoznameDescription> lstSescriptionAll, List<Asan.Cheque> lstcheque6, List<AllBank> lstAllBank7, List<Asan.Rozname> lstRozname, List<Customer> lstCustomerAsan7, SharedDLL.fld_Control.UcProgressbar pb)
        {
            try
            {

                pb.SetProgress(1, "آغاز عملیات  پرداختی مستقیم  986", false);
                IEnumerable<Asan.RoznameDescription> lstSesx8979697_all = lstSescriptionAll;
                // Banks are loaded once and searched in memory later: by Bank_54ID for type 58
                // rows and by Bank_ID for type 6 cheques.
                IEnumerable<Bank> lstBank = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                // Cash rows (type 4) and every cash debit line use this single first cash box. If
                // the table is empty, reading it later throws and ends the run.
                Cash cashAsan7 = ClassDataBaseAsan7.asan_dbAsan7.Cashes.FirstOrDefault();

                // The document counter is reset from the stored maximum only when at least one
                // voucher already exists. Otherwise it keeps its current value, and each group
                // starts by adding one to it.
                AccountingDocument AccASan6 = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.FirstOrDefault();
                if (AccASan6 != null)
                {
                    this.IdStartDocument = SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentMaxId().FirstOrDefault().maxId ?? 0;
                }
                // These are the distinct bank ids used by the old cheques. Each one missing from
                // the new bank list is added below, with its number as text for its name.
                IEnumerable<byte> lstgroupbankid = from item in lstcheque6
                                                   group item by item.bid into g
                                                   select g.Key;

                bool changbankadd = false;
                foreach (var item in lstgroupbankid)
                {
                    var bankasan7 = lstAllBank7.Where(x => x.AllBank_ID.Equals(item)).FirstOrDefault();
                    if (bankasan7 == null)
                    {
                        changbankadd = true;
                        AllBank AllBankAsan7 = new AllBank();
                        AllBankAsan7.AllBank_ID = item;
                        AllBankAsan7.AllBank_Name = item + "";
                        ClassDataBaseAsan7.asan_dbAsan7.AllBanks.InsertOnSubmit(AllBankAsan7);
                    }
                }
                // Changes are submitted once, and only if a bank was added. The list is then read
                // again so the cheque join below sees the new rows. This submit is already
                // committed even if a later step fails.
                if (changbankadd == true)
                {
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                    lstAllBank7 = ClassDataBaseAsan7.asan_dbAsan7.AllBanks.ToList();
                }

                // These lists only accumulate. Nothing below writes to the database until the
                // single call at the end receives them all.
                List<BankOperation> lstAddBankOperation_new = new List<BankOperation>();
                List<RecivePayment> lstRecivePaymentNew = new List<RecivePayment>();
                List<RecivePaymentDetail> lstRecivePaymentdetailNew = new List<RecivePaymentDetail>();
                List<BankOperationDetail> lstBankOperationdetailNew = new List<BankOperationDetail>();
                List<CheckPerformance> lstCheckPerNew = new List<CheckPerformance>();
                List<Check> lstGardeshNew = new List<Check>();
                List<SharedDLL.DocumentEngine.RowDoc> RowDocAdd_new = new List<SharedDLL.DocumentEngine.RowDoc>();
                List<AccountingDocument> lstAccDoc_new = new List<AccountingDocument>();
                // The connection is only created here and is handed to the final write call.
                SqlConnection con = new SqlConnection(ClassDataBaseAsan7.ConnectionString);
                pb.SetProgress(1, "ادغام چک های پرداختی مستقیم 986  ");
                // Left join of cheques to banks. The projection reads only the cheque, so a cheque
                // whose bid has no bank still yields one row. The due date is built from year,
                // month and day in the pcal calendar, and an invalid date throws and ends the run.
                var chkjoin = lstcheque6.GroupJoin(lstAllBank7, x => x.bid, y => y.AllBank_ID, (x, y) => new { k = x, values = y }).SelectMany(x => x.values.DefaultIfEmpty(), (x, y) => new
                {
                    numCheck = x.k.nm,
                    jari = x.k.jari,
                    dateSar = new DateTime(x.k.yearSar, x.k.monthSar, x.k.daySar, pcal),
                    bid = x.k.bid
                }).ToList();

                // Only receipt and payment journal rows take part. The left join keeps rows that
                // match no cheque, and chkall is then empty; a row matching several cheques still
                // comes through once.
                var payjoin = lstRozname.Where(x => x.adding == Asan.ADDING.RESIVEPAYMENT).GroupJoin(chkjoin, x => x.FSID, y => (double)y.numCheck, (x, y) => new { u1 = x, chkall = y })
                     .SelectMany(x => x.chkall.DefaultIfEmpty().Take(1), (x, y) => new
                     {
                         HDATE = x.u1.HDATE,
                         Cod88 = x.u1.Cod88,
                         Atf = x.u1.Atf,
                         Bhs89 = x.u1.Bhs89,
                         AnbarID = x.u1.AnbarID,
                         Price = x.u1.Price,
                         ActionDate = x.u1.ActionDate,
                         SHR11 = x.u1.SHR11,
                         chkall = x.chkall
                     });

                pb.SetProgress(1, "ادغام اسناد روزنامه پرداختی مستقیم 986  ");
                // Groups are keyed by journal date (HDATE) plus customer code (Cod88). The join
                // with customers is an inner join on the code's text, so a group whose code
                // matches no Customer_Code is dropped, and a code matching two customers yields
                // the group twice.
                var lstgrouppay = (from item in payjoin
                                   group item by new
                                   {

                                       datepay=item.HDATE,
                                       customerid=item.Cod88
                                   } into g
                                   join CustomercodingsL in lstCustomerAsan7 on g.Key.customerid.ToString() equals CustomercodingsL.Customer_Code
                                   select new
                                   {
                                       key = g.Key,
                                       d = g,
                                       customerid = (CustomercodingsL == null) ? 0 : CustomercodingsL.Customer_ID,
                                       CustomercodingsL = CustomercodingsL == null ? null : CustomercodingsL.Customer_Coding
                                   }).ToList();
                // Stored cheques with refer 20 or 26 whose recycle flag is false or null. Type 8
                // rows look up their cheque here by Check_Coding.
                var lstcheckmojod = ClassDataBaseAsan7.asan_dbAsan7.Checks.Where(c => (c.Check_ReferID == 20 || c.Check_ReferID == 26) && (c.Check_Recycle == false || c.Check_Recycle == null || c.Check_Recycle != true)).ToList();

                pb.SetProgress(1, "دریافت کلیات اسناد پرداختی مستقیم  986 ");
                // Each group gets the next receipt id and the next voucher id D. D is the receipt
                // voucher, D+1 its cash voucher, and when type 58 rows exist, D+2 is the bank
                // voucher and D+3 its cash voucher. For example, starting from 100 with a 58 row,
                // the vouchers are 101 to 104 and the next group starts at 105.
                foreach (var item in lstgrouppay)
                {
                    IdStartDocument += 1;
                    IdStartRecivePay += 1;
                    // Each row of the group is handled by its type code. Rows with codes not
                    // listed here (34, 36, 37, 57 and others) create no detail. Only some of them
                    // are summed further below.
                    foreach (var payn in item.d)
                    {
                        if (payn.Atf == 58)
                        {
                            var bank = Enumerable.Where(lstBank, x => x.Bank_54ID == payn.Bhs89).FirstOrDefault();
                            // Every type 58 row must map to a bank by Bank_54ID. Otherwise
                            // FirstOrDefault returns null, reading it below throws, and the whole
                            // conversion stops at the catch below.
                            BankOperation bo1 = new BankOperation();
                            // The bank operation takes the row's ActionDate and is tied to this
                            // group's receipt id.
                            bo1.BankOperation_Date = payn.ActionDate;
                            bo1.BankOperation_USID = ClassDataBaseAsan7.USID;
                            bo1.BankOperation_DateSet = System.DateTime.Now;
                            bo1.BankOperation_RecivePaymentID = IdStartRecivePay;
                            // The loop has not yet advanced the document counter, so D+2 is the
                            // bank voucher that is built after the row loop.
                            bo1.BankOperation_AccDocumentID = IdStartDocument + 2;
                            bo1.BankOperation_Recycle = false;
                            lstAddBankOperation_new.Add(bo1);
                            BankOperationDetail bod = new BankOperationDetail();
                            // The compound assignment advances the bank operation counter and uses
                            // the new value as this detail's operation id. The receipt detail
                            // below reuses the same value, so both point at the same operation.
                            bod.BankOperationDetail_BankOperationID = IdStartBankOperation += 1;
                            bod.BankOperationDetail_Amount = Convert.ToDecimal(payn.Price);
                            bod.BankOperationDetail_CustomerID = item.customerid;
                            bod.BankOperationDetail_TransactionNumber = payn.AnbarID + "";
                            bod.BankOperationDetail_ReferID = 8;
                            bod.BankOperationDetail_BankID = bank.Bank_ID;
                            bod.BankOperationDetail_Description = "";
                            lstBankOperationdetailNew.Add(bod);

                            RecivePaymentDetail rcd = new RecivePaymentDetail();
                            rcd.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            rcd.RecivePaymentDetail_Amount = Convert.ToDecimal(payn.Price);
                            rcd.RecivePaymentDetail_ReferID = 8;
                            rcd.RecivePaymentDetail_BankID = bank.Bank_ID;
                            rcd.RecivePaymentDetail_BankOperationID = IdStartBankOperation;
                            rcd.RecivePaymentDetail_Description = payn.SHR11;
                            lstRecivePaymentdetailNew.Add(rcd);
                        }
                        else if (payn.Atf == 4)
                        {
                            // Cash row: a receipt detail with refer 9 against the single cash box.
                            RecivePaymentDetail rcd = new RecivePaymentDetail();
                            rcd.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            rcd.RecivePaymentDetail_Amount = Convert.ToDecimal(payn.Price);
                            rcd.RecivePaymentDetail_ReferID = 9;
                            rcd.RecivePaymentDetail_CashID = cashAsan7.Cash_ID;
                            rcd.RecivePaymentDetail_Description = payn.SHR11;
                            lstRecivePaymentdetailNew.Add(rcd);

                            // A credit line to the cash coding on voucher D, for the row's price.
                            SharedDLL.DocumentEngine.RowDoc dr1 = new SharedDLL.DocumentEngine.RowDoc();
                            dr1.AccDocumentID = IdStartDocument;
                            dr1.CodingID = cashAsan7.Cash_Coding;
                            dr1.Count = null;
                            dr1.DebtorAmount = null;
                            dr1.CreditorAmount = Convert.ToDecimal(payn.Price);
                            dr1.Description = "پرداخت نقدی";

                            RowDocAdd_new.Add(dr1);
                        }
                        else if (payn.Atf == 8)
                        {
                            // Type 8 rows spend a cheque already stored in the database, found by
                            // Check_Coding equal to AnbarID. If no stored cheque matches, the row
                            // adds nothing.
                            var gardeshchk = lstcheckmojod.Where(c => c.Check_Coding == payn.AnbarID).FirstOrDefault();

                            if (gardeshchk != null)
                            {
                                // Refer 21 performance on the existing cheque, dated by the row
                                // and tied to voucher D. The bank comes from the cheque.
                                CheckPerformance changcheckpar = new CheckPerformance();
                                changcheckpar.CheckPerformance_CheckID = gardeshchk.Check_ID;
                                changcheckpar.CheckPerformance_ReferID = 21;
                                changcheckpar.CheckPerformance_PerformanceDate = payn.ActionDate;
                                changcheckpar.CheckPerformance_DateSet = DateTime.Now;
                                changcheckpar.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                                changcheckpar.CheckPerformance_Recycle = false;
                                changcheckpar.CheckPerformance_CustomerID = item.customerid;
                                changcheckpar.CheckPerformance_AccountingDocID = IdStartDocument;
                                changcheckpar.CheckPerformance_BankID = gardeshchk.Check_AllBankID;
                                lstCheckPerNew.Add(changcheckpar);

                                RecivePaymentDetail rcd = new RecivePaymentDetail();
                                rcd.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                                rcd.RecivePaymentDetail_Amount = Convert.ToDecimal(payn.Price);
                                rcd.RecivePaymentDetail_ReferID = 21;
                                rcd.RecivePaymentDetail_CheckID = gardeshchk.Check_ID;
                                rcd.RecivePaymentDetail_BankID = gardeshchk.Check_AllBankID;
                                rcd.RecivePaymentDetail_Description = payn.SHR11;
                                lstRecivePaymentdetailNew.Add(rcd);
                            }
                        }
                        else if (payn.Atf == 35)
                        {
                            // Type 35 rows search only the cheques this run has built in the type
                            // 6 branch. Only a cheque added by an earlier row, in this group or an
                            // earlier one, can be found.
                            var gardeshchk = lstGardeshNew.Where(c => c.Check_Coding == payn.AnbarID).FirstOrDefault();

                            if (gardeshchk != null)
                            {
                                CheckPerformance changcheckpar = new CheckPerformance();
                                changcheckpar.CheckPerformance_CheckID = gardeshchk.Check_ID;
                                changcheckpar.CheckPerformance_ReferID = 21;
                                changcheckpar.CheckPerformance_PerformanceDate = payn.ActionDate;
                                changcheckpar.CheckPerformance_DateSet = DateTime.Now;
                                changcheckpar.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                                changcheckpar.CheckPerformance_Recycle = false;
                                changcheckpar.CheckPerformance_CustomerID = item.customerid;

                                changcheckpar.CheckPerformance_BankID = gardeshchk.Check_AllBankID;
                                changcheckpar.CheckPerformance_AccountingDocID = IdStartDocument;
                                lstCheckPerNew.Add(changcheckpar);


                                RecivePaymentDetail rcd = new RecivePaymentDetail();
                                rcd.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                                rcd.RecivePaymentDetail_Amount = Convert.ToDecimal(payn.Price);
                                rcd.RecivePaymentDetail_ReferID = 21;
                                rcd.RecivePaymentDetail_CheckID = gardeshchk.Check_ID;
                                rcd.RecivePaymentDetail_BankID = gardeshchk.Check_AllBankID;
                                rcd.RecivePaymentDetail_Description = payn.SHR11;
                                lstRecivePaymentdetailNew.Add(rcd);
                            }
                        }
                        else if (payn.Atf == 6)
                        {
                            // Type 6 rows need a cheque matched by the join on FSID and one of
                            // our banks (refer 22 cheques hold a Bank_ID); a row without either is
                            // skipped.
                            var aCheque1 = payn.chkall.FirstOrDefault();
                            if (aCheque1 == null) continue;
                            var bank = lstBank.Where(c => c.Bank_ID == aCheque1.bid).FirstOrDefault();
                            if (bank == null) continue;
                            // A new refer 22 cheque built from the matched old cheque. Its serial
                            // is the cheque number, and both customer and recipient are the
                            // group's customer. Amount and delivery date come from the journal
                            // row, the due date from the old cheque.
                            Check chk = new Check();
                            chk.Check_AllBankID = bank.Bank_ID;
                            chk.Check_ReferID = 22;
                            chk.Check_Recycle = false;
                            chk.Check_RowID = "";
                            chk.Check_SerialID = aCheque1.numCheck + "";
                            chk.Check_CustomerID = item.customerid;
                            chk.Check_Recipient = item.customerid;
                            chk.Check_checking = aCheque1.jari + "";
                            chk.Check_Amount = Convert.ToDecimal(payn.Price);
                            chk.Check_DeliveryDate = payn.ActionDate;
                            chk.Check_CalendarDate = aCheque1.dateSar;
                            chk.Check_USID = ClassDataBaseAsan7.USID;
                            chk.Check_DateSet = DateTime.Now;
                            lstGardeshNew.Add(chk);
                            // The cheque gets no id here. Its id is predicted by advancing
                            // IdStartcheck after it is listed, and the performance and receipt
                            // detail below use that predicted value.
                            IdStartcheck += 1;
                            CheckPerformance chkPer = new CheckPerformance();
                            chkPer.CheckPerformance_CheckID = IdStartcheck;
                            chkPer.CheckPerformance_ReferID = 22;
                            chkPer.CheckPerformance_PerformanceDate = payn.ActionDate;
                            chkPer.CheckPerformance_DateSet = DateTime.Now;
                            chkPer.CheckPerformance_USID = ClassDataBaseAsan7.USID;
                            chkPer.CheckPerformance_Recycle = false;
                            chkPer.CheckPerformance_CustomerID = item.customerid;
                            chkPer.CheckPerformance_AccountingDocID = IdStartDocument;
                            // The bank is left null on this performance, while the cheque itself
                            // holds the bank.
                            chkPer.CheckPerformance_BankID = null;
                            lstCheckPerNew.Add(chkPer);
                            RecivePaymentDetail rcd = new RecivePaymentDetail();
                            rcd.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            rcd.RecivePaymentDetail_Amount = Convert.ToDecimal(payn.Price);
                            rcd.RecivePaymentDetail_ReferID = 22;
                            rcd.RecivePaymentDetail_CheckID = IdStartcheck;
                            rcd.RecivePaymentDetail_Description = payn.SHR11;
                            lstRecivePaymentdetailNew.Add(rcd);
                        }
                        else if (payn.Atf == 9)
                        {
                            // Refer 10 detail, with no cash, bank or cheque attached.
                            RecivePaymentDetail rcd = new RecivePaymentDetail();
                            rcd.RecivePaymentDetail_RecivePaymentID = IdStartRecivePay;
                            rcd.RecivePaymentDetail_Amount = Convert.ToDecimal(payn.Price);
                            rcd.RecivePaymentDetail_ReferID = 10;
                            rcd.RecivePaymentDetail_Description = payn.SHR11;
                            lstRecivePaymentdetailNew.Add(rcd);

                            SharedDLL.DocumentEngine.RowDoc dr1 = new SharedDLL.DocumentEngine.RowDoc();
                            dr1.AccDocumentID = IdStartDocument;
                            // The credit line for type 9 rows goes to this fixed coding on voucher
                            // D.
                            dr1.CodingID = 8020200002;
                            dr1.Count = null;
                            dr1.DebtorAmount = null;
                            dr1.CreditorAmount = Convert.ToDecimal(payn.Price);
                            dr1.Description = "";
                            RowDocAdd_new.Add(dr1);
                        }
                    }
                    // For every group two vouchers are built, so the rows above and the receipt
                    // header always refer to a voucher that is written. The first credits a ledger
                    // line per type and debits the customer with the total. The second debits cash
                    // and credits the customer with the same total. For example, a 34 row of 100
                    // and a 36 row of 50 give credits of 100 to 10302 and 50 to 30301 against a
                    // customer debit of 150. The second voucher then debits cash 150 and credits
                    // the customer 150. Rows of type 57 count toward the totals but have no credit
                    // line of their own.
                    if (item.d.Any())
                    {
                        // Types 34, 36 and 37 each get at most one credit line on voucher D,
                        // holding that type's summed price. For example, two 34 rows of 40 and 60
                        // give one line of 100 to 10302.
                        var querypayment = item.d.Where(c =>c.Atf == 34);

                        if (querypayment.Count() >0)
                        {
                            SharedDLL.DocumentEngine.RowDoc dr1 = new SharedDLL.DocumentEngine.RowDoc();
                            dr1.AccDocumentID = IdStartDocument;
                            dr1.CodingID = 10302;
                            dr1.Count = null;
                            dr1.DebtorAmount = null;
                            // The summed price passes through text. Decimal.Parse reads back what
                            // ToString wrote in the same culture.
                            dr1.CreditorAmount = Decimal.Parse(querypayment.Sum(p => p.Price).ToString());
                            dr1.Description = "";
                            RowDocAdd_new.Add(dr1);
                        }

                        if (item.d.Where(c =>  c.Atf == 36).Count() > 0)
                        {
                            SharedDLL.DocumentEngine.RowDoc dr1 = new SharedDLL.DocumentEngine.RowDoc();
                            dr1.AccDocumentID = IdStartDocument;
                            dr1.CodingID = 30301;
                            dr1.Count = null;
                            dr1.DebtorAmount = null;
                            dr1.CreditorAmount = Decimal.Parse(item.d.Where(p => p.Atf == 36).Sum(p => p.Price).ToString());
                            dr1.Description = "";
                            RowDocAdd_new.Add(dr1);
                        }
                        if (item.d.Where(c =>  c.Atf == 37).Count() > 0)
                        {
                            SharedDLL.DocumentEngine.RowDoc dr1 = new SharedDLL.DocumentEngine.RowDoc();
                            dr1.AccDocumentID = IdStartDocument;
                            dr1.CodingID = 10303;
                            dr1.Count = null;
                            dr1.DebtorAmount = null;
                            dr1.CreditorAmount = Decimal.Parse(item.d.Where(p => p.Atf == 37).Sum(p => p.Price).ToString());
                            dr1.Description = "";
                            RowDocAdd_new.Add(dr1);
                        }

                        // The customer debit on voucher D sums only types 57, 34, 36 and 37.
                        // Credit lines added above for types 4 and 9 are not part of this total.
                        SharedDLL.DocumentEngine.RowDoc drCustomer = new SharedDLL.DocumentEngine.RowDoc();
                        drCustomer.AccDocumentID = IdStartDocument;
                        drCustomer.CodingID = item.CustomercodingsL;
                        drCustomer.Count = null;
                        drCustomer.DebtorAmount = decimal.Parse((item.d.Where(p => p.Atf == 57 || p.Atf == 34
                        || p.Atf == 36 || p.Atf == 37).Sum(p => p.Price)).ToString());
                        drCustomer.CreditorAmount = null;
                        drCustomer.Description = "";
                        RowDocAdd_new.Add(drCustomer);

                        // Voucher D is the receipt voucher: refer 4, and its number and IDCode are
                        // both the receipt id.
                        AccountingDocument AccountingDocument2 = new AccountingDocument();
                        AccountingDocument2.AccountingDocument_Number = IdStartRecivePay;
                        AccountingDocument2.AccountingDocument_ReferID = 4;
                        AccountingDocument2.AccountingDocument_IDCode = IdStartRecivePay;
                        AccountingDocument2.AccountingDocument_Recycle = false;
                        // The voucher date is the first row's ActionDate. The group key is HDATE,
                        // so the other rows' ActionDate values may differ.
                        AccountingDocument2.AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate;
                        AccountingDocument2.AccountingDocument_DateSet = DateTime.Now;
                        AccountingDocument2.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        AccountingDocument2.AccountingDocument_ID = IdStartDocument;
                        lstAccDoc_new.Add(AccountingDocument2);
                        // The counter moves to D+1. The cash voucher built next mirrors the same
                        // total as a cash debit against a customer credit.
                        IdStartDocument += 1;
                        SharedDLL.DocumentEngine.RowDoc dr11 = new SharedDLL.DocumentEngine.RowDoc();
                        dr11.AccDocumentID = IdStartDocument;
                        dr11.CodingID = cashAsan7.Cash_Coding;
                        dr11.Count = null;
                        dr11.DebtorAmount = decimal.Parse((item.d.Where(p => p.Atf == 57 || p.Atf == 34
                        || p.Atf == 36 || p.Atf == 37).Sum(p => p.Price)).ToString());
                        dr11.CreditorAmount = null;
                        dr11.Description = "";
                        RowDocAdd_new.Add(dr11);

                        SharedDLL.DocumentEngine.RowDoc dr21 = new SharedDLL.DocumentEngine.RowDoc();
                        dr21.AccDocumentID = IdStartDocument;
                        dr21.CodingID = item.CustomercodingsL;
                        dr21.Count = null;
                        dr21.DebtorAmount = null;
                        dr21.CreditorAmount = decimal.Parse((item.d.Where(p => p.Atf == 57 || p.Atf == 34
                        || p.Atf == 36 || p.Atf == 37).Sum(p => p.Price)).ToString());
                        dr21.Description = "";
                        RowDocAdd_new.Add(dr21);
                        // The cash voucher has number and refer 0, and its IDCode is its own id.
                        AccountingDocument accASN = new AccountingDocument();
                        accASN.AccountingDocument_Number = 0;
                        accASN.AccountingDocument_ReferID = 0;
                        accASN.AccountingDocument_IDCode = IdStartDocument;
                        accASN.AccountingDocument_Recycle = false;
                        accASN.AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate;
                        accASN.AccountingDocument_DateSet = DateTime.Now;
                        accASN.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        accASN.AccountingDocument_ID = IdStartDocument;
                        lstAccDoc_new.Add(accASN);
                    }
                    // The receipt header is listed for every group, after its voucher pair.
                    AccountingDataContext.RecivePayment payment = new AccountingDataContext.RecivePayment();
                    payment.RecivePayment_CustomerID = item.customerid;
                    payment.RecivePayment_VisitorID = null;
                    payment.RecivePayment_USID = ClassDataBaseAsan7.USID;
                    // Both fields point at the first voucher of the pair above (refer 4), one
                    // before the current id.
                    payment.RecivePayment_FishID = IdStartDocument - 1;
                    payment.RecivePayment_AccountDoc_ID = IdStartDocument - 1;
                    // The receipt date is the first row's ActionDate, the same date used on the
                    // vouchers.
                    payment.RecivePayment_Date = item.d.FirstOrDefault().ActionDate;
                    payment.RecivePayment_ReferID = 4;
                    payment.RecivePayment_DateSet = System.DateTime.Now;
                    payment.RecivePayment_Description = "";
                    payment.RecivePayment_Recycle = false;
                    lstRecivePaymentNew.Add(payment);
                    //تسویه bankoperation
                    if (item.d.Where(c => c.Atf == 58).Count() > 0)
                    {
                        // When type 58 rows exist, the counter moves from D+1 to D+2. This is the
                        // id that each bo1 above already recorded as IdStartDocument + 2.
                        if (item.d.Where(  c => c.Atf == 58).Count() > 0)
                            IdStartDocument += 1;
                        // A bank operation is created for every type 58 row in the group, and each
                        // row is credited to its own bank's coding.
                        foreach (var row58 in item.d.Where(c => c.Atf == 58))
                        {
                            SharedDLL.DocumentEngine.RowDoc accar = new SharedDLL.DocumentEngine.RowDoc();
                            accar.AccDocumentID = IdStartDocument;
                            // The bank is found again by Bank_54ID. A bank with a null Bank_Coding
                            // throws here and ends the run.
                            accar.CodingID = Enumerable.Where(lstBank, x => x.Bank_54ID == row58.Bhs89).FirstOrDefault().Bank_Coding.Value;
                            accar.Count = null;
                            accar.DebtorAmount = null;
                            accar.CreditorAmount = Convert.ToDecimal(row58.Price);
                            accar.Description = "";
                            RowDocAdd_new.Add(accar);
                        }
                        // The customer debit holds the sum of all type 58 prices in the group. It
                        // balances the per-bank credit lines above.
                        SharedDLL.DocumentEngine.RowDoc accar2 = new SharedDLL.DocumentEngine.RowDoc();
                        accar2.AccDocumentID = IdStartDocument;
                        accar2.CodingID = item.CustomercodingsL;
                        accar2.Count = null;
                        accar2.DebtorAmount = Convert.ToDecimal(item.d.Where(c =>  c.Atf == 58).Sum(c => c.Price));
                        accar2.CreditorAmount = null;
                        accar2.Description = "";
                        RowDocAdd_new.Add(accar2);

                        AccountingDocument AccountingDocument4 = new AccountingDocument();
                        // The voucher number is the bank operation counter after the last 58 row
                        // of this group, so with several 58 rows it names only the last operation.
                        AccountingDocument4.AccountingDocument_Number = IdStartBankOperation;
                        AccountingDocument4.AccountingDocument_ReferID = 8;
                        AccountingDocument4.AccountingDocument_IDCode = IdStartRecivePay;
                        AccountingDocument4.AccountingDocument_Recycle = false;
                        AccountingDocument4.AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate;
                        AccountingDocument4.AccountingDocument_DateSet = DateTime.Now;
                        AccountingDocument4.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        AccountingDocument4.AccountingDocument_ID = IdStartDocument;
                        lstAccDoc_new.Add(AccountingDocument4);
                        // D+3 is the mirror cash voucher for the bank total: a cash debit and a
                        // customer credit, each for the type 58 sum.
                        IdStartDocument += 1;
                        SharedDLL.DocumentEngine.RowDoc dr1 = new SharedDLL.DocumentEngine.RowDoc();
                        dr1.AccDocumentID = IdStartDocument;
                        dr1.CodingID = cashAsan7.Cash_Coding;
                        dr1.Count = null;
                        dr1.DebtorAmount = Convert.ToDecimal(item.d.Where(c =>  c.Atf == 58).Sum(c => c.Price));
                        dr1.CreditorAmount = null;
                        dr1.Description = "";
                        RowDocAdd_new.Add(dr1);
                        SharedDLL.DocumentEngine.RowDoc dr2 = new SharedDLL.DocumentEngine.RowDoc();
                        dr2.AccDocumentID = IdStartDocument;
                        dr2.CodingID = item.CustomercodingsL;
                        dr2.Count = null;
                        dr2.DebtorAmount = null;
                        dr2.CreditorAmount = Convert.ToDecimal(item.d.Where(c =>  c.Atf == 58).Sum(c => c.Price));
                        dr2.Description = "";
                        RowDocAdd_new.Add(dr2);
                        // Like the first cash voucher, it has number and refer 0, and its IDCode
                        // is its own id.
                        AccountingDocument AccountingDocument5 = new AccountingDocument();
                        AccountingDocument5.AccountingDocument_Number = 0;
                        AccountingDocument5.AccountingDocument_ReferID = 0;
                        AccountingDocument5.AccountingDocument_IDCode = IdStartDocument;
                        AccountingDocument5.AccountingDocument_Recycle = false;
                        AccountingDocument5.AccountingDocument_DateDoc = item.d.FirstOrDefault().ActionDate;
                        AccountingDocument5.AccountingDocument_DateSet = DateTime.Now;
                        AccountingDocument5.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        AccountingDocument5.AccountingDocument_ID = IdStartDocument;
                        lstAccDoc_new.Add(AccountingDocument5);
                    }

                }
                // Every group has been built in memory at this point, and nothing from the loop
                // has been written yet.
                pb.SetProgress(1, "تبدیل اسناد پرداختی مستقیم  986");
                // One call receives every list plus the connection. Vouchers, rows, receipts,
                // details, cheques, performances and bank operations are all handed over together,
                // so a failure before this line writes none of them.
                ucasanconvert.UpdateOayReciveConvert(lstAccDoc_new, RowDocAdd_new, lstRecivePaymentNew,
                    lstRecivePaymentdetailNew, lstGardeshNew, lstCheckPerNew, lstBankOperationdetailNew, lstAddBankOperation_new, con);
            }

            catch (Exception exp)
            {
                // The exception is passed to the shared handler and is not thrown again. The
                // caller goes on as if the step had ended, and any banks added earlier stay saved.
                ClassExceptions.exeption(exp);
            }
        }

    }
}
