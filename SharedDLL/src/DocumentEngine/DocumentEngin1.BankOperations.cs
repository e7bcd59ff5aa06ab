using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// اسناد عملیات بانکی
    /// Bank-operation vouchers. Each builds its rows and saves them through Save on the header the
    /// caller prepared (its refer, and unless given its document type, stay as the caller set them).
    /// Linking the bank operation to the voucher is left to the caller, which does it after the call.
    /// </summary>
    public partial class DocumentEngin1
    {
        private static string BankDescription(AccountingDataContextDataContext dbCon, long _BankCoding, string format)
        {
            var bank = dbCon.Banks.FirstOrDefault(w => w.Bank_Coding == _BankCoding);
            return string.Format(format, bank?.Bank_Name, bank?.Bank_Branch);
        }

        private static RowDoc BankRow(long? coding, decimal? debtor, decimal? creditor, int CurrencyID, decimal CurrencyPrice, string description)
        {
            return new RowDoc()
            {
                AccDocumentID = null,
                CodingID = coding,
                Count = null,
                DebtorAmount = debtor,
                CreditorAmount = creditor,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = description,
                Row = null
            };
        }

        /// <summary>
        /// فیش نقدی: واریز از صندوق به بانک
        /// The cash box is credited and the bank debited with the same amount.
        /// </summary>
        public decimal InsertBankCash(AccountingDocument _Document, Cashs _Cash, int _Number, long _BankCoding, DateTime _Date, DateTime _DateSet,
            int CurrencyID, decimal CurrencyPrice, AccountingDataContextDataContext dbCon, int? _EditAccountingID = null, decimal? _IDCODE = null)
        {
            if (dbCon == null || _Cash == null)
                return -1;
            string Description = BankDescription(dbCon, _BankCoding, "بابت فیش نقدی به بانک {0} شعبه {1}");
            var cashBox = dbCon.Cashes.FirstOrDefault(w => w.Cash_Coding == _Cash.Coding);
            string DescriptionPrimary = "فیش نقدی از صندوق " + cashBox?.Cash_Name;
            var bes = new List<RowDoc>() { BankRow(_Cash.Coding, null, _Cash.Amount, CurrencyID, CurrencyPrice, Description) };
            var bed = new List<RowDoc>() { BankRow(_BankCoding, _Cash.Amount, null, CurrencyID, CurrencyPrice, DescriptionPrimary) };
            int idDocument;
            return Save(_Document, bed, bes, _Document?.AccountingDocument_ReferID ?? 0, _Number, _IDCODE, _Date, _DateSet, Description, out idDocument,
                _EditAccountingID, _Document?.AccountingDocument_DocumentType ?? 1, dbCon);
        }

        /// <summary>
        /// برداشت از بانک و واریز به صندوق
        /// The reverse of InsertBankCash: the cash box is debited and the bank credited.
        /// </summary>
        public decimal InsertBankCashGet(AccountingDocument _Document, Cashs _Cash, int _Number, long _BankCoding, DateTime _Date, DateTime _DateSet,
            int CurrencyID, decimal CurrencyPrice, AccountingDataContextDataContext dbCon, int? _EditAccountingID = null, decimal? _IDCODE = null)
        {
            if (dbCon == null || _Cash == null)
                return -1;
            string Description = BankDescription(dbCon, _BankCoding, "بابت برداشت از بانک {0} شعبه {1}");
            var cashBox = dbCon.Cashes.FirstOrDefault(w => w.Cash_Coding == _Cash.Coding);
            string DescriptionPrimary = "برداشت از بانک و واریز به صندوق " + cashBox?.Cash_Name;
            var bed = new List<RowDoc>() { BankRow(_Cash.Coding, _Cash.Amount, null, CurrencyID, CurrencyPrice, Description) };
            var bes = new List<RowDoc>() { BankRow(_BankCoding, null, _Cash.Amount, CurrencyID, CurrencyPrice, DescriptionPrimary) };
            int idDocument;
            return Save(_Document, bed, bes, _Document?.AccountingDocument_ReferID ?? 0, _Number, _IDCODE, _Date, _DateSet, Description, out idDocument,
                _EditAccountingID, _Document?.AccountingDocument_DocumentType ?? 1, dbCon);
        }

        /// <summary>
        /// حواله بانکی به اشخاص
        /// Each person is credited with their amount and the bank debited with the total. A person
        /// whose coding is a floating reference gets that reference's float code. A non-empty
        /// _Description replaces the bank-based description.
        /// </summary>
        public decimal InsertBankHavale(AccountingDocument _Document, List<csCodingfloatRefer> _csCodingfloatRefer, int _Refer, List<Person> _lstPersonHavale,
            int _Number, long _BankCoding, DateTime _Date, DateTime _DateSet, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID,
            AccountingDataContextDataContext dbCon, decimal? IDCode1 = null, int? EditID = null, string _Description = null)
        {
            if (dbCon == null)
                return -1;
            string Description = string.IsNullOrEmpty(_Description) ? BankDescription(dbCon, _BankCoding, "بابت حواله به بانک {0} شعبه {1}") : _Description;
            var bes = new List<RowDoc>();
            if (_lstPersonHavale != null)
                foreach (var person in _lstPersonHavale)
                {
                    RowDoc row = BankRow(person.Coding, null, person.Amount, CurrencyID, CurrencyPrice, Description);
                    row.Customer_ID = person.Customer_ID;
                    var floatRefer = _csCodingfloatRefer?.FirstOrDefault(w => w.CodingfloatRefer_Coding == person.Coding);
                    if (floatRefer?.CodingfloatRefer_floatCodeID != null)
                        row.FloatID = floatRefer.CodingfloatRefer_floatCodeID;
                    bes.Add(row);
                }
            var bed = new List<RowDoc>() { BankRow(_BankCoding, bes.Sum(p => p.CreditorAmount ?? 0), null, CurrencyID, CurrencyPrice, Description) };
            int idDocument;
            return Save(_Document, bed, bes, _Refer, _Number, IDCode1, _Date, _DateSet, Description, out idDocument, EditID, DocumentTypeID, dbCon);
        }

        /// <summary>
        /// هزینه بانکی
        /// Each fee debits the default Cost account and the bank is credited with the total.
        /// </summary>
        public decimal InsertBankCost(AccountingDocument _Document, List<Cost> _lstCost, int _Number, long _BankCoding, DateTime _Date, DateTime _DateSet,
            int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, AccountingDataContextDataContext dbCon, decimal? _IDCODE = null, int? _EditId = null)
        {
            if (dbCon == null)
                return -1;
            string Description = BankDescription(dbCon, _BankCoding, "بابت هزینه بانک {0} شعبه {1}");
            var bed = new List<RowDoc>();
            if (_lstCost != null)
            {
                long code = GetPrimaryCode(PrimaryCode.Cost, dbCon);
                foreach (var cost in _lstCost)
                    bed.Add(BankRow(code, cost.Amount, null, CurrencyID, CurrencyPrice, Description));
            }
            var bes = new List<RowDoc>() { BankRow(_BankCoding, null, bed.Sum(p => p.DebtorAmount ?? 0), CurrencyID, CurrencyPrice, "بابت هزینه بانکی") };
            int idDocument;
            return Save(_Document, bed, bes, _Document?.AccountingDocument_ReferID ?? 12, _Number, _IDCODE, _Date, _DateSet, Description, out idDocument, _EditId, DocumentTypeID, dbCon);
        }
        /// <summary>
        /// انتقال وجه بین بانکها
        /// The destination is debited and the source bank credited with the transferred amount.
        /// </summary>
        public decimal InsertBankTransfer(AccountingDocument _Document, Transfer _BankDestination, int _Number, long _BankCodingSource, DateTime _Date, DateTime _DateSet,
            int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, AccountingDataContextDataContext dbCon, decimal? _IDCODE = null, int? _EditId = null)
        {
            if (dbCon == null || _BankDestination == null)
                return -1;
            var bankSource = dbCon.Banks.FirstOrDefault(w => w.Bank_Coding == _BankCodingSource);
            var bankDestination = dbCon.Banks.FirstOrDefault(w => w.Bank_Coding == _BankDestination.Coding);
            var bed = new List<RowDoc>() { BankRow(_BankDestination.Coding, _BankDestination.Amount, null, CurrencyID, CurrencyPrice, "انتقال از بانک " + bankSource?.Bank_Name + " شعبه " + bankSource?.Bank_Branch) };
            var bes = new List<RowDoc>() { BankRow(_BankCodingSource, null, _BankDestination.Amount, CurrencyID, CurrencyPrice, "انتقال به بانک " + bankDestination?.Bank_Name + " شعبه " + bankDestination?.Bank_Branch) };
            string Description = string.Format("بابت انتقالی از بانک {0} به بانک {1}", bankSource?.Bank_Name, bankDestination?.Bank_Name);
            int idDocument;
            return Save(_Document, bed, bes, _Document?.AccountingDocument_ReferID ?? 18, _Number, _IDCODE, _Date, _DateSet, Description, out idDocument, _EditId, DocumentTypeID, dbCon);
        }

        /// <summary>
        /// انتقال بین بانکها با صدور چک
        /// Posts the rows the caller built (their currency is on the rows). _ReceivePaymentID and
        /// _PerformanceID name the records the caller links to the voucher itself; nothing is linked
        /// here.
        /// </summary>
        public decimal InsertBankTransferCheck(AccountingDocument _Document, List<RowDoc> _BedList, List<RowDoc> _BesList, int _Number, DateTime _Date, DateTime _DateSet,
            int _ReceivePaymentID, int _PerformanceID, int DocumentTypeID, AccountingDataContextDataContext dbCon, decimal? _IDCODE = null, int? _EditId = null)
        {
            if (dbCon == null)
                return -1;
            int idDocument;
            return Save(_Document, _BedList, _BesList, _Document?.AccountingDocument_ReferID ?? 30, _Number, _IDCODE, _Date, _DateSet, "بابت انتقالی با صدور چک", out idDocument, _EditId, DocumentTypeID, dbCon);
        }
        /// <summary>
        /// پرداخت از بانک به طرف حساب
        /// Each person is debited with their amount and the bank credited with the total. A positive
        /// _PrimeryFloatCoding replaces the person's coding, and a row whose coding is a floating
        /// reference gets that reference's float code. A non-empty _Description is the voucher's
        /// description; otherwise it names the paying bank. _Barname is not stored on the voucher.
        /// </summary>
        public decimal InsertPayBank(AccountingDocument _Document, long _PrimeryFloatCoding, int _CustomerID, List<csCodingfloatRefer> _csCodingfloatRefer,
            AccountingDataContextDataContext dbCon, List<Person> _lstPerson, int _Number, long _BankCoding, DateTime _Date, DateTime _DateSet,
            int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, decimal? IDCode1 = null, int? EditID = null, string _Description = null, string _Barname = "")
        {
            if (dbCon == null)
                return -1;
            string bankText = BankDescription(dbCon, _BankCoding, "پرداخت از بانک {0} شعبه {1}");
            string Description = string.IsNullOrEmpty(_Description) ? bankText : _Description;
            var bed = new List<RowDoc>();
            if (_lstPerson != null)
                foreach (var person in _lstPerson)
                {
                    long coding = _PrimeryFloatCoding > 0 ? _PrimeryFloatCoding : person.Coding;
                    RowDoc row = BankRow(coding, person.Amount, null, CurrencyID, CurrencyPrice, string.IsNullOrEmpty(person.Description) ? bankText : person.Description);
                    row.Customer_ID = person.Customer_ID ?? _CustomerID;
                    var floatRefer = _csCodingfloatRefer?.FirstOrDefault(w => w.CodingfloatRefer_Coding == coding);
                    if (floatRefer?.CodingfloatRefer_floatCodeID != null)
                        row.FloatID = floatRefer.CodingfloatRefer_floatCodeID;
                    bed.Add(row);
                }
            var customer = dbCon.Customers.FirstOrDefault(w => w.Customer_ID == _CustomerID);
            var bes = new List<RowDoc>() { BankRow(_BankCoding, null, bed.Sum(p => p.DebtorAmount ?? 0), CurrencyID, CurrencyPrice, string.Format("پرداخت به {0}", customer?.Customer_Name + " " + customer?.Customer_family)) };
            int idDocument;
            return Save(_Document, bed, bes, _Document?.AccountingDocument_ReferID ?? 8, _Number, IDCode1, _Date, _DateSet, Description, out idDocument, EditID, DocumentTypeID, dbCon);
        }
    }
}
