using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Bank;
using System;
using System.Collections.Generic;

namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// امور متفرقه بانک
    /// Miscellaneous bank rows: one account against the bank, in either direction.
    /// </summary>
    public partial class DocumentEngin1
    {
        /// <summary>
        /// برداشت نقد از بانک: the account is debited with _Amount and the bank credited. The
        /// operation rows are the ones the caller saved; the voucher is built from _Amount and
        /// _Coding.
        /// </summary>
        public decimal InserBankMiscellaneousDebtor(AccountingDocument _Document, int? _CustomerID, List<csOperation> _lstOperation, int _Number, DateTime _Date, DateTime _DateSet,
            long _BankCoding, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, AccountingDataContextDataContext dbCon, decimal? _IDCODE, int? _EditID, decimal _Amount, long? _Coding)
        {
            if (dbCon == null)
                return -1;
            string Description = BankDescription(dbCon, _BankCoding, "بابت امور متفرقه بانک {0} شعبه {1}");
            RowDoc row = BankRow(_Coding, _Amount, null, CurrencyID, CurrencyPrice, Description);
            row.Customer_ID = _CustomerID;
            var bed = new List<RowDoc>() { row };
            var bes = new List<RowDoc>() { BankRow(_BankCoding, null, _Amount, CurrencyID, CurrencyPrice, Description) };
            int idDocument;
            return Save(_Document, bed, bes, _Document?.AccountingDocument_ReferID ?? 0, _Number, _IDCODE, _Date, _DateSet, Description, out idDocument, _EditID, DocumentTypeID, dbCon);
        }

        /// <summary>
        /// واریز نقد به بانک: the bank is debited with _Amount and the account credited.
        /// </summary>
        public decimal InserBankMiscellaneousCreditor(AccountingDocument _Document, List<csOperation> _lstOperation, int _Number, DateTime _Date, DateTime _DateSet,
            long _BankCoding, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, AccountingDataContextDataContext dbCon, decimal? _IDCODE, int? _EditID, decimal _Amount, long? _Coding)
        {
            if (dbCon == null)
                return -1;
            string Description = BankDescription(dbCon, _BankCoding, "بابت امور متفرقه بانک {0} شعبه {1}");
            var bed = new List<RowDoc>() { BankRow(_BankCoding, _Amount, null, CurrencyID, CurrencyPrice, Description) };
            var bes = new List<RowDoc>() { BankRow(_Coding, null, _Amount, CurrencyID, CurrencyPrice, Description) };
            int idDocument;
            return Save(_Document, bed, bes, _Document?.AccountingDocument_ReferID ?? 0, _Number, _IDCODE, _Date, _DateSet, Description, out idDocument, _EditID, DocumentTypeID, dbCon);
        }
    }
}
