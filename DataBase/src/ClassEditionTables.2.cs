/*
 * Records a payment to a customer as a new payment header with detail rows, then posts it to
 * accounting documents. EditPay inserts the header first so that its generated ID can link every
 * detail row. It then walks cash and discount rows, customer cheques handed over and owner cheques
 * issued, updating cheque records and cheque performance history as it goes. After a second
 * SubmitChanges it creates one bank operation and one accounting document per bank, and posts
 * everything else as one document through DocumentEngine.InsertPay.
 * SaveOwnerCheckPaySaveRecivePayment writes only a header and a single owner-cheque detail. All
 * writes go through the shared ClassDataBaseAsan7.asan_dbAsan7 context.
 */
namespace DataBase
{
    using System;
    using System.Collections.Generic;
    using SharedDLL;
    using DataBase.Class;
    using System.Linq;
    using SharedDLL.DocumentEngine;
    using DataBase.Document;
    using SharedDLL.TranslateLanguage.Classes;
    using ShowMessageAccounting = SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting;

    public partial class ClassEditionTables
    {
        #region dberitform

        #region Check

        #region Pay

        /// <summary>
        /// Returns the new header's ID, or 0 when any exception is caught. _IdCodePay receives the
        /// number of the combined payment document, or stays -1 if InsertPay is not reached.
        /// _LstPayBank receives one accounting-number and title pair per posted document.
        /// </summary>
        public int EditPay(out decimal _IdCodePay,out List<ShowMessageAccounting> _LstPayBank
            , int CustomerID, int? VisitorID, int USID, decimal FishID, DateTime? Date, int Refer, DateTime DateSet, string Desc
            , List<cslstShowReceive> _LstPay, List<csCustomerDocumnet> _lstSaveCheckCustomernew, List<csCustomerDocumnet> _lstSaveCheckCustomer, List<csOwnerDocument> _lstSaveCheckOwner
            , decimal? IDCode, int EditID, int DocumentEditid
            , int CurrencyID, decimal CurrencyPrice , int DocumentTypeID = 1)
        {   _IdCodePay = -1;
            // The list starts with a single placeholder entry (number 1, title "1"). It is cleared
            // only when posting happens, so a payment with nothing to post returns this entry
            // unchanged.
            _LstPayBank = new List<ShowMessageAccounting>()
            {
                new ShowMessageAccounting()
                    {AccountingNumber = 1 , Title = "1"}
            };
            int _ReturnReceivePaymentID = 0;
            try
            {
                var _NewReceivePayment = new RecivePayment();
                _NewReceivePayment.RecivePayment_CustomerID = CustomerID;
                _NewReceivePayment.RecivePayment_VisitorID = VisitorID;
                _NewReceivePayment.RecivePayment_USID = USID;
                _NewReceivePayment.RecivePayment_FishID = FishID;
                _NewReceivePayment.RecivePayment_AccountDoc_ID = null;
                _NewReceivePayment.RecivePayment_Date = Date;
                _NewReceivePayment.RecivePayment_ReferID = Refer;
                _NewReceivePayment.RecivePayment_DateSet = DateSet;
                _NewReceivePayment.RecivePayment_Description = Desc;
                _NewReceivePayment.RecivePayment_Recycle = false;
                _NewReceivePayment.RecivePayment_EditID = EditID;
                ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.InsertOnSubmit(_NewReceivePayment);
                // The header is submitted on its own so that RecivePayment_ID is filled in before
                // any detail row references _NewReceivePayment.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                _ReturnReceivePaymentID = _NewReceivePayment.RecivePayment_ID;

                DocumentEngine de = new DocumentEngine();
                var _LstCash = new List<Cashs>();
                var _LstDiscount = new List<Discount>();

                var _lstAsnad = new List<Asnad>();
                var _lstAsnadOwner = new List<Asnad>();

                // A zero rate is replaced by 1 so that every detail row and accounting call below
                // receives a usable currency rate.
                if (CurrencyPrice == 0) CurrencyPrice = 1;

                foreach (var item in _LstPay)
                {
                    // Only cash-box and discount rows are handled here. Bank rows fall through
                    // this switch and are processed later, grouped by bank, once the cheque edits
                    // are submitted.
                    switch (item.Refer)
                    {
                        case (int) ReferPay.CashBox:
                            new ClassEditionTables().SaveRecivePaymentDetail(item.Price,
                                (int) ReferPay.CashBox,
                                null, null,
                                item.CashID, null, item.Description, null, _NewReceivePayment,
                                CurrencyID , CurrencyPrice);

                            // Cash rows are also collected for the combined accounting document,
                            // keeping their own account coding.
                            var asnc = new Cashs();
                            asnc.Amount = item.Price;
                            asnc.Description = item.Description;
                            asnc.CashID = item.CashID;
                            asnc.Coding = item.Coding;
                            _LstCash.Add(asnc);
                            break;
                        case (int) ReferPay.Discount:
                            new ClassEditionTables().SaveRecivePaymentDetail(item.Price,
                                (int) ReferPay.Discount,
                                null, null, null,
                                null, item.Description, null, _NewReceivePayment,
                                CurrencyID, CurrencyPrice );

                            var asnct = new Discount();
                            asnct.Amount = item.Price;
                            asnct.Description = item.Description;
                            _LstDiscount.Add(asnct);
                            break;
                    }
                }

                var lstLastCheckPerformaanceID = new List<int>();
                // Only rows with Select set are moved to this customer. The loop below handles
                // every row of the other list without such a check.
                foreach (var item in _lstSaveCheckCustomer)
                {
                    if (item.Select)
                    {
                        //Edit
                        var _EditCheck = (from t in ClassDataBaseAsan7.asan_dbAsan7.Checks
                                        where t.Check_ID == item.CheckID
                                        select t).FirstOrDefault();

                        if (_EditCheck != null)
                        {
                            // Marks the cheque as passed on to this customer. The change stays
                            // pending in the context until the SubmitChanges that follows the
                            // cheque loops.
                            _EditCheck.Check_ReferID = (int)ReferPay.CheckCustomerRecive;
                            _EditCheck.Check_Recipient = CustomerID;
                            _EditCheck.Check_TransferDate = Date;

                            // A fresh performance row records this hand-over. Its ID links the
                            // detail row and is passed to InsertPay through
                            // lstLastCheckPerformaanceID.
                            var _LastCheckPerformaanceID = new ClassEditionTables().SaveCheckPerformance(item.CheckID, ClassDataBaseAsan7.USID, (int)ReferPay.CheckCustomerRecive, Date.Value, DateSet, CustomerID, null, null);

                            new ClassEditionTables().SaveRecivePaymentDetail(item.Amount, (int)ReferPay.CheckCustomerRecive, null, item.CheckID, null, null, item.Description, _LastCheckPerformaanceID, _NewReceivePayment, CurrencyID, CurrencyPrice);
                            lstLastCheckPerformaanceID.Add(_LastCheckPerformaanceID);

                            var asnm = new Asnad();
                            asnm.Amount = item.Amount;
                            asnm.CheckID = item.CheckID;
                            asnm.CheckNumber = item.SerialID;
                            asnm.Description = item.Description;
                            asnm.ReferID = item.ReferID;
                            _lstAsnad.Add(asnm);
                        }

                    }
                }
                // Same hand-over as above, but the detail row gets no description, while the
                // accounting line still carries item.Description.
                foreach (var item in _lstSaveCheckCustomernew)
                {
                    //Edit
                    var _EditCheck = (from t in ClassDataBaseAsan7.asan_dbAsan7.Checks
                                    where t.Check_ID == item.CheckID
                                    select t).FirstOrDefault();

                    if (_EditCheck != null)
                    {
                        _EditCheck.Check_ReferID = (int)ReferPay.CheckCustomerRecive;
                        _EditCheck.Check_TransferDate = Date.Value;
                        _EditCheck.Check_Recipient = CustomerID;


                        var _LastCheckPerformaanceID = new ClassEditionTables().SaveCheckPerformance(_EditCheck.Check_ID, ClassDataBaseAsan7.USID, (int)ReferPay.CheckCustomerRecive, Date.Value, DateSet, CustomerID, null, null);

                        new ClassEditionTables().SaveRecivePaymentDetail(item.Amount, (int)ReferPay.CheckCustomerRecive, null, _EditCheck.Check_ID, null, null, null, _LastCheckPerformaanceID, _NewReceivePayment, CurrencyID, CurrencyPrice);
                        lstLastCheckPerformaanceID.Add(_LastCheckPerformaanceID);

                        var asnm = new Asnad();
                        asnm.Amount = item.Amount;
                        asnm.CheckID = _EditCheck.Check_ID;
                        asnm.CheckNumber = item.SerialID;
                        asnm.ReferID = item.ReferID;
                        asnm.Description = item.Description;
                        _lstAsnad.Add(asnm);
                    }
                }

                int NewCheckID = 0;
                foreach (var item in _lstSaveCheckOwner)
                {
                    // A CheckID of 0 or a CheckNew refer marks an owner cheque that must be
                    // created. Any other row is an existing cheque whose issue record is
                    // re-checked.
                    if (item.CheckID == 0 || item.ReferID == (int)ReferPay.CheckNew)
                    {
                        // SaveCheck returns the new cheque's ID. The line after the if/else reads
                        // it through NewCheckID so that the accounting line points at the created
                        // cheque.
                        NewCheckID = new ClassEditionTables().SaveCheck(item.BankID, (int)ReferPay.CheckNew, item.Row.ToString(),
                            item.SerialID, CustomerID, CustomerID, item.Checking, item.Branch, null, item.Amount,
                            null, item.DateClandar, null, null, Date, ClassDataBaseAsan7.USID, DateSet,
                            CurrencyID, CurrencyPrice, EditID);

                        var _LastCheckPerformaanceID = new ClassEditionTables().SaveCheckPerformance(NewCheckID,
                            ClassDataBaseAsan7.USID, (int)ReferPay.CheckNew, Date.Value, DateSet, (CustomerID),
                            (item.BankID), null);

                        new ClassEditionTables().SaveRecivePaymentDetail(item.Amount, (int)ReferPay.CheckNew,
                            null, NewCheckID, null, null, null, _LastCheckPerformaanceID, _NewReceivePayment, CurrencyID, CurrencyPrice);

                        lstLastCheckPerformaanceID.Add(_LastCheckPerformaanceID);
                    }
                    else
                    {

                        //Edit
                        var _CheckPerform = (from t in ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances
                                            where t.CheckPerformance_CheckID == item.CheckID
                                                && t.CheckPerformance_ReferID == (int)ReferPay.CheckNew
                                                && (t.CheckPerformance_Recycle == false || t.CheckPerformance_Recycle == null)
                                            select t).FirstOrDefault();

                        if (_CheckPerform != null)
                        {
                            // When the payment date moved to another day, the old issue record is
                            // retired and a new one is written with the new date. When the day is
                            // the same, the existing record's ID is reused and no new history row
                            // is added.
                            if (_CheckPerform.CheckPerformance_PerformanceDate.Value.Date != Date.Value.Date)
                            {
                                _CheckPerform.CheckPerformance_Recycle = true;
                                _CheckPerform.CheckPerformance_RecycleDateSet = DateTime.Now;
                                _CheckPerform.CheckPerformance_RecycleUSID = ClassDataBaseAsan7.USID;

                                var _LastCheckPerformaanceID = new ClassEditionTables().SaveCheckPerformance(item.CheckID, ClassDataBaseAsan7.USID, (int)ReferPay.CheckNew,
                                                Date.Value, DateSet, (CustomerID), (item.BankID), null);

                                new ClassEditionTables().SaveRecivePaymentDetail(item.Amount, (int)ReferPay.CheckNew,
                             null, item.CheckID, null, null, null, _LastCheckPerformaanceID, _NewReceivePayment, CurrencyID, CurrencyPrice);

                                lstLastCheckPerformaanceID.Add(_LastCheckPerformaanceID);
                            }
                            else
                            {
                                new ClassEditionTables().SaveRecivePaymentDetail(item.Amount, (int)ReferPay.CheckNew,
                            null, item.CheckID, null, null, null, _CheckPerform.CheckPerformance_ID, _NewReceivePayment, CurrencyID, CurrencyPrice);
                            }
                        }
                        // Set even when no active issue record was found, so the accounting line
                        // below still refers to this cheque although no detail row was written for
                        // it.
                        NewCheckID = item.CheckID;
                    }

                    var asnm = new Asnad();
                    asnm.Amount = item.Amount;
                    asnm.CheckID = NewCheckID;
                    asnm.CheckNumber = item.SerialID;
                    // Owner cheque lines are posted with an empty description, unlike customer
                    // cheque lines.
                    asnm.Description = "";
                    _lstAsnadOwner.Add(asnm);
                }

                // Flushes the cheque edits, retired performance rows and any pending detail rows
                // before posting starts.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                // First throws when no customer has this ID. The catch then logs it and the method
                // returns 0, although the header has already been saved.
                var _CustomerCoding = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(c => c.Customer_ID == CustomerID).Select(c => c.Customer_Coding.Value).First();


                decimal _Acd = -1;
                // Posting is skipped only when there are no payment rows and no cheque lines. A
                // null _LstPay already throws at the first foreach above.
                if (_LstPay != null && (_LstPay.Count > 0 || _lstAsnad.Count > 0 || _lstAsnadOwner.Count > 0))
                {
                    //************************* Bank
                    var _BankList =
                        _LstPay.Where(w => w.Refer == (int) ReferPay.Bank)
                            .GroupBy(g => new {g.BankID, g.BankName, g.Coding}).ToList();

                    decimal _price = 0x0;

                    // The placeholder entry is dropped here, so the list holds only the messages
                    // of documents posted below.
                    _LstPayBank.Clear();
                    foreach (var item in _BankList)
                    {
                        // Each group gets one bank operation, reusing the BankOpID of its first
                        // row. Every detail row in the group links to this operation's ID.
                        var _BankOpID = new ClassEditionTables().SaveBankOperation(Date.Value, ClassDataBaseAsan7.USID, DateSet, _NewReceivePayment.RecivePayment_ID, item.FirstOrDefault().BankOpID);
                        // Reset for each bank, so each document's amount covers only that bank's
                        // rows.
                        _price = 0x0;
                        foreach (var item1 in item)
                        {
                            new ClassEditionTables().SaveBankOperationDetail(item1.Price, CustomerID, (int) ReferPay.Bank,
                                item1.BankID.Value, "",
                                null, item1.Description, CurrencyID, CurrencyPrice);

                            new ClassEditionTables().SaveRecivePaymentDetail(item1.Price,
                                        (int) ReferPay.Bank, item1.BankID, null, null,
                                        _BankOpID,
                                        null, null, _NewReceivePayment, CurrencyID, CurrencyPrice);

                            _price = _price + item1.Price;
                        }
                        var p = new Person();
                        p.Coding = _CustomerCoding;
                        p.Description = "";
                        p.Amount = _price;
                        // Posts one accounting document per bank. IDCode and AccDocID come from
                        // the group's first row. The returned number is used only in the message
                        // added below.
                        _Acd = de.InsertPayBank(p, _BankOpID, item.Key.Coding.Value, Date.Value, DateSet,
                            CurrencyID, CurrencyPrice, DocumentTypeID, item.FirstOrDefault().IDCode, item.FirstOrDefault().AccDocID);

                        var metmp = new ShowMessageAccounting();
                        metmp.AccountingNumber = _Acd;
                        metmp.Title = string.Format(Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک") + "  {0}", item.Key.BankName);
                        _LstPayBank.Add(metmp);
                    }
                    // The combined document is posted only when there is something besides bank
                    // rows. A payment made only through banks produces bank documents alone and
                    // leaves _IdCodePay at -1.
                    if (_LstPay.Where(w => w.Refer != (int) ReferPay.Bank).ToList().Count > 0 ||
                        _lstAsnadOwner.Count > 0 || _lstAsnad.Count > 0)
                    {
                        // FishID is formatted with up to two decimals, so 1250 gives "1250" and
                        // 12.5 gives "12.5".
                        var strDesc = Lang.ChangLanguage("PayRoll.ToPaymentNumber", "بابت پرداخت شماره") + " " +
                                      FishID.ToString("0.##");

                        // Cash, discount, customer cheque and owner cheque lines all go into this
                        // single document. The performance IDs collected above are passed along
                        // with them.
                        _IdCodePay = de.InsertPay(_CustomerCoding, _NewReceivePayment.RecivePayment_ID, lstLastCheckPerformaanceID,
                            _LstCash, _lstAsnad, _lstAsnadOwner, _LstDiscount, Date.Value,
                            DateSet, strDesc,
                            CurrencyID, CurrencyPrice, DocumentTypeID, IDCode, DocumentEditid);
                    var metmp = new ShowMessageAccounting();
                    metmp.Title = Lang.ChangLanguage("General.Pay", "پرداخت");
                    metmp.AccountingNumber = _IdCodePay;
                    _LstPayBank.Add(metmp);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure inside the try, including one during posting, is logged here and
                // reported to the caller as a return value of 0.
                ClassExceptions.exeption(ex, "");
                _ReturnReceivePaymentID = 0;
            }
            return _ReturnReceivePaymentID;
        }

        /// <summary>
        /// Writes a header with refer type CheckOwnerPay and one CheckNew detail row for _Check_ID,
        /// linked to the given performance ID. If the header is saved and the detail row then
        /// throws, the method still returns the header's ID, because the catch does not reset it.
        /// </summary>
        public int SaveOwnerCheckPaySaveRecivePayment(int CustomerID, decimal Amount, int? VisitorID, int USID, decimal FishID, DateTime? Date, DateTime DateSet, string Desc
            ,int _Check_ID, int CurrencyID, decimal CurrencyPrice , int? checkperformaanceID, int? _EditId = null)
        {
            int ReturnReceivePaymentID = 0;
            try
            {
                var NewReceivePayment = new RecivePayment();
                NewReceivePayment.RecivePayment_CustomerID = CustomerID;
                NewReceivePayment.RecivePayment_VisitorID = VisitorID;
                NewReceivePayment.RecivePayment_USID = USID;
                NewReceivePayment.RecivePayment_FishID = FishID;
                NewReceivePayment.RecivePayment_AccountDoc_ID = null;
                NewReceivePayment.RecivePayment_Date = Date;
                NewReceivePayment.RecivePayment_ReferID = (int)ReferPay.CheckOwnerPay;
                NewReceivePayment.RecivePayment_DateSet = DateSet;
                NewReceivePayment.RecivePayment_Description = Desc;

                ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.InsertOnSubmit(NewReceivePayment);
                // The header is submitted before the detail row so that RecivePayment_ID is
                // available for both the return value and the link.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                ReturnReceivePaymentID = NewReceivePayment.RecivePayment_ID;

                new ClassEditionTables().SaveRecivePaymentDetail(Amount, (int)ReferPay.CheckNew, null, _Check_ID, null, null, null, checkperformaanceID,
                    NewReceivePayment, CurrencyID, CurrencyPrice);
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown. The return value is 0 only if the failure
                // came before the header was saved.
                ClassExceptions.exeption(ex, "");
            }
            return ReturnReceivePaymentID;
        }
        #endregion

        #endregion


        #endregion

    }
}
