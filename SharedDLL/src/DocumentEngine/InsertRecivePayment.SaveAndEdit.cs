/*
 * Checks, saves and edits receipt and payment vouchers, together with the invoice settlements,
 * external-customer links, bank fee documents and gift card links that depend on them.
 * Can_Save_Recieve is a user-facing gate: it shows a message box and returns false for a rejected
 * customer. SaveReciveAndPay and EditReciveAndPay each do their work inside a TransactionScope.
 * They complete it only when the voucher call returns a positive ID, so a -1 or 0 result leaves
 * every write made inside the scope uncommitted. SaveReciveAndPay can either work through a
 * caller's data context or open its own; only the self-opened path runs the cheque pre-checks and
 * posts bank fee documents. SaveFactorRecive and UpdateGiftCardReceiveID write through whatever
 * context they are given and depend on the caller's scope to commit.
 */
using AccountingDataContext;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Transactions;
using System.Windows;

namespace SharedDLL.DocumentEngine
{
    public partial class InsertRecivePayment
    {
        /// <summary>
        /// Runs four checks in a fixed order: the EntezamiPerson test, the currency match, the bank
        /// coding and the cash coding. The first failure shows its warning and returns false, so
        /// only one problem is reported per call.
        /// </summary>
        public bool Can_Save_Recieve(Customer myCustomer, List<cslstShowReceive> lstReceive)
        {
           
            // The EntezamiPerson test runs only when the customer has a coding; a null coding
            // skips it and moves on to the currency check.
            if (myCustomer.Customer_Coding != null && new OperationLoad.csGeneralSettingControlOperation().EntezamiPerson(myCustomer.Customer_Coding) == false)
            {
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPrimaryFloat", "امکان ثبت فاکتور با اشخاصی که زیر گروه کدینگ انتظامی هستند وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            else if (lstReceive.Any(a => a.CurrencyID !=
                                       (
                                          myCustomer.Customer_CurrencyUnit_ID //هر شخص به صورت پیشفرض میتواند ارزی توسط سیستم داری شود و اینجا عملکردهایی که ارزش منطقی مشابه این شخصی است که در صف ثبت است بررسی می شوند
                                       )
                                    ))
            {
                // Reached when any row's CurrencyID differs from the customer's default currency
                // unit. For example, one row in currency 2 for a customer whose unit is 1 rejects
                // the whole list. An empty list passes this check, because Any over no rows is
                // false.
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ErorUnitMonyCustomer", "واحد پولی شخص انتخاب شده با عملکردهای ثبت شده مطابقت ندارد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Exclamation);               
                return false;
            }

            // GetCoding classifies the customer's coding. The bank test runs before the cash test,
            // so a coding that counts as both gets the bank message.
            OperationLoad.GetCoding gc = new OperationLoad.GetCoding();

            if (gc.IsCustomerCodingBank(myCustomer.Customer_Coding))
            {
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان بانک هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false; //سرفصل بانک
            }

            else if (gc.IsCustomerCodingCash(myCustomer.Customer_Coding))
            {
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "این شخص به عنوان صندوق هم تعریف شده است و امکان ثبت عملیات با این شخص وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false; //سرفصل صندوق
            }

            // Reaching this line means none of the four checks rejected the customer.
            return true;
        }
        /// <summary>
        /// ثبت سند دریافت و پرداخت
        /// </summary>
        /// <returns></returns>
        public int SaveReciveAndPay(out decimal _IdCodePay, out List<ShowMessageAccounting> _LstPayBank, long _PrimeryFloatCoding, RecivePayment recivepay, long? DocumentNumber, List<cslstShowReceive> _LstPay, List<csCustomerDocumnet> _lstSaveCheckCustomer
           , List<csOwnerDocument> _lstSaveCheckOwner, List<csListCheckDocument> _LstSaveCheckRecive, Int32 CurrencyID, decimal CurrencyPrice
           , int referId, List<csFactorClear> _ClearFactorList, int? _ClearResult, out string MassagePreCheck, int DocumentTypeID = 1
            , List<csCodingfloatRefer> _csCodingfloatRefer = null, AccountingDataContextDataContext dbConNew = null, int _otherCustomerID = 0, string _barname = "")
        {
            // -1 is what comes back unchanged when a cheque pre-check stops the save before
            // SavePayment runs. 0 is returned when a bank fee document fails.
            int MyResult = -1;
            // Out parameters must be assigned on every path, including the early returns.
            // _LstPayBank is then replaced by the list that SavePayment outputs.
            _IdCodePay = new decimal();
            _LstPayBank = null;
            MassagePreCheck = "";

            #region ثبت تنهایی اطلاعات در صورت ارسال کانکشن برای تراکنش
            // With a caller-supplied context, the cheque pre-checks and the bank fee documents are
            // skipped and the voucher is saved straight through that context. The default
            // TransactionScope joins any ambient transaction the caller already has open, so
            // Complete here does not commit on its own in that case.
            if (dbConNew != null)
            {
                csCheque_CanDoIt MyCanSave = new csCheque_CanDoIt();

                using (TransactionScope myscop = new TransactionScope())
                {

                    // The fish number that GetLastFishID returns for this context and referId is
                    // set on the voucher before SavePayment saves it.
                    recivepay.RecivePayment_FishID = GetLastFishID(dbConNew, referId);

                    MyResult = SavePayment(out _IdCodePay, out _LstPayBank, _PrimeryFloatCoding, recivepay, DocumentNumber, _LstPay, _lstSaveCheckCustomer
                      , _lstSaveCheckOwner, _LstSaveCheckRecive, CurrencyID, CurrencyPrice
                      , referId, DocumentTypeID, dbConNew,_csCodingfloatRefer , _Barname: _barname);

                    // Invoices are settled only after SavePayment returns a positive voucher ID,
                    // which becomes the FactorRecive link. The amount spread over the invoices is
                    // the sum of every row's price.
                    if (_ClearFactorList != null && _ClearFactorList.Count > 0 && MyResult > 0)
                    {
                        SaveFactorRecive(_ClearFactorList, _LstPay.Sum(p => p.Price), MyResult, _ClearResult, dbConNew);
                    }
                    // Pending changes are flushed before the result is tested. Any writes made for
                    // a non-positive result stay uncommitted, because the scope is then left
                    // incomplete.
                    dbConNew.SubmitChanges();


                    if (MyResult > 0)
                    {

                        #region در صورت ارسال  کد شخصی خارجی در قالب عملکردهای اعتبارسنجی شده، اطلاعات مطابقت داده خواهد شد
                        // 0 means no external customer. A nonzero ID that matches no row is passed
                        // over without error.
                        if (_otherCustomerID != 0)
                        {
                            OtherCustomer OtherCustomertbl = new OtherCustomer();

                            var OtherCustomertbl2 = dbConNew.OtherCustomers.Where(a => a.OtherCustomer_ID == _otherCustomerID).FirstOrDefault();

                            if (OtherCustomertbl2 != null)
                            {
                                // Links the external customer row to the saved voucher ID and
                                // submits it inside the same scope.
                                OtherCustomertbl2.OtherCustomer_RecievePaymentId = MyResult;
                                dbConNew.SubmitChanges();
                            }
                        }
                        #endregion


                        // This is the only place in this branch where the scope is completed.
                        myscop.Complete();
                        return MyResult;
                    }

                    else
                    {
                        return MyResult;
                    }
                }
            }
            #endregion


            #region در صورت صفر بودن کانکشن جدید، می بایست اقدام به ساخت کانکشن و تراکنش جاری جدید نمایم
            #region بررسی چک های خریداری شده و فروخته شده
            // From here on, the method opens its own context through GetContaxta(1) and its own
            // scope, so everything below commits or is discarded as one unit.
            csCheque_CanDoIt MyCanSavee = new csCheque_CanDoIt();

            using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                using (TransactionScope myscop = new TransactionScope())
                {

                    // referId 3 checks each received cheque and referId 4 checks customer and
                    // owner cheques. A true Result from Can_Do_it means the cheque is blocked: its
                    // message goes to MassagePreCheck and the method returns -1 before anything is
                    // saved. The first blocked cheque ends the check, so only its message is
                    // reported.
                    if (referId == 3)
                    {
                        foreach (var item in _LstSaveCheckRecive)
                        {
                            ResultMessage Message2 = MyCanSavee.Can_Do_it(item, null, null, null, 0, null, ChequeOperation.Daryaf);

                            if (Message2.Result)
                            {
                                MassagePreCheck = Message2.Message;
                                return MyResult;
                            }
                        }
                    }
                    // A null or empty list is skipped here. Customer cheques are checked before
                    // owner cheques, so a blocked customer cheque hides any owner cheque problem.
                    if (referId == 4 && _lstSaveCheckCustomer != null && _lstSaveCheckCustomer.Count > 0)
                    {
                        foreach (var item in _lstSaveCheckCustomer)
                        {
                            ResultMessage Message2 = MyCanSavee.Can_Do_it(null, item, null, null, 0, null, ChequeOperation.pardakhtCustomer);

                            if (Message2.Result)
                            {
                                MassagePreCheck = Message2.Message;
                                return MyResult;
                            }
                        }
                    }
                    if (referId == 4 && _lstSaveCheckOwner != null && _lstSaveCheckOwner.Count > 0)
                    {
                        foreach (var item in _lstSaveCheckOwner)
                        {
                            ResultMessage Message2 = MyCanSavee.Can_Do_it(null, null, item, null, 0, null, ChequeOperation.pardakhtKhodeman);

                            if (Message2.Result)
                            {
                                MassagePreCheck = Message2.Message;
                                return MyResult;
                            }
                        }
                    }
                    #endregion

                    // Uses the same fish number, save and settlement steps as the caller-context
                    // branch, but against the context opened above.
                    recivepay.RecivePayment_FishID = GetLastFishID(dbCon, referId);

                    MyResult = SavePayment(out _IdCodePay, out _LstPayBank, _PrimeryFloatCoding, recivepay, DocumentNumber, _LstPay, _lstSaveCheckCustomer
                       , _lstSaveCheckOwner, _LstSaveCheckRecive, CurrencyID, CurrencyPrice
                       , referId, DocumentTypeID, dbCon, _csCodingfloatRefer, _Barname: _barname);

                    if (_ClearFactorList != null && _ClearFactorList.Count > 0 && MyResult > 0)
                    {
                        SaveFactorRecive(_ClearFactorList, _LstPay.Sum(p => p.Price), MyResult, _ClearResult, dbCon);
                    }
                    dbCon.SubmitChanges();


                    if (MyResult > 0)
                    {

                        #region در صورت ارسال  کد شخصی خارجی در قالب عملکردهای اعتبارسنجی شده، اطلاعات مطابقت داده خواهد شد
                        // Handles the external customer link as in the caller-context branch: 0
                        // skips it and an unmatched ID changes nothing.
                        if (_otherCustomerID != 0)
                        {
                            OtherCustomer OtherCustomertbl = new OtherCustomer();

                            var OtherCustomertbl2 = dbCon.OtherCustomers.Where(a => a.OtherCustomer_ID == _otherCustomerID).FirstOrDefault();

                            if (OtherCustomertbl2 != null)
                            {
                                OtherCustomertbl2.OtherCustomer_RecievePaymentId = MyResult;
                                dbCon.SubmitChanges();
                            }
                        }
                        #endregion

                        //ثبت سند مستقیم هزینه کارمزد بانک

                        if (_LstPay.Where(w => w.Refer == 12).ToList().Count > 0)
                        {

                            // Every row with Refer 12 is treated as a bank fee and gets its own
                            // accounting document, separate from the voucher's document.
                            foreach (var item in _LstPay.Where(w => w.Refer == 12))
                            {
                                List<RowDoc> rowbed, rowbes;
                                rowbed = new List<RowDoc>();
                                rowbes = new List<RowDoc>();

                                ShowMessageAccounting ItemPayBank = new ShowMessageAccounting();

                                #region ثبت سند دستی ی برای هزینه های کارمزد
                                // Debit side: the primary Cost coding from DocumentEngin1, for the
                                // fee row's price and currency.
                                rowbed.Add(new RowDoc() { CodingID = new DocumentEngin1().GetPrimaryCode(DocumentEngin1.PrimaryCode.Cost, dbCon), Description = item.DescriptionAll, Row = item.Row, DebtorAmount = item.Price, DebtorAmountShow = item.Price,
                                    CreditorAmount = 0, CreditorAmountShow = 0,
                                    Count = 0, CurrencyID = item.CurrencyID });
                                // Credit side: the fee row's own coding for the same price, so the
                                // document balances. For example, a 25,000 fee gives a 25,000
                                // debit to cost and a 25,000 credit to that coding.
                                rowbes.Add(new RowDoc() { CodingID = item.Coding, Description = item.DescriptionAll, Row = item.Row, CreditorAmountShow = item.Price, DebtorAmountShow = 0, DebtorAmount = 0, CreditorAmount = item.Price, Count = 0, CurrencyID = item.CurrencyID });



                                // The new document number is the current highest IDCode plus one,
                                // with null codes counted as 0. For example, a highest code of 340
                                // gives 341, which is both the inserted number and the
                                // AccountingNumber reported back.
                                decimal MaxDocCode = dbCon.AccountingDocuments.Max(p => p.AccountingDocument_IDCode ?? 0);

                                AccountingDocument insertDoc = new AccountingDocument();
                                insertDoc.AccountingDocument_USID = SharedClassStatic.USID;
                                // The fee document has ReferID 0, takes the voucher's
                                // DocumentTypeID and date, and is stamped with the current time as
                                // its set date.
                                insertDoc.AccountingDocument_ReferID = 0;
                                insertDoc.AccountingDocument_DocumentType = DocumentTypeID;
                                insertDoc.AccountingDocument_DateDoc = recivepay.RecivePayment_Date;
                                insertDoc.AccountingDocument_DateSet = DateTime.Now;
                                insertDoc.AccountingDocument_Recycle = false;

                                #region کنترل مغایرت کدینگ در سند
                                // Option 1504 switches on a coding-nature check over the debit and
                                // credit rows. When that check fails, 0 is returned before the
                                // document is inserted, and the scope stays incomplete.
                                if (new ClassUserOptions().CheckOption_BooleanValue(1504, dbCon))
                                {
                                    if (!new OperationLoad.csGeneralSettingControlOperation().CodingMahiatDiffrence(rowbed, rowbes, dbCon))
                                    {

                                        return 0;
                                    }
                                }
                                #endregion



                                // The voucher date is used as the document date, or the current
                                // time when the voucher has none. A positive return means the
                                // document was inserted, and _id then holds its new ID.
                                var InsertDoc = new DocumentEngin1().InsertDocumentDirect(insertDoc, rowbed, rowbes, 0, null, MaxDocCode + 1, recivepay.RecivePayment_Date ?? DateTime.Now, DateTime.Now, item.DescriptionAll, out int _id, null, DocumentTypeID, dbCon);

                                if (InsertDoc > 0)
                                {
                                    // Each inserted fee document is reported through _LstPayBank
                                    // with its number, its ID and a title naming the bank.
                                    ItemPayBank.AccountingNumber = MaxDocCode + 1;
                                    ItemPayBank.AccountingID = _id;
                                    ItemPayBank.Title = String.Format(Lang.ChangLanguage("General.PayAsBank", "هزینه کارمزد بانک") + "  {0}", item.BankName);
                                    _LstPayBank.Add(ItemPayBank);
                                }
                                #endregion

                                else
                                {
                                    return 0;
                                }

                            }

                            // A failed fee document returns 0 above without completing the scope,
                            // so the scope completes only when every fee document is saved.
                            myscop.Complete();
                        }
                        else
                        {
                            // With no fee rows, the scope completes right after the voucher is
                            // saved.
                            myscop.Complete();
                        }


                        return MyResult;
                    }

                    else
                    {
                        // A non-positive SavePayment result leaves the scope incomplete, so the
                        // fish number, settlements and other writes made inside it are not
                        // committed.
                        return MyResult;
                    }


                }
            }
            #endregion
        }

        /// <summary>
        /// ثبت تسویه فاکتورها همزمان با ثبت دریافت
        /// </summary>
        public void SaveFactorRecive(List<csFactorClear> _ClearFactorList, decimal? _TotalAmount, int ReciceID, int? _ClearResult, AccountingDataContextDataContext dbCon)
        {
            try
            {
                // Invoices are paid in ascending FactorNumber order, and each takes as much of the
                // remaining total as its RemainAmount needs. For example, with a total of 1,000
                // and invoices remaining 600 and 700, the first gets 600 and status 2, leaving
                // 400. The second gets 400 and status 2 when _ClearResult is 0, or 1 otherwise.
                foreach (csFactorClear item in _ClearFactorList.OrderBy(o => o.FactorNumber))
                {
                    int tmpFactor = 0;
                    decimal ClearMonty = new decimal();

                    // Full cover: the invoice's whole remainder is settled and it is marked with
                    // status 2.
                    if (_TotalAmount >= item.RemainAmount)
                    {
                        ClearMonty = item.RemainAmount;

                        _TotalAmount -= ClearMonty;
                        tmpFactor = 2;
                    }
                    else if (_TotalAmount > 0)
                    {
                        // Partial cover: the rest of the total goes to this invoice. _ClearResult
                        // 0 still marks it 2, while any other value, null included, marks it 1.
                        ClearMonty = _TotalAmount ?? 0;
                        _TotalAmount = 0;

                        tmpFactor = _ClearResult == 0 ? 2 : 1;
                    }

                    // Once the total reaches zero, or if it was null, later invoices are skipped
                    // and keep their current status.
                    if (tmpFactor == 0)
                    {
                        continue;
                    }

                    // Each settled invoice gets one FactorRecive row that links it to the voucher
                    // ID and records the amount applied.
                    FactorRecive tbl = new FactorRecive();
                    tbl.FactorRecive_FactorID = item.FactorID;
                    tbl.FactorRecive_ReciveID = ReciceID;
                    tbl.FactorRecive_Amount = ClearMonty;

                    var Updatefactor = dbCon.Factors.Where(w => w.Factor_ID == item.FactorID).FirstOrDefault();
                    // A missing invoice makes Updatefactor null. The resulting exception is logged
                    // below and passed on, so the caller's scope is not completed.
                    Updatefactor.Factor_ClearStatus = tmpFactor;

                    dbCon.FactorRecives.InsertOnSubmit(tbl);

                    // Submitting inside the loop writes each invoice's row and status as it goes.
                    // They are committed only when the caller's scope completes.
                    dbCon.SubmitChanges();

                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                // The bare throw rethrows the logged exception with its original stack trace
                // intact.
                throw;
            }

        }

        /// <summary>
        /// ویرایش سند دریافت و پرداخت
        /// </summary>
        /// <returns></returns>
        public int EditReciveAndPay(out decimal _IdCodePay, out List<ShowMessageAccounting> _LstPayBank, long _PrimeryFloatCoding, RecivePayment recivepay, long? DocumentNumber, List<cslstShowReceive> _LstPay, List<csCustomerDocumnet> _lstSaveCheckCustomer
           , List<csOwnerDocument> _lstSaveCheckOwner, List<csListCheckDocument> _LstSaveCheckRecive, Int32 CurrencyID, decimal CurrencyPrice
           , int referId, int RecivePayEditId, out string MassagePreCheck, int DocumentTypeID = 1
            , List<csCodingfloatRefer> _csCodingfloatRefer = null, bool IsEdit = false)
        {
            // Follows the save method's conventions: -1 for a blocked cheque, 0 for a rejected
            // edit, and a positive ID on success.
            int MyResult = -1;
            _IdCodePay = new decimal();
            _LstPayBank = null;
            MassagePreCheck = "";
            csCheque_CanDoIt MyCanSavee = new csCheque_CanDoIt();

            // Edits always open their own context and scope; there is no caller-context option as
            // there is when saving.
            using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                using (TransactionScope myscop = new TransactionScope())
                {

                    #region بررسی چک های خریداری شده و فروخته شده
                    // Uses the edit variants of the cheque operations, with the same rule as
                    // saving: the first blocked cheque sets MassagePreCheck and returns -1.
                    if (referId == 3)
                    {
                        foreach (var item in _LstSaveCheckRecive)
                        {
                            ResultMessage Message2 = MyCanSavee.Can_Do_it(item, null, null, null, 0, null, ChequeOperation.virayeshdaryaft);

                            if (Message2.Result)
                            {
                                MassagePreCheck = Message2.Message;
                                return MyResult;
                            }
                        }
                    }
                    if (referId == 4 && _lstSaveCheckCustomer.Count > 0)
                    {
                        foreach (var item in _lstSaveCheckCustomer)
                        {
                            ResultMessage Message2 = MyCanSavee.Can_Do_it(null, item, null, null, 0, null, ChequeOperation.virayeshpardakhtcustomer);

                            if (Message2.Result)
                            {
                                MassagePreCheck = Message2.Message;
                                return MyResult;
                            }
                        }
                    }
                    if (referId == 4 && _lstSaveCheckOwner.Count > 0)
                    {
                        foreach (var item in _lstSaveCheckOwner)
                        {
                            ResultMessage Message2 = MyCanSavee.Can_Do_it(null, null, item, null, 0, null, ChequeOperation.virayeshpardakhtowner);

                            if (Message2.Result)
                            {
                                MassagePreCheck = Message2.Message;
                                return MyResult;
                            }
                        }
                    }
                    #endregion

                    #region همگام سازی کد آیتم سند با تراز سند دریافت حسابداری
                    decimal? IDcodeAccounting = null;

                    // A voucher with RecivePayEditId that is already flagged Recycle is treated as
                    // edited by someone else. A message box object is created with that text, and
                    // 0 is returned with nothing changed.
                    RecivePayment ExisteRecive = dbCon.RecivePayments
                        .Where(w => w.RecivePayment_Recycle == true && w.RecivePayment_ID == RecivePayEditId).FirstOrDefault();

                    if (ExisteRecive != null)
                    {
                        new winGartevelMessageBox("سند مورد نظر شما قبلا توسط شخص دیگری ویرایش گردیده است");
                        return 0;
                    }

                    // Reads the voucher's linked accounting document ID and then that document's
                    // IDCode. IDcodeAccounting stays null when the voucher has no linked document,
                    // and is passed to EditReciveAndPayBase either way.
                    var IDcodeDocument = dbCon.RecivePayments.Where(w => w.RecivePayment_ID == RecivePayEditId).Select(w => w.RecivePayment_AccountDoc_ID).FirstOrDefault();

                    if (IDcodeDocument != null)
                    {
                        IDcodeAccounting = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == IDcodeDocument).Select(w => w.AccountingDocument_IDCode).FirstOrDefault();
                    }
                    #endregion

                    // The base edit returns the ID of the voucher it saved. The gift card step
                    // below treats that ID as the replacement for RecivePayEditId.
                    MyResult = EditReciveAndPayBase(out _IdCodePay, out _LstPayBank, _PrimeryFloatCoding, recivepay, DocumentNumber, _LstPay, _lstSaveCheckCustomer
                       , _lstSaveCheckOwner, _LstSaveCheckRecive, CurrencyID, CurrencyPrice
                       , referId, RecivePayEditId, dbCon, DocumentTypeID, _csCodingfloatRefer, IDcodeAccounting, IsEdit);

                    if (MyResult > 0)
                    {
                        dbCon.SubmitChanges();
                        // The edit is submitted before the gift card link is moved, and the scope
                        // completes afterwards, so both commit together.
                        UpdateGiftCardReceiveID(RecivePayEditId, MyResult, dbCon);
                        myscop.Complete();
                        return MyResult;
                    }
                    else
                    {
                        return MyResult;
                    }
                }
            }
        }

        /// <summary>
        ///  جا به جایی شماره سند گیفت کارت در صورت حذف سند دریافت و پرداخت
        /// </summary>
        private void UpdateGiftCardReceiveID(int reciveID, int reciveNewID, AccountingDataContextDataContext dbCon)
        {
            // Only the first gift card pointing at the old voucher is moved to the new ID; if none
            // points there, nothing changes. Its submit is committed only through the caller's
            // scope.
            GiftCard giftCard = dbCon.GiftCards.FirstOrDefault(p => p.RecivePaymentID == reciveID);

            if (giftCard != null)
            {
                giftCard.RecivePaymentID = reciveNewID;
                dbCon.SubmitChanges();
            }
        }

    }
}
