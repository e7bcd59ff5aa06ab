/*
 * Saves one receipt or payment against a LINQ to SQL data context, step by step, and submits after
 * almost every step. It checks the customer and visitor, inserts the receipt to get its id, then
 * writes one bank operation and one bank voucher for each bank group. Next it collects cash and
 * discount rows, records customer cheque transfers, owner cheques and received-cheque edits as
 * check performances, and posts one final voucher through InsertPay (refer 4) or InsertReceive.
 * The empty _AccDocument is attached to performances before its header is filled. The _cashs,
 * _discount, _asnadcustomer and _asnad lists fill up along the way and feed that final voucher.
 * The result is the receipt id on success; -5, -6, -7, -8, 0 or -1 mark the exits, and rows
 * already submitted stay saved.
 */
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.SqlClient;
using System.IO;
using System.Linq;
using SharedDLL.fld_Control;
using System.Dynamic;

namespace SharedDLL.DocumentEngine
{
    public partial class InsertRecivePayment
    {
        /// <summary>
        /// Rows in _LstPay are told apart by Refer. 8 and 11 are bank rows, 9 and 6 go into a cash
        /// box, 10 and 7 are discount-like, and 12 is left out of the payment voucher test.
        /// _lstSaveCheckCustomer, _lstSaveCheckOwner and _LstSaveCheckRecive carry the three kinds
        /// of cheque work. referId 4 picks the payment voucher; any other value picks the receipt
        /// voucher. idcode is passed on to whichever of those two builders runs. _Barname goes to
        /// InsertPayBank and InsertPay only.
        /// </summary>
        public int SavePayment(out decimal _IdCodePay, out List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> _LstPayBank,
        long _PrimeryFloatCoding, AccountingDataContext.RecivePayment recivepay,
        long? DocumentNumber,
        List<cslstShowReceive> _LstPay,
        List<csCustomerDocumnet> _lstSaveCheckCustomer,
        List<csOwnerDocument> _lstSaveCheckOwner,
        List<csListCheckDocument> _LstSaveCheckRecive,
        int CurrencyID, decimal CurrencyPrice, int referId, int DocumentTypeID,
        AccountingDataContext.AccountingDataContextDataContext dbCon,
        List<csCodingfloatRefer> _csCodingfloatRefer,
        decimal? idcode = null, bool IsEdit = false, string _Barname = "")
        {
            // -1 stays the result for every path that throws. Only a fully completed save
            // overwrites it with the receipt id.
            int _result = -1;
            // _IdCodePay stays -1 unless the final voucher builder runs and returns a value. For
            // example, a refer 4 save with only bank rows builds no cash voucher, so the caller
            // gets the receipt id as the result while _IdCodePay is still -1.
            _IdCodePay = decimal.MinusOne;
            // The out list is created before anything can fail, so the caller never receives a
            // null list. It may be empty, hold only the placeholder, or hold real voucher entries,
            // depending on where the method stops.
            _LstPayBank = new List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting>();
            // Placeholder entry returned when the method exits with -5 or -6 before the list is
            // cleared. A caller sees one row titled "1" in that case.
            _LstPayBank.Add(new SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting()
            {
                AccountingNumber = 1,
                Title = "1",
                AccountingID = 1
            });
            // The -5 and -6 exits come before the first submit, so nothing is written for them.
            // The -7, -8, 0 and -1 exits all come after the receipt insert and keep whatever was
            // submitted before them.
            try
            {
                // The customer loaded here is reused later for the card-payment person lines (its
                // id and coding). Those lines rely on this validation having let the method
                // continue.
                var _Customer = dbCon.Customers.Where(p => p.Customer_ID == recivepay.RecivePayment_CustomerID).FirstOrDefault();
                if (!ControlValidation.is_Customer_alive(_Customer))
                    return -5;

                // A null visitor id and a visitor id of 0 both skip the visitor check. Only a
                // positive id is looked up and validated.
                if (recivepay.RecivePayment_VisitorID != null && recivepay.RecivePayment_VisitorID > 0)
                {
                    var _Visitor = dbCon.Visitors.Where(p => p.Visitor_Id == recivepay.RecivePayment_VisitorID).FirstOrDefault();
                    if (!ControlValidation.is_Visitor_alive(_Visitor))
                        return -6;
                }

                // The receipt is inserted and submitted before anything else. Every detail, bank
                // operation and voucher below reads RecivePayment_ID, which only exists after this
                // submit.
                dbCon.RecivePayments.InsertOnSubmit(recivepay);
                // From this submit on, recivepay is tracked by dbCon. Later changes to its fields,
                // such as RecivePayment_AccountDoc_ID, are saved by any later submit and need no
                // further insert.
                dbCon.SubmitChanges();

                // The trace file is written only when it already exists in the working directory.
                // Nothing creates it.
                string txtdeb = Environment.CurrentDirectory + @"\debug.txt";
                // Each trace write opens the file in append mode and closes it when the using
                // block ends. When the file is absent, the only cost is this File.Exists check,
                // repeated at each trace point.
                if (File.Exists(txtdeb))
                {
                    using (StreamWriter sw = new StreamWriter(txtdeb, true))
                    {
                        sw.WriteLine("ذخیره در دیتابیس");
                    }
                }
                // One builder instance is shared by every voucher written here: the card and
                // transfer vouchers for each bank group, and the final payment or receipt voucher.
                DocumentEngin1 _ins = new DocumentEngin1();

                // Holds cash-box rows, refer 9 and refer 6, each with its cash id and coding, for
                // the final voucher's cash lines.
                List<Cashs> _cashs = new List<Cashs>();
                // Holds refer 10 and refer 7 rows, with amount and description only, for the final
                // voucher's discount lines.
                List<Discount> _discount = new List<Discount>();
                // Holds the customer cheques handed on in this payment. The list is passed to
                // InsertPay only; InsertReceive does not receive it.
                List<Asnad> _asnadcustomer = new List<Asnad>();
                // Holds owner and received cheque lines (refers 20, 22, 26 and 27 paths). The list
                // is passed to both final voucher builders.
                List<Asnad> _asnad = new List<Asnad>();
                Cashs itemcash;
                Asnad itemasnad;
                Discount itemdiscount;
                // Overwritten by each bank group's builder call. After the loop it holds only the
                // IDCode of the last bank voucher, and each group's message entry reads it before
                // the next group replaces it.
                decimal AccDocIDCode = -1;
                int AccDocID = -1;
                // Starts empty so the Count test before Except works even when there are no bank
                // rows or _LstPay is null. In that case _LstPay is left unchanged.
                List<cslstShowReceive> _LstCustomer = new List<cslstShowReceive>();
                // A single list is reused for every bank group and cleared at the start of each
                // branch, so one group's person lines never reach another group's voucher.
                List<Person> _lstPerson = new List<Person>();
                SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting _pay;

                // The placeholder is dropped here, so from this point the list holds only real
                // vouchers: one per bank group, plus the cash voucher.
                _LstPayBank.Clear();
                // Only declared here. The instance is created at the start of the cash section,
                // before any check performance can reference it.
                AccountingDataContext.AccountingDocument _AccDocument;
                #region بانک
                if (_LstPay != null && _LstPay.Count > 0)
                {
                    // A zero rate is treated as 1 so bank amounts are not converted to zero. The
                    // adjustment only happens when bank rows exist. Later sections use whatever
                    // value CurrencyPrice holds at that point.
                    if (CurrencyPrice == 0)
                        CurrencyPrice = 1;

                    // Refer 8 (card payment) and 11 (bank transfer) are the bank rows. They are
                    // handled here and then removed from _LstPay before the cash section runs.
                    _LstCustomer = _LstPay.Where(c => c.Refer == 8 || c.Refer == 11)?.ToList();
                    // One BankOperation and one voucher are produced per distinct bank, coding and
                    // IDCode. For example, three rows on bank 5 with the same coding give one
                    // operation holding three detail rows.
                    var grProduct = _LstCustomer.GroupBy(c => new { c.BankID, c.BankName, c.Coding, c.IDCode })?.ToList();
                    // For each group the order is fixed: queue the operation, save each detail row
                    // with a submit, submit the operation, build the voucher, submit, link the
                    // detail rows to voucher lines, then submit again. Each later step reads an id
                    // that the submit before it assigned.
                    foreach (var grProductItem in grProduct)
                    {
                        if (File.Exists(txtdeb))
                        {
                            using (StreamWriter sw = new StreamWriter(txtdeb, true))
                            {
                                sw.WriteLine("InsertRecivePayment 132:پرداخت یا دریافت بانکی عملیات بانکی");
                            }
                        }
                        // RecivePayment_Date.Value and RecivePayment_DateSet.Value throw when the
                        // receipt's dates are null. The catch then turns that into a -1 result
                        // after the receipt row has already been saved.
                        AccountingDataContext.BankOperation _BankInsert = new AccountingDataContext.BankOperation();
                        _BankInsert.BankOperation_Date = recivepay.RecivePayment_Date.Value;
                        _BankInsert.BankOperation_USID = SharedClassStatic.USID;
                        _BankInsert.BankOperation_DateSet = recivepay.RecivePayment_DateSet.Value;
                        _BankInsert.BankOperation_RecivePaymentID = recivepay.RecivePayment_ID;
                        _BankInsert.BankOperation_Recycle = false;
                        // The first row of the group supplies the edited operation id. All rows in
                        // a group are expected to share it.
                        _BankInsert.BankOperation_EditID = grProductItem?.FirstOrDefault()?.BankOpID;
                        // Only queued here. It is inserted together with the first detail row at
                        // the first submit inside the row loop, because each detail references it.
                        dbCon.BankOperations.InsertOnSubmit(_BankInsert);
                        foreach (cslstShowReceive itembank in grProductItem)
                        {
                            // The bank is looked up again for every row, though all rows in a
                            // group share the group's BankID. A group of three rows makes three
                            // identical lookups.
                            AccountingDataContext.Bank _bank = dbCon.Banks.Where(p => p.Bank_ID == itembank.BankID).FirstOrDefault();
                            // Any unknown bank aborts with -7. Rows and groups already submitted
                            // earlier in this loop remain saved.
                            if (_bank == null)
                                return -7;

                            cslstShowReceive _Bank = itembank;

                            AccountingDataContext.BankOperationDetail newItem = new AccountingDataContext.BankOperationDetail();
                            // The link goes through the navigation property, not an id, so LINQ to
                            // SQL fills the operation's key into the detail when both are inserted
                            // in one submit.
                            newItem.BankOperation = _BankInsert;
                            // The row price is stored unconverted. The currency id and rate are
                            // kept next to it on the same detail.
                            newItem.BankOperationDetail_Amount = _Bank.Price;

                            newItem.BankOperationDetail_CustomerID = recivepay.RecivePayment_CustomerID;
                            newItem.BankOperationDetail_TransactionNumber = itembank.TransactionNumber;
                            newItem.BankOperationDetail_checkID = null;
                            // Always 8 or 11 here, because only those refers reached _LstCustomer.
                            newItem.BankOperationDetail_ReferID = itembank.Refer;
                            newItem.BankOperationDetail_BankID = _Bank.BankID;
                            newItem.BankOperationDetail_Description = _Bank.Description;
                            newItem.BankOperationDetail_CurrencyID = CurrencyID;
                            newItem.BankOperationDetail_CurrencyPrice = CurrencyPrice;

                            dbCon.BankOperationDetails.InsertOnSubmit(newItem);
                            if (File.Exists(txtdeb))
                            {
                                using (StreamWriter sw = new StreamWriter(txtdeb, true))
                                {
                                    sw.WriteLine("InsertRecivePayment 173:BankOperationDetails ذخیره در");
                                }
                            }

                            // The empty detail row is handed to SaveRecivePaymentDetail together
                            // with the values. The same object is updated after the submit, so the
                            // link set below is only saved if SaveRecivePaymentDetail has made
                            // this row tracked by dbCon.
                            AccountingDataContext.RecivePaymentDetail nrDetail = new AccountingDataContext.RecivePaymentDetail();
                            // AccDocID is still -1 here. The bank detail link is filled in after
                            // the submit below.
                            this.SaveRecivePaymentDetail(nrDetail, dbCon, _BankInsert, null, _Bank.Price,
                                itembank.Refer, _Bank.BankID, null, null, AccDocID, "", null, recivepay,
                                CurrencyID, CurrencyPrice);

                            // Submitting here gives newItem its database identity. The next line
                            // reads BankOperationDetail_ID, which would still be zero if it ran
                            // before the submit.
                            dbCon.SubmitChanges();
                            // This link is not submitted right away. It is saved by the next row's
                            // submit or by the group-level submit after the loop.
                            nrDetail.RecivePaymentDetail_BankOperationDetailID = newItem.BankOperationDetail_ID;

                            if (File.Exists(txtdeb))
                            {
                                using (StreamWriter sw = new StreamWriter(txtdeb, true))
                                {
                                    sw.WriteLine("InsertRecivePayment 177:SaveRecivePaymentDetail ذخیره در");
                                }
                            }
                        }

                        // Submitting assigns BankOperation_ID, which becomes the voucher number on
                        // the next lines.
                        dbCon.SubmitChanges();

                        // Set again after submit. The value is the same id assigned before the
                        // loop.
                        _BankInsert.BankOperation_RecivePaymentID = recivepay.RecivePayment_ID;
                        if (File.Exists(txtdeb))
                        {
                            using (StreamWriter sw = new StreamWriter(txtdeb, true))
                            {
                                sw.WriteLine("InsertRecivePayment 192:ذخیره");
                            }
                        }
                        AccountingDataContext.AccountingDocument _AccDocument1 = new AccountingDataContext.AccountingDocument();
                        // The voucher is built in memory here. Its id only exists after the submit
                        // that follows the builder call.
                        _AccDocument1.AccountingDocument_USID = SharedClassStatic.USID;
                        // The voucher's refer comes from the first row of the group. Every row in
                        // a group came from the same Refer filter, 8 or 11.
                        _AccDocument1.AccountingDocument_ReferID = grProductItem.FirstOrDefault().Refer;
                        // A non-positive document type falls back to 1.
                        _AccDocument1.AccountingDocument_DocumentType = DocumentTypeID > 0 ? DocumentTypeID : 1;
                        _AccDocument1.AccountingDocument_DateDoc = recivepay.RecivePayment_Date.Value;
                        _AccDocument1.AccountingDocument_DateSet = recivepay.RecivePayment_DateSet.Value;
                        // The voucher number points to the bank operation, not to the receipt.
                        _AccDocument1.AccountingDocument_Number = _BankInsert.BankOperation_ID;
                        // The bill number is the receipt's fish number, so every bank voucher of
                        // one receipt carries the same bill number.
                        _AccDocument1.AccountingDocument_BillNumber = recivepay.RecivePayment_FishID;
                        _AccDocument1.AccountingDocument_Recycle = false;
                        // The null-conditional chain gives null when the group's first row has a
                        // null AccDocID.
                        _AccDocument1.AccountingDocument_RecycleID = grProductItem?.FirstOrDefault()?.AccDocID;
                        if (File.Exists(txtdeb))
                        {
                            using (StreamWriter sw = new StreamWriter(txtdeb, true))
                            {
                                sw.WriteLine("InsertRecivePayment 213:ثبت سند بانکی");
                            }
                        }
                        // Card payments post against the customer's own coding. Transfers use
                        // _PrimeryFloatCoding for each person.
                        if (grProductItem.FirstOrDefault().Refer == 8)
                        {
                            _lstPerson.Clear();
                            // One person line is made per row, and all of them use the customer's
                            // coding. For example, three card rows of 100, 200 and 300 give three
                            // lines with those amounts and the rows' own descriptions.
                            foreach (var item in grProductItem)
                            {
                                var person = new Person();
                                // A customer without a coding is posted with coding 0.
                                person.Coding = (long)(_Customer.Customer_Coding != null ? _Customer.Customer_Coding : 0);
                                // All person lines share the customer id of the receipt, whatever
                                // the row says.
                                person.Customer_ID = _Customer.Customer_ID;
                                person.Description = item.Description;
                                person.Amount = item.Price;
                                _lstPerson.Add(person);
                            }
                            
                            // The bank voucher is written by InsertPayBank. Its returned IDCode is
                            // stored on the voucher once the submit has given the voucher an id.
                            AccDocIDCode = _ins.InsertPayBank(_AccDocument1, _PrimeryFloatCoding,
                            _Customer.Customer_ID, _csCodingfloatRefer, dbCon, _lstPerson,
                                _BankInsert.BankOperation_ID,
                                (long)grProductItem.Key.Coding,
                                recivepay.RecivePayment_Date.Value, recivepay.RecivePayment_DateSet.Value,
                                CurrencyID, CurrencyPrice, DocumentTypeID,
                                grProductItem.FirstOrDefault().IDCode,
                                null, recivepay.RecivePayment_Description, _Barname);
                            // Submits what the builder left pending in dbCon. Only after this can
                            // the voucher's id and its line ids be read.
                            dbCon.SubmitChanges();
                            if (File.Exists(txtdeb))
                            {
                                using (StreamWriter sw = new StreamWriter(txtdeb, true))
                                {
                                    sw.WriteLine("IDCode_PayBank 242:" );
                                }
                            }

                            // Links the bank operation to its voucher. The voucher id is only
                            // known after the submit above.
                            _BankInsert.BankOperation_AccDocumentID = _AccDocument1.AccountingDocument_ID;
                            // Saved by the submit after the pairing loop, together with the
                            // detail-line links.
                            _AccDocument1.AccountingDocument_IDCode = AccDocIDCode;

                            // The lines are read through the voucher's own collection after the
                            // submit, so their ids are real. Lines on any other coding are left
                            // out of the pairing.
                            List<AccountingDataContext.AccountingDocDetail> _lstAccDocDetails = _AccDocument1.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == _PrimeryFloatCoding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                            // Pairs each bank detail row with a voucher line by position. This
                            // relies on the voucher having exactly one line on _PrimeryFloatCoding
                            // per detail row, created in the same order as ascending
                            // AccountingDocDetail_ID. If the voucher has fewer such lines, the
                            // index goes out of range.
                            for (int i = 0; i < _BankInsert.BankOperationDetails.Count(); i++)
                            {
                                _BankInsert.BankOperationDetails[i].BankOperationDetail_AccountDocDetail_ID =
                                    _lstAccDocDetails[i].AccountingDocDetail_ID;
                            }
                            if (File.Exists(txtdeb))
                            {
                                using (StreamWriter sw = new StreamWriter(txtdeb, true))
                                {
                                    sw.WriteLine("IDCode_PayBank 258:" );
                                }
                            }

                            // Persists the detail-line links and the voucher IDCode before the
                            // message entry is built.
                            dbCon.SubmitChanges();
                            _pay = new SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting();
                            // AccountingNumber shows the builder's IDCode, while AccountingID
                            // holds the voucher row's database id. The caller gets both for each
                            // bank voucher.
                            _pay.AccountingNumber = AccDocIDCode;
                            _pay.AccountingID = _AccDocument1.AccountingDocument_ID;
                            // The message title is the localized label followed by two spaces and
                            // the bank name.
                            _pay.Title = string.Format(Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک") + "  {0}",
                                grProductItem.Key.BankName);
                            _LstPayBank.Add(_pay);
                        }
                        else if (grProductItem.FirstOrDefault().Refer == 11)
                        {
                            // The person list is cleared before refilling, because the previous
                            // group may have left card or transfer lines in it.
                            _lstPerson.Clear();
                            foreach (var item in grProductItem)
                            {
                                var person = new Person();
                                // Transfer lines are posted on _PrimeryFloatCoding for every row,
                                // while card lines use the customer's own coding.
                                person.Coding = _PrimeryFloatCoding;
                                person.Customer_ID = _Customer.Customer_ID;
                                person.Description = item.Description;
                                person.Amount = item.Price;
                                _lstPerson.Add(person);
                                if (File.Exists(txtdeb))
                                {
                                    using (StreamWriter sw = new StreamWriter(txtdeb, true))
                                    {
                                        sw.WriteLine("InsertRecivePayment 290: " );
                                    }
                                }
                            }

                            // For transfers, the voucher is written by InsertBankHavale with the
                            // group's refer (11) and the same person list.
                            AccDocIDCode = _ins.InsertBankHavale(_AccDocument1, _csCodingfloatRefer, grProductItem.FirstOrDefault().Refer,
                            _lstPerson, _BankInsert.BankOperation_ID, (long)grProductItem.Key.Coding,
                            recivepay.RecivePayment_Date.Value, recivepay.RecivePayment_DateSet.Value,
                            CurrencyID, CurrencyPrice, DocumentTypeID, dbCon, grProductItem.FirstOrDefault().IDCode, null,
                            recivepay.RecivePayment_Description);
                            // As in the card branch, this submit gives the voucher and its lines
                            // their ids before they are read below.
                            dbCon.SubmitChanges();

                            _BankInsert.BankOperation_AccDocumentID = _AccDocument1.AccountingDocument_ID;
                            _AccDocument1.AccountingDocument_IDCode = AccDocIDCode;

                            // Only lines on _PrimeryFloatCoding are kept, ordered by ascending
                            // line id, to match the detail rows one by one.
                            List<AccountingDataContext.AccountingDocDetail> _lstAccDocDetails = _AccDocument1.AccountingDocDetails.Where(w =>
                            w.AccountingDocDetail_Coding == _PrimeryFloatCoding).OrderBy(w => w.AccountingDocDetail_ID).ToList();

                            // Same positional pairing as the card-payment branch. Detail row i
                            // takes the id of the i-th voucher line on _PrimeryFloatCoding,
                            // ordered by line id, so both sequences must have the same length and
                            // order.
                            for (int i = 0; i < _BankInsert.BankOperationDetails.Count(); i++)
                            {
                                _BankInsert.BankOperationDetails[i].BankOperationDetail_AccountDocDetail_ID =
                                    _lstAccDocDetails[i].AccountingDocDetail_ID;
                            }
                            if (File.Exists(txtdeb))
                            {
                                using (StreamWriter sw = new StreamWriter(txtdeb, true))
                                {
                                    sw.WriteLine("IDCode_PayBank 309:" );
                                }
                            }

                            // Persists the detail-line links and the voucher's IDCode for this
                            // transfer group.
                            dbCon.SubmitChanges();
                            _pay = new SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting();
                            _pay.AccountingNumber = AccDocIDCode;
                            _pay.AccountingID = _AccDocument1.AccountingDocument_ID;
                            // The localized label is followed by two spaces and the group's bank
                            // name, as in the card branch.
                            _pay.Title = string.Format(Lang.ChangLanguage("Message.HavaleTransfer", "حواله به بانک") + "  {0}",
                                grProductItem.Key.BankName);
                            _LstPayBank.Add(_pay);
                            // Repeats the IDCode assignment made a few lines above. Nothing is
                            // submitted after it inside this branch.
                            _AccDocument1.AccountingDocument_IDCode = AccDocIDCode;
                        }
                    }
                }
                #endregion



                #region واریز به صندوق 
                // This voucher is created empty and attached to check performances long before its
                // header fields are filled near the end. LINQ to SQL inserts it together with the
                // first performance submit that references it, so those rows share its id.
                _AccDocument = new AccountingDataContext.AccountingDocument();
                // Except returns a set. With default reference equality only the exact bank row
                // objects are removed, so every other row stays. If cslstShowReceive defines value
                // equality, two equal non-bank rows would fold into one.
                if (_LstCustomer.Count > 0)
                {
                    // Whatever remains after removing the bank rows is cash (9), discount (10),
                    // cheque into cash box (6) or settlement (7). Any other refer is ignored by
                    // the switch.
                    _LstPay = _LstPay.Except(_LstCustomer).ToList();
                }

                if (_LstPay != null && _LstPay.Count > 0)
                {
                    foreach (var item in _LstPay)
                    {
                        // Refers not listed below, such as 12, fall through the switch and write
                        // nothing here.
                        switch (item.Refer)
                        {
                            // Cash goes into a cash box. An unknown cash box aborts with -8 after
                            // earlier sections have already been saved.
                            case 9://نقد
                                   //ثبت صندوق
                                AccountingDataContext.Cash _cash = dbCon.Cashes.Where(p => p.Cash_ID == item.CashID).FirstOrDefault();
                                if (_cash == null)
                                    return -8;

                                {
                                    // Written with refer 9 and the cash id, but with no bank
                                    // operation, cheque or performance.
                                    AccountingDataContext.RecivePaymentDetail _recivePaymentDetail =
                                    new AccountingDataContext.RecivePaymentDetail();
                                    this.SaveRecivePaymentDetail(_recivePaymentDetail, dbCon, null, null,
                                        item.Price,
                                        9, null, null, item.CashID, null, item.Description, null, recivepay,
                                        CurrencyID, CurrencyPrice);
                                }

                                itemcash = new Cashs();
                                itemcash.Amount = item.Price;
                                itemcash.Description = item.Description;
                                itemcash.CashID = item.CashID;
                                // The row's coding goes with the cash line, so the voucher can
                                // post each cash row on its own coding.
                                itemcash.Coding = item.Coding;
                                _cashs.Add(itemcash);

                                break;

                            // A discount has no cash box. It is only collected for the voucher's
                            // discount lines.
                            case 10://تخفیف
                                {
                                    // A discount detail has no cash id, bank or cheque reference,
                                    // only the amount and description.
                                    AccountingDataContext.RecivePaymentDetail _recivePaymentDetail =
                                    new AccountingDataContext.RecivePaymentDetail();
                                    this.SaveRecivePaymentDetail(_recivePaymentDetail, dbCon, null, null,
                                        item.Price,
                                        10, null, null,
                                        null,
                                        null, item.Description, null, recivepay,
                                        CurrencyID, CurrencyPrice);
                                }
                                // Discount entries carry no coding. The voucher builder decides
                                // where they post.
                                itemdiscount = new Discount();
                                itemdiscount.Amount = item.Price;
                                itemdiscount.Description = item.Description;
                                _discount.Add(itemdiscount);

                                break;

                            // Refer 6 is handled exactly like cash and also goes through the
                            // cash-box check. It is recorded with refer 6 and added to the same
                            // cash list.
                            case 6://چک
                                   //ثبت صندوق
                                AccountingDataContext.Cash _chash = dbCon.Cashes.Where(p => p.Cash_ID == item.CashID).FirstOrDefault();
                                if (_chash == null)
                                    return -8;

                                {
                                    // Recorded with refer 6 but otherwise the same as a cash row,
                                    // including the cash id.
                                    AccountingDataContext.RecivePaymentDetail _recivePaymentDetail =
                                        new AccountingDataContext.RecivePaymentDetail();
                                    this.SaveRecivePaymentDetail(_recivePaymentDetail, dbCon, null, null,
                                        item.Price,
                                        6, null, null, item.CashID, null, item.Description, null, recivepay,
                                        CurrencyID, CurrencyPrice);
                                }
                                itemcash = new Cashs();
                                itemcash.Amount = item.Price;
                                itemcash.Description = item.Description;
                                itemcash.CashID = item.CashID;
                                itemcash.Coding = item.Coding;
                                _cashs.Add(itemcash);
                                break;

                            // Settlement (7) is recorded under its own refer, but for the voucher
                            // it is added to the discount list, alongside refer 10.
                            case 7://تسویه
                                {
                                    // Refer 7 is written as a detail under its own refer, though
                                    // for the voucher it joins the discount list.
                                    AccountingDataContext.RecivePaymentDetail _recivePaymentDetail =
                                    new AccountingDataContext.RecivePaymentDetail();
                                    this.SaveRecivePaymentDetail(_recivePaymentDetail, dbCon, null, null,
                                        item.Price,
                                        7, null, null,
                                        null,
                                        null, item.Description, null, recivepay,
                                        CurrencyID, CurrencyPrice);
                                }

                                itemdiscount = new Discount();
                                itemdiscount.Amount = item.Price;
                                itemdiscount.Description = item.Description;
                                _discount.Add(itemdiscount);

                                break;

                        }

                    }
                }

                #endregion

                #region چک های مشتری
                // Customer cheques handed on in this payment. Only cheques that are not recycled
                // are used; unknown or recycled ids are skipped silently.
                if (_lstSaveCheckCustomer != null && _lstSaveCheckCustomer.Count > 0)
                {
                    // Each listed cheque is moved to state 21 with one new performance and one
                    // receipt detail. Two submits are done per cheque, so a failure partway keeps
                    // the cheques already processed.
                    foreach (var item in _lstSaveCheckCustomer)
                    {
                        SetIdSubmit idSubmit = new SetIdSubmit();
                        // Only live cheques match. A recycled or unknown id yields null and the
                        // row is skipped without any error code.
                        AccountingDataContext.Check _itemCheck = (from c in dbCon.Checks
                                                                  where c.Check_ID == item.CheckID
                                                                   && (c.Check_Recycle == null || c.Check_Recycle == false)
                                                                  select c).FirstOrDefault();
                        if (_itemCheck != null)
                        {
                            // One voucher line per cheque. The amount comes from the caller's row,
                            // not from the stored cheque amount.
                            itemasnad = new Asnad();
                            itemasnad.Amount = item.Amount;
                            itemasnad.CheckID = _itemCheck.Check_ID;
                            // Refers 26, 20 and 21 keep the caller's refer. Any other value takes
                            // the cheque's stored refer, or 0 if it has none.
                            itemasnad.ReferID = (item.ReferID != 26 && item.ReferID != 20 && item.ReferID != 21) ? _itemCheck.Check_ReferID ?? 0 : item.ReferID;
                            itemasnad.CheckNumber = item.SerialID;
                            itemasnad.Description = item.Description;
                            _asnadcustomer.Add(itemasnad);

                            // The cheque moves to state 21 and its recipient becomes this
                            // receipt's customer. The performance below records the move.
                            _itemCheck.Check_ReferID = 21;

                            // The transfer date becomes the receipt date, so it is set whatever
                            // the cheque's previous state was.
                            _itemCheck.Check_TransferDate = recivepay.RecivePayment_Date;
                            _itemCheck.Check_Recipient = recivepay.RecivePayment_CustomerID;

                            AccountingDataContext.CheckPerformance _newCheckPerform =
                                new AccountingDataContext.CheckPerformance();
                            // The cheque is linked by scalar id here, because the cheque already
                            // exists in the database.
                            _newCheckPerform.CheckPerformance_CheckID = _itemCheck.Check_ID;
                            _newCheckPerform.AccountingDocument = _AccDocument;
                            _newCheckPerform.CheckPerformance_ReferID = 21;
                            _newCheckPerform.CheckPerformance_PerformanceDate = recivepay.RecivePayment_Date;
                            _newCheckPerform.CheckPerformance_DateSet = recivepay.RecivePayment_DateSet;
                            _newCheckPerform.CheckPerformance_USID = SharedClassStatic.USID;
                            _newCheckPerform.CheckPerformance_Recycle = false;
                            _newCheckPerform.CheckPerformance_CustomerID = recivepay.RecivePayment_CustomerID;
                            // A positive OrderID from the caller is kept. Otherwise the next order
                            // is computed for this cheque.
                            _newCheckPerform.CheckPerformance_OrderID = item.OrderID > 0 ? item.OrderID : GetOrderIDPerformance(dbCon, null, _itemCheck.Check_ID);
                            if (File.Exists(txtdeb))
                            {
                                using (StreamWriter sw = new StreamWriter(txtdeb, true))
                                {
                                    sw.WriteLine("IDCode_PayBank 481:چک های مشتری" );
                                }
                            }
                            dbCon.CheckPerformances.InsertOnSubmit(_newCheckPerform);
                            // The performance must be submitted first, so its CheckPerformance_ID
                            // can be stored on the receipt detail.
                            dbCon.SubmitChanges();

                            // Written with refer 21, the cheque id and the new performance id, so
                            // the receipt detail points to this exact step.
                            AccountingDataContext.RecivePaymentDetail _recivePaymentDetail = new AccountingDataContext.RecivePaymentDetail();
                            this.SaveRecivePaymentDetail(_recivePaymentDetail, dbCon, null, _itemCheck, item.Amount, 21,
                                null, _itemCheck.Check_ID, null, null, null, _newCheckPerform.CheckPerformance_ID, recivepay,
                                CurrencyID, CurrencyPrice);
                            if (File.Exists(txtdeb))
                            {
                                using (StreamWriter sw = new StreamWriter(txtdeb, true))
                                {
                                    sw.WriteLine("IDCode_PayBank 488:recivedetail " );
                                }
                            }
                            // Persists the detail row before the next cheque is handled.
                            dbCon.SubmitChanges();
                        }
                    }
                }
                #endregion

                #region چک واگذار به سامانه
                int CheckPerformanceFromCheckAddBankID = 0;
                // Owner cheques (issued by the business). The list may be empty but must not be
                // null here; the referId 4 branch later reads its Count without a null check.
                if (_lstSaveCheckOwner != null)
                {
                    // Each owner cheque is handled by one of two paths. Refers 27 and 24 start
                    // from the stored cheque; any other refer builds a new cheque row. The blocks
                    // after that decide which performances and details are written.
                    foreach (var item in _lstSaveCheckOwner)
                    {
                        // This lookup only serves the state-24 test below. The cheque that is
                        // actually updated is looked up again in the 27/24 branch.
                        AccountingDataContext.Check _itemCheckFound = (from c in dbCon.Checks
                                                                  where c.Check_ID == item.CheckID
                                                                   && (c.Check_Recycle == null || c.Check_Recycle == false)
                                                                  select c).FirstOrDefault();

                        // On a new save, a cheque already in state 24 aborts the whole call with
                        // -8. During an edit the cheque is reprocessed instead.
                        if (_itemCheckFound != null && _itemCheckFound.Check_ReferID == 24 && IsEdit == false)
                        {
                              // The validation's return value is not read. The -8 exit follows
                              // whenever the condition above holds.
                              SharedDLL.fld_Control.fld_OnDemandControl.ControlValidation.is_Check_alive(_itemCheckFound);
                            return -8;
                        }

                        SetIdSubmit idSubmitCheck = new SetIdSubmit();
                        // A fresh cheque object is made for every row. In the 27/24 branch it is
                        // replaced by the stored cheque; in the other branch it is filled and
                        // saved through the performance that references it.
                        AccountingDataContext.Check _itemCheck = new AccountingDataContext.Check();
                        // Holds the 22 performance written in the non-edit 27/24 branch, so the
                        // later branch can put its id on the receipt detail.
                        AccountingDataContext.CheckPerformance _itemCheckPerformance = new AccountingDataContext.CheckPerformance();
                        // Reset to false for every cheque. Only the non-edit path inside the 27/24
                        // branch sets it to true.
                        bool HasPerformanceCheck = false;
                        // The live, non-recycled history of this cheque. It decides the cheque's
                        // new state and which branch below writes performances.
                        var LstCheckPer = dbCon.CheckPerformances.Where(w => w.CheckPerformance_CheckID == item.CheckID && (w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)).ToList();
                        //چک در وضعیت عادی
                        if (item.ReferID == 27 || item.ReferID == 24)
                        {
                            // Refers 27 and 24 start from the stored cheque. A missing cheque
                            // leaves _itemCheck null for the checks further down.
                            _itemCheck = (dbCon.Checks.Where(w => w.Check_ID == (item.CheckID))).FirstOrDefault();
                            // If the cheque id is unknown, nothing is written here. When the
                            // cheque also has no live history, the first-step block below builds a
                            // performance on a null cheque and reads its id, which throws and ends
                            // the call with -1.
                            if (_itemCheck != null)
                            {
                                // The edit path recycles the stored cheque and copies its history
                                // onto a new row. The non-edit path updates the stored cheque in
                                // place and adds one 22 step.
                                if (IsEdit == true)
                                {
                                    // Editing never updates the stored cheque in place. The old
                                    // row and its live performances are recycled, and a new cheque
                                    // row carries the edited values.
                                    AccountingDataContext.Check _itemCheckedit = new AccountingDataContext.Check();
                                    // The copy takes bank, serial, branch, amount and calendar
                                    // date from the caller's row, not from the stored cheque.
                                    // Delivery, recovery and return dates are cleared.
                                    _itemCheckedit.Check_AllBankID = item.BankID;
                                    // The new state is the refer of the latest live performance by
                                    // id, or 22 when the cheque has no live history.
                                    _itemCheckedit.Check_ReferID = LstCheckPer.Count == 0 ? 22 : LstCheckPer.OrderByDescending(w => w.CheckPerformance_ID).Select(w => w.CheckPerformance_ReferID).FirstOrDefault();
                                    _itemCheckedit.Check_Recycle = false;
                                    _itemCheckedit.Check_RowID = (item.Row).ToString();
                                    _itemCheckedit.Check_SerialID = item.SerialID;
                                    _itemCheckedit.Check_CustomerID = recivepay.RecivePayment_CustomerID;
                                    _itemCheckedit.Check_Recipient = recivepay.RecivePayment_CustomerID;
                                    _itemCheckedit.Check_checking = item.Checking;
                                    _itemCheckedit.Check_BranchName = item.Branch;
                                    _itemCheckedit.Check_Description = item.Description;
                                    _itemCheckedit.Check_Amount = item.Amount;
                                    _itemCheckedit.Check_DeliveryDate = null;
                                    _itemCheckedit.Check_CalendarDate = item.DateClandar;
                                    _itemCheckedit.Check_RecoveryDate = null;
                                    _itemCheckedit.Check_ReturnsDate = null;
                                    _itemCheckedit.Check_TransferDate = recivepay.RecivePayment_Date;
                                    _itemCheckedit.Check_USID = SharedClassStatic.USID;
                                    _itemCheckedit.Check_DateSet = recivepay.RecivePayment_DateSet;
                                    _itemCheckedit.Check_CurrencyID = CurrencyID;
                                    _itemCheckedit.Check_CurrencyPrice = CurrencyPrice;
                                    // The new row keeps a reference to the caller's CheckID2 value
                                    // in Check_OldID.
                                    _itemCheckedit.Check_OldID = item.CheckID2;

                                    // Same filter as LstCheckPer, read again. Both queries run
                                    // through dbCon, so they return the same tracked performance
                                    // objects for this cheque.
                                    var PerCheckPerformance = dbCon.CheckPerformances.Where(w => w.CheckPerformance_CheckID == _itemCheck.Check_ID && (w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)).ToList();
                                    _itemCheck.Check_Recycle = true;
                                    _itemCheck.Check_RecycleDateSet = DateTime.Now;
                                    _itemCheck.Check_RecycleUSID = SharedClassStatic.USID;
                                    // Max over an empty history gives null. No performance then
                                    // matches maxOrderID, and the loop below does nothing.
                                    int? maxOrderID = PerCheckPerformance.Max(p => p.CheckPerformance_OrderID);
                                    // Every live step is recycled and replaced by a copy on the
                                    // new cheque row, so the history moves to the new row one step
                                    // at a time.
                                    foreach (var itemperform in PerCheckPerformance)
                                    {
                                        itemperform.CheckPerformance_Recycle = true;
                                        itemperform.CheckPerformance_RecycleDateSet = DateTime.Now;
                                        itemperform.CheckPerformance_RecycleUSID = SharedClassStatic.USID;

                                        AccountingDataContext.CheckPerformance _newCheckPerform = new AccountingDataContext.CheckPerformance();
                                        _newCheckPerform.Check = _itemCheckedit;
                                        _newCheckPerform.CheckPerformance_ReferID = itemperform.CheckPerformance_ReferID;
                                        _newCheckPerform.CheckPerformance_BankID = itemperform.CheckPerformance_BankID;
                                        // EditID points each copy at the step it replaces. For
                                        // example, a step with id 40 is recycled and its copy gets
                                        // EditID 40.
                                        _newCheckPerform.CheckPerformance_EditID = itemperform.CheckPerformance_ID;

                                        // Only the newest step, and only if it is a 22, is
                                        // re-pointed to this receipt's voucher, date and customer.
                                        // Older steps keep their original voucher, date and
                                        // customer.
                                        bool isLastAsset = itemperform.CheckPerformance_ReferID == 22 && itemperform.CheckPerformance_OrderID == maxOrderID;
                                        _newCheckPerform.AccountingDocument = isLastAsset ? _AccDocument : itemperform.AccountingDocument;
                                        _newCheckPerform.CheckPerformance_PerformanceDate = isLastAsset ? recivepay.RecivePayment_Date : itemperform.CheckPerformance_PerformanceDate;
                                        // The entry date of every copy becomes the receipt's
                                        // DateSet, even for the older steps that keep their
                                        // performance date.
                                        _newCheckPerform.CheckPerformance_DateSet = recivepay.RecivePayment_DateSet;
                                        _newCheckPerform.CheckPerformance_USID = SharedClassStatic.USID;
                                        _newCheckPerform.CheckPerformance_Recycle = false;
                                        _newCheckPerform.CheckPerformance_CustomerID = isLastAsset ? recivepay.RecivePayment_CustomerID : itemperform.CheckPerformance_CustomerID;
                                        // The original OrderID is kept, so the copied history
                                        // keeps the same order on the new row.
                                        _newCheckPerform.CheckPerformance_OrderID = itemperform.CheckPerformance_OrderID;

                                        dbCon.CheckPerformances.InsertOnSubmit(_newCheckPerform);
                                        // The first submit in this loop also inserts
                                        // _itemCheckedit through the navigation property, so its
                                        // Check_ID is set when the detail below reads it.
                                        dbCon.SubmitChanges();

                                        // A receipt detail and voucher line are written only for
                                        // the newest step, when its refer is 22 or 27. Earlier
                                        // steps are copied without new postings.
                                        if ((_newCheckPerform.CheckPerformance_ReferID == 22 || _newCheckPerform.CheckPerformance_ReferID == 27)
                                            && itemperform.CheckPerformance_OrderID == maxOrderID)
                                        {
                                            AccountingDataContext.RecivePaymentDetail _recivePaymentDetail = new AccountingDataContext.RecivePaymentDetail();
                                            // The detail is recorded with refer 22 even when the
                                            // copied newest step is 27. The amount comes from the
                                            // caller's row.
                                            this.SaveRecivePaymentDetail(_recivePaymentDetail, dbCon, null, _itemCheckedit, item.Amount, 22,
                                                null, _itemCheckedit.Check_ID,
                                                 null, null, null, _newCheckPerform.CheckPerformance_ID,
                                        recivepay, CurrencyID, CurrencyPrice);
                                            dbCon.SubmitChanges();

                                            //ثبت چک در بخش اسناد
                                            itemasnad = new Asnad();
                                            // The voucher line uses the caller's refer, 27 or 24,
                                            // not the refer of the copied step.
                                            itemasnad.Amount = item.Amount;
                                            itemasnad.CheckID = _itemCheckedit.Check_ID;
                                            itemasnad.CheckNumber = item.SerialID;
                                            itemasnad.Description = "";
                                            itemasnad.ReferID = item.ReferID;
                                            _asnad.Add(itemasnad);
                                        }
                                        else if (itemperform.CheckPerformance_ReferID == 24)
                                        {
                                            // For a step in state 24, the bank operation detail
                                            // that references this cheque is moved to the new
                                            // cheque row so it stays linked.
                                            AccountingDataContext.BankOperationDetail BankOperationDetail = dbCon.BankOperationDetails.Where(w => (w.BankOperation.BankOperation_Recycle == null || w.BankOperation.BankOperation_Recycle == false) && w.BankOperationDetail_checkID == item.CheckID).FirstOrDefault();
                                            if (BankOperationDetail != null)
                                            {
                                                BankOperationDetail.Check = _itemCheckedit;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Marks that a 22 performance was written here. This decides
                                    // which of the branches below adds the receipt detail.
                                    HasPerformanceCheck = true;
                                    // On a new save the cheque becomes state 22. When editing it
                                    // keeps its state.
                                    _itemCheck.Check_ReferID = IsEdit == false ? 22 : _itemCheck.Check_ReferID;
                                    // On a new save the cheque's recipient and transfer date now
                                    // point to this receipt.
                                    _itemCheck.Check_Recipient = recivepay.RecivePayment_CustomerID;
                                    _itemCheck.Check_TransferDate = recivepay.RecivePayment_Date;
                                    AccountingDataContext.CheckPerformance _newCheckPerform = new AccountingDataContext.CheckPerformance();
                                    _newCheckPerform.Check = _itemCheck;
                                    _newCheckPerform.AccountingDocument = _AccDocument;
                                    // The added step is always refer 22, whether the caller's row
                                    // said 27 or 24.
                                    _newCheckPerform.CheckPerformance_ReferID = 22;
                                    _newCheckPerform.CheckPerformance_PerformanceDate = recivepay.RecivePayment_Date;
                                    _newCheckPerform.CheckPerformance_DateSet = recivepay.RecivePayment_DateSet;
                                    _newCheckPerform.CheckPerformance_USID = SharedClassStatic.USID;
                                    _newCheckPerform.CheckPerformance_Recycle = false;
                                    _newCheckPerform.CheckPerformance_CustomerID = recivepay.RecivePayment_CustomerID;
                                    _newCheckPerform.CheckPerformance_BankID = item.BankID;
                                    // The order is computed from the stored cheque's id, so the
                                    // new step comes after its existing history.
                                    _newCheckPerform.CheckPerformance_OrderID = GetOrderIDPerformance(dbCon, null, _itemCheck.Check_ID);
                                    dbCon.CheckPerformances.InsertOnSubmit(_newCheckPerform);
                                    // Submitted right away, because the later receipt detail needs
                                    // this step's CheckPerformance_ID.
                                    dbCon.SubmitChanges();
                                    _itemCheckPerformance = _newCheckPerform;
                                }
                            }
                        }
                        else //چک برگشتی
                        {
                            // For any refer other than 27 or 24, _itemCheck is the new, unsaved
                            // cheque created above. It is filled from the caller's row and
                            // inserted through the performance that references it.
                            _itemCheck.Check_AllBankID = item.BankID;
                            // The new row's state follows the latest live step of the caller's
                            // CheckID, by performance id. For example, live steps 5 (refer 22) and
                            // 9 (refer 26) give state 26. With no live steps the state is 22.
                            _itemCheck.Check_ReferID = LstCheckPer.Count == 0 ? 22 : LstCheckPer.OrderByDescending(w => w.CheckPerformance_ID).Select(w => w.CheckPerformance_ReferID).FirstOrDefault();
                            _itemCheck.Check_Recycle = false;
                            _itemCheck.Check_RowID = (item.Row).ToString();
                            _itemCheck.Check_SerialID = item.SerialID;
                            _itemCheck.Check_CustomerID = recivepay.RecivePayment_CustomerID;
                            _itemCheck.Check_Recipient = recivepay.RecivePayment_CustomerID;
                            _itemCheck.Check_checking = item.Checking;
                            _itemCheck.Check_BranchName = item.Branch;
                            _itemCheck.Check_Description = item.Description;
                            _itemCheck.Check_Amount = item.Amount;
                            _itemCheck.Check_DeliveryDate = null;
                            _itemCheck.Check_CalendarDate = item.DateClandar;
                            _itemCheck.Check_RecoveryDate = null;
                            _itemCheck.Check_ReturnsDate = null;
                            _itemCheck.Check_TransferDate = recivepay.RecivePayment_Date;
                            // Check_OldID keeps the caller's CheckID2 value, as in the edit copy
                            // above.
                            _itemCheck.Check_OldID = item.CheckID2;
                            _itemCheck.Check_USID = SharedClassStatic.USID;
                            _itemCheck.Check_DateSet = recivepay.RecivePayment_DateSet;
                            _itemCheck.Check_CurrencyID = CurrencyID;
                            // The currency id and rate come from the method's arguments.
                            // CurrencyPrice may already have been changed from 0 to 1 in the bank
                            // section.
                            _itemCheck.Check_CurrencyPrice = CurrencyPrice;
                        }
                        // A cheque with no live history that received no performance above gets
                        // its first step here, as state 22, along with a receipt detail and a
                        // voucher line.
                        if (LstCheckPer.Count == 0 && HasPerformanceCheck == false)
                        {
                            // The first step of a cheque with no live history is added here. This
                            // covers both a stored 27/24 cheque being edited and a new cheque
                            // built in the other branch.
                            AccountingDataContext.CheckPerformance _newCheckPerform = new AccountingDataContext.CheckPerformance();
                            _newCheckPerform.Check = _itemCheck;
                            _newCheckPerform.AccountingDocument = _AccDocument;
                            _newCheckPerform.CheckPerformance_ReferID = 22;
                            _newCheckPerform.CheckPerformance_PerformanceDate = recivepay.RecivePayment_Date;
                            _newCheckPerform.CheckPerformance_DateSet = recivepay.RecivePayment_DateSet;
                            _newCheckPerform.CheckPerformance_USID = SharedClassStatic.USID;
                            _newCheckPerform.CheckPerformance_Recycle = false;
                            _newCheckPerform.CheckPerformance_CustomerID = recivepay.RecivePayment_CustomerID;
                            _newCheckPerform.CheckPerformance_BankID = item.BankID;
                            _newCheckPerform.CheckPerformance_OrderID = GetOrderIDPerformance(dbCon, null, _itemCheck.Check_ID);
                            dbCon.CheckPerformances.InsertOnSubmit(_newCheckPerform);
                            // This submit also inserts a new cheque through the navigation
                            // property, so _itemCheck.Check_ID holds its database id when the
                            // detail is saved next.
                            dbCon.SubmitChanges();
                            AccountingDataContext.RecivePaymentDetail _recivePaymentDetail = new AccountingDataContext.RecivePaymentDetail();
                            this.SaveRecivePaymentDetail(_recivePaymentDetail, dbCon, null, _itemCheck, item.Amount,
                                22,
                                null, _itemCheck.Check_ID,
                                 null, null, null, _newCheckPerform.CheckPerformance_ID, recivepay,
                                CurrencyID, CurrencyPrice);
                            // Persists the receipt detail before the voucher line is collected.
                            dbCon.SubmitChanges();
                            //ثبت چک در بخش اسناد
                            itemasnad = new Asnad();
                            itemasnad.Amount = item.Amount;
                            itemasnad.CheckID = _itemCheck.Check_ID;
                            itemasnad.CheckNumber = item.SerialID;
                            itemasnad.Description = "";
                            itemasnad.ReferID = item.ReferID;
                            _asnad.Add(itemasnad);
                        }
                        else if ((HasPerformanceCheck == false && IsEdit == false) || (IsEdit == true && item.ReferID != 27 && item.ReferID != 24))
                        {
                            // History is rebuilt only while the cheque has never reached 24 or 27.
                            // After either of those, its steps are left unchanged.
                            if (LstCheckPer.Any(w => w.CheckPerformance_ReferID == 24 || w.CheckPerformance_ReferID == 27) == false)
                            {
                                // Each live 22 step is recycled and replaced by a copy. The copy
                                // links back through EditID and is re-pointed to this receipt.
                                foreach (var itemperform in LstCheckPer.Where(w => w.CheckPerformance_ReferID == 22))
                                {
                                    itemperform.CheckPerformance_Recycle = true;
                                    itemperform.CheckPerformance_RecycleDateSet = DateTime.Now;
                                    itemperform.CheckPerformance_RecycleUSID = SharedClassStatic.USID;

                                    AccountingDataContext.CheckPerformance _newCheckPerform = new AccountingDataContext.CheckPerformance();
                                    // The copies are attached to _itemCheck, which in this branch
                                    // is the cheque row built from the caller's data.
                                    _newCheckPerform.Check = _itemCheck;
                                    // Overwritten a few lines below by the same choice as the 22
                                    // check, so for non-22 steps the original voucher is kept.
                                    _newCheckPerform.AccountingDocument = _AccDocument;
                                    _newCheckPerform.CheckPerformance_ReferID = itemperform.CheckPerformance_ReferID;
                                    _newCheckPerform.CheckPerformance_PerformanceDate = itemperform.CheckPerformance_ReferID == 22 ? recivepay.RecivePayment_Date : itemperform.CheckPerformance_PerformanceDate;
                                    _newCheckPerform.CheckPerformance_DateSet = recivepay.RecivePayment_DateSet;
                                    _newCheckPerform.CheckPerformance_USID = SharedClassStatic.USID;
                                    _newCheckPerform.AccountingDocument = itemperform.CheckPerformance_ReferID == 22 ? _AccDocument : itemperform.AccountingDocument;
                                    _newCheckPerform.CheckPerformance_Recycle = false;
                                    _newCheckPerform.CheckPerformance_CustomerID =
                                        (itemperform.CheckPerformance_ReferID == 22) ? recivepay.RecivePayment_CustomerID : itemperform.CheckPerformance_CustomerID;
                                    // Bank, order and EditID come from the step being replaced, so
                                    // the copy sits in the same place in the history.
                                    _newCheckPerform.CheckPerformance_BankID = itemperform.CheckPerformance_BankID;
                                    _newCheckPerform.CheckPerformance_OrderID = itemperform.CheckPerformance_OrderID;
                                    _newCheckPerform.CheckPerformance_EditID = itemperform.CheckPerformance_ID;
                                    dbCon.CheckPerformances.InsertOnSubmit(_newCheckPerform);
                                    // Submitted per copy, so the detail below can read the copy's
                                    // CheckPerformance_ID.
                                    dbCon.SubmitChanges();

                                    if (itemperform.CheckPerformance_ReferID == 22)
                                    {
                                        AccountingDataContext.RecivePaymentDetail _recivePaymentDetail2 = new AccountingDataContext.RecivePaymentDetail();
                                        // One receipt detail and one voucher line are added for
                                        // each replaced 22 step. A cheque with two live 22 steps
                                        // therefore adds two details and two voucher lines of the
                                        // row amount.
                                        this.SaveRecivePaymentDetail(_recivePaymentDetail2, dbCon, null, _itemCheck, item.Amount,
                                            22,
                                            null, _itemCheck.Check_ID,
                                             null, null, null, _newCheckPerform.CheckPerformance_ID, recivepay,
                                            CurrencyID, CurrencyPrice);
                                        dbCon.SubmitChanges();

                                        //ثبت چک در بخش اسناد
                                        itemasnad = new Asnad();
                                        itemasnad.Amount = item.Amount;
                                        itemasnad.CheckID = _itemCheck.Check_ID;
                                        itemasnad.CheckNumber = item.SerialID;
                                        itemasnad.Description = "";
                                        itemasnad.ReferID = item.ReferID;
                                        _asnad.Add(itemasnad);
                                    }
                                }
                            }
                        }
                        else if (HasPerformanceCheck == true && IsEdit == false)
                        {
                            AccountingDataContext.RecivePaymentDetail _recivePaymentDetail2 = new AccountingDataContext.RecivePaymentDetail();
                            // The detail points to the stored cheque and to the 22 step written in
                            // the non-edit branch.
                            this.SaveRecivePaymentDetail(_recivePaymentDetail2, dbCon, null, _itemCheck, item.Amount,
                                22,
                                null, _itemCheck.Check_ID,
                                 null, null, null, _itemCheckPerformance.CheckPerformance_ID,
                                recivepay, CurrencyID, CurrencyPrice);
                            dbCon.SubmitChanges();
                            //ثبت چک در بخش اسناد
                            itemasnad = new Asnad();
                            itemasnad.Amount = item.Amount;
                            itemasnad.CheckID = _itemCheck.Check_ID;
                            itemasnad.CheckNumber = item.SerialID;
                            itemasnad.Description = "";
                            itemasnad.ReferID = item.ReferID;
                            _asnad.Add(itemasnad);
                        }
                    }
                }
                #endregion

                #region چک بازگشتی
                // Declared outside the loop, so its value carries over to the next owner cheque
                // when that cheque has no live history.
                int? CheckOwner = null;
                // Every loop in this region submits per cheque or per step, so the cheques
                // processed before a failure stay saved.
                if (_LstSaveCheckRecive != null)
                {
                    // Received cheques are sorted by refer. Refer 0 or 20 are new own cheques. 27
                    // is asset. 26 with Row 1000 is a returned cheque. 23, 25, 21, and 26 with any
                    // other Row are edits of existing history. 126 and 127 are their own groups.
                    var _lstCheckOwner = _LstSaveCheckRecive.Where(w => (w.ReferID == 0 || w.ReferID == 20)).ToList();
                    var _lstCheckAsset = _LstSaveCheckRecive.Where(w => (w.ReferID == 27)).ToList();
                    // Row 1000 is the marker that separates a returned cheque (a new 26 step) from
                    // an edited 26 row in the history list.
                    var _lstCheckRetuned = _LstSaveCheckRecive.Where(w => (w.ReferID == 26 && w.Row == 1000)).ToList();
                    var _lstPayRecive = _LstSaveCheckRecive.Where(w => (w.ReferID == 23 || w.ReferID == 25 || w.ReferID == 21 || (w.ReferID == 26 && w.Row != 1000))).ToList();
                    var _lstCheckSinhouToPayRecive = _LstSaveCheckRecive.Where(w => (w.ReferID == 126)).ToList();
                    var _lstCheckBackAsset = _LstSaveCheckRecive.Where(w => (w.ReferID == 127)).ToList();

                    // Refer 126 and 127 each add a single performance with their own refer. No
                    // receipt detail or voucher line is written for them.
                    foreach (var item in _lstCheckSinhouToPayRecive)
                    {
                        // No recycle filter is applied here, unlike the asset and return loops. An
                        // unknown id gives null, the next field read throws, and the call ends
                        // with -1.
                        AccountingDataContext.Check _itemCheck = (from w in dbCon.Checks
                                                                  where w.Check_ID == item.CheckID
                                                                  select w).FirstOrDefault();

                        // A new Check object carrying the existing cheque id. It is attached only
                        // through the performance's navigation property below.
                        AccountingDataContext.Check _itemCheckUpdate = new AccountingDataContext.Check();
                        _itemCheckUpdate.Check_AllBankID = item.BankID;
                        // The state comes from the caller's row, which is always 126 in this loop.
                        _itemCheckUpdate.Check_ReferID = item.ReferID;
                        _itemCheckUpdate.Check_Recycle = false;
                        // A null RowID is stored as an empty string.
                        _itemCheckUpdate.Check_RowID = item.RowID != null ? (item.RowID).ToString() : "";
                        _itemCheckUpdate.Check_SerialID = item.SerialID;
                        _itemCheckUpdate.Check_CustomerID = recivepay.RecivePayment_CustomerID;
                        // Recipient, amount, recovery, transfer and return dates are carried over
                        // from the stored cheque. The caller's row supplies the rest.
                        _itemCheckUpdate.Check_Recipient = _itemCheck.Check_Recipient;
                        _itemCheckUpdate.Check_checking = item.checking;
                        _itemCheckUpdate.Check_BranchName = item.BranchName;
                        _itemCheckUpdate.Check_Description = item.Description;
                        _itemCheckUpdate.Check_Amount = _itemCheck.Check_Amount;
                        // The delivery date becomes the receipt date. The other dates are copied
                        // from the stored cheque.
                        _itemCheckUpdate.Check_DeliveryDate = recivepay.RecivePayment_Date;
                        _itemCheckUpdate.Check_RecoveryDate = _itemCheck.Check_RecoveryDate;
                        _itemCheckUpdate.Check_CalendarDate = item.CalendarDate;
                        _itemCheckUpdate.Check_ID = item.CheckID;
                        _itemCheckUpdate.Check_TransferDate = _itemCheck.Check_TransferDate;
                        _itemCheckUpdate.Check_ReturnsDate = _itemCheck.Check_ReturnsDate;
                        _itemCheckUpdate.Check_USID = SharedClassStatic.USID;
                        _itemCheckUpdate.Check_DateSet = recivepay.RecivePayment_DateSet;
                        _itemCheckUpdate.Check_CurrencyID = CurrencyID;
                        _itemCheckUpdate.Check_CurrencyPrice = CurrencyPrice;
                        _itemCheckUpdate.Check_CustomerCode = item.Check_CustomerCode;
                        AccountingDataContext.CheckPerformance _newCheckPerform = new AccountingDataContext.CheckPerformance();
                        _newCheckPerform.Check = _itemCheckUpdate;
                        _newCheckPerform.AccountingDocument = _AccDocument;
                        // The step's refer is fixed at 126 to match this group.
                        _newCheckPerform.CheckPerformance_ReferID = 126;
                        _newCheckPerform.CheckPerformance_EditID = null;
                        _newCheckPerform.CheckPerformance_PerformanceDate = recivepay.RecivePayment_Date;
                        _newCheckPerform.CheckPerformance_DateSet = recivepay.RecivePayment_DateSet;
                        _newCheckPerform.CheckPerformance_USID = SharedClassStatic.USID;
                        _newCheckPerform.CheckPerformance_Recycle = false;
                        _newCheckPerform.CheckPerformance_CustomerID = recivepay.RecivePayment_CustomerID;
                        _newCheckPerform.CheckPerformance_BankID = item.BankID;
                        // Order is computed from the check id, which is copied from the caller's
                        // row.
                        _newCheckPerform.CheckPerformance_OrderID = GetOrderIDPerformance(dbCon, null, _itemCheckUpdate.Check_ID);
                        dbCon.CheckPerformances.InsertOnSubmit(_newCheckPerform);
                        dbCon.SubmitChanges();
                    }
                    // Same steps as the 126 loop, but the added step is refer 127.
                    foreach (var item in _lstCheckBackAsset)
                    {
                        AccountingDataContext.Check _itemCheck = (from w in dbCon.Checks
                                                                  where w.Check_ID == item.CheckID
                                                                  select w).FirstOrDefault();

                        AccountingDataContext.Check _itemCheckUpdate = new AccountingDataContext.Check();
                        _itemCheckUpdate.Check_AllBankID = item.BankID;
                        _itemCheckUpdate.Check_ReferID = item.ReferID;
                        _itemCheckUpdate.Check_Recycle = false;
                        _itemCheckUpdate.Check_RowID = item.RowID != null ? (item.RowID).ToString() : "";
                        _itemCheckUpdate.Check_SerialID = item.SerialID;
                        _itemCheckUpdate.Check_CustomerID = recivepay.RecivePayment_CustomerID;
                        _itemCheckUpdate.Check_Recipient = _itemCheck.Check_Recipient;
                        _itemCheckUpdate.Check_checking = item.checking;
                        _itemCheckUpdate.Check_BranchName = item.BranchName;
                        _itemCheckUpdate.Check_Description = item.Description;
                        _itemCheckUpdate.Check_Amount = _itemCheck.Check_Amount;
                        _itemCheckUpdate.Check_DeliveryDate = recivepay.RecivePayment_Date;
                        _itemCheckUpdate.Check_RecoveryDate = _itemCheck.Check_RecoveryDate;
                        _itemCheckUpdate.Check_CalendarDate = item.CalendarDate;
                        _itemCheckUpdate.Check_ID = item.CheckID;
                        _itemCheckUpdate.Check_TransferDate = _itemCheck.Check_TransferDate;
                        _itemCheckUpdate.Check_ReturnsDate = _itemCheck.Check_ReturnsDate;
                        _itemCheckUpdate.Check_USID = SharedClassStatic.USID;
                        _itemCheckUpdate.Check_DateSet = recivepay.RecivePayment_DateSet;
                        _itemCheckUpdate.Check_CurrencyID = CurrencyID;
                        _itemCheckUpdate.Check_CurrencyPrice = CurrencyPrice;
                        _itemCheckUpdate.Check_CustomerCode = item.Check_CustomerCode;
                        AccountingDataContext.CheckPerformance _newCheckPerform = new AccountingDataContext.CheckPerformance();
                        _newCheckPerform.Check = _itemCheckUpdate;
                        _newCheckPerform.AccountingDocument = _AccDocument;
                        // The step's refer is fixed at 127 to match this group.
                        _newCheckPerform.CheckPerformance_ReferID = 127;
                        _newCheckPerform.CheckPerformance_EditID = null;
                        _newCheckPerform.CheckPerformance_PerformanceDate = recivepay.RecivePayment_Date;
                        _newCheckPerform.CheckPerformance_DateSet = recivepay.RecivePayment_DateSet;
                        _newCheckPerform.CheckPerformance_USID = SharedClassStatic.USID;
                        _newCheckPerform.CheckPerformance_Recycle = false;
                        _newCheckPerform.CheckPerformance_CustomerID = recivepay.RecivePayment_CustomerID;
                        _newCheckPerform.CheckPerformance_BankID = item.BankID;
                        _newCheckPerform.CheckPerformance_OrderID = GetOrderIDPerformance(dbCon, null, _itemCheckUpdate.Check_ID);
                        dbCon.CheckPerformances.InsertOnSubmit(_newCheckPerform);
                        dbCon.SubmitChanges();
                    }
                    // Edits of an existing cheque. Every live step is recycled and copied onto the
                    // updated cheque row. Only a 20 step is re-pointed to this receipt.
                    foreach (var item in _lstPayRecive)
                    {
                        // No recycle filter is applied. The stored cheque only supplies the
                        // recipient, amount and dates that carry over.
                        AccountingDataContext.Check _AccCheck = (from w in dbCon.Checks
                                                                 where w.Check_ID == item.CheckID
                                                                 select w).FirstOrDefault();
                        // The live history is read before any step is recycled, so every step that
                        // is live now gets exactly one copy.
                        var LstCheckPer = dbCon.CheckPerformances.Where(w => w.CheckPerformance_CheckID == item.CheckID && (w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)).ToList();

                        AccountingDataContext.Check _itemCheckUpdate = new AccountingDataContext.Check();
                        _itemCheckUpdate.Check_AllBankID = item.BankID;
                        // The updated row takes the caller's refer (23, 25, 21 or 26) as its
                        // state.
                        _itemCheckUpdate.Check_ReferID = item.ReferID;
                        _itemCheckUpdate.Check_Recycle = false;
                        _itemCheckUpdate.Check_RowID = item.RowID != null ? (item.RowID).ToString() : "";
                        _itemCheckUpdate.Check_SerialID = item.SerialID;
                        _itemCheckUpdate.Check_CustomerID = recivepay.RecivePayment_CustomerID;
                        _itemCheckUpdate.Check_Recipient = _AccCheck.Check_Recipient;
                        _itemCheckUpdate.Check_checking = item.checking;
                        _itemCheckUpdate.Check_BranchName = item.BranchName;
                        _itemCheckUpdate.Check_Description = item.Description;
                        _itemCheckUpdate.Check_Amount = _AccCheck.Check_Amount;
                        _itemCheckUpdate.Check_DeliveryDate = recivepay.RecivePayment_Date;
                        _itemCheckUpdate.Check_RecoveryDate = _AccCheck.Check_RecoveryDate;
                        _itemCheckUpdate.Check_CalendarDate = item.CalendarDate;
                        _itemCheckUpdate.Check_ID = item.CheckID;
                        _itemCheckUpdate.Check_TransferDate = _AccCheck.Check_TransferDate;
                        _itemCheckUpdate.Check_ReturnsDate = _AccCheck.Check_ReturnsDate;
                        _itemCheckUpdate.Check_USID = SharedClassStatic.USID;
                        _itemCheckUpdate.Check_DateSet = recivepay.RecivePayment_DateSet;
                        _itemCheckUpdate.Check_CurrencyID = CurrencyID;
                        _itemCheckUpdate.Check_CurrencyPrice = CurrencyPrice;
                        _itemCheckUpdate.Check_CustomerCode = item.Check_CustomerCode;

                        // Each pass recycles one step, inserts its copy and then fixes the records
                        // that pointed to the old step, according to that step's refer.
                        foreach (var itemperform in LstCheckPer)
                        {
                            itemperform.CheckPerformance_Recycle = true;
                            itemperform.CheckPerformance_RecycleDateSet = DateTime.Now;
                            itemperform.CheckPerformance_RecycleUSID = SharedClassStatic.USID;

                            AccountingDataContext.CheckPerformance _newCheckPerform = new AccountingDataContext.CheckPerformance();
                            _newCheckPerform.Check = _itemCheckUpdate;
                            _newCheckPerform.CheckPerformance_ReferID = itemperform.CheckPerformance_ReferID;
                            _newCheckPerform.CheckPerformance_BankID = itemperform.CheckPerformance_BankID;
                            // EditID links each copy back to the step it replaces.
                            _newCheckPerform.CheckPerformance_EditID = itemperform.CheckPerformance_ID;
                            // Steps other than 20 keep their original voucher, date and customer.
                            _newCheckPerform.AccountingDocument = itemperform.CheckPerformance_ReferID == 20 ? _AccDocument : itemperform.AccountingDocument;
                            _newCheckPerform.CheckPerformance_PerformanceDate = itemperform.CheckPerformance_ReferID == 20 ? recivepay.RecivePayment_Date : itemperform.CheckPerformance_PerformanceDate;
                            _newCheckPerform.CheckPerformance_DateSet = recivepay.RecivePayment_DateSet;
                            _newCheckPerform.CheckPerformance_USID = SharedClassStatic.USID;
                            _newCheckPerform.CheckPerformance_Recycle = false;
                            _newCheckPerform.CheckPerformance_CustomerID =
                                (itemperform.CheckPerformance_ReferID == 20) ? recivepay.RecivePayment_CustomerID : itemperform.CheckPerformance_CustomerID;
                            // Keeping OrderID keeps the copied history in its original order.
                            _newCheckPerform.CheckPerformance_OrderID = itemperform.CheckPerformance_OrderID;
                            dbCon.CheckPerformances.InsertOnSubmit(_newCheckPerform);
                            // Submitted per copy, so the follow-up updates below can read the
                            // copy's CheckPerformance_ID.
                            dbCon.SubmitChanges();

                            // Only a refer 20 step adds a new receipt detail and voucher line. The
                            // other refers only re-point existing records.
                            if (itemperform.CheckPerformance_ReferID == 20)
                            {
                                AccountingDataContext.RecivePaymentDetail _recivePaymentDetail = new AccountingDataContext.RecivePaymentDetail();
                                this.SaveRecivePaymentDetail(_recivePaymentDetail, dbCon, null, _itemCheckUpdate, item.Amount, 20,
                                    null, CheckPerformanceFromCheckAddBankID,
                                     null, null, null, _newCheckPerform.CheckPerformance_ID,
                                      recivepay, CurrencyID, CurrencyPrice);
                                dbCon.SubmitChanges();
                                itemasnad = new Asnad();
                                itemasnad.Amount = item.Amount;
                                itemasnad.CheckID = CheckPerformanceFromCheckAddBankID;
                                itemasnad.CheckNumber = item.SerialID;
                                itemasnad.Description = item.Description;
                                itemasnad.ReferID = item.ReferID;
                                _asnad.Add(itemasnad);
                            }
                            else if (itemperform.CheckPerformance_ReferID == 21)
                            {
                                // The replaced step's id is stored on earlier live refer-21
                                // receipt details of this cheque, so they point to the new copy.
                                List<AccountingDataContext.RecivePaymentDetail> recivePaymentDetails = dbCon.RecivePaymentDetails.Where(w => (w.RecivePayment.RecivePayment_Recycle == null || w.RecivePayment.RecivePayment_Recycle == false) && w.RecivePaymentDetail_CheckID == item.CheckID && w.RecivePaymentDetail_ReferID == 21).ToList();
                                foreach (var recivePaymentDetail in recivePaymentDetails)
                                {
                                    // Re-pointing is done in memory here and saved by the next
                                    // submit.
                                    recivePaymentDetail.RecivePaymentDetail_CheckPerformanceID = _newCheckPerform.CheckPerformance_ID;
                                }
                            }
                            else if (itemperform.CheckPerformance_ReferID == 23 || itemperform.CheckPerformance_ReferID == 26)
                            {
                                // Vouchers numbered by the old 23 or 26 step id are renumbered to
                                // the new step, keeping the link from voucher to performance.
                                AccountingDataContext.AccountingDocument accountingDocument = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_Number == itemperform.CheckPerformance_ID && w.AccountingDocument_ReferID == itemperform.CheckPerformance_ReferID && (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null)).FirstOrDefault();
                                if (accountingDocument != null)
                                {
                                    // The voucher's number is moved to the new step's id, so a
                                    // lookup of that voucher by performance id still finds it.
                                    accountingDocument.AccountingDocument_Number = _newCheckPerform.CheckPerformance_ID;
                                }
                            }
                            else if (itemperform.CheckPerformance_ReferID == 25)
                            {
                                // For a 25 step, the bank operation detail for this cheque is
                                // moved to the updated cheque row.
                                AccountingDataContext.BankOperationDetail BankOperationDetail = dbCon.BankOperationDetails.Where(w => (w.BankOperation.BankOperation_Recycle == null || w.BankOperation.BankOperation_Recycle == false) && w.BankOperationDetail_checkID == item.CheckID).FirstOrDefault();
                                if (BankOperationDetail != null)
                                {
                                    // The bank detail's cheque is replaced through the navigation
                                    // property. The change is saved by a later submit.
                                    BankOperationDetail.Check = _itemCheckUpdate;
                                }
                            }
                        }
                        // Receipt details from live receipts with refer 3 or 4 that reference this
                        // cheque are moved to the updated cheque row.
                        List<AccountingDataContext.RecivePaymentDetail> checkPaymentDetails = dbCon.RecivePaymentDetails.Where(w => (w.RecivePayment.RecivePayment_Recycle == null || w.RecivePayment.RecivePayment_Recycle == false) && w.RecivePaymentDetail_CheckID == item.CheckID && (w.RecivePayment.RecivePayment_ReferID == 4 || w.RecivePayment.RecivePayment_ReferID == 3)).ToList();
                        foreach (var checkPaymentDetail in checkPaymentDetails)
                        {
                            // These changes are saved by a later submit, at the latest by the one
                            // at the end of the method.
                            checkPaymentDetail.Check = _itemCheckUpdate;
                        }
                    }
                    foreach (var item in _lstCheckOwner)
                    {
                        // All live history of an own cheque is recycled. The last recycled id
                        // becomes the EditID of the new 20 step.
                        List<AccountingDataContext.CheckPerformance> PerformanceOfCheck = dbCon.CheckPerformances.Where(w => w.CheckPerformance_CheckID == item.CheckID && (w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)).ToList();
                        // Every live step of this cheque is recycled, not only refer 20 steps.
                        foreach (var ithem in PerformanceOfCheck)
                        {
                            ithem.CheckPerformance_Recycle = true;
                            ithem.CheckPerformance_RecycleDateSet = DateTime.Now;
                            ithem.CheckPerformance_RecycleUSID = SharedClassStatic.USID;
                            // For example, live steps 31 and 32 read in that order leave
                            // CheckOwner at 32, which becomes the new step's EditID.
                            CheckOwner = ithem.CheckPerformance_ID;
                        }
                        SetIdSubmit idSubmit = new SetIdSubmit();
                        // The new row reuses the caller's cheque id and starts again at state 20
                        // with no recipient.
                        AccountingDataContext.Check _itemCheck = new AccountingDataContext.Check();
                        _itemCheck.Check_AllBankID = item.BankID;
                        _itemCheck.Check_ReferID = 20;
                        _itemCheck.Check_Recycle = false;
                        _itemCheck.Check_RowID = item.RowID.ToString();
                        _itemCheck.Check_SerialID = item.SerialID;
                        _itemCheck.Check_CustomerID = recivepay.RecivePayment_CustomerID;
                        _itemCheck.Check_Recipient = null;
                        _itemCheck.Check_ID = item.CheckID;
                        _itemCheck.Check_checking = item.checking;
                        _itemCheck.Check_BranchName = item.BranchName;
                        _itemCheck.Check_Description = item.Description;
                        // Amount, bank, serial and dates come from the caller's row. Nothing is
                        // carried over from the stored cheque.
                        _itemCheck.Check_Amount = item.Amount;
                        _itemCheck.Check_DeliveryDate = recivepay.RecivePayment_Date;
                        _itemCheck.Check_CalendarDate = item.CalendarDate;
                        _itemCheck.Check_RecoveryDate = null;
                        _itemCheck.Check_ReturnsDate = null;
                        _itemCheck.Check_OldID = item.CheckID2;
                        _itemCheck.Check_USID = SharedClassStatic.USID;
                        _itemCheck.Check_DateSet = recivepay.RecivePayment_DateSet;
                        _itemCheck.Check_CurrencyID = CurrencyID;
                        _itemCheck.Check_CurrencyPrice = CurrencyPrice;
                        _itemCheck.Check_CustomerCode = item.Check_CustomerCode;
                        // The status comes from the selected state's cashid, or 0 when no state
                        // was chosen.
                        _itemCheck.Check_Status = item.selectedCheckState?.cashid ?? 0;
                        AccountingDataContext.CheckPerformance _newCheckPerform = new AccountingDataContext.CheckPerformance();
                        _newCheckPerform.Check = _itemCheck;
                        _newCheckPerform.AccountingDocument = _AccDocument;
                        // The new step is refer 20 and is attached to this receipt's voucher.
                        _newCheckPerform.CheckPerformance_ReferID = 20;
                        _newCheckPerform.CheckPerformance_EditID = CheckOwner;
                        _newCheckPerform.CheckPerformance_PerformanceDate = recivepay.RecivePayment_Date;
                        _newCheckPerform.CheckPerformance_DateSet = recivepay.RecivePayment_DateSet;
                        _newCheckPerform.CheckPerformance_USID = SharedClassStatic.USID;
                        _newCheckPerform.CheckPerformance_Recycle = false;
                        _newCheckPerform.CheckPerformance_CustomerID = recivepay.RecivePayment_CustomerID;
                        _newCheckPerform.CheckPerformance_BankID = item.BankID;
                        // The order is computed after the old steps have been marked recycled in
                        // dbCon; how they are counted depends on GetOrderIDPerformance.
                        _newCheckPerform.CheckPerformance_OrderID = GetOrderIDPerformance(dbCon, null, _itemCheck.Check_ID);
                        dbCon.CheckPerformances.InsertOnSubmit(_newCheckPerform);
                        // Submitted first so the detail below can read the new step's id.
                        dbCon.SubmitChanges();
                        AccountingDataContext.RecivePaymentDetail _recivePaymentDetail = new AccountingDataContext.RecivePaymentDetail();
                        // The receipt detail is recorded with refer 20 and points to the new step.
                        this.SaveRecivePaymentDetail(_recivePaymentDetail, dbCon, null, _itemCheck, item.Amount, 20,
                            null, _itemCheck.Check_ID,
                             null, null, null, _newCheckPerform.CheckPerformance_ID,
                              recivepay, CurrencyID, CurrencyPrice);
                        dbCon.SubmitChanges();
                        itemasnad = new Asnad();
                        itemasnad.Amount = item.Amount;
                        itemasnad.CheckID = _itemCheck.Check_ID;
                        itemasnad.CheckNumber = item.SerialID;
                        itemasnad.Description = item.Description;
                        itemasnad.ReferID = item.ReferID;
                        _asnad.Add(itemasnad);
                    }
                    // Asset (27) and returned (26, Row 1000) cheques only apply to existing,
                    // non-recycled cheques. Unknown ids are skipped.
                    foreach (var item in _lstCheckAsset)
                    {
                        // Only live cheques match. An unknown or recycled id adds nothing and
                        // raises no error.
                        AccountingDataContext.Check _AccCheck = (from c in dbCon.Checks
                                                                 where c.Check_ID == item.CheckID
                                                                  && (c.Check_Recycle == null || c.Check_Recycle == false)
                                                                 select c).FirstOrDefault();
                        if (_AccCheck != null)
                        {
                            SetIdSubmit idSubmit = new SetIdSubmit();
                            AccountingDataContext.CheckPerformance _newCheckPerform = new AccountingDataContext.CheckPerformance();
                            // The stored cheque is linked directly. Its Check_ReferID is not
                            // changed in this loop; only a 27 step is added.
                            _newCheckPerform.Check = _AccCheck;
                            _newCheckPerform.AccountingDocument = _AccDocument;
                            _newCheckPerform.CheckPerformance_ReferID = 27;
                            _newCheckPerform.CheckPerformance_PerformanceDate = recivepay.RecivePayment_Date;
                            _newCheckPerform.CheckPerformance_DateSet = recivepay.RecivePayment_DateSet;
                            _newCheckPerform.CheckPerformance_USID = SharedClassStatic.USID;
                            _newCheckPerform.CheckPerformance_Recycle = false;
                            _newCheckPerform.CheckPerformance_CustomerID = recivepay.RecivePayment_CustomerID;
                            _newCheckPerform.CheckPerformance_BankID = item.BankID;
                            // The order is computed from the stored cheque's id, so the new step
                            // follows its existing history.
                            _newCheckPerform.CheckPerformance_OrderID = GetOrderIDPerformance(dbCon, null, _AccCheck.Check_ID);
                            dbCon.CheckPerformances.InsertOnSubmit(_newCheckPerform);
                            dbCon.SubmitChanges();
                            AccountingDataContext.RecivePaymentDetail _recivePaymentDetail = new AccountingDataContext.RecivePaymentDetail();
                            // The detail uses refer 27, the stored cheque id and the new step id.
                            this.SaveRecivePaymentDetail(_recivePaymentDetail, dbCon, null, _AccCheck, item.Amount, 27,
                                null, _AccCheck.Check_ID,
                                 null, null, null, _newCheckPerform.CheckPerformance_ID,
                                  recivepay, CurrencyID, CurrencyPrice);
                            dbCon.SubmitChanges();
                            itemasnad = new Asnad();
                            itemasnad.Amount = item.Amount;
                            itemasnad.CheckID = _AccCheck.Check_ID;
                            itemasnad.CheckNumber = item.SerialID;
                            itemasnad.ReferID = item.ReferID;
                            itemasnad.Description = item.Description;
                            _asnad.Add(itemasnad);
                        }
                    }
                    // Same pattern as the asset loop, but the added step and the receipt detail
                    // use refer 26.
                    foreach (var item in _lstCheckRetuned)
                    {
                        AccountingDataContext.Check _AccCheck = (from c in dbCon.Checks
                                                                 where c.Check_ID == item.CheckID
                                                                  && (c.Check_Recycle == null || c.Check_Recycle == false)
                                                                 select c).FirstOrDefault();
                        if (_AccCheck != null)
                        {
                            SetIdSubmit idSubmit = new SetIdSubmit();
                            AccountingDataContext.CheckPerformance _newCheckPerform = new AccountingDataContext.CheckPerformance();
                            _newCheckPerform.Check = _AccCheck;
                            _newCheckPerform.AccountingDocument = _AccDocument;
                            _newCheckPerform.CheckPerformance_ReferID = 26;
                            _newCheckPerform.CheckPerformance_PerformanceDate = recivepay.RecivePayment_Date;
                            _newCheckPerform.CheckPerformance_DateSet = recivepay.RecivePayment_DateSet;
                            _newCheckPerform.CheckPerformance_USID = SharedClassStatic.USID;
                            _newCheckPerform.CheckPerformance_Recycle = false;
                            _newCheckPerform.CheckPerformance_CustomerID = recivepay.RecivePayment_CustomerID;
                            _newCheckPerform.CheckPerformance_BankID = item.BankID;
                            // The order is computed from the stored cheque's id, placing the 26
                            // step after the cheque's existing steps.
                            _newCheckPerform.CheckPerformance_OrderID = GetOrderIDPerformance(dbCon, null, _AccCheck.Check_ID);
                            dbCon.CheckPerformances.InsertOnSubmit(_newCheckPerform);
                            dbCon.SubmitChanges();
                            AccountingDataContext.RecivePaymentDetail _recivePaymentDetail = new AccountingDataContext.RecivePaymentDetail();
                            this.SaveRecivePaymentDetail(_recivePaymentDetail, dbCon, null, _AccCheck, item.Amount, 26,
                                null, _AccCheck.Check_ID,
                                 null, null, null, _newCheckPerform.CheckPerformance_ID,
                                  recivepay, CurrencyID, CurrencyPrice);
                            dbCon.SubmitChanges();
                            itemasnad = new Asnad();
                            itemasnad.Amount = item.Amount;
                            itemasnad.CheckID = _AccCheck.Check_ID;
                            itemasnad.CheckNumber = item.SerialID;
                            itemasnad.Description = item.Description;
                            itemasnad.ReferID = item.ReferID;
                            _asnad.Add(itemasnad);
                        }
                    }
                }

                #endregion

                // Refer 4 is a payment. Any other referId is treated as a receipt, with its own
                // voucher builder and return codes.
                if (referId == 4)
                {
                    //پرداخت
                    if (_LstPay.Where(w => w.Refer != 12).ToList().Count > 0 || _lstSaveCheckCustomer.Count > 0 || _lstSaveCheckOwner.Count > 0)
                    {
                        // The header fields are filled only now. The voucher itself may already be
                        // in the database, if a check performance referencing it was submitted
                        // earlier.
                        _AccDocument.AccountingDocument_USID = SharedClassStatic.USID;
                        _AccDocument.AccountingDocument_ReferID = referId;
                        _AccDocument.AccountingDocument_DocumentType = DocumentTypeID > 0 ? DocumentTypeID : 1;
                        _AccDocument.AccountingDocument_DateDoc = recivepay.RecivePayment_Date.Value;
                        _AccDocument.AccountingDocument_DateSet = recivepay.RecivePayment_DateSet.Value;
                        _AccDocument.AccountingDocument_Recycle = false;
                        _AccDocument.AccountingDocument_BillNumber = recivepay.RecivePayment_FishID;
                        // The recycle id comes from the first non-12 row. It stays null when only
                        // cheques are present.
                        _AccDocument.AccountingDocument_RecycleID = _LstPay.Where(w => w.Refer != 12).ToList()?.FirstOrDefault()?.AccDocID;
                        if (File.Exists(txtdeb))
                        {
                            using (StreamWriter sw = new StreamWriter(txtdeb, true))
                            {
                                sw.WriteLine("InsertRecivePayment 1185:ثبت سند حسابداری پرداخت");
                            }
                        }
                        // For example, fish id 125 with description "rent" gives the label text,
                        // then " 125 به شرح rent". An empty description adds nothing.
                        string descop = Lang.ChangLanguage("Message.PaymentNumber", "پرداخت شماره")
                            + " " + (recivepay.RecivePayment_FishID ?? 0).ToString("0.##") +
                            (recivepay.RecivePayment_Description != "" ? " به شرح " + recivepay.RecivePayment_Description : "");
                        // Yields 0 when the customer is recycled or missing. In this branch a null
                        // coding is cast directly, while the receipt branch maps it to 0.
                        var coding = dbCon.Customers.Where(c => c.Customer_ID == recivepay.RecivePayment_CustomerID
                            && (c.Customer_Recycle == false || c.Customer_Recycle == null))
                            .Select(c => (long)c.Customer_Coding).FirstOrDefault();
                        // InsertPay receives the cash and discount lists and both cheque lists,
                        // together with the description built above and idcode.
                        _IdCodePay = _ins.InsertPay(_AccDocument, _PrimeryFloatCoding,
                            recivepay.RecivePayment_CustomerID, _csCodingfloatRefer, coding, recivepay.RecivePayment_ID,
                            _cashs, _asnadcustomer, _asnad, _discount, recivepay.RecivePayment_Date.Value,
                            recivepay.RecivePayment_DateSet.Value, descop, CurrencyID, CurrencyPrice, DocumentTypeID, dbCon, idcode, null, _Barname);
                        // A non-positive result from InsertPay ends the call with 0. Everything
                        // submitted earlier remains saved.
                        if (_IdCodePay > 0)
                        {
                            // Saved by the submit right after. The voucher also gets its id there
                            // if no earlier performance submit has inserted it.
                            _AccDocument.AccountingDocument_IDCode = _IdCodePay;
                            dbCon.SubmitChanges();

                            // The voucher id exists only after the submit above. The receipt is
                            // then linked to it, and the voucher is numbered by the receipt id.
                            recivepay.RecivePayment_AccountDoc_ID = _AccDocument.AccountingDocument_ID;
                            _AccDocument.AccountingDocument_Number = recivepay.RecivePayment_ID;
                            // The bill number is set again to the same fish number as in the
                            // header.
                            _AccDocument.AccountingDocument_BillNumber = recivepay.RecivePayment_FishID;
                            dbCon.SubmitChanges();
                            // The payment voucher's entry is added after the bank voucher entries,
                            // so the caller sees the bank vouchers first.
                            _pay = new SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting();
                            _pay.Title = Lang.ChangLanguage("General.Pay", "پرداخت");
                            _pay.AccountingNumber = _IdCodePay;
                            _pay.AccountingID = _AccDocument.AccountingDocument_ID;
                            _LstPayBank.Add(_pay);

                        }
                        else
                            return 0;
                    }
                }
                else
                {
                    //دریافت
                    if (_LstPay.Count > 0 || _LstSaveCheckRecive.Count > 0)
                    {

                        // Same header filling as in the payment branch, but with the receipt
                        // builder.
                        _AccDocument.AccountingDocument_USID = SharedClassStatic.USID;
                        _AccDocument.AccountingDocument_ReferID = referId;
                        _AccDocument.AccountingDocument_DocumentType = DocumentTypeID > 0 ? DocumentTypeID : 1;
                        _AccDocument.AccountingDocument_DateDoc = recivepay.RecivePayment_Date.Value;
                        _AccDocument.AccountingDocument_DateSet = recivepay.RecivePayment_DateSet.Value;
                        _AccDocument.AccountingDocument_Recycle = false;
                        _AccDocument.AccountingDocument_BillNumber = recivepay.RecivePayment_FishID;
                        // Same recycle-id rule as for payments, but without excluding refer 12.
                        _AccDocument.AccountingDocument_RecycleID = _LstPay?.FirstOrDefault()?.AccDocID;
                        if (File.Exists(txtdeb))
                        {
                            using (StreamWriter sw = new StreamWriter(txtdeb, true))
                            {
                                sw.WriteLine("InsertRecivePayment 1237:ثبت سند حسابداری دریافت");
                            }
                        }
                        // Built like the payment description, with a different localized label in
                        // front.
                        string descop = Lang.ChangLanguage("PayRoll.ForANumber", "بابت دریافت شماره")
                            + " " + (recivepay.RecivePayment_FishID ?? 0).ToString("0.##") +
                            (recivepay.RecivePayment_Description != "" ? " به شرح " + recivepay.RecivePayment_Description : "");
                        var coding = dbCon.Customers.Where(c => c.Customer_ID == recivepay.RecivePayment_CustomerID
                            && (c.Customer_Recycle == false || c.Customer_Recycle == null)).Select(c => c.Customer_Coding ?? 0).FirstOrDefault();
                        // InsertReceive receives _cashs, _asnad and _discount, but not
                        // _asnadcustomer, along with the customer coding and the receipt id.
                        _IdCodePay = _ins.InsertReceive(_AccDocument, _csCodingfloatRefer, _PrimeryFloatCoding, recivepay.RecivePayment_CustomerID,
                            coding, recivepay.RecivePayment_ID,
                            _cashs, _asnad, _discount, recivepay.RecivePayment_Date.Value,
                            recivepay.RecivePayment_DateSet.Value, descop, CurrencyID, CurrencyPrice, dbCon, idcode, null, 1);
                        // A receipt voucher that fails to post returns -1, the same value an
                        // exception produces.
                        if (_IdCodePay > 0)
                        {
                            // Saved by the next submit, which also gives the voucher its id if it
                            // was not inserted before.
                            _AccDocument.AccountingDocument_IDCode = _IdCodePay;
                            dbCon.SubmitChanges();

                            recivepay.RecivePayment_AccountDoc_ID = _AccDocument.AccountingDocument_ID;
                            _AccDocument.AccountingDocument_Number = recivepay.RecivePayment_ID;
                            _AccDocument.AccountingDocument_BillNumber = recivepay.RecivePayment_FishID;
                            dbCon.SubmitChanges();
                            _pay = new SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting();
                            // This title is a fixed string and is not passed through
                            // Lang.ChangLanguage like the other titles.
                            _pay.Title = "دریافت";
                            _pay.AccountingNumber = _IdCodePay;
                            _pay.AccountingID = _AccDocument.AccountingDocument_ID;
                            _LstPayBank.Add(_pay);

                        }
                        else
                            return -1;
                    }

                }
                // Saves anything still pending, such as the re-pointed receipt details and bank
                // details from the edit loops, and the voucher links, before success is reported.
                dbCon.SubmitChanges();
                if (File.Exists(txtdeb))
                {
                    using (StreamWriter sw2 = new StreamWriter(txtdeb, true))
                    {
                        sw2.WriteLine("InsertRecivePayment 1284:پایان" );
                    }
                }
                // The success result is the receipt's database id, assigned by the first submit.
                _result = recivepay.RecivePayment_ID;

                if (File.Exists(txtdeb))
                {
                    using (StreamWriter sw2 = new StreamWriter(txtdeb, true))
                    {
                        sw2.WriteLine("InsertRecivePayment 1292:ثبت دریافت و ارسال شماره ID" );
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is handed to the shared handler and not rethrown, so the caller
                // only sees -1. Each earlier SubmitChanges has already been written, unless the
                // caller supplies its own transaction.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            // Returns the receipt id only when the whole method ran. Any exit in between keeps its
            // own code, and an exception returns -1.
            return _result;
        }
    }
}
