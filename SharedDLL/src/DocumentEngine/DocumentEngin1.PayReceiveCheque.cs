using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// اسناد دریافت و پرداخت و چک
    /// Receipt, payment and cheque vouchers, built the same way as in DataBase.Document.DocumentEngine
    /// but saved through the caller's context on the header the caller prepared.
    /// Cheque states (Check_ReferID) used here, as the receipt engine writes them: 20 a cheque newly
    /// received, 23 a cheque deposited in the bank for collection, 24 our own cheque paid by the
    /// bank, 25 a collected cheque, 26 a returned customer cheque, 27 our own returned cheque.
    /// </summary>
    public partial class DocumentEngin1
    {
        private static RowDoc DocRow(long? coding, decimal? debtor, decimal? creditor, int CurrencyID, decimal CurrencyPrice, string description)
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

        private static string CustomerName(AccountingDataContextDataContext dbCon, int? _CustomerID)
        {
            if (dbCon == null || _CustomerID == null)
                return "";
            var customer = dbCon.Customers.FirstOrDefault(w => w.Customer_ID == _CustomerID);
            return customer == null ? "" : customer.Customer_Name + " " + customer.Customer_family;
        }

        /// <summary>
        /// The person's row: a positive _PrimeryFloatCoding replaces the person's coding, and a coding
        /// that is a floating reference gets that reference's float code.
        /// </summary>
        private static RowDoc PersonRow(long _PrimeryFloatCoding, long _CodingID, int? _CustomerID, List<csCodingfloatRefer> _csCodingfloatRefer,
            decimal? debtor, decimal? creditor, int CurrencyID, decimal CurrencyPrice, string description)
        {
            long coding = _PrimeryFloatCoding > 0 ? _PrimeryFloatCoding : _CodingID;
            RowDoc row = DocRow(coding, debtor, creditor, CurrencyID, CurrencyPrice, description);
            row.Customer_ID = _CustomerID;
            var floatRefer = _csCodingfloatRefer?.FirstOrDefault(w => w.CodingfloatRefer_Coding == coding);
            if (floatRefer?.CodingfloatRefer_floatCodeID != null)
                row.FloatID = floatRefer.CodingfloatRefer_floatCodeID;
            return row;
        }

        /// <summary>
        /// The account a cheque of the given state is held in: our own returned cheque (27) in the
        /// pay-cheques account, a returned customer cheque (26) in the returned-cheques account, any
        /// other in the received-cheques account.
        /// </summary>
        private long ChequeCoding(int referID, bool own, AccountingDataContextDataContext dbCon)
        {
            if (referID == 26)
                return GetPrimaryCode(PrimaryCode.ReturnCustomer, dbCon);
            if (own || referID == 27)
                return GetPrimaryCode(PrimaryCode.PayAsnad, dbCon);
            return GetPrimaryCode(PrimaryCode.ReceiveAsnad, dbCon);
        }

        /// <summary>
        /// ثبت سند پرداخت
        /// The person is debited with the total; each cash box, the cheques handed on (from the
        /// account each is held in), our own cheques (pay-cheques account) and the discounts (paid
        /// discount account) are credited. Returns the voucher code, or -1 when nothing is paid.
        /// </summary>
        public decimal InsertPay(AccountingDocument _Document, long _PrimeryFloatCoding, int? _CustomerID, List<csCodingfloatRefer> _csCodingfloatRefer,
            long _CodingID, int _Number, List<Cashs> _lstCash, List<Asnad> _lstReceiveAsnad, List<Asnad> _lstOwnerAsnad, List<Discount> _lstDiscount,
            DateTime _DatePay, DateTime _DateSet, string _Description, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID,
            AccountingDataContextDataContext dbCon, decimal? IDCode1 = null, int? EditID = null, string _Barname = "")
        {
            if (dbCon == null)
                return -1;
            string name = CustomerName(dbCon, _CustomerID);
            var bes = new List<RowDoc>();
            if (_lstCash != null)
                foreach (var Cash in _lstCash)
                    bes.Add(DocRow(Cash.Coding, null, Cash.Amount, CurrencyID, CurrencyPrice, _Description + " به " + name));
            if (_lstReceiveAsnad != null)
                foreach (var group in _lstReceiveAsnad.GroupBy(w => ChequeCoding(w.ReferID, false, dbCon)))
                    bes.Add(DocRow(group.Key, null, group.Sum(c => c.Amount), CurrencyID, CurrencyPrice,
                        _Description + " چک " + string.Join(" , ", group.Select(c => c.OwnerName + " به شماره " + c.CheckNumber)) + " به " + name));
            if (_lstOwnerAsnad != null)
                foreach (var group in _lstOwnerAsnad.GroupBy(w => ChequeCoding(w.ReferID, true, dbCon)))
                    bes.Add(DocRow(group.Key, null, group.Sum(c => c.Amount), CurrencyID, CurrencyPrice,
                        _Description + " " + group.Count() + " فقره چک به شماره " + string.Join(" و ", group.Select(c => c.CheckNumber)) + " به " + name));
            if (_lstDiscount != null && _lstDiscount.Count > 0)
                bes.Add(DocRow(GetPrimaryCode(PrimaryCode.DiscountPay, dbCon), null, _lstDiscount.Sum(c => c.Amount), CurrencyID, CurrencyPrice, _Description + " تخفیف به " + name));
            if (bes.Count == 0)
                return -1;

            var bed = new List<RowDoc>() { PersonRow(_PrimeryFloatCoding, _CodingID, _CustomerID, _csCodingfloatRefer, bes.Sum(p => p.CreditorAmount ?? 0), null, CurrencyID, CurrencyPrice, _Description) };
            int idDocument;
            return Save(_Document, bed, bes, _Document?.AccountingDocument_ReferID ?? 4, _Number, IDCode1, _DatePay, _DateSet, _Description, out idDocument, EditID, DocumentTypeID, dbCon);
        }

        /// <summary>
        /// ثبت سند دریافت
        /// The mirror of InsertPay: each cash box, the cheques received (in the account each state
        /// belongs to) and the discounts (received discount account) are debited and the person is
        /// credited with the total. Returns the voucher code, or -1 when nothing is received.
        /// </summary>
        public decimal InsertReceive(AccountingDocument _Document, List<csCodingfloatRefer> _csCodingfloatRefer, long _PrimeryFloatCoding, int? _CustomerID,
            long _CodingID, int _Number, List<Cashs> _lstCash, List<Asnad> _lstReceiveAsnad, List<Discount> _lstDiscount,
            DateTime _DateReceive, DateTime _DateSet, string _Description, int CurrencyID, decimal CurrencyPrice,
            AccountingDataContextDataContext dbCon, decimal? IDCode1 = null, int? EditID = null, int DocumentTypeID = 1)
        {
            if (dbCon == null)
                return -1;
            string name = CustomerName(dbCon, _CustomerID);
            var bed = new List<RowDoc>();
            if (_lstCash != null)
                foreach (var Cash in _lstCash)
                    bed.Add(DocRow(Cash.Coding, Cash.Amount, null, CurrencyID, CurrencyPrice, _Description + " از " + name));
            if (_lstReceiveAsnad != null)
                foreach (var group in _lstReceiveAsnad.GroupBy(w => ChequeCoding(w.ReferID, false, dbCon)))
                    bed.Add(DocRow(group.Key, group.Sum(c => c.Amount), null, CurrencyID, CurrencyPrice,
                        _Description + " چک به شماره " + string.Join(" و ", group.Select(c => c.CheckNumber)) + " از " + name));
            if (_lstDiscount != null && _lstDiscount.Count > 0)
                bed.Add(DocRow(GetPrimaryCode(PrimaryCode.DiscountReceive, dbCon), _lstDiscount.Sum(c => c.Amount), null, CurrencyID, CurrencyPrice, _Description + " از " + name));
            if (bed.Count == 0)
                return -1;

            var bes = new List<RowDoc>() { PersonRow(_PrimeryFloatCoding, _CodingID, _CustomerID, _csCodingfloatRefer, null, bed.Sum(p => p.DebtorAmount ?? 0), CurrencyID, CurrencyPrice, _Description) };
            int idDocument;
            return Save(_Document, bed, bes, _Document?.AccountingDocument_ReferID ?? 3, _Number, IDCode1, _DateReceive, _DateSet, _Description, out idDocument, EditID, DocumentTypeID, dbCon);
        }

        /// <summary>
        /// پیش نمایش سند دریافت (3) یا پرداخت (4)
        /// The debit rows (Item1) and credit rows (Item2) that saving the receipt or payment would
        /// post, without saving anything: bank (8, 11) and cash (9, 6) lines at their own coding,
        /// discount and settlement lines (10, 7) at the discount account, cheques at the account of
        /// their state, and the person's row with the total on the other side.
        /// </summary>
        public Tuple<List<RowDoc>, List<RowDoc>> PreviewDocPayAndRecive(int _Type, long _Coding, int? _CustomerID, List<cslstShowReceive> _lstShow,
            List<csCustomerDocumnet> _lstCustomerCheque, List<csOwnerDocument> _lstOwnerCheque, List<csListCheckDocument> _lstReceiveCheque,
            string _Description, int CurrencyID, decimal CurrencyPrice)
        {
            bool pay = _Type == 4;
            var rows = new List<RowDoc>();
            Func<decimal?, RowDoc> add = null;
            if (_lstShow != null)
                foreach (var item in _lstShow)
                {
                    if (item.Refer == 8 || item.Refer == 11 || item.Refer == 9 || item.Refer == 6)
                        rows.Add(DocRow(item.Coding, pay ? (decimal?)null : item.Price, pay ? (decimal?)item.Price : null, CurrencyID, CurrencyPrice, item.Description ?? _Description));
                    else if (item.Refer == 10 || item.Refer == 7)
                    {
                        long discount = GetPrimaryCode(pay ? PrimaryCode.DiscountPay : PrimaryCode.DiscountReceive, null);
                        rows.Add(DocRow(discount, pay ? (decimal?)null : item.Price, pay ? (decimal?)item.Price : null, CurrencyID, CurrencyPrice, item.Description ?? _Description));
                    }
                }
            add = amount => DocRow(null, pay ? (decimal?)null : amount, pay ? amount : null, CurrencyID, CurrencyPrice, _Description);
            if (pay)
            {
                if (_lstCustomerCheque != null)
                    foreach (var cheque in _lstCustomerCheque)
                    {
                        RowDoc row = add(cheque.Amount);
                        row.CodingID = ChequeCoding(cheque.ReferID, false, null);
                        row.Description = string.IsNullOrEmpty(cheque.Description) ? _Description : cheque.Description;
                        rows.Add(row);
                    }
                if (_lstOwnerCheque != null)
                    foreach (var cheque in _lstOwnerCheque)
                    {
                        RowDoc row = add(cheque.Amount);
                        row.CodingID = ChequeCoding(cheque.ReferID, true, null);
                        row.Description = string.IsNullOrEmpty(cheque.Description) ? _Description : cheque.Description;
                        rows.Add(row);
                    }
            }
            else if (_lstReceiveCheque != null)
                foreach (var cheque in _lstReceiveCheque)
                {
                    RowDoc row = add(cheque.Amount);
                    row.CodingID = ChequeCoding(cheque.ReferID, false, null);
                    row.Description = string.IsNullOrEmpty(cheque.Description) ? _Description : cheque.Description;
                    rows.Add(row);
                }

            decimal total = pay ? rows.Sum(p => p.CreditorAmount ?? 0) : rows.Sum(p => p.DebtorAmount ?? 0);
            RowDoc person = DocRow(_Coding, pay ? (decimal?)total : null, pay ? (decimal?)null : total, CurrencyID, CurrencyPrice, _Description);
            person.Customer_ID = _CustomerID;
            if (pay)
                return Tuple.Create(new List<RowDoc>() { person }, rows);
            return Tuple.Create(rows, new List<RowDoc>() { person });
        }

        /// <summary>
        /// ثبت سند برگشت چک
        /// The returned cheque is debited to the returned-cheques account and taken out of the account
        /// it was held in (the cheques-in-collection account when its last state was a deposit for
        /// collection (23), else the received-cheques account); the cheque action is linked to the
        /// voucher. When the cheque goes back to a person (_CustomerCoding given) a second voucher
        /// debits that person and credits the returned-cheques account; its code comes back in
        /// _Nowbalancing, which is -1 when there is none. Returns the first voucher's code or -1.
        /// </summary>
        public decimal ReturnPassedDocumnet(AccountingDocument _Document, out decimal _Nowbalancing, Check _Check, long _PrimeryFloatCoding, int _CustomerIDPay,
            int _PerformanceID, int? _CustomerRemindCoding, long? _CustomerCoding, int? _CustomerPassID, DateTime _Date, DateTime _DateSet, string _OwnerName,
            int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, AccountingDataContextDataContext dbCon, bool _Insert,
            List<csCodingfloatRefer> _csCodingfloatRefer, List<csCodingfloatRefer> _csCodingfloatReferCustomer)
        {
            _Nowbalancing = -1;
            if (dbCon == null || _Check == null)
                return -1;
            decimal amount = _Check.Check_Amount ?? 0;
            string description = string.Format("برگشت چک {0} به شماره {1} تاریخ سر رسید {2}", _OwnerName, _Check.Check_SerialID,
                _Check.Check_CalendarDate == null ? "" : _Check.Check_CalendarDate.Value.ToString("yyyy/MM/dd"));

            // The state before this return: a cheque still in its first state (20) is in the
            // received-cheques account; otherwise the newest earlier live action tells.
            int lastRefer = 20;
            if (!_Insert)
                lastRefer = dbCon.CheckPerformances.Where(w => w.CheckPerformance_CheckID == _Check.Check_ID && w.CheckPerformance_ID != _PerformanceID
                        && (w.CheckPerformance_Recycle == null || w.CheckPerformance_Recycle == false))
                    .OrderByDescending(w => w.CheckPerformance_ID).Select(w => w.CheckPerformance_ReferID).FirstOrDefault() ?? 20;
            long held = lastRefer == 23 ? GetPrimaryCode(PrimaryCode.ChequesInSuspense, dbCon) : GetPrimaryCode(PrimaryCode.ReceiveAsnad, dbCon);
            long returned = GetPrimaryCode(PrimaryCode.ReturnCustomer, dbCon);

            var bed = new List<RowDoc>() { DocRow(returned, amount, null, CurrencyID, CurrencyPrice, description) };
            var bes = new List<RowDoc>() { DocRow(held, null, amount, CurrencyID, CurrencyPrice, description) };
            int idDocument;
            decimal result = Save(_Document, bed, bes, _Document?.AccountingDocument_ReferID ?? 26, _PerformanceID, null, _Date, _DateSet, description, out idDocument, null, DocumentTypeID, dbCon);
            if (result == -1)
                return -1;

            var performance = dbCon.CheckPerformances.FirstOrDefault(w => w.CheckPerformance_ID == _PerformanceID);
            if (performance != null)
            {
                performance.CheckPerformance_AccountingDocID = idDocument;
                dbCon.SubmitChanges();
            }

            if (_CustomerCoding.HasValue && _CustomerCoding.Value > 0)
            {
                string payDescription = string.Format("پرداخت چک برگشتی {0} به شماره {1}", _OwnerName, _Check.Check_SerialID);
                var payBed = new List<RowDoc>() { PersonRow(_PrimeryFloatCoding, _CustomerCoding.Value, _CustomerIDPay > 0 ? (int?)_CustomerIDPay : null,
                    _csCodingfloatReferCustomer ?? _csCodingfloatRefer, amount, null, CurrencyID, CurrencyPrice, payDescription) };
                var payBes = new List<RowDoc>() { DocRow(returned, null, amount, CurrencyID, CurrencyPrice, payDescription) };
                AccountingDocument payDocument = new AccountingDocument();
                payDocument.AccountingDocument_USID = _Document?.AccountingDocument_USID;
                payDocument.AccountingDocument_ReferID = _Document?.AccountingDocument_ReferID ?? 26;
                payDocument.AccountingDocument_DocumentType = DocumentTypeID;
                int payID;
                _Nowbalancing = Save(payDocument, payBed, payBes, payDocument.AccountingDocument_ReferID ?? 26, _PerformanceID, null, _Date, _DateSet, payDescription, out payID, null, DocumentTypeID, dbCon);
            }
            return result;
        }

        /// <summary>
        /// پاس شدن چک خودمان توسط بانک
        /// Our own cheque paid by the bank (24): the pay-cheques account is debited and the bank
        /// credited; the cheque action is linked to the voucher.
        /// </summary>
        public decimal InsertBankPassCheck(AccountingDocument _Document, Asnad _PassCheck, int _Number, long _BankCoding, DateTime _Date, DateTime _DateSet,
            int _PerformanceID, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, AccountingDataContextDataContext dbCon, decimal? _IDCODE = null, int? _EditId = null)
        {
            if (dbCon == null || _PassCheck == null)
                return -1;
            string description = "پاس کردن چک خودمان به شماره " + _PassCheck.CheckNumber;
            var bed = new List<RowDoc>() { DocRow(GetPrimaryCode(PrimaryCode.PayAsnad, dbCon), _PassCheck.Amount, null, CurrencyID, CurrencyPrice, description) };
            var bes = new List<RowDoc>() { DocRow(_BankCoding, null, _PassCheck.Amount, CurrencyID, CurrencyPrice, description) };
            return SaveChequeBankDocument(_Document, bed, bes, 24, _Number, _IDCODE, _Date, _DateSet, description, _EditId, DocumentTypeID, _PerformanceID, dbCon);
        }

        /// <summary>
        /// وصول چک
        /// A received cheque collected by the bank (25): the bank is debited and the
        /// cheques-in-collection account credited; the cheque action is linked to the voucher.
        /// </summary>
        public decimal InsertBankVosulAsnad(AccountingDocument _Document, Asnad _PassedAsnad, int _Number, long _BankCoding, DateTime _Date, DateTime _DateSet,
            int _PerformanceID, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, AccountingDataContextDataContext dbCon, int? _EditId = null, decimal? _IDCODE = null)
        {
            if (dbCon == null || _PassedAsnad == null)
                return -1;
            string description = string.Format("بابت وصولی چک {0} به شماره {1}", _PassedAsnad.OwnerName, _PassedAsnad.CheckNumber);
            var bed = new List<RowDoc>() { DocRow(_BankCoding, _PassedAsnad.Amount, null, CurrencyID, CurrencyPrice, description) };
            var bes = new List<RowDoc>() { DocRow(GetPrimaryCode(PrimaryCode.ChequesInSuspense, dbCon), null, _PassedAsnad.Amount, CurrencyID, CurrencyPrice, description) };
            return SaveChequeBankDocument(_Document, bed, bes, 25, _Number, _IDCODE, _Date, _DateSet, description, _EditId, DocumentTypeID, _PerformanceID, dbCon);
        }

        private decimal SaveChequeBankDocument(AccountingDocument _Document, List<RowDoc> bed, List<RowDoc> bes, int referID, int _Number, decimal? _IDCODE,
            DateTime _Date, DateTime _DateSet, string description, int? _EditId, int DocumentTypeID, int _PerformanceID, AccountingDataContextDataContext dbCon)
        {
            int idDocument;
            decimal result = Save(_Document, bed, bes, _Document?.AccountingDocument_ReferID ?? referID, _Number, _IDCODE, _Date, _DateSet, description, out idDocument, _EditId, DocumentTypeID, dbCon);
            if (result == -1)
                return -1;
            var performance = dbCon.CheckPerformances.FirstOrDefault(c => c.CheckPerformance_ID == _PerformanceID && c.CheckPerformance_ReferID == referID
                && (c.CheckPerformance_Recycle == null || c.CheckPerformance_Recycle == false));
            if (performance != null)
            {
                performance.CheckPerformance_AccountingDocID = idDocument;
                dbCon.SubmitChanges();
            }
            return result;
        }
    }
}
