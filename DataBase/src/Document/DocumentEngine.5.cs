/*
 * Builds balanced accounting documents for customer receipts and payments and for cash moved
 * between cash boxes and a bank. Each method turns its input lists into rows on one side and adds
 * a single counter row whose amount is the sum of those rows, so debits equal credits. It hands
 * both row lists to Insert, always with the debit list first. It then writes the new document's id
 * back onto the source record and any linked cheque-performance rows, and saves those edits with
 * one SubmitChanges call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataBase.Document
{
    public partial class DocumentEngine
    {
        /// <summary>
        /// Records money received from the customer whose coding is _CodingID. Cash, cheques and
        /// discounts are debited to their accounts, and the customer is credited with their total.
        /// The value returned is whatever Insert returns for the new or edited document.
        /// </summary>
        public decimal InsertReceive(long _CodingID, int _Number, List<int> lstCheqPerformanceID, List<SharedDLL.DocumentEngine.Cashs> _lstCash
            , List<SharedDLL.DocumentEngine.Asnad> _lstReceiveAsnad, List<SharedDLL.DocumentEngine.Discount> _lstDiscount, DateTime _DateReceive, DateTime _DateSet, string _Description,
            int CurrencyID, decimal CurrencyPrice,
            decimal? IDCode1 = null, int? EditID = null, int DocumentTypeID = (int)AccountDocumentType.CustomerDocument)
        {

            decimal Result = -1;
            // lstModel2 collects the debit rows built from the inputs. lstModel holds only the
            // single customer credit row added at the end.
            List<SharedDLL.DocumentEngine.RowDoc> lstModel = new List<SharedDLL.DocumentEngine.RowDoc>();
            List<SharedDLL.DocumentEngine.RowDoc> lstModel2 = new List<SharedDLL.DocumentEngine.RowDoc>();

            // Only a customer that is not in the recycle bin (Customer_Recycle false or null) is
            // matched. Its name and family are appended to every row description below.
            Customer customer = (from w in ClassDataBaseAsan7.asan_dbAsan7.Customers
                                 where (w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_Coding == _CodingID
                                 select w).FirstOrDefault();

            // Each cash entry becomes its own debit row on that entry's coding, in the document's
            // currency and rate.
            if (_lstCash != null)
                foreach (var Cash in _lstCash)
                {
                    SharedDLL.DocumentEngine.RowDoc model = new SharedDLL.DocumentEngine.RowDoc();
                    model.AccDocumentID = null;
                    model.CodingID = Cash.Coding;
                    model.Count = null;
                    model.DebtorAmount = Cash.Amount;
                    model.CurrencyID = CurrencyID;
                    model.Currencyfee = CurrencyPrice;
                    model.CreditorAmount = null;
                    model.Description = _Description + " از " + customer.Customer_Name + " " + customer.Customer_family;
                    model.Row = null;
                    lstModel2.Add(model);
                }


            if (_lstReceiveAsnad != null)
            {
                // Cheques are split by ReferID into three groups. A cheque whose status is in none
                // of the three filters adds no row and no amount to the document.
                List<SharedDLL.DocumentEngine.Asnad> lstReceiveAsnad = _lstReceiveAsnad.Where(w => w.ReferID == (int)SharedDLL.DocumentEngine.Asnad.AsnadStatus.Insert || w.ReferID == (int)SharedDLL.DocumentEngine.Asnad.AsnadStatus.Accept).ToList();
                List<SharedDLL.DocumentEngine.Asnad> lstBackAsnad = _lstReceiveAsnad.Where(w => w.ReferID == (int)SharedDLL.DocumentEngine.Asnad.AsnadStatus.AsnadPayDocument).ToList();
                List<SharedDLL.DocumentEngine.Asnad> lstBackAsnad2 = _lstReceiveAsnad.Where(w => w.ReferID == (int)SharedDLL.DocumentEngine.Asnad.AsnadStatus.AsnadReceiveReturnDocument).ToList();

                if (lstReceiveAsnad.Count > 0)
                {
                    // Each group is posted as one summed row on a fixed account from
                    // GetPrimaryCode, not one row per cheque. For example, cheques of 120 and 80
                    // give a single debit of 200.
                    long ReceiveAsnad = GetPrimaryCode(PrimaryCode.ReceiveAsnad);
                    SharedDLL.DocumentEngine.RowDoc model = new SharedDLL.DocumentEngine.RowDoc();
                    model.AccDocumentID = null;
                    model.CodingID = ReceiveAsnad;
                    model.Count = null;
                    model.DebtorAmount = lstReceiveAsnad.Sum(c => c.Amount);
                    model.CreditorAmount = null;
                    model.CurrencyID = CurrencyID;
                    model.Currencyfee = CurrencyPrice;
                    model.Description = _Description + " از " + customer.Customer_Name + " " + customer.Customer_family; ;
                    model.Row = null;
                    lstModel2.Add(model);
                }
                // Cheques with status AsnadPayDocument are debited to the PayAsnad account. Their
                // description uses a separate phrase from ordinary received cheques.
                if (lstBackAsnad.Count > 0)
                {
                    long PayAsnad = GetPrimaryCode(PrimaryCode.PayAsnad);
                    SharedDLL.DocumentEngine.RowDoc model = new SharedDLL.DocumentEngine.RowDoc();
                    model.AccDocumentID = null;
                    model.CodingID = PayAsnad;
                    model.Count = null;
                    model.DebtorAmount = lstBackAsnad.Sum(c => c.Amount);
                    model.CreditorAmount = null;
                    model.CurrencyID = CurrencyID;
                    model.Currencyfee = CurrencyPrice;
                    model.Description = _Description + " چک برگشتی خودمان از " + customer.Customer_Name + " " + customer.Customer_family;
                    model.Row = null;
                    lstModel2.Add(model);
                }
                // Cheques with status AsnadReceiveReturnDocument are debited to the ReturnCustomer
                // account.
                if (lstBackAsnad2.Count > 0)
                {
                    long PayAsnad = GetPrimaryCode(PrimaryCode.ReturnCustomer);
                    SharedDLL.DocumentEngine.RowDoc model = new SharedDLL.DocumentEngine.RowDoc();
                    model.AccDocumentID = null;
                    model.CodingID = PayAsnad;
                    model.Count = null;
                    model.DebtorAmount = lstBackAsnad2.Sum(c => c.Amount);
                    model.CreditorAmount = null;
                    model.CurrencyID = CurrencyID;
                    model.Currencyfee = CurrencyPrice;
                    model.Description = _Description + " چک برگشتی از " + customer.Customer_Name + " " + customer.Customer_family;
                    model.Row = null;
                    lstModel2.Add(model);
                }
            }




            // All discount entries collapse into one debit on the DiscountReceive account, and
            // only when the list has at least one item.
            if (_lstDiscount != null && _lstDiscount.Count > 0)
            {
                long DiscountReceive = GetPrimaryCode(PrimaryCode.DiscountReceive);
                SharedDLL.DocumentEngine.RowDoc model = new SharedDLL.DocumentEngine.RowDoc();
                model.AccDocumentID = null;
                model.CodingID = DiscountReceive;
                model.Count = null;
                model.DebtorAmount = _lstDiscount.Sum(c => c.Amount);
                model.CreditorAmount = null;
                model.CurrencyID = CurrencyID;
                model.Currencyfee = CurrencyPrice;
                model.Description = _Description + " از " + customer.Customer_Name + " " + customer.Customer_family;
                model.Row = null;
                lstModel2.Add(model);
            }


            // The customer credit equals the sum of every debit built above, which keeps the
            // document balanced. Example: cash 100 and 50, received cheques 200 and a discount of
            // 10 give a credit of 360. Sum skips null amounts and yields 0 when no rows were
            // built.
            SharedDLL.DocumentEngine.RowDoc model1 = new SharedDLL.DocumentEngine.RowDoc();
            model1.AccDocumentID = null;
            model1.CodingID = _CodingID;
            model1.Count = null;
            model1.DebtorAmount = null;
            model1.CreditorAmount = lstModel2.AsQueryable().Sum(p => p.DebtorAmount);
            model1.CurrencyID = CurrencyID;
            model1.Currencyfee = CurrencyPrice;
            model1.Description = _Description;
            model1.Row = null;
            lstModel.Add(model1);

            int RetAccountingID;
            // The debit list lstModel2 is passed first and the customer credit list second, the
            // same order used by InsertPay and the bank methods. _Number is the document number,
            // and IDCode1 and EditID are passed through unchanged.
            Result = Insert(lstModel2, lstModel, (int)SharedDLL.DocumentEngine.PrimeDocuments.CheckReceive,
                _Number, IDCode1, _DateReceive, _DateSet, _Description, out RetAccountingID, EditID, DocumentTypeID, null);

            // _Number is also used as the RecivePayment_ID. If a matching receipt exists, it gets
            // the document id read from Documnet after Insert returns. If not, nothing is linked.
            RecivePayment recivePayment = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(p => p.RecivePayment_ID == _Number).FirstOrDefault();
            if (recivePayment != null)
                recivePayment.RecivePayment_AccountDoc_ID = Documnet.AccountingDocument_ID;

            // Each listed cheque-performance row found by id is linked to the same Documnet id.
            // Ids with no matching row are skipped silently.
            foreach (int item in lstCheqPerformanceID)
            {
                CheckPerformance info = ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances.Where(w => w.CheckPerformance_ID == item).FirstOrDefault();

                if (info != null)
                {
                    info.CheckPerformance_AccountingDocID = Documnet.AccountingDocument_ID;
                }

            }
            // One SubmitChanges saves both the receipt link and the cheque-performance links.
            ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();



            return Result;

        }



        /// <summary>
        /// Records a payment to the customer whose coding is _CodingID, mirroring InsertReceive
        /// with the sides swapped. Cash, passed-on cheques, own cheques and discounts are credited,
        /// and the customer is debited with their total. DocumentTypeID is required here rather
        /// than defaulted.
        /// </summary>
        public decimal InsertPay(long _CodingID, int _Number, List<int> lstPerformanceid, List<SharedDLL.DocumentEngine.Cashs> _lstCash, List<SharedDLL.DocumentEngine.Asnad> _lstReceiveAsnad, List<SharedDLL.DocumentEngine.Asnad> _lstOwnerAsnad, List<SharedDLL.DocumentEngine.Discount> _lstDiscount, DateTime _DatePay, DateTime _DateSet, string _Description,
            int CurrencyID, decimal CurrencyPrice, int DocumentTypeID,
            decimal? IDCode1 = null, int? EditID = null)
        {

            decimal Result = -1;

            Customer customer = (from w in ClassDataBaseAsan7.asan_dbAsan7.Customers
                                 where (w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_Coding == _CodingID
                                 select w).FirstOrDefault();


            List<SharedDLL.DocumentEngine.RowDoc> lstModel = new List<SharedDLL.DocumentEngine.RowDoc>();
            List<SharedDLL.DocumentEngine.RowDoc> lstModel2 = new List<SharedDLL.DocumentEngine.RowDoc>();

            // Each cash entry becomes its own credit row on that entry's coding.
            if (_lstCash != null)
                foreach (var Cash in _lstCash)
                {
                    SharedDLL.DocumentEngine.RowDoc model = new SharedDLL.DocumentEngine.RowDoc();
                    model.AccDocumentID = null;
                    model.CodingID = Cash.Coding;
                    model.Count = null;
                    model.DebtorAmount = null;
                    model.CreditorAmount = Cash.Amount;
                    model.CurrencyID = CurrencyID;
                    model.Currencyfee = CurrencyPrice;
                    model.Description = _Description + " به " + customer.Customer_Name + " " + customer.Customer_family;
                    model.Row = null;
                    lstModel2.Add(model);
                }



            if (_lstReceiveAsnad != null)
            {
                // Received cheques passed on to the customer count only with status Accept or
                // AcceptCheckCustomer. Returned ones need AsnadReceiveReturnDocument. The Insert
                // status used by InsertReceive is not included here.
                List<SharedDLL.DocumentEngine.Asnad> lstReceiveAsnad = _lstReceiveAsnad.Where(w => w.ReferID == (int)SharedDLL.DocumentEngine.Asnad.AsnadStatus.Accept || w.ReferID == (int)SharedDLL.DocumentEngine.Asnad.AsnadStatus.AcceptCheckCustomer).ToList();
                List<SharedDLL.DocumentEngine.Asnad> lstBackAsnad2 = _lstReceiveAsnad.Where(w => w.ReferID == (int)SharedDLL.DocumentEngine.Asnad.AsnadStatus.AsnadReceiveReturnDocument).ToList();

                if (lstReceiveAsnad.Count > 0)
                {
                    long ReceiveAsnad = 0;

                    ReceiveAsnad = GetPrimaryCode(PrimaryCode.ReceiveAsnad);
                    SharedDLL.DocumentEngine.RowDoc model = new SharedDLL.DocumentEngine.RowDoc();
                    model.AccDocumentID = null;
                    model.CodingID = ReceiveAsnad;
                    model.Count = null;
                    model.DebtorAmount = null;
                    model.CreditorAmount = lstReceiveAsnad.Sum(c => c.Amount);
                    model.CurrencyID = CurrencyID;
                    model.Currencyfee = CurrencyPrice;


                    // With several cheques, each one's owner and number are appended, separated by
                    // a comma, and the customer's name follows only the last. Example: cheques (A,
                    // 11) and (B, 12) give "…A … 11 , B … 12 … Name Family". A single cheque uses
                    // string.Format with the same three parts.
                    if (lstReceiveAsnad.Count > 1)
                    {
                        model.Description = _Description + " چک ";
                        for (int i = 0; i < lstReceiveAsnad.Count; i++)
                        {
                            if (i == lstReceiveAsnad.Count - 1)
                                model.Description += lstReceiveAsnad[i].OwnerName + " به شماره " + lstReceiveAsnad[i].CheckNumber + " به " + customer.Customer_Name + " " + customer.Customer_family;
                            else
                                model.Description += lstReceiveAsnad[i].OwnerName + " به شماره " + lstReceiveAsnad[i].CheckNumber + " , ";

                        }
                    }
                    else
                        model.Description = string.Format(_Description + " چک {0} به شماره {1} به {2}", lstReceiveAsnad[0].OwnerName, lstReceiveAsnad[0].CheckNumber, customer.Customer_Name + " " + customer.Customer_family);
                    model.Row = null;
                    lstModel2.Add(model);
                }
                // Returned cheques are credited in one summed row to ReturnCustomer. Their numbers
                // are joined with a connecting word, and the customer's name follows the last
                // number.
                if (lstBackAsnad2.Count > 0)
                {
                    long PayAsnad = 0;

                    PayAsnad = GetPrimaryCode(PrimaryCode.ReturnCustomer);
                    SharedDLL.DocumentEngine.RowDoc model = new SharedDLL.DocumentEngine.RowDoc();
                    model.AccDocumentID = null;
                    model.CodingID = PayAsnad;
                    model.Count = null;
                    model.DebtorAmount = null;
                    model.CreditorAmount = lstBackAsnad2.Sum(c => c.Amount);
                    model.CurrencyID = CurrencyID;
                    model.Currencyfee = CurrencyPrice;
                    if (lstBackAsnad2.Count > 1)
                    {
                        model.Description = _Description + " چکهای برگشتی به شماره های ";
                        for (int i = 0; i < lstBackAsnad2.Count; i++)
                        {
                            if (i == lstBackAsnad2.Count - 1)
                                model.Description += lstBackAsnad2[i].CheckNumber + " به " + customer.Customer_Name + " " + customer.Customer_family;
                            else
                                model.Description += lstBackAsnad2[i].CheckNumber + " و ";
                        }
                    }
                    else
                        model.Description = _Description + " چک برگشتی به شماره " + lstBackAsnad2[0].CheckNumber + " به " + customer.Customer_Name + " " + customer.Customer_family;
                    model.Row = null;
                    lstModel2.Add(model);
                }

            }

            // Own cheques from _lstOwnerAsnad are credited to PayAsnad in one summed row
            // regardless of their ReferID.
            if (_lstOwnerAsnad != null && _lstOwnerAsnad.Count > 0)
            {

                long PayAsnad = GetPrimaryCode(PrimaryCode.PayAsnad);
                SharedDLL.DocumentEngine.RowDoc model = new SharedDLL.DocumentEngine.RowDoc();
                model.AccDocumentID = null;
                model.CodingID = PayAsnad;
                model.Count = null;
                model.DebtorAmount = null;
                model.CreditorAmount = _lstOwnerAsnad.Sum(c => c.Amount);
                model.CurrencyID = CurrencyID;
                model.Currencyfee = CurrencyPrice;

                // For more than one cheque, the description starts with the cheque count followed
                // by every number. For exactly one, a fixed single-cheque phrase is used.
                if (_lstOwnerAsnad.Count > 1)
                {
                    model.Description = _Description + " " + _lstOwnerAsnad.Count + " فقره چک خودمان به شماره های ";
                    for (int i = 0; i < _lstOwnerAsnad.Count; i++)
                    {
                        if (i == _lstOwnerAsnad.Count - 1)
                            model.Description += _lstOwnerAsnad[i].CheckNumber + " به " + customer.Customer_Name + " " + customer.Customer_family;
                        else
                        {
                            model.Description += _lstOwnerAsnad[i].CheckNumber + " و ";
                        }
                    }
                }
                else
                    model.Description = _Description + " یکفقره چک به شماره " + _lstOwnerAsnad[0].CheckNumber + " به " + customer.Customer_Name + " " + customer.Customer_family;
                model.Row = null;
                lstModel2.Add(model);
            }


            // Discounts become one credit on the DiscountPay account, labelled with a discount
            // phrase and the customer's name.
            if (_lstDiscount != null && _lstDiscount.Count > 0)
            {

                long DiscountPay = GetPrimaryCode(PrimaryCode.DiscountPay);
                SharedDLL.DocumentEngine.RowDoc model = new SharedDLL.DocumentEngine.RowDoc();
                model.AccDocumentID = null;
                model.CodingID = DiscountPay;
                model.Count = null;
                model.DebtorAmount = null;
                model.CreditorAmount = _lstDiscount.Sum(c => c.Amount);
                model.CurrencyID = CurrencyID;
                model.Currencyfee = CurrencyPrice;
                model.Description = _Description + " تخفیف به " + customer.Customer_Name + " " + customer.Customer_family;
                model.Row = null;
                lstModel2.Add(model);
            }


            // The customer debit equals the sum of all credits built above. Example: cash 300 and
            // an own cheque of 500 give a debit of 800.
            SharedDLL.DocumentEngine.RowDoc model1 = new SharedDLL.DocumentEngine.RowDoc();
            model1.AccDocumentID = null;
            model1.CodingID = _CodingID;
            model1.Count = null;
            model1.DebtorAmount = lstModel2.AsQueryable().Sum(p => p.CreditorAmount);
            model1.CreditorAmount = null;
            model1.CurrencyID = CurrencyID;
            model1.Currencyfee = CurrencyPrice;
            model1.Description = _Description;
            model1.Row = null;
            lstModel.Add(model1);

            int RetAccountingID;
            // Here lstModel holds the debit row, so it is passed first and the credit rows second.
            Result = Insert(lstModel, lstModel2, (int)SharedDLL.DocumentEngine.PrimeDocuments.CheckPay,
                _Number, IDCode1, _DatePay, _DateSet, _Description, out RetAccountingID, EditID, DocumentTypeID, null);


            // The matching RecivePayment, looked up by _Number, gets the document id read from
            // Documnet after Insert.
            RecivePayment recivePayment = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(p => p.RecivePayment_ID == _Number).FirstOrDefault();
            if (recivePayment != null)
                recivePayment.RecivePayment_AccountDoc_ID = Documnet.AccountingDocument_ID;


            // Unlike InsertReceive, cheque-performance rows here take the id returned through
            // Insert's out parameter, RetAccountingID.
            foreach (int item in lstPerformanceid)
            {
                CheckPerformance info = ClassDataBaseAsan7.asan_dbAsan7.CheckPerformances.Where(w => w.CheckPerformance_ID == item).FirstOrDefault();

                if (info != null)
                {
                    info.CheckPerformance_AccountingDocID = RetAccountingID;
                }

            }

            // Saves the receipt link and the cheque-performance links in one call.
            ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

            return Result;

        }


        /// <summary>
        /// Records cash deposited from one or more cash boxes into the bank whose coding is
        /// _BankCoding. Each cash box is credited and the bank is debited with their total. The
        /// document is always typed as GeneralAccouting.
        /// </summary>
        public decimal InsertBankCash(List<SharedDLL.DocumentEngine.Cashs> _lstCash, int _Number, long _BankCoding, DateTime _Date, DateTime _DateSet,
            int CurrencyID, decimal CurrencyPrice,
            int? _EditAccountingID = null, decimal? _IDCODE = null)
        {


            decimal Result = -1;

            List<SharedDLL.DocumentEngine.RowDoc> lstModel = new List<SharedDLL.DocumentEngine.RowDoc>();
            List<SharedDLL.DocumentEngine.RowDoc> lstModel2 = new List<SharedDLL.DocumentEngine.RowDoc>();

            // The bank's name and branch go into the description shared by every cash row and
            // passed to Insert as the document description.
            Bank bank = ClassDataBaseAsan7.asan_dbAsan7.Banks.Where(w => w.Bank_Coding == _BankCoding).FirstOrDefault();


            string Description = string.Format("بابت فیش نقدی به بانک {0} شعبه {1}", bank.Bank_Name, bank.Bank_Branch);
            // Collects the names of the cash boxes involved, for use as the bank row's
            // description.
            string DescriptionPrimary = "فیش نقدی از صندوق ";
            if (_lstCash != null)
                foreach (var cash in _lstCash)
                {
                    SharedDLL.DocumentEngine.RowDoc model = new SharedDLL.DocumentEngine.RowDoc();
                    model.AccDocumentID = null;
                    model.CodingID = cash.Coding;
                    model.Count = null;
                    model.DebtorAmount = null;
                    model.CreditorAmount = cash.Amount;
                    model.CurrencyID = CurrencyID;
                    model.Currencyfee = CurrencyPrice;
                    model.Description = Description;
                    model.Row = null;
                    lstModel2.Add(model);
                    // Each cash coding is looked up in Cashes, and its name is appended with a
                    // trailing dash. Boxes X and Y give the fixed text followed by "X-Y-".
                    Cash service = ClassDataBaseAsan7.asan_dbAsan7.Cashes.Where(w => w.Cash_Coding == cash.Coding).FirstOrDefault();
                    DescriptionPrimary += service.Cash_Name + "-";
                }

            // The bank is debited with the sum of all cash credits, so deposits of 1000 and 250
            // give a bank debit of 1250.
            SharedDLL.DocumentEngine.RowDoc model1 = new SharedDLL.DocumentEngine.RowDoc();
            model1.AccDocumentID = null;
            model1.CodingID = _BankCoding;
            model1.Count = null;
            model1.DebtorAmount = lstModel2.AsQueryable().Sum(p => p.CreditorAmount);
            model1.CreditorAmount = null;
            model1.CurrencyID = CurrencyID;
            model1.Currencyfee = CurrencyPrice;
            model1.Description = DescriptionPrimary;
            model1.Row = null;
            lstModel.Add(model1);

            int RetAccountingID;
            // The bank debit row goes first and the cash credit rows second. _EditAccountingID and
            // _IDCODE are passed through to Insert.
            Result = Insert(lstModel, lstModel2, (int)SharedDLL.DocumentEngine.PrimeDocuments.BankPay
                , _Number, _IDCODE, _Date, _DateSet, Description, out RetAccountingID,
                _EditAccountingID, Enum_AccountDocumentType.GeneralAccouting.GetHashCode(), null);

            // _Number identifies the BankOperation that receives the new document's id from
            // Documnet. If no operation matches, nothing is linked.
            BankOperation bank2 = ClassDataBaseAsan7.asan_dbAsan7.BankOperations.Where(p => p.BankOperation_ID == _Number).FirstOrDefault();
            if (bank2 != null)
                bank2.BankOperation_AccDocumentID = Documnet.AccountingDocument_ID;

            ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

            return Result;
        }

        /// <summary>
        /// The reverse of InsertBankCash: money is withdrawn from the bank into cash boxes. Each
        /// cash box is debited and the bank is credited with their total.
        /// </summary>
        public decimal InsertBankCashGet(List<SharedDLL.DocumentEngine.Cashs> _lstCash, int _Number, long _BankCoding, DateTime _Date, DateTime _DateSet,
         int CurrencyID, decimal CurrencyPrice,
         int? _EditAccountingID = null, decimal? _IDCODE = null)
        {
            decimal Result = -1;

            List<SharedDLL.DocumentEngine.RowDoc> lstModel = new List<SharedDLL.DocumentEngine.RowDoc>();
            List<SharedDLL.DocumentEngine.RowDoc> lstModel2 = new List<SharedDLL.DocumentEngine.RowDoc>();

            Bank bank = ClassDataBaseAsan7.asan_dbAsan7.Banks.Where(w => w.Bank_Coding == _BankCoding).FirstOrDefault();


            string Description = string.Format("بابت برداشت از بانک {0} شعبه {1}", bank.Bank_Name, bank.Bank_Branch);
            string DescriptionPrimary = "برداشت از بانک و واریز به صندوق ";
            // Each cash entry is debited, and its cash box name is appended with a trailing dash
            // to the bank row's description.
            if (_lstCash != null)
                foreach (var cash in _lstCash)
                {
                    SharedDLL.DocumentEngine.RowDoc model = new SharedDLL.DocumentEngine.RowDoc();
                    model.AccDocumentID = null;
                    model.CodingID = cash.Coding;
                    model.Count = null;
                    model.DebtorAmount = cash.Amount;
                    model.CreditorAmount = null;
                    model.CurrencyID = CurrencyID;
                    model.Currencyfee = CurrencyPrice;
                    model.Description = Description;
                    model.Row = null;
                    lstModel2.Add(model);
                    Cash service = ClassDataBaseAsan7.asan_dbAsan7.Cashes.Where(w => w.Cash_Coding == cash.Coding).FirstOrDefault();
                    DescriptionPrimary += service.Cash_Name + "-";
                }

            // The bank credit equals the sum of the cash debits, so withdrawals into two boxes of
            // 400 and 600 credit the bank 1000.
            SharedDLL.DocumentEngine.RowDoc model1 = new SharedDLL.DocumentEngine.RowDoc();
            model1.AccDocumentID = null;
            model1.CodingID = _BankCoding;
            model1.Count = null;
            model1.DebtorAmount = null;
            model1.CreditorAmount = lstModel2.AsQueryable().Sum(p => p.DebtorAmount);
            model1.CurrencyID = CurrencyID;
            model1.Currencyfee = CurrencyPrice;
            model1.Description = DescriptionPrimary;
            model1.Row = null;
            lstModel.Add(model1);

            int RetAccountingID;
            // The debit list here is lstModel2 (the cash rows), so it is passed first and the bank
            // credit list second.
            Result = Insert(lstModel2, lstModel, (int)SharedDLL.DocumentEngine.PrimeDocuments.BankGet
                , _Number, _IDCODE, _Date, _DateSet, Description, out RetAccountingID,
                _EditAccountingID, Enum_AccountDocumentType.GeneralAccouting.GetHashCode(), null);

            // Links the BankOperation with id _Number to the new document, then saves with
            // SubmitChanges.
            BankOperation bank2 = ClassDataBaseAsan7.asan_dbAsan7.BankOperations.Where(p => p.BankOperation_ID == _Number).FirstOrDefault();
            if (bank2 != null)
                bank2.BankOperation_AccDocumentID = Documnet.AccountingDocument_ID;

            ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

            return Result;
        }

    }
}
