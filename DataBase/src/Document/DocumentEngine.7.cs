/*
 * Builds balanced double-entry accounting documents for check records, installment differences,
 * and currency orders, costs and purchases. Each method fills two lists of RowDoc lines, with the
 * rows carrying DebtorAmount in the first list and the rows carrying CreditorAmount in the second.
 * It looks up ledger codings through GetPrimaryCode and hands both lists to the shared Insert,
 * together with a numeric refer code, a number, dates and a description. The check methods treat
 * -1 from Insert as failure; on success they find the matching non-recycled CheckPerformance row,
 * set its AccountingDocID from Documnet, and persist through SubmitChanges on the shared
 * ClassDataBaseAsan7.asan_dbAsan7 context. The installment and currency methods wrap their work in
 * try/catch, log through ClassExceptions.exeption, and return 0 when an exception occurs or when
 * their amount guard skips the insert.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using DataBase.Class;
using SharedDLL;
using SharedDLL.DocumentEngine;
using AccountingDataContext;
using DataBase.Document;

namespace DataBase.Document
{
    public partial class DocumentEngine
    {
        /// <summary>
        /// Posts _Asnad.Amount as a credit to the ReceiveAsnad coding and a debit to the
        /// PassedAsnad coding, moving the check's balance from one to the other, and returns
        /// Insert's result. _IDCODE, _EditId and DocumentTypeID pass through to Insert unchanged.
        /// _Number is used both as the document number and as the ID of the CheckPerformance row
        /// that gets linked.
        /// </summary>
        public decimal ShareToCheck(Asnad _Asnad, int _Number, DateTime _Date, DateTime _DateSet, int CurrencyID,
            decimal CurrencyPrice,int DocumentTypeID, decimal? _IDCODE = null, int? _EditId = null)
        {
            decimal result = -1;

            List<RowDoc> lstToCus = new List<RowDoc>();
            List<RowDoc> lstToBank = new List<RowDoc>();

                if (_Asnad != null)
                {
                    // The credit side is ReceiveAsnad, the same coding ReturnPassedDocumnet
                    // credits when it reverses a check whose refer code is anything other than 23.
                    long BankCoding = GetPrimaryCode(PrimaryCode.ReceiveAsnad);
                    RowDoc tstToBank = new RowDoc()
                        {
                            AccDocumentID = null,
                            CodingID = BankCoding,
                            Count = null,
                            DebtorAmount = null,
                            CreditorAmount = _Asnad.Amount,
                            CurrencyID = CurrencyID,
                            Currencyfee = CurrencyPrice,
                            Description = String.Format(" به حساب گذاشتن چک شماره {0} در تاریخ {1}", _Asnad.CheckNumber, _Date.ToString("yyyy/MM/dd")),
                            Row = null,
                        };
                    lstToBank.Add(tstToBank);
                }

                // PassedAsnad is the debit side; ReturnPassedDocumnet credits this same coding
                // when it reverses a check with refer code 23, the code this method posts with.
                long CustomerCoding = GetPrimaryCode(PrimaryCode.PassedAsnad);

                RowDoc tstToCus = new RowDoc()
                {
                    AccDocumentID = null,
                    CodingID = CustomerCoding,

                    Count = null,
                    DebtorAmount = _Asnad.Amount,
                    CreditorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = string.Format("به حساب گذاشتن چک شماره {0} در تاریخ {1}", _Asnad.CheckNumber, _Date.ToString("yyyy/MM/dd")),
                    Row = null,
                };

                lstToCus.Add(tstToCus);


                int idDocument;
                // The debit list goes first and the credit list second, the argument order every
                // call in this file follows. Refer code 23 is also the value the CheckPerformance
                // lookup below filters on.
                result = Insert(lstToCus, lstToBank, 23, _Number, _IDCODE, _Date, _DateSet, "یک فقره چک در تاریخ "
                    + _Date.ToString("yyyy/MM/dd") + "به حساب گذاشته شد  ", out idDocument,_EditId,DocumentTypeID);

           if (result != -1)
                {

                // Only a record that is not recycled (Recycle null or false), has the same ID, and
                // has refer code 23 is linked; when none matches, SubmitChanges still runs.
                CheckPerformance _CheckPerformance = (from c in ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances
                                                      where c.CheckPerformance_ID == _Number
                                                      && c.CheckPerformance_ReferID == 23 && (c.CheckPerformance_Recycle == null || c.CheckPerformance_Recycle == false)
                                                      select c).FirstOrDefault();
                if (_CheckPerformance != null)
                    _CheckPerformance.CheckPerformance_AccountingDocID = Documnet.AccountingDocument_ID;
                // SubmitChanges on the LINQ to SQL context writes the AccountingDocID change; it
                // runs only after an Insert that did not return -1.
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            }

            return result;
        }

        /// <summary>
        /// Records up to two documents for a returned check. The first credits _CustomerCodingPay
        /// and debits the ReturnCustomer coding. When _CustomerCoding is given, a second document
        /// debits that customer and credits ReturnCustomer again, so ReturnCustomer nets to zero
        /// and the amount ends on _CustomerCoding. The method returns the first Insert's result;
        /// the second comes back through IDcodeOwnerCustomer, which stays -1 when no second
        /// document is made.
        /// </summary>
        public decimal ReturnCustomerTransferDocumnet(out decimal IDcodeOwnerCustomer, decimal _Amount, int? _NumberRegisterCheck, int? _NumberPayCheck, long _CustomerCodingPay,
                   long? _CustomerCoding, DateTime _Date, DateTime _DateSet, string CheckNumber, string CheckOwner, DateTime CalanderDate, int CurrencyID,
                                    decimal CurrencyPrice)
        {
            decimal result = -1;
            // Out parameters must be assigned before return; -1 is the same value this file tests
            // Insert results against.
            IDcodeOwnerCustomer = -1;
            List<RowDoc> lstToBank = new List<RowDoc>();
            List<RowDoc> lstToCus = new List<RowDoc>();
            RowDoc tstToCus;

            RowDoc tstToBank = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = _CustomerCodingPay,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = _Amount,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = string.Format("برگشت چک {0} به شماره {1} تاریخ سر رسید {2}", CheckOwner, CheckNumber, CalanderDate.ToString("yyyy/MM/dd")),
                Row = null,
            };

            lstToBank.Add(tstToBank);

            long CustomerCoding = GetPrimaryCode(PrimaryCode.ReturnCustomer);

            tstToCus = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = CustomerCoding,
                Count = null,
                DebtorAmount = _Amount,
                CreditorAmount = null,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = string.Format("برگشت چک {0} به شماره {1} تاریخ سر رسید {2}", CheckOwner, CheckNumber, CalanderDate.ToString("yyyy/MM/dd")),
                Row = null,
            };

            lstToCus.Add(tstToCus);



            int idDocument;


            // Refer code 26 and document type 1 are fixed here, and no previous ID code or edit ID
            // is passed. _NumberRegisterCheck is the document number and also the ID of the
            // CheckPerformance row linked below.
            result = Insert(lstToCus, lstToBank, 26, _NumberRegisterCheck, null, _Date, _DateSet, "", out idDocument,null,1);

            if (result != -1)
            {

                //گرفتن اطلاعات چک.............................................
                CheckPerformance _CheckPerformance = (from c in ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances
                                                     where  (c.CheckPerformance_Recycle == null || c.CheckPerformance_Recycle == false ) 
                                                     && c.CheckPerformance_ID == _NumberRegisterCheck
                                                     select c).FirstOrDefault();
                // Unlike ShareToCheck, this lookup has no refer-code filter, so the first
                // non-recycled CheckPerformance with ID _NumberRegisterCheck gets the link. The
                // change is saved by the single SubmitChanges at the end of the method.
                if (_CheckPerformance != null)
                    _CheckPerformance.CheckPerformance_AccountingDocID = Documnet.AccountingDocument_ID;
            }
            // The second document depends only on a target customer coding being given, not on
            // what the first Insert returned.
            if (_CustomerCoding.HasValue)
            {
                // Both lists are emptied and refilled so the rows of the first document are not
                // carried into the second.
                lstToCus.Clear();
                lstToBank.Clear();

                tstToBank = new RowDoc()
                {
                    AccDocumentID = null,
                    CodingID = _CustomerCoding,
                    Count = null,
                    DebtorAmount = _Amount,
                    CreditorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = string.Format("دریافت چک برگشتی {0} به شماره {1} تاریخ سر رسید {2}", CheckOwner, CheckNumber, CalanderDate.ToString("yyyy/MM/dd")),
                    Row = null,
                };

                lstToBank.Add(tstToBank);

                tstToCus = new RowDoc()
                {
                    AccDocumentID = null,
                    CodingID = CustomerCoding,
                    Count = null,
                    DebtorAmount = null,
                    CreditorAmount = _Amount,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice
                };
                // Finds the non-recycled customer with coding _CustomerCoding so its Customer_Name
                // and Customer_family can go into the credit row's description.
                Customer _Customer = (from w in ClassDataBaseAsan7.asan_dbAsan7.Customers
                                      where (w.Customer_Recycle == false || w.Customer_Recycle == null)
                                      && w.Customer_Coding == _CustomerCoding
                                      select w).FirstOrDefault();


                tstToCus.Description = string.Format("پرداخت چک برگشتی {0} به شماره {1} تاریخ سر رسید {2} به {3}", CheckOwner, CheckNumber,
                                                     CalanderDate.ToString("yyyy/MM/dd"), _Customer.Customer_Name + " " + _Customer.Customer_family);
                tstToCus.Row = null;
                lstToCus.Add(tstToCus);

                // The lists are passed in the opposite order from the first call because here
                // lstToBank holds the debit row and lstToCus the credit row. This keeps debits
                // first. Refer code 21 is used, with _NumberPayCheck as the number.
                IDcodeOwnerCustomer = Insert(lstToBank, lstToCus, 21, _NumberPayCheck, null, _Date, _DateSet, "", out idDocument, null, 1);

                // Links the check record with ID _NumberPayCheck, again without a refer-code
                // filter, only when the second Insert did not return -1.
                if(IDcodeOwnerCustomer != -1)
                {
                    CheckPerformance _CheckPerformance = (from c in ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances
                                                          where (c.CheckPerformance_Recycle == null || c.CheckPerformance_Recycle == false)
                                                          && c.CheckPerformance_ID == _NumberPayCheck
                                                          select c).FirstOrDefault();
                    if (_CheckPerformance != null)
                        _CheckPerformance.CheckPerformance_AccountingDocID = Documnet.AccountingDocument_ID;
                }
            }

            // One SubmitChanges persists the links set for both documents; it runs whatever the
            // two Insert calls returned.
            ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

            return result;
        }
        /// <summary>
        /// Reverses a check by crediting the coding it is currently booked on and debiting the
        /// ReturnCustomer coding under refer code 26, then returns Insert's result. EditID and
        /// idCode are forwarded to Insert. When a customer coding is given, the method also builds
        /// a RecivePayment object carrying that customer's ID and the next fish number.
        /// </summary>
        public decimal ReturnPassedDocumnet(out decimal IDcodeCustomer, int chekID, decimal _Amount, int ChekReferid, int? _NumberRegisterCheck, int? _NumberPayCheck,
                  long? _CustomerCoding, DateTime _Date, DateTime _DateSet, string CheckNumber, string CheckOwner, DateTime CalanderDate,
            int CurrencyID, decimal CurrencyPrice,int DocumentTypeID, int? EditID = null, decimal? idCode = null)
        {
            decimal result = -1;
            IDcodeCustomer = -1;
            List<RowDoc> lstToCus = new List<RowDoc>();
            List<RowDoc> lstToBank = new List<RowDoc>();
            RowDoc tstToCus;

            long CustomerCoding = GetPrimaryCode(PrimaryCode.ReturnCustomer);


            long Coding;
            // Picks the account to credit from the check's refer code. A value of 23 matches the
            // debit ShareToCheck makes to PassedAsnad, so that coding is credited back; any other
            // value, such as 26, credits ReceiveAsnad.
            Coding = ChekReferid == 23 ? GetPrimaryCode(PrimaryCode.PassedAsnad) : GetPrimaryCode(PrimaryCode.ReceiveAsnad);

            RowDoc tstToBank = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = Coding,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = _Amount,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = string.Format("برگشت چک {0} به شماره {1} تاریخ سر رسید {2}", CheckOwner, CheckNumber, CalanderDate.ToString("yyyy/MM/dd")),
                Row = null,
            };

            lstToBank.Add(tstToBank);

            tstToCus = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = CustomerCoding,
                Count = null,
                DebtorAmount = _Amount,
                CreditorAmount = null,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = string.Format("برگشت چک {0} به شماره {1} تاریخ سر رسید {2}", CheckOwner, CheckNumber, CalanderDate.ToString("yyyy/MM/dd")),
                Row = null,
            };

            lstToCus.Add(tstToCus);



            int idDocument;
            // Debit list first and credit list second, as in the other check methods;
            // _NumberRegisterCheck is both the document number and the ID of the CheckPerformance
            // row linked below.
            result = Insert(lstToCus, lstToBank, 26, _NumberRegisterCheck, idCode, _Date, _DateSet, "", out idDocument, EditID, DocumentTypeID);


            if (result != -1)
            {
                //گرفتن اطلاعات چک.............................................
                CheckPerformance _CheckPerformance = (from c in ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances
                                                      where (c.CheckPerformance_Recycle == null || c.CheckPerformance_Recycle == false)
                                                      && c.CheckPerformance_ID == _NumberRegisterCheck
                                                      select c).FirstOrDefault();
               
                // Here SubmitChanges is called only when a matching record was found, so this
                // method saves nothing through the context otherwise.
                if (_CheckPerformance != null)
                {
                    _CheckPerformance.CheckPerformance_AccountingDocID = Documnet.AccountingDocument_ID;
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                }
                if (_CustomerCoding.HasValue)
                {
                    // Takes the Customer_ID of the first non-recycled customer with this coding;
                    // FirstOrDefault yields the default value of Customer_ID's type when there is
                    // none.
                    var iCustomer =  ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_Coding == _CustomerCoding && (w.Customer_Recycle == false || w.Customer_Recycle == null)).Select(s => s.Customer_ID).FirstOrDefault();
                    // The next fish number is one above the largest among the non-recycled
                    // receive/payment rows with refer code 4. Max over no rows gives null, which
                    // ?? turns into 0, so the first number is 1. For example, with existing
                    // numbers 5 and 17 the new value is 18.
                    decimal Fish = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(c => c.RecivePayment_ReferID == 4 && (c.RecivePayment_Recycle == false || c.RecivePayment_Recycle == null)).Max(c => c.RecivePayment_FishID) ?? 0;
                    Fish++;
                    // Describes the returned check as a single csCustomerDocumnet entry carrying
                    // refer code 26, the same code used for the document above.
                    List<csCustomerDocumnet> lstCheck = new List<csCustomerDocumnet>();
                    lstCheck.Add(new csCustomerDocumnet
                    {
                        CheckID = chekID,
                        Amount = _Amount,
                        SerialID = CheckNumber,
                        DateClandar = CalanderDate,
                        ReferID = 26
                    });
                    // The RecivePayment gets refer code 4, matching the filter that produced Fish,
                    // and the current user from ClassDataBaseAsan7.USID. Its DateSet is
                    // DateTime.Now rather than _DateSet, and its AccountDoc_ID is left null.
                    RecivePayment _RecivePayment = new RecivePayment();

                    _RecivePayment.RecivePayment_CustomerID = iCustomer;
                    _RecivePayment.RecivePayment_VisitorID = null;
                    _RecivePayment.RecivePayment_USID = ClassDataBaseAsan7.USID;
                    _RecivePayment.RecivePayment_FishID = Fish;
                    _RecivePayment.RecivePayment_AccountDoc_ID = null;
                    _RecivePayment.RecivePayment_Date = _Date;
                    _RecivePayment.RecivePayment_ReferID = 4;
                    _RecivePayment.RecivePayment_DateSet = DateTime.Now;
                    _RecivePayment.RecivePayment_Description = "";

                }
            }
            return result;
        }

        /// <summary>
        /// Records the return of a check under refer code 27 by crediting _CustomerCodingPay and
        /// debiting the PayAsnad coding by _Amount. It then links the CheckPerformance row with ID
        /// _Number and refer code 27 and returns Insert's result. Neither row sets a currency or
        /// fee, so both keep RowDoc's defaults, and document type 1 is fixed.
        /// </summary>
        public decimal ReturnOwnerDocumnet(decimal _Amount, int? _Number, long _CustomerCodingPay, DateTime _Date, DateTime _DateSet,
                      string CheckNumber, DateTime CalanderDate)
        {
            decimal result = -1;

            List<RowDoc> lstToBank = new List<RowDoc>();
            List<RowDoc> lstToCus = new List<RowDoc>();
            RowDoc tstToCus;

            long CustomerCoding = GetPrimaryCode(PrimaryCode.PayAsnad);


            RowDoc tstToBank = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = _CustomerCodingPay,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = _Amount,
                Description = string.Format("برگشت چک خودمان به شماره {0} تاریخ سررسید {1}", CheckNumber, CalanderDate),
                Row = null,
            };

            lstToBank.Add(tstToBank);

            tstToCus = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = CustomerCoding,
                Count = null,
                DebtorAmount = _Amount,
                CreditorAmount = null,
                Description = string.Format("برگشت چک خودمان به شماره {0} تاریخ سررسید {1}", CheckNumber, CalanderDate),
                Row = null,
            };

            lstToCus.Add(tstToCus);



            int idDocument;
            // The debit list holds the PayAsnad row and the credit list the _CustomerCodingPay
            // row; no ID code or edit ID is forwarded.
            result = Insert(lstToCus, lstToBank, 27, _Number, null, _Date, _DateSet, "", out idDocument,null,1);
            if (result != -1)
            {
                // The refer-code filter of 27 matches the code passed to Insert just above, so
                // only the record tied to this kind of document is linked.
                CheckPerformance _CheckPerformance = (from c in ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances
                                                      where c.CheckPerformance_ID == _Number
                                                      && c.CheckPerformance_ReferID == 27 && (c.CheckPerformance_Recycle == null || c.CheckPerformance_Recycle == false)
                                                      select c).FirstOrDefault();
                if (_CheckPerformance != null)
                    _CheckPerformance.CheckPerformance_AccountingDocID = Documnet.AccountingDocument_ID;
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            }

            return result;
        }

        /// <summary>
        /// Posts the gain or loss on an installment operation against the InstallmentDifference
        /// coding under refer code 45. It returns Insert's result, or 0 when an exception is
        /// logged. The sign of DifferenceAmount sets the direction. For example, -300 credits the
        /// customer 300 and debits InstallmentDifference 300, while 250 debits the customer 250 and
        /// credits InstallmentDifference 250.
        /// </summary>
        public decimal DifferenceInstallment(decimal DifferenceAmount, long CustomerCoding, int IDOperation, DateTime DateOperation, string Description, int? EditID = null, decimal? idCodePrev = null)
        {
            decimal result = 0;

            try
            {

                List<RowDoc> creditList = new List<RowDoc>();
                List<RowDoc> debitLst = new List<RowDoc>();
                long primCoding = GetPrimaryCode(PrimaryCode.InstallmentDifference);

                RowDoc _creditDoc = new RowDoc();
                RowDoc _debitDoc = new RowDoc();

                // This lookup matches on coding only, without the recycle filter the check methods
                // use; the customer's name and family become the InstallmentDifference row's
                // description.
                Customer _Customer = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_Coding == CustomerCoding).FirstOrDefault();

                // The variable names do not follow the side. In this branch _debitDoc holds the
                // customer's credit row and goes into creditList, while _creditDoc holds the debit
                // row and goes into debitLst. In both branches the customer row is numbered 1 and
                // the InstallmentDifference row 2.
                if (DifferenceAmount < 0)
                {
                    _debitDoc.CodingID = CustomerCoding;
                    _debitDoc.CreditorAmount = Math.Abs(DifferenceAmount);
                    _debitDoc.DebtorAmount = 0;
                    _debitDoc.Description = "زیان حاصل از اقساط";
                    _debitDoc.Row = 1;
                    creditList.Add(_debitDoc);


                    _creditDoc.Row = 2;
                    _creditDoc.CodingID = primCoding;
                    _creditDoc.Description = _Customer.Customer_Name + " " + _Customer.Customer_family;
                    _creditDoc.DebtorAmount = Math.Abs(DifferenceAmount);
                    _creditDoc.CreditorAmount = 0;
                    debitLst.Add(_creditDoc);

                }
                else
                {
                    // A DifferenceAmount of zero also lands here, producing two rows of 0 that are
                    // still sent to Insert.
                    _creditDoc.CodingID = CustomerCoding;
                    _creditDoc.CreditorAmount = 0;
                    _creditDoc.DebtorAmount = DifferenceAmount;
                    _creditDoc.Description = "سود حاصل از اقساط";
                    _creditDoc.Row = 1;
                    debitLst.Add(_creditDoc);

                    _debitDoc.Row = 2;
                    _debitDoc.CodingID = primCoding;
                    _debitDoc.Description = _Customer.Customer_Name + " " + _Customer.Customer_family;
                    _debitDoc.DebtorAmount = 0;
                    _debitDoc.CreditorAmount = DifferenceAmount;
                    creditList.Add(_debitDoc);

                }

                int idDocument;
                // No currency is set on the rows, document type 1 is fixed, and the set date is
                // DateTime.Now; idCodePrev and EditID go to Insert unchanged.
                result = Insert(debitLst, creditList, 45, IDOperation, idCodePrev, DateOperation, DateTime.Now, Description, out idDocument, EditID,1);
            }
            catch (Exception Ex)
            {
                // Any exception in the block is logged and swallowed, so the method then returns
                // the 0 it started with.
                ClassExceptions.exeption(Ex, "");
            }

            return result;
        }

        /// <summary>
        /// Records a currency order under refer code 51, with every row in CurrencyID at
        /// CurrencyPrice. The debit side holds the order amount plus any dues and tax, and the
        /// credit side holds the customer and any discount. Nothing is posted unless TotalAmount is
        /// above zero; in that case both the result and idDocument stay 0, and otherwise idDocument
        /// comes from Insert.
        /// </summary>
        public decimal InsertCurrencyOrders(int CurrencyOrderID, DateTime OrderDate, string Description, long CustomerCoding,
                                            decimal TotalAmount, decimal TotalDiscount, decimal TotalTax, decimal TotalDues, int CurrencyID,
                                            decimal CurrencyPrice, string FishID, out int idDocument, int? EditID = null,
                                            decimal? DocumentNumber = null)
        {
            decimal result = 0;
            idDocument = 0;
            try
            {

                List<RowDoc> debitList = new List<RowDoc>();
                List<RowDoc> creditLst = new List<RowDoc>();
                // Descr labels every row with FishID, while the caller's Description is passed to
                // Insert separately.
                string Descr = "سفارش ارزی شماره " + FishID;

                if (TotalAmount > 0)
                {
                    RowDoc CurrencyOrders = new RowDoc()
                    {
                        CodingID = GetPrimaryCode(PrimaryCode.CurrencyOrders),
                        CurrencyID = CurrencyID,
                        Currencyfee = CurrencyPrice,
                        DebtorAmount = TotalAmount,
                        Description = Descr
                    };

                    debitList.Add(CurrencyOrders);

                    // The customer credit is set so both sides balance: debits total TotalAmount +
                    // TotalDues + TotalTax, and credits total this row plus TotalDiscount. For
                    // example, amount 1000, discount 100, dues 50 and tax 90 give a customer
                    // credit of 1040, so credits are 1040 + 100 and debits 1000 + 50 + 90, both
                    // 1140.
                    RowDoc CustomerOrders = new RowDoc()
                    {
                        CodingID = CustomerCoding,
                        CreditorAmount = TotalAmount - TotalDiscount + TotalDues + TotalTax,
                        CurrencyID = CurrencyID,
                        Currencyfee = CurrencyPrice,
                        Description = Descr
                    };

                    creditLst.Add(CustomerOrders);

                    // Each extra row is added only for a positive amount, so a zero discount, dues
                    // or tax adds no line and contributes nothing to the customer amount above.
                    if (TotalDiscount > 0)
                    {
                        RowDoc TotalDiscounts = new RowDoc()
                        {
                            CodingID = GetPrimaryCode(PrimaryCode.DiscountBuy),
                            CreditorAmount = TotalDiscount,
                            CurrencyID = CurrencyID,
                            Currencyfee = CurrencyPrice,
                            Description = Descr
                        };

                        creditLst.Add(TotalDiscounts);
                    }

                    if (TotalDues > 0)
                    {
                        RowDoc TotalDuess = new RowDoc()
                        {
                            CodingID = GetPrimaryCode(PrimaryCode.dues),
                            DebtorAmount = TotalDues,
                            CurrencyID = CurrencyID,
                            Currencyfee = CurrencyPrice,
                            Description = Descr
                        };

                        debitList.Add(TotalDuess);
                    }

                    if (TotalTax > 0)
                    {
                        RowDoc TotalTaxs = new RowDoc()
                        {
                            CodingID = GetPrimaryCode(PrimaryCode.VAT),
                            DebtorAmount = TotalTax,
                            CurrencyID = CurrencyID,
                            Currencyfee = CurrencyPrice,
                            Description = Descr
                        };

                        debitList.Add(TotalTaxs);
                    }

                    // DocumentNumber and EditID are forwarded to Insert, with the order date as
                    // the document date and DateTime.Now as the set date.
                    result = Insert(debitList, creditLst, 51, CurrencyOrderID, DocumentNumber, OrderDate, DateTime.Now, Description, out idDocument, EditID,1);
                }
            }
            catch (Exception Ex)
            {

                ClassExceptions.exeption(Ex, "");
            }

            return result;
        }

        /// <summary>
        /// Records a cost on a currency order under refer code 52 as one debit to
        /// CurrencyCostCoding and one equal credit to CustomerCoding, in CurrencyID at
        /// CurrencyPrice. When CostPrice is not above zero no document is made and both the result
        /// and idDocument stay 0; a logged exception also leaves 0.
        /// </summary>
        public decimal InsertCostCurrency(int CostCurrencyId, DateTime DateCostCurrency, long CustomerCoding, long CurrencyCostCoding, int CurrencyID,
                decimal CurrencyPrice, decimal CostPrice, string _Description, string FishIDOrder, out int idDocument, int? EditID = null,
                decimal? IDCodeDocument = null)
        {
            decimal result = 0;
            idDocument = 0;
            try
            {

                List<RowDoc> debitList = new List<RowDoc>();
                List<RowDoc> creditLst = new List<RowDoc>();
                // Rows are labelled with the order's fish number, while _Description goes to
                // Insert separately.
                string Descr = "هزینه سفارش ارزی شماره " + FishIDOrder;

                if (CostPrice > 0)
                {
                    RowDoc CurrencyCost = new RowDoc()
                    {
                        CodingID = CurrencyCostCoding,
                        CurrencyID = CurrencyID,
                        Currencyfee = CurrencyPrice,
                        DebtorAmount = CostPrice,
                        Description = Descr
                    };

                    debitList.Add(CurrencyCost);

                    RowDoc CustomerCost = new RowDoc()
                    {
                        CodingID = CustomerCoding,
                        CreditorAmount = CostPrice,
                        CurrencyID = CurrencyID,
                        Currencyfee = CurrencyPrice,
                        Description = Descr
                    };

                    creditLst.Add(CustomerCost);

                    // IDCodeDocument and EditID are forwarded to Insert, and the set date is
                    // DateTime.Now.
                    result = Insert(debitList, creditLst, 52, CostCurrencyId, IDCodeDocument, DateCostCurrency, DateTime.Now, _Description, out idDocument, EditID,1);
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }

            return result;
        }

        /// <summary>
        /// Records a currency purchase invoice under refer code 1, with FactorID as the number and
        /// every row at CurrencyID 1 and fee 1. A debit of TotalCurrencyPrice to the CurrencyBuy
        /// coding is balanced by one credit row per cost plus a credit to the CurrencyOrders coding
        /// for the remainder. Nothing is posted unless TotalCurrencyPrice is above zero, and an
        /// exception is logged with a result of 0.
        /// </summary>
        public decimal InsertCurrencyBuy(int FactorID, DateTime DateFactor, string _Description, decimal TotalCurrencyPrice,
                         decimal FactorNumber, List<csCostCurrencyBuy> lstCost, out int idDocument)
        {
            decimal result = 0;
            idDocument = 0;
            try
            {

                List<RowDoc> debitList = new List<RowDoc>();
                List<RowDoc> creditLst = new List<RowDoc>();
                // The custom format "#.##" shows at most two decimals and drops trailing zeros, so
                // 125.50 gives 125.5 and 12 gives 12.
                string Descr = "خرید ارزی شماره " + FactorNumber.ToString("#.##");

                if (TotalCurrencyPrice > 0)
                {
                    //از مدیون افزایش
                    RowDoc CurrecnyBuy = new RowDoc()
                    {
                        CodingID = GetPrimaryCode(PrimaryCode.CurrencyBuy),
                        CurrencyID = 1,
                        Currencyfee = 1,
                        DebtorAmount = TotalCurrencyPrice,
                        Description = Descr
                    };
                    debitList.Add(CurrecnyBuy);

                    //به بستانکار افزایش
                    RowDoc CustomerOrder = new RowDoc()
                    {
                        CodingID = GetPrimaryCode(PrimaryCode.CurrencyOrders),
                        CurrencyID = 1,
                        Currencyfee = 1,
                        CreditorAmount = TotalCurrencyPrice - lstCost.Sum(s => s.CostPrice * s.CurrencyPrice),
                        Description = Descr
                    };
                    // The CurrencyOrders credit is the total minus every cost converted by its own
                    // CurrencyPrice, and each cost gets its own credit row below, so the credits
                    // add back to TotalCurrencyPrice. For example, a total of 5000 with costs of
                    // 10 at 20 and 5 at 30 credits CurrencyOrders 4650 plus 200 and 150. An empty
                    // lstCost makes the Sum 0, so the whole total goes to CurrencyOrders.
                    creditLst.Add(CustomerOrder);

                    //افزایش بستانکاری مربوط به هزیینه های ارزی
                    foreach (csCostCurrencyBuy _Cost in lstCost)
                    {
                        // Each cost amount is converted with its own rate and posted to its own
                        // CostCoding, using the same product subtracted from the CurrencyOrders
                        // credit above.
                        RowDoc TotalCost = new RowDoc()
                        {
                            CodingID = _Cost.CostCoding,
                            CreditorAmount = _Cost.CostPrice * _Cost.CurrencyPrice,
                            CurrencyID = 1,
                            Currencyfee = 1,
                            Description = Descr
                        };
                        creditLst.Add(TotalCost);
                    }

                    // No previous ID code or edit ID is passed here, unlike the order and cost
                    // methods; the invoice date is the document date and DateTime.Now the set
                    // date.
                    result = Insert(debitList, creditLst, 1, FactorID, null, DateFactor, DateTime.Now, _Description, out idDocument, null, 1);


                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }

            return result;

        }

    }
}
