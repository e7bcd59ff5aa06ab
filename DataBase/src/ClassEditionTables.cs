/*
 * Saves customers and customer payments, and soft-deletes payments. SaveRecivePayment first
 * submits a payment header to get its key. It then splits the payment lines: bank payments are
 * grouped per bank, and each group gets its own bank operation and accounting document. Cash
 * lines, discount lines and cheques get detail rows linked to the header, plus one combined
 * payment document. DeletePay sets recycle flags on the header, bank operations, cheques and
 * cheque performances, deletes the linked documents, then submits once. Every method catches
 * exceptions, passes them to ClassExceptions.exeption and returns normally, so callers learn of
 * failure only through the return values.
 */
using AccountingDataContext;
using DataBase;
using DataBase.Class;
using DataBase.Document;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Transactions;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using ShowMessageAccounting = SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting;


namespace DataBase
{
    /// <summary>
    /// این کلاس به منظور ثبت تغییرات در داده های یک جدول می باشد
    /// </summary>
    public partial class ClassEditionTables
    {
        #region Declartion

        public static decimal AccountNum;
        private bool isDelete;

        #endregion


        #region Company

        #endregion
        #region Customer
        /// <summary>
        /// Uses its own context from GetContaxta(1, "") rather than the shared asan_dbAsan7
        /// context, and disposes it on exit. Returns the new Customer_ID, or 0 when anything
        /// throws, because the exception is logged and swallowed.
        /// </summary>
        public int SaveCustomer(Customer customer)
        {
            int returnValue = 0;
            try
            {

                using (AccountingDataContextDataContext Context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    Context.Customers.InsertOnSubmit(customer);
                    Context.SubmitChanges();
                    // The key is read only after SubmitChanges, because that is when the inserted
                    // row's values are written back to the entity.
                    returnValue = customer.Customer_ID;

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return returnValue;
        }

        public int SavePayment(out decimal _IdCodePay, out  List<ShowMessageAccounting> _LstPayBank, RecivePayment recivepay, List<cslstShowReceive> _LstPay, List<csCustomerDocumnet> _lstSaveCheckCustomer, List<csOwnerDocument> _lstSaveCheckOwner, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID = 1)
        {
            int Id = -1;
            #region NewVersion
            _IdCodePay = -1;
            _LstPayBank = new List<ShowMessageAccounting>();
            return Id;
            
            #endregion
        }
        /// <summary>
        /// ذخیره کردن اطلاعات دریافت وجه
        /// </summary>
        /// <param name="CustomerID">کد مشتری</param>
        /// <param name="USID">کد کاربر ثبت کننده</param>
        /// <param name="Date">تاریخ وقوع سند</param>
        /// <param name="Refer">0 دریافت وجه از  – 1 پرداخت به</param>
        /// <param name="Dasc">توضیحات</param>
        /// <param name="checks">چک های دریافتی</param>
        /// <param name="pays">پرداختها</param>
        ///  <param name="DocumentTypeID">1 = حسابداری خودکار 2 = حسابداری دستی</param>
        /// <returns></returns>
        public int SaveRecivePayment(out decimal _IdCodePay, out List<ShowMessageAccounting> _LstPayBank, int CustomerID, int? VisitorID, int USID, decimal FishID, DateTime? Date, int Refer,
            DateTime DateSet, string Desc, List<cslstShowReceive> _LstPay, List<csCustomerDocumnet> _lstSaveCheckCustomer, List<csOwnerDocument> _lstSaveCheckOwner, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID = 1)
        {
            // Returns the new RecivePayment_ID, or -1 if the header insert fails. _IdCodePay stays
            // -1 unless the combined payment document is issued. _LstPayBank gets one message per
            // bank document plus one for the payment document.
            int Id = -1;
            _IdCodePay = -1;
            _LstPayBank =new List<ShowMessageAccounting>();
                #region NewVersion
                // This entry is removed by the Clear call after the customer coding is read. It
                // reaches the caller only if the header insert or that lookup throws.
                _LstPayBank.Add(new ShowMessageAccounting() { AccountingNumber = 1 ,Title="1"});
                
                #endregion
            try
            {
            RecivePayment recive = new RecivePayment();
            recive.RecivePayment_CustomerID = CustomerID;
            recive.RecivePayment_VisitorID = VisitorID;
            recive.RecivePayment_USID = USID;
            // The FishID argument is ignored; it is replaced by the value GetLastFishID(4)
            // returns, which is later used in the document description.
            FishID = (decimal)GetLastFishID(4);
            recive.RecivePayment_FishID = FishID;
            recive.RecivePayment_AccountDoc_ID = null;
            recive.RecivePayment_Date = Date;
            recive.RecivePayment_ReferID = Refer;
            recive.RecivePayment_DateSet = DateSet;
            recive.RecivePayment_Description = Desc;

            // Submitted at once so that RecivePayment_ID exists for the bank operations and detail
            // rows below. As a result, Id already holds the new key if a later step throws, and
            // that key is still returned.
            ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.InsertOnSubmit(recive);
            ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            Id = recive.RecivePayment_ID;



            DocumentEngine _DocumentEngine = new DocumentEngine();
            List<Bank_Havale> _LstBank_Havale = new List<Bank_Havale>();
            List<Cashs> _LstCash = new List<Cashs>();
            List<Discount> _LstDiscount = new List<Discount>();
            List<Asnad> _LstAsnadCustomer = new List<Asnad>();
            List<Asnad> _LstAsnadOwner = new List<Asnad>();
            {
                decimal IdCodePayBank = -1;
                int BankOperationId = -1;
                List<cslstShowReceive> _LstBank = new List<cslstShowReceive>();
                // First throws if the customer is missing or recycled, and .Value throws if
                // Customer_Coding is null. Either way the catch block runs after the header has
                // been saved.
                long Coding = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(c => c.Customer_ID == CustomerID && (c.Customer_Recycle == false || c.Customer_Recycle == null)).Select(c => c.Customer_Coding.Value).First();
                _LstPayBank.Clear();
                if (_LstPay.Count > 0)
                {
                    // The 0 to 1 substitution only happens when there are payment lines. A payment
                    // made only of cheques passes CurrencyPrice through unchanged, so 0 stays 0.
                    if (CurrencyPrice == 0)
                        CurrencyPrice = 1;
                    _LstBank = _LstPay.Where(c => c.Refer == (int)AccountingRefer.Cheque_Payment).ToList();//جدا کردن پرداخت به بانک

                    // Lines are grouped by bank id, name and coding. For example, two
                    // Cheque_Payment lines of 100 and 50 for one bank form a single group, which
                    // yields one bank operation and one bank document of 150.
                    List<IGrouping<Key<int?, String, long?>, cslstShowReceive>> _LstBankAgrouth = _LstBank.GroupBy(c => new Key<int?, String, long?>(c.BankID, c.BankName, c.Coding)).ToList(); //گروهبندی واریزی های به بانک
                    decimal AmountBankSet = 0;


                    #region ثبت به تفکیک بانک
                    foreach (IGrouping<Key<int?, string, long?>, cslstShowReceive> itemBankAGrout in _LstBankAgrouth)
                    {
                        ClassEditionTables ClassEdition = new ClassEditionTables();
                        // One BankOperation is created per bank group and tied to the payment
                        // header. Its id links every detail row of that group.
                        BankOperationId = ClassEdition.SaveBankOperation(Date.Value, ClassDataBaseAsan7.USID, DateSet, recive.RecivePayment_ID);
                        AmountBankSet = 0;
                        foreach (cslstShowReceive itemBank in itemBankAGrout)
                        {
                            cslstShowReceive Item = itemBank;
                            ClassEditionTables ClassAction = new ClassEditionTables();
                            #region ثبت درحال گردش

                            // Each bank line is written twice: as a bank operation detail and as a
                            // payment detail that carries BankOperationId.
                            ClassAction.SaveBankOperationDetail(Item.Price, CustomerID, (int)AccountingRefer.Cheque_Payment,
                                Item.BankID.Value, "", null, Item.Description, CurrencyID, CurrencyPrice);

                            #endregion
                            #region ثبت پرداخت بانک  - مجموع مبالغ جدا شده تا ثبت انجام شود
                            ClassEditionTables ClassAction1 = new ClassEditionTables();
                            #region ثبت جزئیات بانک

                            ClassAction1.SaveRecivePaymentDetail(Item.Price, (int)AccountingRefer.Cheque_Payment, Item.BankID,
                                    null, null, BankOperationId,
                                    "", null, recive, CurrencyID, CurrencyPrice);

                            #endregion

                            #endregion
                            // Running total for this group only; it is reset to 0 at the start of
                            // each group.
                            AmountBankSet = AmountBankSet + Item.Price;
                        }
                        Person p = new Person(); //ایجاد کردن شخص جدید
                        p.Coding = Coding;
                        p.Description = ""; //توضیحات هر بازشدن یک نمونه جدید با انتاظرات کاربر متفاوت خواهند بود
                        p.Amount = AmountBankSet;
                        // Issues the bank document from the customer's coding (inside Person) and
                        // the group's bank coding. Coding.Value throws if the group's coding is
                        // null. Date.Value throws if Date is null.
                        IdCodePayBank = _DocumentEngine.InsertPayBank(p, BankOperationId, itemBankAGrout.Key.Coding.Value, Date.Value, DateSet, CurrencyID, CurrencyPrice, DocumentTypeID);
                        ShowMessageAccounting MessageAcounting = new ShowMessageAccounting();
                        MessageAcounting.AccountingNumber = IdCodePayBank;
                        MessageAcounting.Title = string.Format(Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک") + "  {0}", itemBankAGrout.Key.BankName);
                        _LstPayBank.Add(MessageAcounting);

                    }
                    #endregion
                }

                if (_LstBank.Count > 0)
                {
                    // Bank lines already have their own documents, so they are removed here. That
                    // keeps them out of the detail loop and out of the combined document. Except
                    // works by set semantics, so a line object that appears twice in the list is
                    // kept once.
                    _LstPay = _LstPay.Except(_LstBank).ToList(); //تفریق شدن پرداخت به بانکها         
                }

                #region ذخیره جزئیات پرداخت ها
                foreach (cslstShowReceive Item in _LstPay)
                {
                    // Only cash and discount lines are handled. A line with any other Refer value
                    // gets no detail row and no entry in the combined document.
                    switch (Item.Refer)
                    {
                        case (int)AccountingRefer.Cash_Payment: //پرداخت به صندوق
                            #region پرداخت نقدی
                            ClassEditionTables ClassActionCash = new ClassEditionTables();
                            #region پرداخت نقدی
                            ClassActionCash.SaveRecivePaymentDetail(Item.Price, (int)AccountingRefer.Cash_Payment, null,
                                null, Item.CashID, null,
                                Item.Description, null, recive, CurrencyID, CurrencyPrice);
                            #endregion
                            // Collected so that all cash lines go into the single payment document
                            // instead of one document each.
                            Cashs CCash = new Cashs(); //نوشتن برای درهم ادغام کردن صندوقها تو یک واریزی
                            CCash.Amount = Item.Price;
                            CCash.Description = Item.Description;
                            CCash.CashID = Item.CashID;
                            CCash.Coding = Item.Coding;
                            _LstCash.Add(CCash);

                            #endregion
                            break;
                        case (int)AccountingRefer.Discount: //پرداخت بابت تخفیف            
                            #region پرداخت بابت تخفیف
                            ClassEditionTables ClassActionDis = new ClassEditionTables();

                            ClassActionDis.SaveRecivePaymentDetail(Item.Price, (int)AccountingRefer.Discount, null,
                                null, null, null,
                                Item.Description, null, recive, CurrencyID, CurrencyPrice);

                            Discount dis = new Discount();
                            dis.Amount = Item.Price;
                            dis.Description = Item.Description;
                            _LstDiscount.Add(dis);
                            #endregion
                            break;


                    }
                }
                #endregion


                #region ذخیره چک های دریافتی
                //این اسنادی هستند که به مشتری پس انداخته می شوند


                List<int> _LstperformanceID = new List<int>(); //ذخیره کردن کد عملکرد برای ثبت اطلاعات فاکتور آن

                #region ذخیره و تغییرات چک ها
                foreach (var item in _lstSaveCheckCustomer)
                {
                    // Only existing, non-recycled cheques are used. An id that is not found is
                    // skipped silently, with no detail row and no performance.
                    Check chequ = ClassDataBaseAsan7.asan_dbAsan7.Checks.Where(c => c.Check_ID == item.CheckID && (c.Check_Recycle == null || c.Check_Recycle == false)).FirstOrDefault();
                    if (chequ != null)
                    {

                        Asnad asnad = new Asnad(); //برای ایجاد سند
                        asnad.Amount = item.Amount;
                        asnad.CheckID = chequ.Check_ID;
                        // The document refer is taken from the cheque before its refer is
                        // overwritten below. FirstPeriod_AllCheckTypes keeps the item's own refer;
                        // any other value uses the cheque's current refer, or 0 when it is null.
                        asnad.ReferID = item.ReferID == (int)AccountingRefer.FirstPeriod_AllCheckTypes ? item.ReferID : chequ.Check_ReferID ?? 0;
                        asnad.CheckNumber = item.SerialID;
                        asnad.Description = item.Description;
                        _LstAsnadCustomer.Add(asnad);

                        #region بروزرسانی کردن چک


                        //پس انداز به اشخاص تغییر واحد عمکلردی که قبلا به اخرین واحد عمکلردی که داشتم برمیفت اما الان روی پس انداز به اشخاص تنظیم می شودگانی
                        chequ.Check_ReferID = (int)AccountingRefer.CheckeCustomer_Savings; //پس انداز به اشخاص تغییر واحد عمکلردی
                        // These edits only change tracked entities; they reach the database at the
                        // SubmitChanges after both cheque loops. DeletePay later restores the
                        // refer and clears the recipient.
                        chequ.Check_TransferDate = Date.Value;
                        chequ.Check_Recipient = CustomerID;

                        ClassEditionTables ClassEditCheck = new ClassEditionTables();
                        // A performance record logs the move to CheckeCustomer_Savings. Its id
                        // links the payment detail and is collected for the payment document.
                        int _IdCheckSave = ClassEditCheck.SaveCheckPerformance(chequ.Check_ID, ClassDataBaseAsan7.USID, (int)AccountingRefer.CheckeCustomer_Savings, Date.Value, DateSet,
                            CustomerID, null);
                        //ذخیره کردن عملکرد
                        ClassEditionTables ClassActionCH = new ClassEditionTables();
                        ClassActionCH.SaveRecivePaymentDetail(item.Amount, (int)AccountingRefer.CheckeCustomer_Savings, null,
                                       chequ.Check_ID, null, null, null, _IdCheckSave, recive, CurrencyID, CurrencyPrice);
                        _LstperformanceID.Add(_IdCheckSave);

                        #endregion
                    }
                }
                #endregion

                #region ذخیره چک های دریافتی از طرف مشتری
                int CheckID = 0;
                foreach (var item in _lstSaveCheckOwner)
                {
                    ClassEditionTables ClassCheck = new ClassEditionTables();
                    // New cheques received from the customer and their performance are saved
                    // with the current user.
                    CheckID = ClassCheck.SaveCheck(item.BankID, (int)AccountingRefer.SaveCheck_Customer, item.Row.ToString(), item.SerialID, CustomerID, null, item.Checking, item.Branch, null,
                                                    item.Amount, null, item.DateClandar, null, null, Date, ClassDataBaseAsan7.USID, DateSet, CurrencyID, CurrencyPrice
                        );

                    //با واحد عملکردی دریافت شده از مشتری
                    //ذخیره کردن عملکرد
                    ClassEditionTables ClassEditCheck = new ClassEditionTables();
                    // The new cheque is given a SaveCheck_Customer performance that records the
                    // bank. DeletePay only recycles cheques whose refer still equals
                    // SaveCheck_Customer.
                    int _IdCheckSave = ClassEditCheck.SaveCheckPerformance(CheckID, ClassDataBaseAsan7.USID, (int)AccountingRefer.SaveCheck_Customer, Date.Value, DateSet,
                        CustomerID, item.BankID);


                    ClassEditionTables ClassActionCH = new ClassEditionTables();
                    ClassActionCH.SaveRecivePaymentDetail(item.Amount, (int)AccountingRefer.SaveCheck_Customer, null,
                                  CheckID, null, null, null, _IdCheckSave, recive, CurrencyID, CurrencyPrice);
                    _LstperformanceID.Add(_IdCheckSave);

                    // Unlike the existing cheques, new cheques carry no refer or description into
                    // the document.
                    _LstAsnadOwner.Add(new Asnad() { Amount = item.Amount, CheckID = CheckID, CheckNumber = item.SerialID, Description = "" });
                }
                #endregion

                #endregion
                // Persists the tracked cheque edits made above: refer, transfer date and
                // recipient.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();



                #region ثبت و صدور سند مالی پرداخت

                int DocumentID = 0;

                //کد صندوق چک مشتریان را ارسال نمیکنیم
                if (_LstPay.Count > 0 || _lstSaveCheckCustomer.Count > 0 || _lstSaveCheckOwner.Count > 0)
                {
                    // The combined document is issued only when cash or discount lines, or cheques
                    // of either kind, exist. A payment made only of bank lines produces bank
                    // documents alone. The "0.##" format drops trailing zeros, so a FishID of 12
                    // appears as "12" and 12.5 as "12.5".
                    string Dasc = Lang.ChangLanguage("Message.PaymentNumber", "پرداخت شماره") + " " + FishID.ToString("0.##");
                    // The returned document number goes back through _IdCodePay and is also added
                    // as the last message in _LstPayBank.
                    _IdCodePay = _DocumentEngine.InsertPay(Coding, recive.RecivePayment_ID, _LstperformanceID, _LstCash, _LstAsnadCustomer, _LstAsnadOwner, _LstDiscount, Date.Value, DateSet, Dasc, CurrencyID, CurrencyPrice, DocumentTypeID);
                    ShowMessageAccounting MessageAcounting = new ShowMessageAccounting();
                    MessageAcounting.Title = Lang.ChangLanguage("General.Pay", "پرداخت");
                    MessageAcounting.AccountingNumber = _IdCodePay;
                    _LstPayBank.Add(MessageAcounting);
                }
                #endregion

            }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. Rows submitted before the failure stay in the
                // database, and Id is returned as it was at that point.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return Id;
        }
        #endregion
        #region DeletePay
        /// <summary>
        /// BankOpID and CheckPerformanceID must be non-null, because Count is read on them
        /// directly. CheckPerformanceCustomerID may be null. Rows are flagged as recycled rather
        /// than deleted, and the flags are written by one SubmitChanges at the end.
        /// </summary>
        public void DeletePay(int RecivePayID, List<int?> BankOpID, List<int?> CheckPerformanceID, int DocumentID, List<int?> CheckPerformanceCustomerID)
        {
            try
            {
                // The payment must exist. If it does not, setting its flag throws, the catch block
                // runs and no flag in this call is submitted.
                RecivePayment recive = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w => w.RecivePayment_ID == RecivePayID).FirstOrDefault();
                recive.RecivePayment_Recycle = true;
                recive.RecivePayment_RecycleUSID = ClassDataBaseAsan7.USID;
                recive.RecivePayment_DateSet = System.DateTime.Now;
                // A DocumentID of 0 means the payment has no combined document to delete.
                if (DocumentID != 0)
                {
                    DocumentEngine DEngine = new DocumentEngine();
                    DEngine.DeleteDocument(DocumentID);
                }

                if (BankOpID.Count > 0)
                {
                    foreach (var item in BankOpID)
                    {
                        BankOperation bop = ClassDataBaseAsan7.asan_dbAsan7.BankOperations.Where(w => w.BankOperation_ID == item).FirstOrDefault();
                        if (bop != null)
                        {
                            bop.BankOperation_Recycle = true;
                            bop.BankOperation_RecycleUSID = ClassDataBaseAsan7.USID;
                            bop.BankOperation_DateSet = System.DateTime.Now;
                            DocumentEngine DEngine = new DocumentEngine();
                            // A bank operation without an accounting document passes 0 to
                            // DeleteDocument.
                            DEngine.DeleteDocument(bop.BankOperation_AccDocumentID ?? 0);
                        }
                    }
                }
                if (CheckPerformanceID.Count > 0)
                {
                    foreach (var item in CheckPerformanceID)
                    {

                        CheckPerformance chequPerformance = ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances.Where(w => w.CheckPerformance_ID == item).FirstOrDefault();
                        if (chequPerformance != null)
                        {
                            Check chequ = ClassDataBaseAsan7.asan_dbAsan7.Checks.Where(w => w.Check_ID == chequPerformance.CheckPerformance_CheckID).FirstOrDefault();


                            // Only cheques whose refer is still SaveCheck_Customer are recycled
                            // together with their performance. A cheque whose refer has since
                            // changed is left untouched, and so is its performance.
                            if (chequ != null && chequ.Check_ReferID == (int)AccountingRefer.SaveCheck_Customer)
                            {
                                //SaveCheck_Customer
                                chequPerformance.CheckPerformance_Recycle = true;
                                chequPerformance.CheckPerformance_RecycleDateSet = System.DateTime.Now;
                                chequPerformance.CheckPerformance_RecycleUSID = ClassDataBaseAsan7.USID;

                                chequ.Check_Recycle = true;
                                chequ.Check_RecycleUSID = ClassDataBaseAsan7.USID;
                                chequ.Check_DateSet = System.DateTime.Now;
                            }
                        }

                    }
                }

                // Covers existing cheques that were handed to the customer. Each one is returned
                // to the state recorded by its latest remaining performance.
                if (CheckPerformanceCustomerID != null)
                {
                    foreach (var item in CheckPerformanceCustomerID)
                    {

                        CheckPerformance performance = ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances.Where(w => w.CheckPerformance_ID == item).FirstOrDefault();
                        if (performance != null)
                        {
                            performance.CheckPerformance_Recycle = true;
                            performance.CheckPerformance_RecycleUSID = ClassDataBaseAsan7.USID;
                            performance.CheckPerformance_DateSet = System.DateTime.Now;

                            Check chequ = ClassDataBaseAsan7.asan_dbAsan7.Checks.Where(w => w.Check_ID == performance.CheckPerformance_CheckID).FirstOrDefault();
                            // The query goes to the database, which does not yet see the recycle
                            // flag set just above. The explicit ID exclusion is what keeps this
                            // performance out of the choice. Ties on performance date are broken
                            // by the latest DateSet.
                            CheckPerformance performance1 = ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances.Where(w => w.CheckPerformance_CheckID == chequ.Check_ID && w.CheckPerformance_ID != item && (w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)).OrderByDescending(o => o.CheckPerformance_PerformanceDate).ThenByDescending(t => t.CheckPerformance_DateSet).FirstOrDefault();
                            // The cheque needs at least one other live performance; otherwise
                            // performance1 is null and this line throws into the catch block. The
                            // recipient is cleared, but the transfer date is left as it is.
                            chequ.Check_ReferID = performance1.CheckPerformance_ReferID;
                            chequ.Check_Recipient = null;
                        }
                    }
                }


                // All recycle flags and cheque restorations are written here together. The
                // DeleteDocument calls above run before this point.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        #endregion



    }
}
