/*
 * Records customer receipts and links receipts to invoices through one shared LINQ to SQL context,
 * ClassDataBaseAsan7.asan_dbAsan7. SaveRecivePayment writes the receipt header first so that its
 * generated ID exists, then splits the incoming lines. Bank transfer rows become one bank
 * operation and one bank document per bank, cash and TRANSFER rows become detail rows plus receive
 * document lines, and checks are either created or moved to a new state. SaveRecivePaymentDetail
 * only queues detail rows, so they reach the database on the next SubmitChanges of the shared
 * context. SaveFactorRecive and UpdateFactorRecive maintain the invoice-to-receipt link rows, and
 * the latter does not submit.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data;
using System.Data.SqlClient;
using SharedDLL.DocumentEngine;

#endregion

namespace DataBase
{
    public partial class ClassEditionTables
    {
        #region درج دریافت

        /// <summary>
        /// Saves one receipt for a customer and posts its ledger documents. It returns the new
        /// receipt ID, or 0 if any step fails. Any exception is logged and swallowed, so a
        /// failure partway leaves the earlier submitted rows in place.
        /// </summary>
        public int SaveRecivePayment(out decimal _IdCodeReceive, out List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> _LstHavaleIDcode,
            int CustomerID, int? VisitorID, int USID, decimal FishID, DateTime? Date, int Refer, DateTime DateSet, string Desc,
            List<cslstShowReceive> _LstReceive, List<csListCheckDocument> _LstSaveCheck, int CurrencyID, decimal CurrencyPrice,
            int? EditID = null, decimal? IDCode = null, int DocumentTypeID = 1)
        {
            int ResID = 0;
            // It stays -1 when no receive document is posted at the end, for example when the
            // receipt holds only bank transfer rows and no checks.
            _IdCodeReceive = -1;
            // The list starts with a placeholder entry (number 1, title "1") that is cleared only
            // after the customer lookup succeeds, so a failure before that point hands the caller
            // this placeholder instead of an empty list.
            _LstHavaleIDcode = new List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting>();
            _LstHavaleIDcode.Add(new SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting() { AccountingNumber = 1, Title = "1" });
            try
            {
                RecivePayment _RecivePayment = new RecivePayment();
                _RecivePayment.RecivePayment_CustomerID = CustomerID;
                _RecivePayment.RecivePayment_VisitorID = VisitorID;
                _RecivePayment.RecivePayment_USID = USID;
                // The FishID argument is discarded; the receipt number comes from GetLastFishID
                // for the receive document type and is reused in the receive document description.
                FishID = GetLastFishID((int)enuDocumentType.Receive);
                _RecivePayment.RecivePayment_FishID = FishID;
                _RecivePayment.RecivePayment_AccountDoc_ID = null;
                _RecivePayment.RecivePayment_Date = Date;
                _RecivePayment.RecivePayment_ReferID = Refer;
                _RecivePayment.RecivePayment_DateSet = DateSet;
                _RecivePayment.RecivePayment_Description = Desc;
                _RecivePayment.RecivePayment_EditID = EditID;
                _RecivePayment.RecivePayment_Recycle = false;
                ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.InsertOnSubmit(_RecivePayment);
                // Submitting here makes the database generate RecivePayment_ID, which the bank
                // operations and the return value read.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                // One document engine instance posts every ledger document of this receipt.
                DataBase.Document.DocumentEngine _Document = new DataBase.Document.DocumentEngine();

                ResID = _RecivePayment.RecivePayment_ID;
                List<Bank_Havale> _LstBankHavale = new List<Bank_Havale>();
                List<Cashs> _LstCash = new List<Cashs>();
                List<Discount> _LstDiscount = new List<Discount>();
                List<Asnad> _LstAsnad = new List<Asnad>();
                Cashs _Cashs;
                Bank_Havale _Bank_Havale;
                Asnad _Asnad;
                Discount _Discount;
                decimal _AccountingNumber = -1;
                int OperationId = -1;
                Person _Person;
                List<cslstShowReceive> _LstCash_Havale = new List<cslstShowReceive>();
                SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting _Message;
                // First() throws when the customer is missing or recycled, and the catch then
                // returns 0 although the receipt row is already saved.
                long _CodingPerson = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(c => c.Customer_ID == CustomerID && (c.Customer_Recycle == null || c.Customer_Recycle == false)).Select(c => c.Customer_Coding.Value).First();
                _LstHavaleIDcode.Clear();
                List<Person> _LstPerson = new List<Person>();

                if (_LstReceive.Count > 0)
                {
                    // A zero rate is replaced by 1 only inside this branch, so with an empty
                    // receive list the check rows below still get the caller's CurrencyPrice.
                    if (CurrencyPrice == 0)
                        CurrencyPrice = 1;
                    _LstCash_Havale = _LstReceive.Where(c => c.Refer == (int)enuRefrence.CAPITALCASH).ToList();
                    // Grouping by bank ID, name and coding gives one operation and one document
                    // per bank: rows of 100 and 50 to bank A and 30 to bank B give two operations
                    // and documents of 150 and 30.
                    var _GroupBanks = _LstCash_Havale.GroupBy(c => new { c.BankID, c.BankName, c.Coding }).ToList();
                    decimal SumPrice = 0;
                    foreach (var prop in _GroupBanks)
                    {
                        ClassEditionTables _class = new ClassEditionTables();
                        // Date.Value here and below requires Date to be set; a null Date ends in
                        // the catch.
                        DateTime? _Date = Date.Value;
                        // The bank operation is recorded under ClassDataBaseAsan7.USID, not under
                        // the USID argument used for the header.
                        int _USID = ClassDataBaseAsan7.USID;
                        DateTime _DateSet = DateSet;
                        int? _ReferID = _RecivePayment.RecivePayment_ID;
                        OperationId = _class.SaveBankOperation(_Date, _USID, _DateSet, _ReferID);
                        // Reset per bank so each bank document carries only its own group's total.
                        SumPrice = 0;
                        foreach (cslstShowReceive ss in prop)
                        {
                            cslstShowReceive csh = ss;
                            ClassEditionTables _class2 = new ClassEditionTables();
                            decimal _Amount = csh.Price;
                            int? _ReferCustomerID = CustomerID;
                            int _Refer = (int)enuRefrence.CAPITALCASH;
                            // BankID.Value here and Coding.Value below require every transfer row
                            // to have a bank and a coding.
                            int _BankID = csh.BankID.Value;
                            string _BankRowID = "";
                            int? _BankPerformanceID = null;

                            // Each row writes a bank operation detail and a receipt detail that
                            // points to the group's OperationId, tying the receipt line to the
                            // bank operation.
                            _class2.SaveBankOperationDetail(_Amount, _ReferCustomerID, _Refer,  _BankID,  _BankRowID,  _BankPerformanceID,  csh.Description,  CurrencyID,  CurrencyPrice);
                            ClassEditionTables _class3 = new ClassEditionTables();
                            _class3.SaveRecivePaymentDetail(csh.Price, (int)enuRefrence.CAPITALCASH, csh.BankID, null, null, OperationId, null, null, _RecivePayment, CurrencyID, CurrencyPrice);
                            SumPrice = SumPrice + csh.Price;
                        }
                        // The person list is reused per bank and holds only the customer's coding
                        // with the group sum, as the counterpart of the bank document.
                        _LstPerson.Clear();
                        _Person = new Person();
                        _Person.Coding = _CodingPerson;
                        _Person.Description = "";
                        _Person.Amount = SumPrice;
                        _LstPerson.Add(_Person);
                        _AccountingNumber = _Document.InsertBankHavale(
                         (int)enuDocumentType.BankWithdrawals, _LstPerson, (int)OperationId, prop.Key.Coding.Value, Date.Value,
                          DateSet, CurrencyID, CurrencyPrice, DocumentTypeID);
                        _Message = new SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting();
                        _Message.AccountingNumber = _AccountingNumber;
                        // The message title is the localized transfer text followed by the bank
                        // name, one entry per bank document.
                        _Message.Title = string.Format(Lang.ChangLanguage("Message.HavaleTransfer", "حواله به بانک") + "  {0}", prop.Key.BankName);
                        _LstHavaleIDcode.Add(_Message);
                    }
                }
                if (_LstCash_Havale.Count > 0)
                {
                    // The transfer rows are removed so that the loop below and the final document
                    // see only the other lines; Except returns a set, so repeated elements are
                    // kept once.
                    _LstReceive = _LstReceive.Except(_LstCash_Havale).ToList();
                }
                foreach (cslstShowReceive ce in _LstReceive)
                {
                    // Only CASH and TRANSFER refers are handled; a row with any other refer gets
                    // neither a detail row nor a document line.
                    switch (ce.Refer)
                    {
                        case (int)enuRefrence.CASH:
                            ClassEditionTables _classCash = new ClassEditionTables();
                            _classCash.SaveRecivePaymentDetail(ce.Price, (int)enuRefrence.CASH, null, null, ce.CashID, null, ce.Description, null, _RecivePayment, CurrencyID, CurrencyPrice);
                            _Cashs = new Cashs();
                            _Cashs.Amount = ce.Price;
                            _Cashs.Description = ce.Description;
                            _Cashs.CashID = ce.CashID;
                            _Cashs.Coding = ce.Coding;
                            _LstCash.Add(_Cashs);
                            break;

                        // TRANSFER rows carry no bank or cash ID and are passed to the receive
                        // document as Discount lines.
                        case (int)enuRefrence.TRANSFER:
                            ClassEditionTables _classDiscount = new ClassEditionTables();
                            _classDiscount.SaveRecivePaymentDetail(ce.Price, (int)enuRefrence.TRANSFER, null, null, null, null, ce.Description, null, _RecivePayment, CurrencyID, CurrencyPrice);
                            _Discount = new Discount();
                            _Discount.Amount = ce.Price;
                            _Discount.Description = ce.Description;
                            _LstDiscount.Add(_Discount);
                            break;

                    }
                }

                int _CheckID = 0;
                int _CheckOperationId = 0;

                // Every check performance ID created below is collected here and passed to
                // InsertReceive.
                List<int> LstCheckPerformanceID = new List<int>();

                if (_LstSaveCheck != null)
                {
                    #region check

                    // Checks are split by ReferID: 0 means a new check to create, and 27 and 26
                    // mean an existing CheckID given that state; rows with any other ReferID are
                    // skipped.
                    var _LstSaveCheck1 = _LstSaveCheck.Where(w => w.ReferID == 0).ToList();
                    var _LstSaveCheck27 = _LstSaveCheck.Where(w => w.ReferID == 27).ToList();
                    var _LstSaveCheck26 = _LstSaveCheck.Where(w => w.ReferID == 26).ToList();

                    foreach (csListCheckDocument chk in _LstSaveCheck1)
                    {
                        // The new check is saved with the customer, the receipt date and state
                        // CheckOpp; its ID feeds the performance row, the detail row and the
                        // document line.
                        _CheckID = SaveCheck(chk.BankID, (int)enuRefrence.CHECK, chk.RowID, chk.SerialID, CustomerID, null, chk.checking, chk.BranchName,
                            chk.Description, chk.Amount, Date.Value, chk.CalendarDate, null, null, null, (int)enuCheckState.CheckOpp, DateSet, CurrencyID, CurrencyPrice);

                        _CheckOperationId = SaveCheckPerformance(_CheckID, (int)enuCheckState.CheckOpp, (int)enuRefrence.CHECK, Date.Value, DateSet, CustomerID);

                        // For new checks the detail row leaves CheckPerformanceID null, unlike the
                        // 27 and 26 branches.
                        SaveRecivePaymentDetail(chk.Amount, (int)enuRefrence.CHECK, null, _CheckID, null, null, null, null, _RecivePayment, CurrencyID, CurrencyPrice);
                        LstCheckPerformanceID.Add(_CheckOperationId);
                        // Asnad lines of new checks carry no ReferID, while those of existing
                        // checks below do.
                        _Asnad = new Asnad();
                        _Asnad.Amount = chk.Amount;
                        _Asnad.CheckID = _CheckID;
                        _Asnad.CheckNumber = chk.SerialID;
                        _Asnad.Description = chk.Description;
                        _LstAsnad.Add(_Asnad);
                    }


                    foreach (csListCheckDocument chk in _LstSaveCheck27)
                    {
                        // An existing check gets only a new performance row, with the row's bank
                        // ID passed along; no check row is created.
                        _CheckOperationId = SaveCheckPerformance(chk.CheckID, ClassDataBaseAsan7.USID, 27, Date.Value, DateSet, CustomerID, chk.BankID);

                        SaveRecivePaymentDetail(chk.Amount, 27, null, chk.CheckID, null, null, null, _CheckOperationId, _RecivePayment, CurrencyID, CurrencyPrice);
                        LstCheckPerformanceID.Add(_CheckOperationId);
                        _Asnad = new Asnad();
                        _Asnad.Amount = chk.Amount;
                        _Asnad.CheckID = chk.CheckID;
                        _Asnad.ReferID = chk.ReferID;
                        _Asnad.CheckNumber = chk.SerialID;
                        _Asnad.Description = chk.Description;
                        _LstAsnad.Add(_Asnad);
                    }
                   
                   
                    foreach (csListCheckDocument chk in _LstSaveCheck26)
                    {
                        _CheckOperationId = SaveCheckPerformance(chk.CheckID, ClassDataBaseAsan7.USID, 26, Date.Value, DateSet, CustomerID, chk.BankID);

                        SaveRecivePaymentDetail(chk.Amount, 26, null, chk.CheckID, null, null, null, _CheckOperationId, _RecivePayment, CurrencyID, CurrencyPrice);
                        LstCheckPerformanceID.Add(_CheckOperationId);
                        _Asnad = new Asnad();
                        _Asnad.Amount = chk.Amount;
                        _Asnad.CheckID = chk.CheckID;
                        _Asnad.ReferID = chk.ReferID;
                        _Asnad.CheckNumber = chk.SerialID;
                        _Asnad.Description = chk.Description;
                        _LstAsnad.Add(_Asnad);
                    }
                    #endregion
                }

                // Flushes the queued detail rows of all branches in one submit before the receive
                // document is posted.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                decimal _AccountingNumberReceive;

                // _LstReceive no longer holds bank transfer rows, so a receipt with only bank
                // transfers and no checks posts no receive document. Check rows with an unhandled
                // ReferID still count here.
                if (_LstReceive.Count > 0 || (_LstSaveCheck != null && _LstSaveCheck.Count != 0))
                {
                    // The receipt number is formatted with at most two decimals, so 125 gives
                    // "125" and 12.5 gives "12.5".
                    string _Detail = Lang.ChangLanguage("PayRoll.ForANumber", "بابت دریافت شماره") + " " + FishID.ToString("0.##");
                    // The receive document takes the customer's coding, the receipt ID, the check
                    // performances and the cash, check and discount lines; its last argument is a
                    // literal 1, while DocumentTypeID reaches only the bank documents above.
                    _AccountingNumberReceive = _Document.InsertReceive(_CodingPerson, _RecivePayment.RecivePayment_ID, LstCheckPerformanceID,
                        _LstCash, _LstAsnad, _LstDiscount, Date.Value, DateSet, _Detail, CurrencyID, CurrencyPrice, null,null,1);
                    _Message = new SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting();
                    // This title is a fixed literal and is not passed through Lang.ChangLanguage,
                    // unlike the bank transfer titles.
                    _Message.Title = "دریافت";
                    _Message.AccountingNumber = _AccountingNumberReceive;
                    _LstHavaleIDcode.Add(_Message);
                    _IdCodeReceive = _AccountingNumberReceive;
                }
            }
            catch (Exception ex)
            {
                // Bank document messages added before the failure stay in the out list, so the
                // caller can receive 0 together with partial messages.
                SharedDLL.ClassExceptions.exeption(ex);
                ResID = 0;
            }
            return (ResID);
        }

        /// <summary>
        /// Queues one receipt detail row on the shared context without submitting;
        /// SaveRecivePayment writes these rows with its later SubmitChanges. Only the IDs that fit
        /// the line kind are set, and the rest stay null. The link is set through the RecivePayment
        /// object, so LINQ to SQL fills the foreign key when the header is submitted. Exceptions
        /// are logged and not reported to the caller.
        /// </summary>
        public void SaveRecivePaymentDetail(decimal? Amount, int Refer, int? BankID, int? CheckID, int? CashID,
            int? BankOperation, string Description, int? CheckPerformanceID, RecivePayment recivepay, int CurrencyID = 1, decimal CurrencyPrice = 1)
        {
            try
            {
                RecivePaymentDetail _RecivePaymentDetail = new RecivePaymentDetail();
                _RecivePaymentDetail.RecivePayment = recivepay;
                _RecivePaymentDetail.RecivePaymentDetail_Amount = Amount;
                _RecivePaymentDetail.RecivePaymentDetail_ReferID = Refer;
                _RecivePaymentDetail.RecivePaymentDetail_CheckID = CheckID;

                _RecivePaymentDetail.RecivePaymentDetail_CashID = CashID;
                _RecivePaymentDetail.RecivePaymentDetail_BankID = BankID;
                _RecivePaymentDetail.RecivePaymentDetail_BankOperationID = BankOperation;
                _RecivePaymentDetail.RecivePaymentDetail_Description = Description;

                _RecivePaymentDetail.RecivePaymentDetail_CurrencyID = CurrencyID;
                _RecivePaymentDetail.RecivePaymentDetail_CurrencyPrice = CurrencyPrice;
                _RecivePaymentDetail.RecivePaymentDetail_CheckPerformanceID = CheckPerformanceID;

                ClassDataBaseAsan7.asan_dbAsan7.RecivePaymentDetails.InsertOnSubmit(_RecivePaymentDetail);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #region تسویه فاکتور
        /// <summary>
        /// Links a receipt to an invoice with the amount applied and sets the invoice's clear
        /// status. If no invoice has FactorID, FirstOrDefault returns null and the status
        /// assignment throws; the catch logs it before the link row is queued, so this call adds
        /// nothing.
        /// </summary>
        public void SaveFactorRecive(int FactorID, int ReciveID, decimal ReciveAmount, int ClearState)
        {
            try
            {
                FactorRecive _FactorRecive = new FactorRecive();
                _FactorRecive.FactorRecive_FactorID = FactorID;
                _FactorRecive.FactorRecive_ReciveID = ReciveID;
                _FactorRecive.FactorRecive_Amount = ReciveAmount;

                AccountingDataContext.Factor _Factor = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ID == FactorID).FirstOrDefault();
                _Factor.Factor_ClearStatus = ClearState;


                ClassDataBaseAsan7.asan_dbAsan7.FactorRecives.InsertOnSubmit(_FactorRecive);
                // One SubmitChanges writes the new link and the status change together, along with
                // any other pending changes on the shared context.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Repoints invoice-receipt links from an old invoice ID to a new one and from an old
        /// receipt ID to a new one; a previous ID of 0 or less skips that half. Only tracked
        /// entities change, and the updates reach the database with the next SubmitChanges on the
        /// shared context.
        /// </summary>
        public void UpdateFactorRecive(int FactorPrevID, int FactorID, int RecivePrevID, int ReciveId)
        {
            try
            {
                if (FactorPrevID > 0)
                {
                    var _LstFactori = ClassDataBaseAsan7.asan_dbAsan7.FactorRecives.Where(w => w.FactorRecive_FactorID == FactorPrevID).ToList();
                    foreach (FactorRecive fc in _LstFactori)
                    {
                        fc.FactorRecive_FactorID = FactorID;
                    }
                }
                // Runs after the invoice update, so a link that matches both previous IDs ends up
                // with both new IDs.
                if (RecivePrevID > 0)
                {
                    var _LstFactori = ClassDataBaseAsan7.asan_dbAsan7.FactorRecives.Where(w => w.FactorRecive_ReciveID == RecivePrevID).ToList();
                    foreach (FactorRecive fc in _LstFactori)
                    {
                        fc.FactorRecive_ReciveID = ReciveId;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; entities already changed stay modified in the
                // context.
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion
    }
}
