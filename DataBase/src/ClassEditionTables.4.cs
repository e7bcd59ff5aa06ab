/*
 * Records and removes customer receipts in the accounting database. EditRecive first saves a
 * receipt header. It then writes detail rows for cash, discount, cheque and bank-transfer items,
 * and creates or reuses cheques through SaveCheck and SaveCheckPerformance. Finally it asks
 * DocumentEngine to post one receipt document plus one transfer document per bank.
 * DeleteRecivePayment undoes a receipt by setting recycle flags and deleting the linked accounting
 * documents. All methods go through the member ClassDataBaseGartevel7.gartevel_dbGartevel7 and the
 * user in ClassDataBaseGartevel7.USID, and each catches every exception and passes it to
 * ClassExceptions.exeption.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using DataBase.Class;
using DataBase.Document;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.TranslateLanguage.Classes;
using Cash = AccountingDataContext.Cash;
using ShowMessageAccounting = SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting;

#endregion

namespace DataBase
{
        public partial class ClassEditionTables
        {
        /// <summary>
        ///     ویرایش فاکتور مالی
        /// </summary>
        /// <param name="_LstHavaleIDcode"> به این نوع دریافت ها محاسبه می شود </param>
        /// <param name="CustomerID"> شخص یا بانک </param>
        /// <param name="VisitorID">شناسه ویزیتور</param>
        /// <param name="USID">نام کاربر</param>
        /// <param name="FishID">شماره فیش</param>
        /// <param name="Date">تاریخ</param>
        /// <param name="Refer">شماره رفرنس جداول مالی</param>
        /// <param name="DateSet">تاریخ و زمان سیستمی</param>
        /// <param name="Desc">شرح کلی عملیات</param>
        /// <param name="_LstReceive">آیتم های پرداخت - دریافت</param>
        ///  <param name="_LstSaveCheck">ذخیره چک بانک ها - مشتریان</param>
        /// <param name="EditID">شماره ویرایش</param>
        /// <param name="IDCode">شماره سند</param>
        /// <param name="CurrencyID">شماره ارز</param>
        /// <param name="CurrencyPrice">قیمت ارز جاری</param>
        /// <param name="DocumentID">شماره کد سند حسابداری</param>
        /// <returns>شماره شناسه</returns>
        public int EditRecive(out List<ShowMessageAccounting> _LstHavaleIDcode, int CustomerID, int? VisitorID, int USID, decimal FishID, DateTime? Date,
                              int Refer, DateTime DateSet, string Desc, List<cslstShowReceive> _LstReceive, List<csListCheckDocument> _LstSaveCheck,
                              int? EditID, decimal? IDCode, int CurrencyID, decimal CurrencyPrice, int? DocumentID = null)
            {

                // The out list gets a placeholder entry before the try so it is assigned even if
                // an exception occurs. If the failure happens before the list is cleared further
                // down, the caller receives this single entry with number 1.
                _LstHavaleIDcode = new List<ShowMessageAccounting> { new ShowMessageAccounting { AccountingNumber = 1, Title = "1" } };
                // Holds the new header's RecivePayment_ID on success and 0 on failure.
                var Reslut = 0;
                try
                {
                    // Recycle false marks the receipt as active; DeleteRecivePayment later sets it
                    // to true instead of removing the row.
                    RecivePayment TblRecivePayment = new RecivePayment {
                                                                           RecivePayment_CustomerID = CustomerID,
                                                                           RecivePayment_VisitorID = VisitorID,
                                                                           RecivePayment_USID = USID,
                                                                           RecivePayment_FishID = FishID,
                                                                           RecivePayment_Date = Date,
                                                                           RecivePayment_ReferID = Refer,
                                                                           RecivePayment_DateSet = DateSet,
                                                                           RecivePayment_Description = Desc,
                                                                           RecivePayment_EditID = EditID,
                                                                           RecivePayment_Recycle = false
                                                                       };
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.RecivePayments.InsertOnSubmit(TblRecivePayment);
                    // The header is submitted on its own, before any detail, so that
                    // RecivePayment_ID is filled in for the return value, the accounting document
                    // and the bank operations below.
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                    Reslut = TblRecivePayment.RecivePayment_ID;

                    // The three lists collect cash, discount and cheque lines so that a single
                    // receipt document can be posted for all of them later.
                    var InsertAccounting = new DataBase.Document.DocumentEngine();
                    var LstCashs = new List<Cashs>();
                    var LstDiscount = new List<Discount>();
                    var LstAsnad = new List<Asnad>();
                    // A zero currency rate is replaced by 1 before any detail row, cheque or
                    // document receives it.
                    if (CurrencyPrice == 0) CurrencyPrice = 1;
                    Cashs _Cashs;
                        foreach (var item in _LstReceive)
                        {
                            // Only cash and discount items are handled here. Bank-transfer items
                            // are handled in the grouping loop after the receipt document, and any
                            // other Refer value produces no detail row in this loop.
                            switch (item.Refer)
                            {
                                case (int)ReceiveRef.Cash: // نقد
                                    // A cash item is linked to its cash box through item.CashID,
                                    // and its Coding is carried into the Cashs line for the
                                    // accounting document.
                                    new ClassEditionTables().SaveRecivePaymentDetail(item.Price, (int)ReceiveRef.Cash, null, null, item.CashID, null, item.Description, null, TblRecivePayment, CurrencyID, CurrencyPrice);
                                    _Cashs = new Cashs();
                                    _Cashs.Amount = item.Price;
                                    _Cashs.Description = item.Description;
                                    _Cashs.CashID = item.CashID;
                                    _Cashs.Coding = item.Coding;
                                    LstCashs.Add(_Cashs);

                            break;
                                case (int)ReceiveRef.Discount: // تخفیف
                                    // A discount detail carries no bank, cheque or cash reference,
                                    // only the amount and description.
                                    new ClassEditionTables().SaveRecivePaymentDetail(item.Price, (int)ReceiveRef.Discount, null, null, null, null, item.Description, null, TblRecivePayment, CurrencyID, CurrencyPrice);

                                    var _Discount = new Discount();
                                    _Discount.Amount = item.Price;
                                    _Discount.Description = item.Description;
                                    LstDiscount.Add(_Discount);
                            break;
                       

                            }
                        }
                    // Keeps the cheque ID of the current item so that the Asnad line built at the
                    // end of each pass points to the right cheque.
                    int _CheckID = 0;
                    // Gathers the IDs returned by SaveCheckPerformance, which InsertReceive
                    // receives together with the cheque lines.
                    var _MultiOrderID = new List<int>();

                        foreach (var item in _LstSaveCheck)
                        {
                            // A ReferID of 0 is treated like CheckType, meaning a new cheque
                            // received from the customer. Loan and Debt reuse an existing cheque
                            // through item.CheckID, and any other value only links an existing
                            // cheque.
                            if (item.ReferID == (int)CheckReferType.CheckType || item.ReferID == 0)
                            {
                                // A new cheque is stored with the receipt date as its delivery
                                // date and the current user. Date must have a value, otherwise
                                // Date.Value throws and the catch returns 0.
                                _CheckID = new ClassEditionTables().SaveCheck(item.BankID, (int)CheckReferType.CheckType, item.RowID, item.SerialID, CustomerID, null, item.checking, item.BranchName, item.Description, item.Amount, Date.Value, item.CalendarDate, null, null, null, ClassDataBaseGartevel7.USID, DateSet, CurrencyID, CurrencyPrice, EditID);
                                // The performance row records the receipt of the new cheque under
                                // the CheckType reference for this customer.
                                var OrderID = new ClassEditionTables().SaveCheckPerformance(_CheckID, ClassDataBaseGartevel7.USID, (int)CheckReferType.CheckType, Date.Value, DateSet, CustomerID);
                                _MultiOrderID.Add(OrderID);
                                new ClassEditionTables().SaveRecivePaymentDetail(item.Amount, (int)ReceiveRef.FishCheck, null, _CheckID, null, null, null, null, TblRecivePayment, CurrencyID, CurrencyPrice);
                            }
                            else if (item.ReferID == (int)CheckReferType.Loan)
                            {
                                // Loan items do not create a cheque; the existing cheque ID from
                                // the item is reused for the performance row, the detail row and
                                // the Asnad line.
                                _CheckID = item.CheckID;

                                var OrderID = new ClassEditionTables().SaveCheckPerformance(_CheckID, ClassDataBaseGartevel7.USID, (int)CheckReferType.Loan, Date.Value, DateSet, CustomerID);
                                _MultiOrderID.Add(OrderID);
                                new ClassEditionTables().SaveRecivePaymentDetail(item.Amount, (int)ReceiveRef.Loan, null, item.CheckID, null, null, null, null, TblRecivePayment, CurrencyID, CurrencyPrice);
                            }
                            else if (item.ReferID == (int)CheckReferType.Debt)
                            {
                                _CheckID = item.CheckID;
 
                                // Only the Debt branch passes item.BankID to the performance row,
                                // and it also passes the returned performance ID as the eighth
                                // argument of the detail row.
                                var OrderID = SaveCheckPerformance(_CheckID, ClassDataBaseGartevel7.USID, (int)CheckReferType.Debt, Date.Value, DateSet, CustomerID, item.BankID);
                                SaveRecivePaymentDetail(item.Amount, (int)ReceiveRef.Debts, null, item.CheckID, null, null, null, OrderID, TblRecivePayment, CurrencyID, CurrencyPrice);
                                _MultiOrderID.Add(OrderID);
                            }
                            else
                            {
                                // For any other ReferID, the existing cheque is linked with a
                                // FishCheck detail only. No performance row is written, so nothing
                                // is added to _MultiOrderID.
                                new ClassEditionTables().SaveRecivePaymentDetail(item.Amount, (int)ReceiveRef.FishCheck, null, item.CheckID, null, null, null, null, TblRecivePayment, CurrencyID, CurrencyPrice);
                                _CheckID = item.CheckID;
                            }


                            var _Asnad = new Asnad();
                            _Asnad.Amount = item.Amount;
                            _Asnad.CheckID = _CheckID;
                            // The ReferID is kept only for Loan and Debt. For example, a new
                            // cheque with ReferID 0 or CheckType gives 0, while a Loan cheque
                            // keeps the Loan value.
                            _Asnad.ReferID = (item.ReferID == (int)CheckReferType.Loan || item.ReferID == (int)CheckReferType.Debt) ? item.ReferID : 0;
                            _Asnad.CheckNumber = item.SerialID;
                            _Asnad.Description = item.Description;
                            LstAsnad.Add(_Asnad);
                        }
                    // Commits whatever is still pending on the context before the accounting
                    // document is built from the collected lists.
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                    // Remains 0 when no receipt document is posted.
                    decimal AccCounter = 0;
                    _LstHavaleIDcode.Clear();
                    // A receipt document is posted when there is at least one non-transfer receive
                    // item or any cheque. For example, a single bank transfer of 500 with no
                    // cheques skips this block and is posted only through the per-bank transfer
                    // documents below.
                    if (_LstReceive.Where(c => c.Refer != (int)ReceiveRef.BankHavale).ToList().Count != 0 || _LstSaveCheck.Count != 0)
                    {
                        // Builds the "for receipt number" text. The format "0.##" drops trailing
                        // zeros, so a FishID of 12.50 prints as 12.5 and a FishID of 7 prints as
                        // 7.
                        var TxtDesc = Lang.ChangLanguage("PayRoll.ForANumber", "بابت دریافت شماره") + " " + FishID.ToString("0.##");
                        // Customer_Coding is nullable. A missing customer or a null coding gives 0
                        // as the document's customer coding.
                        var _ReceiveCustomerCoding = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w => w.Customer_ID == CustomerID).Select(s => s.Customer_Coding).FirstOrDefault();
                        // The document code is DocumentID when given, otherwise the AccDocID of
                        // the first non-transfer receive item; if every receive item is a bank
                        // transfer and only cheques are present, the default AccDocID value is
                        // passed.
                        AccCounter = InsertAccounting.InsertReceive(_ReceiveCustomerCoding.HasValue ? _ReceiveCustomerCoding.Value : 0, TblRecivePayment.RecivePayment_ID, _MultiOrderID, LstCashs, LstAsnad, LstDiscount, Date.Value, DateSet, TxtDesc, CurrencyID, CurrencyPrice, IDCode, DocumentID ?? (_LstReceive.Where(c => c.Refer != (int) ReceiveRef.BankHavale).Select(c => c.AccDocID).FirstOrDefault()), 1);
                        // The receipt document number is reported under the title "دریافت", ahead
                        // of any transfer entries.
                        _LstHavaleIDcode.Add(new ShowMessageAccounting { Title = "دریافت", AccountingNumber = AccCounter });
                    }
                    // A null EditID is passed as 0.
                    UpdateFactorRecive(0, 0, EditID ?? 0, TblRecivePayment.RecivePayment_ID);
                    cslstShowReceive _HavaleItem;
                    // Unlike the lookup above, this query needs the customer to exist and to have
                    // a coding. Otherwise First() or .Value throws, and the catch returns 0.
                    var _CustomerCoding = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(c => c.Customer_ID == CustomerID).Select(c => c.Customer_Coding.Value).First();
                    var _Person = new List<Person>();
                    int _BankOpID = 0;
                    // Transfer items are grouped by bank ID, name and coding. Each group gets one
                    // bank operation and one transfer document for its summed amount. For example,
                    // transfers of 300 and 200 to bank A and 100 to bank B give two groups, with A
                    // totalling 500.
                    if (_LstReceive.Count > 0)
                        foreach (var HavaleBanks in _LstReceive.Where(w => w.Refer == (int)ReceiveRef.BankHavale).ToList().GroupBy(c => new { c.BankID, c.BankName, c.Coding }).ToList())
                        {
                            // The bank operation is saved with the BankOpID of the group's first
                            // item and is tied to this receipt's ID.
                            _BankOpID = new DataBase.ClassEditionTables().SaveBankOperation(Date.Value, ClassDataBaseGartevel7.USID, DateSet, TblRecivePayment.RecivePayment_ID, HavaleBanks.Select(w => w.BankOpID).FirstOrDefault());
                            decimal _SumHavaleBank = 0;
                            foreach (var HavaleBank in HavaleBanks)
                            {
                                _HavaleItem = HavaleBank;
                                // Each transfer item gets its own bank-operation detail for the
                                // customer, with an empty string and null in the slots not used
                                // for transfers.
                                new DataBase.ClassEditionTables().SaveBankOperationDetail(_HavaleItem.Price, CustomerID, (int)ReceiveRef.BankHavale, _HavaleItem.BankID.Value, "", null, _HavaleItem.Description, CurrencyID, CurrencyPrice);
                                // The receipt detail row for the transfer links the bank and the
                                // bank operation created for this group.
                                new DataBase.ClassEditionTables().SaveRecivePaymentDetail(_HavaleItem.Price, (int)ReceiveRef.BankHavale, _HavaleItem.BankID, null, null, _BankOpID, null, null, TblRecivePayment, CurrencyID, CurrencyPrice);
                                _SumHavaleBank += _HavaleItem.Price;
                            }
                            // The person list is reused across groups and is cleared so that each
                            // transfer document holds exactly one customer line with that group's
                            // total.
                            _Person.Clear();
                            _Person.Add(new Person { Coding = _CustomerCoding, Description = "", Amount = _SumHavaleBank });
                            // HavaleBanks.Key.Coding must have a value. The IDCode and AccDocID of
                            // the group's first item are used for the whole group's document.
                            var AccDoc = InsertAccounting.InsertBankHavale((int)ReferType.BankHavale, _Person, _BankOpID, HavaleBanks.Key.Coding.Value, Date.Value, DateSet, CurrencyID, CurrencyPrice,0, HavaleBanks.FirstOrDefault().IDCode, HavaleBanks.FirstOrDefault().AccDocID);
                            // Each bank adds one result entry, titled with the translated
                            // "transfer to bank" text followed by the bank name.
                            _LstHavaleIDcode.Add(new ShowMessageAccounting { AccountingNumber = AccDoc, Title = string.Format(Lang.ChangLanguage("Message.HavaleTransfer", "حواله به بانک") + "  {0}", HavaleBanks.Key.BankName) });
                        }
                }
                catch (Exception ex)
                {
                  ClassExceptions.exeption(ex, "");
                  // The header may already be saved, but a failed receipt returns 0 like the
                  // other save methods here.
                  Reslut = 0;
                }


                // Returns the header ID, or 0 when any step threw.
                return Reslut;

            }
        /// <summary>
        /// Reverses a receipt by flagging rows as recycled rather than deleting them. Only the
        /// accounting documents are actually deleted, through DocumentEngine. All flag changes are
        /// saved together by the single SubmitChanges at the end.
        /// </summary>
        public void DeleteRecivePayment(List<int?> BankOpID, List<int?> CheckID, int AccountDocumentID, int RecivePaymentID)
        {
            try
            {
                // The header is expected to exist. If it does not, the next line throws and the
                // catch logs the exception, so no flag in this call is saved.
                var _UpdateRecivePayment =
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.RecivePayments.Where(w => w.RecivePayment_ID == RecivePaymentID)
                        .FirstOrDefault();

                _UpdateRecivePayment.RecivePayment_Recycle = true;
                _UpdateRecivePayment.RecivePayment_RecycleUSID = ClassDataBaseGartevel7.USID;
                _UpdateRecivePayment.RecivePayment_RecycleDateSet = DateTime.Now;

                // A zero or negative AccountDocumentID means the receipt has no receipt document
                // to delete.
                if (AccountDocumentID > 0)
                {
                    new DocumentEngine().DeleteDocument(AccountDocumentID);
                }
                // Each bank operation is flagged and its own transfer document deleted. A null
                // BankOperation_AccDocumentID is passed as 0.
                if ((BankOpID != null) && (BankOpID.Count > 0))
                    foreach (var item in BankOpID)
                    {
                        var _UpdateBankOp =
                            ClassDataBaseGartevel7.gartevel_dbGartevel7.BankOperations.Where(w => w.BankOperation_ID == item)
                                .FirstOrDefault();
                        _UpdateBankOp.BankOperation_Recycle = true;
                        _UpdateBankOp.BankOperation_RecycleUSID = ClassDataBaseGartevel7.USID;
                        _UpdateBankOp.BankOperation_RecycleDateSet = DateTime.Now;

                        new DocumentEngine().DeleteDocument(_UpdateBankOp.BankOperation_AccDocumentID ?? 0);
                    }

                if ((CheckID != null) && (CheckID.Count > 0))
                    foreach (var item in CheckID)
                    {
                        // Cheque IDs that match no row are skipped silently.
                        var _UpdateCheck = ClassDataBaseGartevel7.gartevel_dbGartevel7.Checks.Where(w => w.Check_ID == item).FirstOrDefault();

                        if (_UpdateCheck != null)
                        {
                            // Only a cheque received with this receipt (CheckType) is flagged as
                            // recycled itself. Loan and Debt cheques already existed before the
                            // receipt, so only the performance row this receipt added is recycled.
                            if (_UpdateCheck.Check_ReferID == (int)CheckReferType.CheckType)
                            {
                                _UpdateCheck.Check_Recycle = true;
                                _UpdateCheck.Check_RecycleUSID = ClassDataBaseGartevel7.USID;
                                _UpdateCheck.Check_RecycleDateSet = DateTime.Now;

                                // Only the first active performance row with the matching
                                // reference type is recycled, where active means Recycle is false
                                // or null.
                                var _CheckPerformace = ClassDataBaseGartevel7.gartevel_dbGartevel7.CheckPerformances.Where(w => w.CheckPerformance_CheckID == _UpdateCheck.Check_ID && w.CheckPerformance_ReferID == (int)CheckReferType.CheckType && (w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)).FirstOrDefault();
                                if (_CheckPerformace != null)
                                {
                                    _CheckPerformace.CheckPerformance_Recycle = true;
                                    _CheckPerformace.CheckPerformance_RecycleDateSet = DateTime.Now;
                                    _CheckPerformace.CheckPerformance_RecycleUSID = ClassDataBaseGartevel7.USID;
                                }
                            }
                            else if (_UpdateCheck.Check_ReferID == (int)CheckReferType.Loan)
                            {
                                // The cheque row stays active, and only its active Loan
                                // performance is recycled.
                                var _CheckPerformace = ClassDataBaseGartevel7.gartevel_dbGartevel7.CheckPerformances.Where(w => w.CheckPerformance_CheckID == _UpdateCheck.Check_ID && w.CheckPerformance_ReferID == (int)CheckReferType.Loan && (w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)).FirstOrDefault();
                                if (_CheckPerformace != null)
                                {
                                    _CheckPerformace.CheckPerformance_Recycle = true;
                                    _CheckPerformace.CheckPerformance_RecycleDateSet = DateTime.Now;
                                    _CheckPerformace.CheckPerformance_RecycleUSID = ClassDataBaseGartevel7.USID;
                                }
                            }
                            else if (_UpdateCheck.Check_ReferID == (int)CheckReferType.Debt)
                            {
                                // Same as the Loan case, but for the Debt performance row.
                                var _CheckPerformace = ClassDataBaseGartevel7.gartevel_dbGartevel7.CheckPerformances.Where(w => w.CheckPerformance_CheckID == _UpdateCheck.Check_ID && w.CheckPerformance_ReferID == (int)CheckReferType.Debt && (w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)).FirstOrDefault();
                                if (_CheckPerformace != null)
                                {
                                    _CheckPerformace.CheckPerformance_Recycle = true;
                                    _CheckPerformace.CheckPerformance_RecycleDateSet = DateTime.Now;
                                    _CheckPerformace.CheckPerformance_RecycleUSID = ClassDataBaseGartevel7.USID;
                                }
                            }
                        }
                    }

                // Commits every recycle flag set above in one call.
                ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();

            }
            catch(Exception exception)
            {
              // Failures are logged and the method returns normally, so the caller cannot tell
              // whether the reversal happened.
              ClassExceptions.exeption(exception,"");
            }

        }
        /// <param name="CashCurrency">شماره واحد پول</param>
        /// <param name="Name">نام دخل یا خرج</param>
        /// <param name="Amount">مبلغ</param>
        /// <param name="Parent">پدر دخل یا خرج</param>
        /// <param name="_Time">تاریخ ثبت</param>
        /// <param name="_Type">نوع دستگاه یا دخل یا خرج</param>
        public void SaveCash(int CashCurrency, string Name, decimal Amount, long? Parent, DateTime _Time, int _Type)
            {
                try
                {
                    // Writes a cash row with its currency, name and amount, and submits it
                    // immediately.
                    Cash _Cash = new Cash();
                    _Cash.Cash_CurrencyUnit_ID = CashCurrency;
                    _Cash.Cash_Name = Name;
                    _Cash.Cash_Amount = Amount;
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.Cashes.InsertOnSubmit(_Cash);
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                }
                catch (Exception exception)
                {
                   ClassExceptions.exeption(exception,"");
                }

            }

        /// <summary>
        ///     ذخیره چک در پایگاه داده
        /// </summary>
        /// <param name="CheckAllBank">نام چک</param>
        /// <param name="Refer">شماره رفرنس جداول مالی</param>
        /// <param name="Rowid">شماره ردیف چک</param>
        /// <param name="Serial">شماره سریال چک</param>
        /// <param name="CustomerID">شماره شخص یا مشتری</param>
        /// <param name="recipient">ذینفع</param>
        /// <param name="Checking">صاحب حساب</param>
        /// <param name="Branch">شعبه</param>
        /// <param name="Desc">شرح</param>
        /// <param name="Amount">مبلغ</param>
        /// <param name="DeliverDate">تاریخ تحویل چک به مشتری</param>
        /// <param name="calenderDate">تاریخ سررسید چک</param>
        /// <param name="RecoverDate">تاریخ وصول چک</param>
        /// <param name="ReturnDate">تاریخ برگشت چک</param>
        /// <param name="TransferDate">تاریخ خرج کردن چک</param>
        /// <param name="UserID">شماره کاربر</param>
        /// <param name="DateSet">تاریخ سیستمی</param>
        /// <param name="CurrencyID">نوع پول</param>
        /// <param name="CurrencyPrice">قیمت پول</param>
          ///  <param name="_EditId">شماره ویرایش</param>
        /// <returns>شناسه چک</returns>
        public int SaveCheck(int CheckAllBank, int Refer, string Rowid, string Serial, int CustomerID,
                                    int? recipient, string Checking, string Branch,
                                    string Desc, decimal Amount, DateTime? DeliverDate, DateTime? calenderDate, DateTime? RecoverDate, DateTime? ReturnDate,
                                    DateTime? TransferDate, int UserID, DateTime DateSet, int CurrencyID = 1, decimal CurrencyPrice = 1.0m,int? _EditId=null)
            {
                // Stays 0 if the insert fails, so a caller such as EditRecive receives cheque ID
                // 0.
                int Result = 0;
                 
                try
                {
                    Check Check1 = new Check();

                    Check1.Check_AllBankID = CheckAllBank;
                    // Refer is stored as Check_ReferID. DeleteRecivePayment reads this value to
                    // decide whether to recycle the cheque itself.
                    Check1.Check_ReferID = Refer;
                    Check1.Check_Recycle = false;
                    Check1.Check_RowID = Rowid;
                    Check1.Check_SerialID = Serial;
                    Check1.Check_CustomerID = CustomerID;
                    Check1.Check_Recipient = recipient;
                    Check1.Check_checking = Checking;
                    Check1.Check_BranchName = Branch;
                    Check1.Check_Description = Desc;
                    Check1.Check_Amount = Amount;
                    Check1.Check_DeliveryDate = DeliverDate;
                    Check1.Check_CalendarDate = calenderDate;
                    Check1.Check_RecoveryDate = RecoverDate;
                    Check1.Check_ReturnsDate = ReturnDate;
                    Check1.Check_TransferDate = TransferDate;
                    Check1.Check_USID = UserID;
                    // The edit ID is stored only when given; EditRecive passes its EditID here.
                    Check1.Check_EditID = _EditId;
                    Check1.Check_DateSet = DateSet;
                    Check1.Check_CurrencyID =CurrencyID;
                    Check1.Check_CurrencyPrice = CurrencyPrice;

                    ClassDataBaseGartevel7.gartevel_dbGartevel7.Checks.InsertOnSubmit(Check1);
                     // Submitting at once lets the database assign Check_ID, which is read on the
                     // next line and returned.
                     ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                    Result = Check1.Check_ID;


                }
                catch (Exception exception)
                {
                 ClassExceptions.exeption(exception,"");
                }

                return Result;

            }
        /// <summary>
        ///     بهبود عملکرد چک
        /// </summary>
        /// <param name="CheckID">شماره چک</param>
        /// <param name="UserID">شماره کاربر</param>
        /// <param name="CheckreferID">شماره رفرنس</param>
        /// <param name="PerformanceDate">تاریخ بهبود</param>
        /// <param name="_BankID">شماره بانک- موردی استفاده می شود که مشتری به مشتری چک خرج می کند  </param>
        /// <param name="_CustomerID"> شماره مشتری - موردی استفاده می شود که مشتری به مشتری چک خرج می کند   </param>
        /// <returns>شماره بهبود عملکرد چک</returns>
        public int SaveCheckPerformance(int CheckID,  int UserID, int CheckreferID,
                                        DateTime? PerformanceDate, DateTime DateSet, int? _CustomerID = null,
                                        int? _BankID = null, int? _EditId = null)
            {
                // The new performance row's ID, or 0 on failure. EditRecive stores this value in
                // _MultiOrderID.
                int Result = 0;
                try
                {

                    CheckPerformance CheckPerformance = new CheckPerformance();

                    CheckPerformance.CheckPerformance_CheckID = CheckID;
                    // The reference type distinguishes CheckType, Loan and Debt rows.
                    // DeleteRecivePayment filters on it when recycling.
                    CheckPerformance.CheckPerformance_ReferID = CheckreferID;
                    CheckPerformance.CheckPerformance_PerformanceDate = PerformanceDate;
                    CheckPerformance.CheckPerformance_DateSet = DateSet;
                    // The user is always taken from ClassDataBaseGartevel7.USID; the UserID
                    // parameter is not used.
                    CheckPerformance.CheckPerformance_USID = ClassDataBaseGartevel7.USID;
                    CheckPerformance.CheckPerformance_Recycle = false;
                    // EditRecive passes the customer in every branch, but supplies _BankID only
                    // for Debt items.
                    CheckPerformance.CheckPerformance_CustomerID = _CustomerID;
                    CheckPerformance.CheckPerformance_BankID = _BankID;
                    CheckPerformance.CheckPerformance_EditID = _EditId;
                    // The order number comes from GetOrderIDPerformance for this edit and cheque.
                    // The calls in EditRecive do not pass _EditId, so it is null there.
                    CheckPerformance.CheckPerformance_OrderID = GetOrderIDPerformance(_EditId, CheckID);
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.CheckPerformances.InsertOnSubmit(CheckPerformance);
                     // Submitted immediately so that CheckPerformance_ID is assigned before it is
                     // returned.
                     ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                    Result = CheckPerformance.CheckPerformance_ID;

                }
                catch (Exception exception)
                {
                   ClassExceptions.exeption(exception,"");
                }

                // Returns the performance ID, or 0 after a logged failure.
                return Result;
            }

        }
    }
