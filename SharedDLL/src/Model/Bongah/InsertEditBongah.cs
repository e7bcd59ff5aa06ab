/*
 * Saves Bongah records together with their accounting document and driver payment, and
 * soft-deletes them again when they are edited. An insert adds the Bongah through a
 * BongahDataContext and saves it so its ID is known. It then builds an AccountingDocument in a
 * separate accounting context through insertBongahDocument and writes the returned document ID
 * back onto the record. Edits do not update the Bongah row in place: DeleteBongahBase or
 * DeleteBongahTransferBase first marks the old rows and their document as recycled, reverses the
 * document's amounts on Coding_Remained, and a new row is then added. Transfers save an In and an
 * Out record that point at each other through ReferRelocationInOut, and the document is tied to
 * the Out record. Each public method hands exceptions to ClassExceptions.exeption and returns
 * whatever result it had reached instead of throwing.
 */
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Bank;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace SharedDLL.Model.Bongah
{
    /// <summary>
    /// Keeps a shared DocumentEngin1 instance and the last computed page number as instance state,
    /// and opens fresh data contexts inside every method, so one instance can serve several calls
    /// in turn.
    /// </summary>
    public class InsertEditBongah
    {
        /// <summary>
        /// ثبت بنگاه و حواله
        /// </summary>
        public Int32 InsertBongah(Bongah _Bongah, decimal? PayAmountToCarDriver
                                , long _PrimeryFloatCoding, string _CustomerName, long? CarDriverCoding, long CustomerCoding, long CodingBongah, string mobile
                            , string _NationalCode, RecivePayment recivepay, List<DocumentEngine.cslstShowReceive> _LstPay
                            , List<DocumentEngine.csCustomerDocumnet> _lstSaveCheckCustomer, List<DocumentEngine.csOwnerDocument> _lstSaveCheckOwner
                            , List<fld_ControlClass.fld_ClassAttachmentFile.csFileAttach> _lstFile, int DocumentNum, int? DocumenteditID, int? DocumentTypeID = null
                            , bool isEdit = false, bool isReport = false, string Banrname = "")
        {
            // The flow is: lock, refresh the car row, confirm the page number, save the Bongah,
            // post the accounting document, then save the driver payment. result is 0 until the
            // Bongah is saved, -1 when the user declines the page number, and otherwise the new
            // Bonghah_ID.
            int AccountDocID = 0;
            Int32 result = 0;
            try
            {
                // The matching Unlock sits in finally, so the early return -1 and any caught
                // exception both still release the "Bongah"/101 lock.
                SharedDLL.DatabaseContext.InsertPermitManager.Lock("Bongah", 101);
                using (BongahDataContext DbCon = new BongahDataContext())
                {
                    // The car row is found by Bonghah_CarDeriverID and refreshed from the form.
                    // Because it is tracked by the same DbCon, these changes are written by the
                    // SaveChanges that inserts the Bongah.
                    var car = DbCon.CarDriver.Find(_Bongah.Bonghah_CarDeriverID);
                    if (car != null)
                    {
                        _Bongah.Bonghah_CarDeriverID = car.CarDriverID;
                        car.CarNumber = _Bongah.Bonghah_CarNumber;
                        // An empty mobile keeps the stored phone, and a ReferID of 34 also leaves
                        // the phone untouched; the national code follows the same empty-string
                        // rule.
                        if (mobile != "" && _Bongah.Bonghah_ReferID != 34)
                            car.CellPhone = mobile;
                        if (_NationalCode != "")
                            car.NationalCode = _NationalCode;
                    }
                    // Runs before Add so that the page number the user confirms is the one saved;
                    // answering No returns -1 before anything is added.
                    if(!CalcPageNumber(_Bongah, isEdit, isReport))
                        return -1;
                    // The Recycle flag set after Add is still saved because the entity is tracked.
                    // This SaveChanges fills Bonghah_ID, which insertBongahDocument later passes
                    // to doc.Insert, so it must come first.
                    Bongah B = DbCon.Bongah.Add(_Bongah);
                    _Bongah.Bonghah_Recycle = false;
                    DbCon.SaveChanges();

                    // A null pay counts as 0 on the right and fails the first test. Example: pay
                    // 100 with details summing 80 posts on the first test; pay 0 with details 0
                    // posts nothing; pay null with details 250 posts on the second test (250 - 0 >
                    // 0).
                    if (PayAmountToCarDriver > 0 ||
                        _Bongah.BonghahDetail.Sum(p => p.BonghahDetail_TotalAmount) - (PayAmountToCarDriver ?? 0) > 0)
                    {
                        // The accounting data lives in a second context, so its writes are
                        // separate from DbCon's SaveChanges and are not undone if the Bongah side
                        // fails later.
                        using (AccountingDataContext.AccountingDataContextDataContext Context = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                        {
                            AccountingDocument _Document = new AccountingDocument()
                            {
                                AccountingDocument_USID = SharedClassStatic.USID,
                                AccountingDocument_ReferID = _Bongah.Bonghah_ReferID,
                                AccountingDocument_DocumentType = (DocumentTypeID > 0) ? DocumentTypeID : 1,
                                AccountingDocument_DateDoc = _Bongah.Date,
                                AccountingDocument_DateSet = _Bongah.Bonghah_DateSet,
                                AccountingDocument_Recycle = false,
                                AccountingDocument_Description = "بنگاه-برگه شماره " + _Bongah.BonghahPageNum.ToString("f0")
                            };
                            if (PayAmountToCarDriver > 0 ||
                                _Bongah.BonghahDetail.Sum(p => p.BonghahDetail_TotalAmount) - (PayAmountToCarDriver ?? 0) > 0)
                                AccountDocID = insertBongahDocument(Context, _Document, _Bongah, PayAmountToCarDriver
                                , CarDriverCoding, CustomerCoding, _CustomerName, CodingBongah, DocumenteditID, car?.Customer_ID);
                        }
                    }
                    // Only a positive document ID is written back; when nothing was posted the
                    // record keeps the value it already had.
                    if (AccountDocID > 0)
                    {
                        _Bongah.Bonghah_AccountDocID = AccountDocID;
                        DbCon.SaveChanges();
                    }
                    // result is set before the payment step, so an exception in that step still
                    // returns the saved Bongah ID.
                    result = _Bongah.Bonghah_ID;


                    List<ShowMessageAccounting> LstMessageShow = new List<ShowMessageAccounting>();
                    decimal Coding;
                    var CodingText = "";
                    // A driver payment is saved only when _LstPay has entries; a null
                    // CarDriverCoding is passed as 0.
                    if (_LstPay.Count > 0)
                    {
                        int PaymentID = new DocumentEngine.InsertRecivePayment().SaveReciveAndPay(out Coding, out LstMessageShow,
                                                                                                CarDriverCoding ?? 0,
                                                                                                recivepay,
            DocumentNum,
                                                                                                _LstPay
                                                                                                , _lstSaveCheckCustomer,
                                                                                                _lstSaveCheckOwner,
                                                                                                null, 1, 1, 4,
                                                                                                null,
                                                                                                null, out CodingText, 1, null, null, 0, Banrname);
                        // Attachments are stored against the new payment ID with kind 4, and only
                        // when SaveReciveAndPay did not return -1.
                        if (PaymentID != -1)
                        {
                            new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().SaveFileAttachment(_lstFile, PaymentID, 4);
                        }
                        _Bongah.Bonghah_PaymentIdDriver = PaymentID;
                    }


                    // Persists the Bonghah_PaymentIdDriver assigned in the payment block.
                    DbCon.SaveChanges();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            finally
            {
                SharedDLL.DatabaseContext.InsertPermitManager.Unlock("Bongah", 101);
            }


            return result;
        }
        /// <summary>
        /// Shared engine that insertBongahDocument uses to write every accounting document created
        /// through this instance.
        /// </summary>
        DocumentEngine.DocumentEngin1 doc = new DocumentEngine.DocumentEngin1();
        /// <summary>
        /// Holds the number from the last GetNewPageNumber call; CalcPageNumber reads and
        /// overwrites it on every check.
        /// </summary>
        private decimal newpagenumber;

        /// <summary>
        /// Inserts an In/Out pair in one step and posts the accounting document for the Out record
        /// only. Unlike InsertBongah it takes no lock, skips page-number confirmation, and gets the
        /// driver's Customer_ID from the caller instead of a car lookup. It returns the Out
        /// record's ID, or 0 on failure.
        /// </summary>
        public Int32 InsertBongahTransferRenamne(Bongah _BongahIn, Bongah _BongahOut, decimal? PayAmountToCarDriver
                                                 , string _CustomerName, long? CarDriverCoding, long CustomerCoding , long CodingBongah
            , int? DocumenteditID , int? CarDriverCustomerID , int? DocumentTypeID = null)
        {
            Int32 AccountDocID = 0;
            Int32 result = 0;
            try
            {
                using (BongahDataContext DbCon = new BongahDataContext())
                {
                    // Both records are added before one SaveChanges so both IDs exist before they
                    // are cross-linked.
                    var Bongah_In = DbCon.Bongah.Add(_BongahIn);
                    var Bongah_Out = DbCon.Bongah.Add(_BongahOut);
                    _BongahIn.Bonghah_Recycle = false;
                    _BongahOut.Bonghah_Recycle = false;
                    // The In record is given document ID 0, because only the Out record carries
                    // the accounting document.
                    _BongahIn.Bonghah_AccountDocID = 0;
                    DbCon.SaveChanges();


                    // Each record stores the other's ID; these links are written by the later
                    // SaveChanges calls.
                    _BongahIn.ReferRelocationInOut = _BongahOut.Bonghah_ID;
                    _BongahOut.ReferRelocationInOut = _BongahIn.Bonghah_ID;


                    // Same posting rule as InsertBongah, evaluated against the Out record's detail
                    // total.
                    if (PayAmountToCarDriver > 0 ||
                        _BongahOut.BonghahDetail.Sum(p => p.BonghahDetail_TotalAmount) - (PayAmountToCarDriver ?? 0) > 0)
                    {
                        using (AccountingDataContext.AccountingDataContextDataContext Context = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                        {
                            AccountingDocument _Document = new AccountingDocument()
                            {
                                AccountingDocument_USID = SharedClassStatic.USID,
                                AccountingDocument_ReferID = _BongahOut.Bonghah_ReferID,
                                AccountingDocument_DocumentType = (DocumentTypeID > 0) ? DocumentTypeID : 1,
                                AccountingDocument_DateDoc = _BongahOut.Date,
                                AccountingDocument_DateSet = _BongahOut.Bonghah_DateSet,
                                AccountingDocument_Recycle = false,
                                AccountingDocument_Description = "بنگاه-برگه شماره " + _BongahOut.BonghahPageNum.ToString("f0")
                            };
                            if (PayAmountToCarDriver > 0 ||
                                _BongahOut.BonghahDetail.Sum(p => p.BonghahDetail_TotalAmount) - (PayAmountToCarDriver ?? 0) > 0)
                                AccountDocID = insertBongahDocument(Context, _Document, _BongahOut, PayAmountToCarDriver
                                , CarDriverCoding, CustomerCoding, _CustomerName, CodingBongah, DocumenteditID, CarDriverCustomerID);
                        }

                    }


                    if (AccountDocID > 0)
                    {
                        _BongahOut.Bonghah_AccountDocID = AccountDocID;
                        DbCon.SaveChanges();
                    }



                    // This save persists the ReferRelocationInOut links even when no document was
                    // posted.
                    DbCon.SaveChanges();

                    result = _BongahOut.Bonghah_ID;
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

            return result;
        }

        /// <summary>
        /// Builds the rows of one accounting document and writes it through doc.Insert. Debit rows
        /// go into DocList and credit rows into NewDocList. Example: pay 500 with details 300 + 200
        /// gives row 1 credit 500 to the driver, row 2 debit 500 to the customer, row 3 debit 500
        /// to the customer, and row 4 credit 500 to CodingBongah. It returns the new document ID,
        /// or 0 when nothing was written or an error occurred.
        /// </summary>
        private Int32 insertBongahDocument(AccountingDataContext.AccountingDataContextDataContext DbCon, AccountingDataContext.AccountingDocument _Document, Bongah _Bongah, decimal? PayAmountToCarDriver
                                             , long? CarDriverCoding, long CustomerCoding, string _CustomerName, long CodingBongah , int? DocumenteditID , int? _CarDriverCustomerID )
        {
            int AccountDocID = 0;
            decimal _DocumentIDCode = -1;
            try
            {

                // The next IDCode is the largest existing code plus one, with null codes read as
                // 0. For example, a highest code of 41 gives 42, and an empty table starts at 1.
                if (DbCon.AccountingDocuments.Any())
                    _DocumentIDCode = DbCon.AccountingDocuments.Max(m => m.AccountingDocument_IDCode ?? 0) + 1;
                else
                    _DocumentIDCode = 1;

                List<DocumentEngine.RowDoc> DocList = new List<DocumentEngine.RowDoc>();
                List<DocumentEngine.RowDoc> NewDocList = new List<DocumentEngine.RowDoc>();

                // Row numbers follow the order the rows are built, across both lists, starting at
                // 1.
                Int32 Row = 1;

                //this blok inserts driver payment

                if (PayAmountToCarDriver > 0)
                {
                    // Credits the driver's coding with the pay amount; the pair below debits the
                    // customer by the same amount, so the pair balances.
                    DocumentEngine.RowDoc _Row2 = new DocumentEngine.RowDoc();
                    _Row2.AccDocumentID = null;
                    _Row2.CodingID = CarDriverCoding;
                    _Row2.Count = null;
                    _Row2.DebtorAmount = null;
                    _Row2.CreditorAmount = PayAmountToCarDriver;
                    _Row2.CurrencyID = 1;
                    _Row2.Currencyfee = 1;
                    // When no Barnameh number is set, the description holds only the page number;
                    // otherwise the trimmed number is appended.
                    if (_Bongah.Bonghah_BarnamehNumber.Trim() == "")
                        _Row2.Description = "راننده شماره برگه " + _Bongah.BonghahPageNum;
                    else
                        _Row2.Description = "راننده شماره برگه " + _Bongah.BonghahPageNum + " به شماره بارنامه  " + _Bongah.Bonghah_BarnamehNumber.Trim();
                    _Row2.Row = Row++;
                    _Row2.Customer_ID = _CarDriverCustomerID;

                    NewDocList.Add(_Row2);

                    DocumentEngine.RowDoc _Row1 = new DocumentEngine.RowDoc();
                    _Row1.AccDocumentID = null;
                    _Row1.CodingID = CustomerCoding;
                    _Row1.Count = null;
                    _Row1.DebtorAmount = PayAmountToCarDriver;
                    _Row1.CurrencyID = 1;
                    _Row1.Currencyfee = 1;
                    _Row1.CreditorAmount = null;
                    _Row1.Description = _CustomerName + " بابت کرایه شماره برگه " + _Bongah.BonghahPageNum;
                    // Uses the first non-recycled customer with this coding, or null when there is
                    // none; rows with a null Customer_ID are still added.
                    _Row1.Customer_ID = DbCon.Customers.Where(p => p.Customer_Coding == CustomerCoding && (p.Customer_Recycle == null || p.Customer_Recycle == false)).FirstOrDefault()?.Customer_ID;
                    _Row1.Row = Row++;
                    DocList.Add(_Row1);
                }
                // The storage charge equals the sum of BonghahDetail_TotalAmount. It is debited to
                // the customer and credited to CodingBongah in another balanced pair.
                if (_Bongah.BonghahDetail.Sum(p => p.BonghahDetail_TotalAmount) > 0)
                {
                    DocumentEngine.RowDoc _Row4 = new DocumentEngine.RowDoc();
                    _Row4.AccDocumentID = null;
                    _Row4.CodingID = CustomerCoding;
                    _Row4.Count = null;
                    _Row4.DebtorAmount = _Bongah.BonghahDetail.Sum(p => p.BonghahDetail_TotalAmount);
                    _Row4.CurrencyID = 1;
                    _Row4.Currencyfee = 1;
                    _Row4.CreditorAmount = null;
                    _Row4.Description = _CustomerName + " بابت انبارداری شماره برگه " + _Bongah.BonghahPageNum;
                    _Row4.Row = Row++;
                    _Row4.Customer_ID = DbCon.Customers.Where(p => p.Customer_Coding == CustomerCoding && (p.Customer_Recycle == null || p.Customer_Recycle == false)).FirstOrDefault()?.Customer_ID;
                    DocList.Add(_Row4);

                    DocumentEngine.RowDoc _Row3 = new DocumentEngine.RowDoc();
                    _Row3.AccDocumentID = null;
                    _Row3.CodingID = CodingBongah;
                    _Row3.Count = null;
                    _Row3.DebtorAmount = null;
                    _Row3.CurrencyID = 1;
                    _Row3.Currencyfee = 1;
                    _Row3.CreditorAmount = _Bongah.BonghahDetail.Sum(p => p.BonghahDetail_TotalAmount);
                    _Row3.Description = "هزینه انبارداری شماره برگه " + _Bongah.BonghahPageNum;
                    // CodingBongah is resolved to a customer the same way as the customer coding
                    // above.
                    _Row3.Customer_ID = DbCon.Customers.Where(p => p.Customer_Coding == CodingBongah && (p.Customer_Recycle == null || p.Customer_Recycle == false)).FirstOrDefault()?.Customer_ID;
                    _Row3.Row = Row++;
                    NewDocList.Add(_Row3);
                }
                // NewDocList gains one row per pair that was built, so an empty list means neither
                // amount was positive and no document is written. AccountDocID comes back through
                // the out parameter.
                if (NewDocList.Count > 0)
                    _DocumentIDCode =
                        doc.Insert(_Document, DocList, NewDocList, _Bongah.Bonghah_ReferID ?? 0, _Bongah.Bonghah_ID, _DocumentIDCode,
                                        _Bongah.Date, _Bongah.Bonghah_DateSet, _Document.AccountingDocument_Description, out AccountDocID, null
                                        , _Document.AccountingDocument_DocumentType ?? 0, DbCon);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

            // Stays 0 when no pair was built or when the insert threw.
            return AccountDocID;
        }

        /// <summary>
        /// Replaces an existing Bongah: the old row identified by IDBongah is soft-deleted and its
        /// document reversed, then _Bongah is added as a new row with a new document, and the
        /// driver payment is edited or removed. It returns the new Bonghah_ID, or 0 when the delete
        /// or any later step fails.
        /// </summary>
        public Int32 EditBongah(Bongah _Bongah,
            Int32 IDBongah, decimal? PayAmountToCarDriver
                , long _PrimeryFloatCoding, string _CustomerName, long? CarDriverCoding, long CustomerCoding, long CodingBongah, string _Mobile
            , string _NationalCode, RecivePayment recivepay, List<DocumentEngine.cslstShowReceive> _LstPay
                            , List<DocumentEngine.csCustomerDocumnet> _lstSaveCheckCustomer, List<DocumentEngine.csOwnerDocument> _lstSaveCheckOwner
                            , List<fld_ControlClass.fld_ClassAttachmentFile.csFileAttach> _lstFile, int DocumentNum, int? DocumenteditID, int? DocumentTypeID = null)
        {
            Int32 AccountDocID = 0;
            Int32 result = 0;
            try
            {
                // DeleteBongahBase uses its own context and saves on its own. If it reports
                // failure, the method returns 0 before anything new is added.
                using (BongahDataContext DbCon = new BongahDataContext())
                {
                    //حذف بارنامه مورد نظر از دیتا بیس
                    if (!DeleteBongahBase(IDBongah))
                        return 0;
                    // Same car refresh as InsertBongah, except that the phone is updated for every
                    // ReferID when a non-empty mobile is given.
                    var car = DbCon.CarDriver.Find(_Bongah.Bonghah_CarDeriverID);
                    if (car != null)
                    {
                        _Bongah.Bonghah_CarDeriverID = car.CarDriverID;
                        car.CarNumber = _Bongah.Bonghah_CarNumber;
                        if (_Mobile != "")
                            car.CellPhone = _Mobile;
                        if (_NationalCode != "")
                            car.NationalCode = _NationalCode;
                    }
                    // The edited record is inserted as a new row, so its Bonghah_ID differs from
                    // IDBongah.
                    Bongah B = DbCon.Bongah.Add(_Bongah);
                    _Bongah.Bonghah_Recycle = false;
                    DbCon.SaveChanges();




                    // The document is always attempted here; insertBongahDocument returns 0 when
                    // neither amount is positive, and then no ID is written back.
                    using (AccountingDataContext.AccountingDataContextDataContext Context = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        AccountingDocument _Document = new AccountingDocument()
                        {
                            AccountingDocument_USID = SharedClassStatic.USID,
                            AccountingDocument_ReferID = _Bongah.Bonghah_ReferID,
                            AccountingDocument_DocumentType = (DocumentTypeID > 0) ? DocumentTypeID : 1,
                            AccountingDocument_DateDoc = _Bongah.Date,
                            AccountingDocument_DateSet = _Bongah.Bonghah_DateSet,
                            AccountingDocument_Recycle = false,
                            AccountingDocument_Description = "بنگاه-برگه شماره " + _Bongah.BonghahPageNum.ToString("f0")
                        };

                        AccountDocID = insertBongahDocument(Context, _Document, _Bongah, PayAmountToCarDriver, CarDriverCoding
                            , CustomerCoding, _CustomerName, CodingBongah, DocumenteditID , car?.Customer_ID);
                        Context.SubmitChanges();
                    }

                    if (AccountDocID > 0)
                    {
                        _Bongah.Bonghah_AccountDocID = AccountDocID;
                        DbCon.SaveChanges();
                    }
                    result = _Bongah.Bonghah_ID;
                    // Looks up the driver payment already linked through Bonghah_PaymentIdDriver
                    // on the passed-in object, using 0 when that is null.
                    decimal? LastPayment = new GetFromSharedDLL.GetHavaleBongah().GetPayDriver(_Bongah.Bonghah_PaymentIdDriver ?? 0);
                    // With a coding present, either a new pay amount or an existing payment leads
                    // to an edit of payment Bonghah_PaymentIdDriver, and the resulting ID is
                    // stored back.
                    if ((PayAmountToCarDriver > 0 || LastPayment != null) && CarDriverCoding != null)
                    {
                        List<ShowMessageAccounting> LstMessageShow = new List<ShowMessageAccounting>();
                        decimal Coding;
                        var CodingText = "";
                        int PaymentID = new DocumentEngine.InsertRecivePayment().EditReciveAndPay(out Coding, out LstMessageShow,
                                                                                                CarDriverCoding ?? 0,
                                                                                                recivepay,
            DocumentNum,
                                                                                                _LstPay
                                                                                                , _lstSaveCheckCustomer,
                                                                                                _lstSaveCheckOwner,
                                                                                                null, 1, 1, 4
                                                                                                /*قسمت بنگاه دستمزد رانندگان*/
                                                                                                , Convert.ToInt32(_Bongah.Bonghah_PaymentIdDriver ?? 0), out CodingText, 1);
                        if (PaymentID != -1)
                        {
                            new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().SaveFileAttachment(_lstFile, PaymentID, 4);
                        }
                        _Bongah.Bonghah_PaymentIdDriver = PaymentID;
                        DbCon.SaveChanges();
                    }
                    else if (LastPayment != null && PayAmountToCarDriver == 0)
                    {
                        // This branch is reached only when a previous payment exists,
                        // CarDriverCoding is null, and the pay is exactly 0; a null pay fails the
                        // == 0 test. The payment is then deleted and the link reset to 0.
                        List<ShowMessageAccounting> LstMessageShow = new List<ShowMessageAccounting>();
                        new SharedDLL.DocumentEngine.InsertRecivePayment().DeleteReceiveWithID((int)_Bongah.Bonghah_PaymentIdDriver.Value, null);
                        _Bongah.Bonghah_PaymentIdDriver = 0;
                        DbCon.SaveChanges();

                    }

                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

            return result;
        }

        /// <summary>
        /// Soft-deletes one Bongah and its accounting document, and undoes that document's effect
        /// on coding balances. It returns true when every step ran and false when any step threw.
        /// </summary>
        public bool DeleteBongahBase(Int32 IDBongah)
        {
            Boolean result = false;
            int AccountDocID = 0;
            try
            {
                using (BongahDataContext _BongahDbContex = new BongahDataContext())
                {
                    var Bongah = _BongahDbContex.Bongah.Where(w => w.Bonghah_ID == IDBongah).FirstOrDefault();
                    // The document ID is read before the row is changed, so the related document
                    // can be found in the accounting context.
                    AccountDocID = Bongah.Bonghah_AccountDocID;
                    Bongah.Bonghah_Recycle = true;
                    Bongah.Bonghah_RecycleUSID = SharedClassStatic.USID;
                    Bongah.Bonghah_RecycleDateSet = System.DateTime.Now;
                    // The Bongah side is saved before the accounting side is touched, so a later
                    // accounting failure still leaves the row recycled while the method returns
                    // false.
                    _BongahDbContex.SaveChanges();
                    using (AccountingDataContext.AccountingDataContextDataContext Context = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                    {

                        // A document ID of 0, or one not found, skips the reversal, and the method
                        // still succeeds.
                        var Document = Context.AccountingDocuments.Where(w => w.AccountingDocument_ID == AccountDocID).FirstOrDefault();
                        if (Document != null)
                        {
                            var OldDocDetail = Context.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == AccountDocID).ToList();
                            Document.AccountingDocument_Recycle = true;
                            Document.AccountingDocument_RecycleUSID = SharedClassStatic.USID;
                            Document.AccountingDocument_RecycleDateSet = System.DateTime.Now;
                            foreach (var item in OldDocDetail)
                            {
                                // The reversal applies to the first non-recycled coding whose code
                                // matches the detail row; details without such a coding are
                                // skipped.
                                var Coding = Context.Codings.Where(w => w.Coding_Coding == item.AccountingDocDetail_Coding
                                        && ((bool?)w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                                if (Coding != null)
                                {
                                    // A non-zero debit is subtracted, otherwise a credit is added.
                                    // Example: remained 1200 with a debit of 500 becomes 700;
                                    // remained 1200 with debit 0 and credit 300 becomes 1500.
                                    if (item.AccountingDocDetail_DebtorAmount != null && item.AccountingDocDetail_DebtorAmount != 0)
                                        Coding.Coding_Remained = Coding.Coding_Remained - (item.AccountingDocDetail_DebtorAmount ?? 0);
                                    else if (item.AccountingDocDetail_CreditorAmount != null)
                                        Coding.Coding_Remained = Coding.Coding_Remained + (item.AccountingDocDetail_CreditorAmount ?? 0);
                                }
                            }

                        }

                        // Submits the recycle flags and the balance changes together.
                        Context.SubmitChanges();
                    }

                    result = true;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); result = false; }

            return result;

        }
        /// <summary>
        /// Edit counterpart of InsertBongahTransferRenamne. It soft-deletes the old pair identified
        /// by IDBongah and bongahIDSecond, then adds the new In/Out pair, links them and posts a
        /// document for the Out record. It returns the new Out ID, or 0 when the delete or a later
        /// step fails.
        /// </summary>
        public Int32 EditBongahTransfer(Bongah _BongahIn, Bongah _BongahOut, Int32 IDBongah, decimal? bongahIDSecond , decimal? PayAmountToCarDriver, string _CustomerName
                                                , long? CarDriverCoding , int? CarDrivercustomerID , long CustomerCoding, long CodingBongah, int? DocumenteditID , int? DocumentTypeID = null)
        {
            Int32 AccountDocID = 0;
            Int32 result = 0;
            try
            {
                using (BongahDataContext DbCon = new BongahDataContext())
                {
                    //حذف بارنامه مورد نظر از دیتا بیس
                    var deleted = DeleteBongahTransferBase(IDBongah, bongahIDSecond);
                    // Nothing is added when the old pair could not be soft-deleted, and result
                    // stays 0.
                    if (deleted)
                    {
                        var Bongah_In = DbCon.Bongah.Add(_BongahIn);
                        var Bongah_Out = DbCon.Bongah.Add(_BongahOut);
                        _BongahIn.Bonghah_Recycle = false;
                        _BongahOut.Bonghah_Recycle = false;
                        // As with the insert, only the Out record carries a document ID.
                        _BongahIn.Bonghah_AccountDocID = 0;
                        DbCon.SaveChanges();


                        // Cross-links the new pair by their newly assigned IDs.
                        _BongahIn.ReferRelocationInOut = _BongahOut.Bonghah_ID;
                        _BongahOut.ReferRelocationInOut = _BongahIn.Bonghah_ID;
                        

                        // Posts only when the driver pay is positive or the Out detail total
                        // exceeds the pay, as in the other methods.
                        if (PayAmountToCarDriver > 0 ||
                            _BongahOut.BonghahDetail.Sum(p => p.BonghahDetail_TotalAmount) - (PayAmountToCarDriver ?? 0) > 0)
                        {
                            using (AccountingDataContext.AccountingDataContextDataContext Context = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                            {
                                AccountingDocument _Document = new AccountingDocument()
                                {
                                    AccountingDocument_USID = SharedClassStatic.USID,
                                    AccountingDocument_ReferID = _BongahOut.Bonghah_ReferID,
                                    AccountingDocument_DocumentType = (DocumentTypeID > 0) ? DocumentTypeID : 1,
                                    AccountingDocument_DateDoc = _BongahOut.Date,
                                    AccountingDocument_DateSet = _BongahOut.Bonghah_DateSet,
                                    AccountingDocument_Recycle = false,
                                    AccountingDocument_Description = "بنگاه - برگه شماره " + _BongahOut.BonghahPageNum.ToString("f0")
                                };

                                AccountDocID = insertBongahDocument(Context, _Document, _BongahOut, PayAmountToCarDriver
                                    , CarDriverCoding, CustomerCoding, _CustomerName, CodingBongah, DocumenteditID, CarDrivercustomerID);
                                // Writes the accounting context's pending changes after the rows
                                // have been built.
                                Context.SubmitChanges();
                            }

                        }
                        if (AccountDocID > 0)
                        {
                            _BongahOut.Bonghah_AccountDocID = AccountDocID;
                            DbCon.SaveChanges();
                        }
                        // The Out record's ID is the value returned to the caller.
                        result = _BongahOut.Bonghah_ID;

                        DbCon.SaveChanges();

                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

            return result;
        }
        /// <summary>
        /// Soft-deletes both records of a transfer pair but reverses only one accounting document.
        /// It returns true on success and false if anything throws.
        /// </summary>
        public bool DeleteBongahTransferBase(Int32 IDBongah, decimal? IDbongahSecond)
        {
            Boolean result = false;
            int AccountDocID = 0;
            int SecondAccountDocID = 0;
            try
            {
                using (BongahDataContext _BongahDbContex = new BongahDataContext())
                {
                    var Bongah = _BongahDbContex.Bongah.Where(w => w.Bonghah_ID == IDBongah).FirstOrDefault();
                    AccountDocID = Bongah.Bonghah_AccountDocID;
                    Bongah.Bonghah_Recycle = true;
                    Bongah.Bonghah_RecycleUSID = SharedClassStatic.USID;
                    Bongah.Bonghah_RecycleDateSet = System.DateTime.Now;
                    // IDbongahSecond is compared with the int key; a null value matches no row.
                    var BongahBargashti = _BongahDbContex.Bongah.Where(w => w.Bonghah_ID == IDbongahSecond).FirstOrDefault();
                    SecondAccountDocID = BongahBargashti.Bonghah_AccountDocID;
                    BongahBargashti.Bonghah_Recycle = true;
                    BongahBargashti.Bonghah_RecycleUSID = SharedClassStatic.USID;
                    BongahBargashti.Bonghah_RecycleDateSet = System.DateTime.Now;
                    _BongahDbContex.SaveChanges();
                    // The second record's document wins when it has one. Example: the first has ID
                    // 0 and the second has 77, so document 77 is reversed; if the second has 0,
                    // the first record's ID is used.
                    if (SecondAccountDocID > 0)
                        AccountDocID = SecondAccountDocID;

                    using (AccountingDataContext.AccountingDataContextDataContext Context = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                    {

                        var Document = Context.AccountingDocuments.Where(w => w.AccountingDocument_ID == AccountDocID).FirstOrDefault();
                        if (Document != null)
                        {
                            var OldDocDetail = Context.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == AccountDocID).ToList();
                            Document.AccountingDocument_Recycle = true;
                            Document.AccountingDocument_RecycleUSID = SharedClassStatic.USID;
                            Document.AccountingDocument_RecycleDateSet = System.DateTime.Now;
                            foreach (var item in OldDocDetail)
                            {
                                var Coding = Context.Codings.Where(w => w.Coding_Coding == item.AccountingDocDetail_Coding
                                        && ((bool?)w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                                if (Coding != null)
                                {
                                    if (item.AccountingDocDetail_DebtorAmount != null && item.AccountingDocDetail_DebtorAmount != 0)
                                        Coding.Coding_Remained = Coding.Coding_Remained - (item.AccountingDocDetail_DebtorAmount ?? 0);
                                    else if (item.AccountingDocDetail_CreditorAmount != null)
                                        Coding.Coding_Remained = Coding.Coding_Remained + (item.AccountingDocDetail_CreditorAmount ?? 0);
                                }
                            }

                            // Unlike DeleteBongahBase, changes are submitted only when the
                            // document was found.
                            Context.SubmitChanges();
                        }
                    }


                    result = true;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); result = false; }

            return result;
        }

        /// <summary>
        /// Asks the user to accept the next free page number when it differs from the one on the
        /// record. It returns false only when the user answers No; a computed number of 0 (edit or
        /// report mode) keeps the record's number and returns true.
        /// </summary>
        private bool CalcPageNumber(Bongah bongah,bool isEdit,bool isReport)
        {
            newpagenumber = GetNewPageNumber(isEdit,isReport, bongah.Bonghah_ReferID ?? 0);
            // Example: the highest active page for this ReferID is 41, so the next number is 42. A
            // record holding 40 prompts for 42, while a record already holding 42 passes without a
            // prompt.
            if (newpagenumber != bongah.BonghahPageNum && newpagenumber>0)
                if(SharedDLL.AsanMessageBox.csAsanMessageBox
                    .Show(string.Format("حواله با شماره {0} ذخیره میشود ، آیا ادامه میدهید؟",newpagenumber.ToString("#.##")),""
                    , System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk)== System.Windows.MessageBoxResult.Yes)
                {
                    // After Yes the number is assigned, and the nested call checks it again
                    // against a freshly computed value before the method returns true.
                    bongah.BonghahPageNum = newpagenumber;
                    CalcPageNumber(bongah, isEdit, isReport);
                    return true;
                }
                else
                {
                    // Declining leaves the record's number unchanged and makes InsertBongah return
                    // -1.
                    return false;
                }
                   
            return true;
        }

        /// <summary>
        /// Computes the next page number for a ReferID from the non-recycled rows in the database.
        /// </summary>
        private decimal GetNewPageNumber(bool isEdit, bool isReport, int ReferID)
        {
            decimal result = 0;
            using (BongahDataContext _BongahDbContex = new BongahDataContext())
            {
                // Edits and reports always get 0, which CalcPageNumber reads as "keep the current
                // number".
                if (!isEdit && !isReport)
                {
                    var query = _BongahDbContex.Bongah.Where(w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null) && w.Bonghah_ReferID == ReferID);
                    if(query.Count()>0)
                    {
                        // Takes the highest page among active rows with this ReferID plus one. For
                        // example, 7, 12 and 9 give 13; when there are no rows the number starts
                        // at 1.
                        result = ((decimal?)query.Max(s => s.BonghahPageNum) ?? 0) + 1;
                    }
                    else
                    {
                        result = 1;
                    }
                }
            }
            return result;
        }
    }
}
