/*
 * Turns bank transactions into accounting documents: transfers to persons, bank costs,
 * miscellaneous entries, collected checks, our own cleared checks, bank-to-bank transfers,
 * transfers by check and payments to a person. Each method builds RowDoc lists, some with
 * DebtorAmount and some with CreditorAmount, or takes them from the caller. It then calls Insert
 * with a refer value and links the new document's id, read from Documnet.AccountingDocument_ID, to
 * a BankOperation row and, in the check flows, to CheckPerformance or RecivePayment rows. Every
 * method ends with SubmitChanges on the shared gartevel_dbGartevel7 context, which writes those
 * link assignments to the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.DocumentEngine;


namespace DataBase.Document
{
    public partial class DocumentEngine
    {
        /// <summary>
        /// Creates one CreditorAmount row per person in _lstPersonHavale and a single DebtorAmount
        /// row on the bank coding that carries their total. It inserts them under the caller's
        /// _Refer and returns Insert's result.
        /// </summary>
        public decimal InsertBankHavale(int _Refer, List<Person> _lstPersonHavale, int _Number, long _BankCoding,
            DateTime _Date, DateTime _DateSet, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, decimal? IDCode1 = null, int? EditID = null)
        {
            #region Declaration

            decimal result = -1;

            List<RowDoc> _lstBes = new List<RowDoc>();
            List<RowDoc> _lstBed = new List<RowDoc>();

            RowDoc BesRow;
            RowDoc BedRow;

            #endregion


            // FirstOrDefault yields the first bank whose Bank_Coding equals _BankCoding. Its name
            // and branch make up the Description shared by every row and by the document itself.
            var Bank = ClassDataBaseGartevel7.gartevel_dbGartevel7.Banks.Where(w => w.Bank_Coding == _BankCoding).FirstOrDefault();

            var Description = string.Format("بابت حواله به بانک {0} شعبه {1}", Bank.Bank_Name, Bank.Bank_Branch);

            string ex = "حواله از ";
            // When _lstPersonHavale is null, no person rows are built, and the bank row's
            // DebtorAmount becomes the sum of an empty list, which is 0.
            if (_lstPersonHavale != null)
            {
                foreach (var Person in _lstPersonHavale)
                {
                    // Each person's row sits on the person's own Coding with only CreditorAmount
                    // set, so one person produces exactly one row.
                    BesRow = new RowDoc()
                    {
                        AccDocumentID = null,
                        CodingID = Person.Coding,
                        Count = null,
                        DebtorAmount = null,
                        CreditorAmount = Person.Amount,
                        CurrencyID = CurrencyID,
                        Currencyfee = CurrencyPrice,
                        Description = Description,
                        Row = null
                    };
                    _lstBes.Add(BesRow);

                    var gartevel_cus = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_Coding == Person.Coding).FirstOrDefault();
                    if (gartevel_cus != null)
                        ex += gartevel_cus.Customer_Name + " " + gartevel_cus.Customer_family + "-";
                }
            }

            // DebtorAmount is the sum of all person CreditorAmount values, so the document
            // balances. For example, amounts of 100 and 250 give a bank row of 350. Sum over
            // nullable decimals skips null amounts.
            BedRow = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = _BankCoding,
                Count = null,
                DebtorAmount = _lstBes.AsQueryable().Sum(p => p.CreditorAmount),
                CreditorAmount = null,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = Description,
                Row = null
            };
            _lstBed.Add(BedRow);

            int DocID;
            // _lstBed goes in as Insert's first list and _lstBes as its second. _Number is passed
            // as BankOperationNumber and is also the id used in the lookup below.
            result = Insert(_lstBed, _lstBes, _Refer, BankOperationNumber: _Number, IDCode: IDCode1, Date: _Date, DateSet: _DateSet,
                 Description: Description, DocID: out DocID, EditID: EditID, DocumentTypeID: DocumentTypeID);


            // The link is set only when a BankOperation with ID _Number exists. SubmitChanges
            // still runs when none is found.
            var BankOptration = ClassDataBaseGartevel7.gartevel_dbGartevel7.BankOperations.Where(p => p.BankOperation_ID == _Number).FirstOrDefault();
            if (BankOptration != null)
                BankOptration.BankOperation_AccDocumentID = Documnet.AccountingDocument_ID;


            // Without this call, the BankOperation_AccDocumentID assignment would stay a pending
            // change on the context and never reach the database.
            ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();

            return result;

        }
        /// <summary>
        /// Posts bank charges. Each Cost becomes a DebtorAmount row on the cost account, and one
        /// CreditorAmount row on the bank carries their total. The document is inserted with the
        /// fixed refer value 12 rather than a caller-supplied one.
        /// </summary>
        public decimal InsertBankCost(List<Cost> _lstCost, int _Number, long _BankCoding, DateTime _Date, DateTime _DateSet,
            int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, decimal? _IDCODE = null, int? _EditId = null)
        {
            #region Declaration

            decimal result = -1;

            List<RowDoc> BedList = new List<RowDoc>();
            List<RowDoc> BesList = new List<RowDoc>();

            RowDoc BedRow;
            RowDoc BesRow;

            #endregion

            #region Bank
            // The bank's name and branch shape the document-level Description, which is also used
            // on every cost row.
            var Bank = ClassDataBaseGartevel7.gartevel_dbGartevel7.Banks.Where(w => w.Bank_Coding == _BankCoding).FirstOrDefault();
            var Description = string.Format("بابت هزینه بانک {0} شعبه {1}", Bank.Bank_Name, Bank.Bank_Branch);
            #endregion

            if (_lstCost != null)
            {
                // The cost account code is fetched once, before the loop, so all cost rows share
                // the same CodingID. It is fetched only when _lstCost is not null.
                var Code = GetPrimaryCode(PrimaryCode.Cost);
                foreach (var cost in _lstCost)
                {
                    BedRow = new RowDoc()
                    {
                        AccDocumentID = null,
                        CodingID = Code,
                        Count = null,
                        DebtorAmount = cost.Amount,
                        CreditorAmount = null,
                        CurrencyID = CurrencyID,
                        Currencyfee = CurrencyPrice,
                        Description = Description,
                        Row = null
                    };
                    BedList.Add(BedRow);
                }
            }

            // The bank row credits the sum of the cost rows, e.g. costs of 40 and 60 give
            // CreditorAmount 100. Its Description is a fixed text rather than the bank-specific
            // one. With no costs the sum is 0.
            BesRow = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = _BankCoding,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = BedList.AsQueryable().Sum(p => p.DebtorAmount),
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = "بابت هزینه بانکی",
                Row = null
            };
            BesList.Add(BesRow);


            int DocID;
            // The refer value is hard-coded to 12 here, unlike InsertBankHavale, where the caller
            // chooses it.
            result = Insert(BedList, BesList, 12, BankOperationNumber: _Number, IDCode: _IDCODE, Date: _Date, DateSet: _DateSet,
                 Description: Description, DocID: out DocID, EditID: _EditId, DocumentTypeID: DocumentTypeID);


            var BankOptration = ClassDataBaseGartevel7.gartevel_dbGartevel7.BankOperations.Where(p => p.BankOperation_ID == _Number).FirstOrDefault();
            if (BankOptration != null)
                BankOptration.BankOperation_AccDocumentID = Documnet.AccountingDocument_ID;

            ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
            return result;

        }
        /// <summary>
        /// Posts caller-built rows as they are. The method adds only the bank-based description,
        /// calls Insert with _ReferID, links the BankOperation and submits. No balancing or row
        /// construction happens here.
        /// </summary>
        public decimal InserBankMiscellaneous(int _ReferID, List<RowDoc> _BedList,
            List<RowDoc> _BesList, int _Number, DateTime _Date, DateTime _DateSet, long _BankCoding,
            int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, decimal? _IDCODE = null, int? _EditID = null)
        {
            decimal result = -1;

            #region Bank
            // Only the bank's name and branch are used, to build the description passed to Insert.
            var Bank = ClassDataBaseGartevel7.gartevel_dbGartevel7.Banks.Where(w => w.Bank_Coding == _BankCoding).FirstOrDefault();
            var Description = string.Format("بابت امور متفرقه بانک {0} شعبه {1}", Bank.Bank_Name, Bank.Bank_Branch);
            #endregion


            int DocID;
            // _BedList and _BesList are forwarded in that order, so the caller decides which rows
            // carry DebtorAmount and which carry CreditorAmount.
            result = Insert(_BedList, _BesList, _ReferID, BankOperationNumber: _Number, IDCode: _IDCODE, Date: _Date, DateSet: _DateSet,
                Description: Description, DocID: out DocID, EditID: _EditID, DocumentTypeID: DocumentTypeID);


            // The BankOperation with ID _Number receives the new document id when it exists.
            var BankOptration = ClassDataBaseGartevel7.gartevel_dbGartevel7.BankOperations.Where(p => p.BankOperation_ID == _Number).FirstOrDefault();
            if (BankOptration != null)
                BankOptration.BankOperation_AccDocumentID = Documnet.AccountingDocument_ID;
            ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
            return result;
        }
        /// <summary>
        /// Records the collection of a check (Asnad) into the bank. The check row on the
        /// PassedAsnad account carries CreditorAmount, and the bank row carries an equal
        /// DebtorAmount. The document is inserted under refer 25 and linked to the BankOperation
        /// and to the matching CheckPerformance.
        /// </summary>
        public decimal InsertBankPassedAsnad(Asnad _PassedAsnad, int _Number, long _BankCoding, DateTime _Date, DateTime _DateSet, int _PerformanceID,
            int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, int? _EditId = null, decimal? _IDCODE = null)
        {
            #region Declaration

            decimal result = -1;

            List<RowDoc> BedList = new List<RowDoc>();
            List<RowDoc> BesList = new List<RowDoc>();

            RowDoc BedRow;
            RowDoc BesRow;

            #endregion

            #region Bank browns

            if (_PassedAsnad != null)
            {
                // The PassedAsnad account code is looked up only when a check is supplied.
                var Code = GetPrimaryCode(PrimaryCode.PassedAsnad);

                // The check row goes into BedList but sets CreditorAmount. Its description
                // combines the check owner's name and the check number.
                BedRow = new RowDoc()
                {
                    AccDocumentID = null,
                    CodingID = Code,
                    Count = null,
                    DebtorAmount = null,
                    CreditorAmount = _PassedAsnad.Amount,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = string.Format("بابت وصولی چک {0} به شماره {1}",
                                    _PassedAsnad.OwnerName, _PassedAsnad.CheckNumber),
                    Row = null
                };
                BedList.Add(BedRow);
            }
            #endregion

            #region Bank bestans

            // The bank row sums the CreditorAmount of BedList into its own DebtorAmount, e.g. a
            // check of 800 gives 800 here. It repeats the check row's description.
            BesRow = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = _BankCoding,
                Count = null,
                DebtorAmount = BedList.AsQueryable().Sum(p => p.CreditorAmount),
                CreditorAmount = null,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = string.Format("بابت وصولی چک {0} به شماره {1}",
                                    _PassedAsnad.OwnerName, _PassedAsnad.CheckNumber),
                Row = null
            };
            BesList.Add(BesRow);

            #endregion



            //Inserte Document
            int DocID;
            // BesList is passed as Insert's first list and BedList as its second. The refer value
            // is 25, and the document Description is a fixed text.
            result = Insert(BesList, BedList, 25, BankOperationNumber: _Number, IDCode: _IDCODE, Date: _Date, DateSet: _DateSet,
                Description: "علمیات بانکی وصولی", DocID: out DocID, EditID: _EditId, DocumentTypeID: DocumentTypeID);



            var BankOptration = ClassDataBaseGartevel7.gartevel_dbGartevel7.BankOperations.Where(p => p.BankOperation_ID == _Number).FirstOrDefault();
            if (BankOptration != null)
                BankOptration.BankOperation_AccDocumentID = Documnet.AccountingDocument_ID;


            // Only a non-recycled CheckPerformance with this _PerformanceID and ReferID 25 is
            // linked. That refer value matches the one given to Insert above. The link is set
            // without checking Insert's result.
            var CheckPerformance = ClassDataBaseGartevel7.gartevel_dbGartevel7.CheckPerformances.Where(c => c.CheckPerformance_ID == _PerformanceID &&
                (c.CheckPerformance_Recycle == null || c.CheckPerformance_Recycle == false) && c.CheckPerformance_ReferID == 25).FirstOrDefault();
            if (CheckPerformance != null)
                CheckPerformance.CheckPerformance_AccountingDocID = Documnet.AccountingDocument_ID;

            ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
            return result;

        }
        /// <summary>
        /// Records the clearing of one of our own checks. A PayAsnad row carries DebtorAmount, and
        /// the bank row carries CreditorAmount for the same total. The document is inserted under
        /// refer 24, and the links are set only when Insert does not return -1.
        /// </summary>
        public decimal InsertBankPassCheck(Asnad _PassCheck, int _Number, long _BankCoding, DateTime _Date, DateTime _DateSet, int _PerformanceID,
            int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, decimal? _IDCODE = null, int? _EditId = null)
        {

            #region Declaration

            decimal result = -1;

            List<RowDoc> BedList = new List<RowDoc>();
            List<RowDoc> BesList = new List<RowDoc>();

            RowDoc BedRow;
            RowDoc BesRow;

            #endregion

            #region Bank browns

            if (_PassCheck != null)
            {
                // The PayAsnad account code is fetched only when _PassCheck is not null.
                var Code = GetPrimaryCode(PrimaryCode.PayAsnad);
                BedRow = new RowDoc()
                {
                    AccDocumentID = null,
                    CodingID = Code,
                    Count = null,
                    DebtorAmount = _PassCheck.Amount,
                    CreditorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = "پاس کردن چک خودمان به شماره " + _PassCheck.CheckNumber,
                    Row = null
                };
                BedList.Add(BedRow);
            }
            #endregion

            #region Bank bestans

            // The bank row credits the total of BedList's DebtorAmount, e.g. a 1,200 check credits
            // the bank 1,200.
            BesRow = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = _BankCoding,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = BedList.AsQueryable().Sum(p => p.DebtorAmount),
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = "پاس کردن چک خودمان به شماره " + _PassCheck.CheckNumber,
                Row = null
            };
            BesList.Add(BesRow);

            #endregion

            //Inserte Document
            int DocID;
            // The refer value is 24, and the document description reuses the row text built from
            // the check number.
            result = Insert(BedList, BesList, 24, BankOperationNumber: _Number, IDCode: _IDCODE, Date: _Date, DateSet: _DateSet,
                Description: "پاس کردن چک خودمان به شماره " + _PassCheck.CheckNumber, DocID: out DocID, EditID: _EditId, DocumentTypeID: DocumentTypeID);


            // A result of -1 skips both link updates, but SubmitChanges below still runs.
            if (result != -1)
            {
                var BankOptration = ClassDataBaseGartevel7.gartevel_dbGartevel7.BankOperations.Where(p => p.BankOperation_ID == _Number).FirstOrDefault();
                if (BankOptration != null)
                    BankOptration.BankOperation_AccDocumentID = Documnet.AccountingDocument_ID;

                // Only a non-recycled CheckPerformance with _PerformanceID and ReferID 24 gets the
                // document id.
                var CheckPerformance = ClassDataBaseGartevel7.gartevel_dbGartevel7.CheckPerformances.
                                     Where(p => p.CheckPerformance_ID == _PerformanceID && p.CheckPerformance_ReferID == 24 &&
                                     (p.CheckPerformance_Recycle == null || p.CheckPerformance_Recycle == false)).FirstOrDefault();

                if (CheckPerformance != null)
                    CheckPerformance.CheckPerformance_AccountingDocID = Documnet.AccountingDocument_ID;

            }

            ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
            return result;
        }
        /// <summary>
        /// Moves money between two banks. The destination bank row carries DebtorAmount and the
        /// source bank row carries CreditorAmount, both equal to _BankDestination.Amount, so a
        /// transfer of 500 posts 500 on each side. The document uses refer 18.
        /// </summary>
        public decimal InsertBankTransfer(Transfer _BankDestination, int _Number, long _BankCodingSource, DateTime _Date, DateTime _DateSet,
            int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, decimal? _IDCODE = null, int? _EditID = null)
        {

            #region Declaration

            decimal result = -1;

            List<RowDoc> _lstBes = new List<RowDoc>();
            List<RowDoc> _lstBed = new List<RowDoc>();

            RowDoc BesRow;
            RowDoc BedRow;

            #endregion

            // Both banks are looked up because each row's description names the other bank.
            var BankSource = ClassDataBaseGartevel7.gartevel_dbGartevel7.Banks.Where(w => w.Bank_Coding == _BankCodingSource).FirstOrDefault();
            var BankDestination = ClassDataBaseGartevel7.gartevel_dbGartevel7.Banks.Where(w => w.Bank_Coding == _BankDestination.Coding).FirstOrDefault();

            // Although built in _lstBes, this row sets DebtorAmount on the destination coding. Its
            // text names the source bank and branch.
            BesRow = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = _BankDestination.Coding,
                Count = null,
                DebtorAmount = _BankDestination.Amount,
                CreditorAmount = null,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = "انتقال از بانک " + BankSource.Bank_Name + " شعبه " + BankSource.Bank_Branch,
                Row = null
            };
            _lstBes.Add(BesRow);

            // The source bank's row sets CreditorAmount. Its text names the destination bank and
            // branch.
            BedRow = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = _BankCodingSource,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = _BankDestination.Amount,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = "انتقال به بانک " + BankDestination.Bank_Name + " شعبه " + BankDestination.Bank_Branch,
                Row = null
            };
            _lstBed.Add(BedRow);

            int DocID;
            // The document-level description names both banks but not their branches.
            string Description = string.Format("بابت انتقالی از بانک {0} به بانک {1}", BankSource.Bank_Name, BankDestination.Bank_Name);
            // _lstBes (the destination row) is passed as Insert's first list and _lstBed as its
            // second.
            result = Insert(_lstBes, _lstBed, 18, BankOperationNumber: _Number, IDCode: _IDCODE, Date: _Date, DateSet: _DateSet,
                Description: Description, DocID: out DocID, EditID: _EditID, DocumentTypeID: DocumentTypeID);


            // The BankOperation link is set whatever Insert returned, then submitted.
            var BankOptration = ClassDataBaseGartevel7.gartevel_dbGartevel7.BankOperations.Where(p => p.BankOperation_ID == _Number).FirstOrDefault();
            if (BankOptration != null)
                BankOptration.BankOperation_AccDocumentID = Documnet.AccountingDocument_ID;


            ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
            return result;
        }
        /// <summary>
        /// Posts a transfer made by issuing a check, using rows the caller has already built. No
        /// currency values are passed, so they come only from those rows. When Insert succeeds, the
        /// document id is written to the BankOperation, the RecivePayment and the CheckPerformance.
        /// </summary>
        public decimal InsertBankTransferCheck(List<RowDoc> _BedList, List<RowDoc> _BesList, int _Number, DateTime _Date, DateTime _DateSet,
            int _ReceivePaymentID, int _PerformanceID, int DocumentTypeID, decimal? _IDCODE = null, int? _EditId = null)
        {
            decimal result = -1;

            int DocID;
            // The refer value is 30, and the description is a fixed text.
            result = Insert(_BedList, _BesList, 30, BankOperationNumber: _Number, IDCode: _IDCODE, Date: _Date, DateSet: _DateSet,
                Description: "بابت انتقالی با صدور چک", DocID: out DocID, EditID: _EditId, DocumentTypeID: DocumentTypeID);

            // As in InsertBankPassCheck, a -1 result skips all three link updates.
            if (result != -1)
            {
                var BankOptration = ClassDataBaseGartevel7.gartevel_dbGartevel7.BankOperations.Where(p => p.BankOperation_ID == _Number).FirstOrDefault();
                if (BankOptration != null)
                    BankOptration.BankOperation_AccDocumentID = Documnet.AccountingDocument_ID;

                // The RecivePayment is matched only by _ReceivePaymentID, with no recycle filter.
                var RecivePayment = ClassDataBaseGartevel7.gartevel_dbGartevel7.RecivePayments.Where(c => c.RecivePayment_ID == _ReceivePaymentID).FirstOrDefault();
                if (RecivePayment != null)
                    RecivePayment.RecivePayment_AccountDoc_ID = Documnet.AccountingDocument_ID;

                // This lookup filters on ReferID 24, not on the 30 passed to Insert. It also
                // requires a non-recycled record.
                var CheckPerformance = ClassDataBaseGartevel7.gartevel_dbGartevel7.CheckPerformances.
                    Where(c => c.CheckPerformance_ID == _PerformanceID && (c.CheckPerformance_Recycle == null || c.CheckPerformance_Recycle == false) &&
                    c.CheckPerformance_ReferID == 24).FirstOrDefault();

                if (CheckPerformance != null)
                    CheckPerformance.CheckPerformance_AccountingDocID = Documnet.AccountingDocument_ID;
            }

            ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
            return result;
        }
        /// <summary>
        /// Pays a single person from a bank. The person's row carries DebtorAmount and the bank row
        /// carries CreditorAmount of the same _person.Amount, so paying 300 posts 300 on each side.
        /// The document is inserted under refer 8.
        /// </summary>
        public decimal InsertPayBank(Person _person, int _Number, long _BankCoding,
            DateTime _Date, DateTime _DateSet, int CurrencyID, decimal CurrencyPrice,
            int DocumentTypeID, decimal? IDCode1 = null, int? EditID = null)
        {
            #region Declaration

            decimal result = -1;

            List<RowDoc> _lstBes = new List<RowDoc>();
            List<RowDoc> _lstBed = new List<RowDoc>();

            RowDoc BesRow;
            RowDoc BedRow;

            #endregion
            // Only a non-recycled customer with the person's coding is used. Its name and family
            // fill the bank row's description.
            var Customer = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_Coding == _person.Coding).FirstOrDefault();
            var Bank = ClassDataBaseGartevel7.gartevel_dbGartevel7.Banks.Where(w => w.Bank_Coding == _BankCoding).FirstOrDefault();

            // The person row's description names the bank and branch. The same text is reused as
            // the document description below.
            BedRow = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = _person.Coding,
                Count = null,
                DebtorAmount = _person.Amount,
                CreditorAmount = null,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = string.Format("پرداخت از بانک {0} شعبه {1}", Bank.Bank_Name, Bank.Bank_Branch),
                Row = null
            };
            _lstBed.Add(BedRow);

            // The bank row's description names the customer being paid.
            BesRow = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = _BankCoding,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = _person.Amount,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = string.Format("پرداخت به {0}", Customer.Customer_Name + " " + Customer.Customer_family),
                Row = null
            };
            _lstBes.Add(BesRow);

            int DocID;
            // Insert receives _lstBed first, and the document Description is taken from BedRow
            // after that row was built.
            result = Insert(_lstBed, _lstBes, 8, BankOperationNumber: _Number, IDCode: IDCode1, Date: _Date, DateSet: _DateSet,
                Description: BedRow.Description, DocID: out DocID, EditID: EditID, DocumentTypeID: DocumentTypeID);


            // As in the other methods, the BankOperation is linked whenever one with ID _Number
            // exists, and the change is then submitted.
            var BankOptration = ClassDataBaseGartevel7.gartevel_dbGartevel7.BankOperations.Where(p => p.BankOperation_ID == _Number).FirstOrDefault();
            if (BankOptration != null)
                BankOptration.BankOperation_AccDocumentID = Documnet.AccountingDocument_ID;
            ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
            return result;
        }

    }
}
