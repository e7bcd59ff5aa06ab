using AccountingDataContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// موتور ثبت سند حسابداری که با کانتکست فراخواننده کار میکند
    /// The voucher engine of this layer: it writes a voucher header the caller has prepared, with
    /// its debit and credit rows, through the caller's context (or its own when none is given),
    /// looks up the default accounts (CodeConfig) and soft-deletes vouchers. Modelled on
    /// DataBase.Document.DocumentEngine, which works through its own contexts only.
    /// </summary>
    public partial class DocumentEngin1
    {
        /// <summary>
        /// مفاهیم پایه ای که کدینگ پیش فرض دارند
        /// Only the names are part of the contract; GetPrimaryCode maps each to its CodeConfig row.
        /// </summary>
        public enum PrimaryCode
        {
            Buy,
            Sell,
            Discount,
            ReceiveAsnad,
            PayAsnad,
            Cost,
            ReturnBuy,
            ReturnSell,
            VisitorCost,
            VAT,
            VATSale,
            DiscountSell,
            dues,
            DuesSale,
            DiscountBuy,
            DiscountReceive,
            DiscountPay,
            InstallmentDifference,
            CurrencyOrders,
            CurrencyOrderAccount,
            OrderCurrencys,
            CurrencyBuy,
            Currencypurchase,
            Eftetahie,
            RentUnit,
            SalesPartnerships,
            SaleKhadamat,
            ReturnSaleKhadamat,
            BuyKhadamat,
            ReturnBuyKhadamat,
            Checks,
            ChequesInSuspense,
            CompensationExpense,
            CashExpense,
            Tax,
            Duty,
            ReturnCustomer
        }

        /// <summary>
        /// شناسه سطر CodeConfig هر مفهوم؛ 1- یعنی سطری برای آن تعریف نشده
        /// The IDs are those the program seeds CodeConfig with (for example 2 General.Buy,
        /// 34 DataBase.SaleKhadamat, 38 General.VATSale).
        /// </summary>
        private static int CodeConfigID(PrimaryCode primaryCode)
        {
            switch (primaryCode)
            {
                case PrimaryCode.Buy: return 2;
                case PrimaryCode.Sell: return 3;
                case PrimaryCode.ReceiveAsnad: return 7;
                case PrimaryCode.Checks: return 7;
                case PrimaryCode.Discount: return 8;
                case PrimaryCode.PayAsnad: return 9;
                case PrimaryCode.ChequesInSuspense: return 11;
                case PrimaryCode.Cost: return 12;
                case PrimaryCode.ReturnBuy: return 13;
                case PrimaryCode.ReturnSell: return 14;
                case PrimaryCode.DiscountBuy: return 17;
                case PrimaryCode.DiscountSell: return 18;
                case PrimaryCode.DiscountReceive: return 19;
                case PrimaryCode.DiscountPay: return 20;
                case PrimaryCode.VisitorCost: return 21;
                case PrimaryCode.dues: return 22;
                case PrimaryCode.Duty: return 22;
                case PrimaryCode.VAT: return 23;
                case PrimaryCode.Tax: return 23;
                case PrimaryCode.InstallmentDifference: return 24;
                case PrimaryCode.Eftetahie: return 26;
                case PrimaryCode.CurrencyOrders: return 29;
                case PrimaryCode.CurrencyOrderAccount: return 29;
                case PrimaryCode.OrderCurrencys: return 29;
                case PrimaryCode.CurrencyBuy: return 30;
                case PrimaryCode.Currencypurchase: return 30;
                case PrimaryCode.ReturnCustomer: return 15;
                case PrimaryCode.RentUnit: return 32;
                case PrimaryCode.SalesPartnerships: return 33;
                case PrimaryCode.SaleKhadamat: return 34;
                case PrimaryCode.ReturnSaleKhadamat: return 35;
                case PrimaryCode.DuesSale: return 37;
                case PrimaryCode.VATSale: return 38;
                case PrimaryCode.BuyKhadamat: return 39;
                case PrimaryCode.ReturnBuyKhadamat: return 40;
                default: return -1;
            }
        }

        /// <summary>
        /// دریافت کدینگ پیش فرض یک مفهوم
        /// Returns -1 when no default account is configured for the concept. With no context given
        /// it reads through a context of its own.
        /// </summary>
        public long GetPrimaryCode(PrimaryCode primaryCode, AccountingDataContextDataContext dbCon)
        {
            int id = CodeConfigID(primaryCode);
            if (id < 0)
                return -1;
            if (dbCon == null)
            {
                using (var own = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    return ReadCodeConfig(own, id);
                }
            }
            return ReadCodeConfig(dbCon, id);
        }

        private static long ReadCodeConfig(AccountingDataContextDataContext dbCon, int id)
        {
            CodeConfig codeconfig = dbCon.CodeConfigs.FirstOrDefault(c => c.CodeConfig_ID == id);
            if (codeconfig != null && codeconfig.CodeConfig_Coding != null)
                return (long)codeconfig.CodeConfig_Coding;
            return -1;
        }

        /// <summary>
        /// ثبت سند
        /// Saves the voucher: the header the caller prepared is completed from the arguments and
        /// saved with one detail row per debit and credit row. Returns the voucher code
        /// (AccountingDocument_IDCode), or -1 when a list is empty, the sides do not balance or
        /// the date lies outside the accounting periods; idDocument gets the new voucher's ID.
        /// </summary>
        public decimal Insert(AccountingDocument _Document, List<RowDoc> _BedList, List<RowDoc> _BesList,
            int _ReferID, int? _Number, decimal? _IDCode,
            DateTime _DateDoc, DateTime _DateSet, string _Description, out int idDocument, int? EditID = null, int DocumentTypeID = 1, AccountingDataContextDataContext DbCon = null)
        {
            return Save(_Document, _BedList, _BesList, _ReferID, _Number, _IDCode, _DateDoc, _DateSet, _Description, out idDocument, EditID, DocumentTypeID, DbCon);
        }

        /// <summary>
        /// ثبت مستقیم سند (از فرم ثبت سند و اسناد افتتاحیه)
        /// Same as Insert. sent marks a voucher built by a batch transfer; the model has no column
        /// for it, so it changes nothing that is stored.
        /// </summary>
        public decimal InsertDocumentDirect(AccountingDocument _Document, List<RowDoc> _BedList, List<RowDoc> _BesList,
            int _ReferID, int? _Number, decimal? _IDCode,
            DateTime _DateDoc, DateTime _DateSet, string _Description, out int idDocument, int? EditID = null, int DocumentTypeID = 1, AccountingDataContextDataContext dbCon = null, int sent = 0)
        {
            return Save(_Document, _BedList, _BesList, _ReferID, _Number, _IDCode, _DateDoc, _DateSet, _Description, out idDocument, EditID, DocumentTypeID, dbCon);
        }

        /// <summary>
        /// ثبت سند حقوق و دستمزد
        /// A payroll voucher, saved through a context of its own.
        /// </summary>
        public decimal InsertDocumentPayRoll(AccountingDocument _Document, List<RowDoc> _BedList, List<RowDoc> _BesList,
            int _ReferID, int? _Number, decimal? _IDCode,
            DateTime _DateDoc, DateTime _DateSet, string _Description, out int idDocument)
        {
            return Save(_Document, _BedList, _BesList, _ReferID, _Number, _IDCode, _DateDoc, _DateSet, _Description, out idDocument, null, 1, null);
        }

        private decimal Save(AccountingDocument _Document, List<RowDoc> _BedList, List<RowDoc> _BesList,
            int _ReferID, int? _Number, decimal? _IDCode,
            DateTime _DateDoc, DateTime _DateSet, string _Description, out int idDocument, int? EditID, int DocumentTypeID, AccountingDataContextDataContext dbCon)
        {
            idDocument = 0;
            if (dbCon == null)
            {
                using (var own = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    // As in DocumentEngine, a voucher written through its own context must fall
                    // strictly inside the accounting periods.
                    if (!own.AccountingPeriods.Any()
                        || !(_DateDoc < own.AccountingPeriods.Max(p => p.AccountingPeriod_EndDate) && _DateDoc > own.AccountingPeriods.Min(p => p.AccountingPeriod_StartDate)))
                        return -1;
                    return Save(_Document, _BedList, _BesList, _ReferID, _Number, _IDCode, _DateDoc, _DateSet, _Description, out idDocument, EditID, DocumentTypeID, own);
                }
            }

            // Only the text before the first "@مبلغ" marker is kept as the description.
            if (_Description != null && _Description.Contains("@مبلغ"))
                _Description = _Description.Split(new string[] { "@مبلغ" }, StringSplitOptions.None)[0];

            if (_BedList == null || _BesList == null || _BedList.Count == 0 || _BesList.Count == 0)
                return -1;
            // Amounts are converted by each row's rate (0 counts as 1) and must balance exactly.
            var sumBed = _BedList.Sum(p => (p.DebtorAmount ?? 0) * (p.Currencyfee == 0 ? 1 : p.Currencyfee));
            var sumBes = _BesList.Sum(p => (p.CreditorAmount ?? 0) * (p.Currencyfee == 0 ? 1 : p.Currencyfee));
            if (sumBed != sumBes)
                return -1;

            // A requested code is kept unless a live voucher already has it; with none (or 0) the
            // next code is the highest plus one.
            decimal result;
            if (_IDCode != null && _IDCode.Value > 0
                && !dbCon.AccountingDocuments.Any(p => p.AccountingDocument_IDCode == _IDCode && (p.AccountingDocument_Recycle == false || p.AccountingDocument_Recycle == null)))
                result = _IDCode.Value;
            else
                result = (dbCon.AccountingDocuments.Max(m => m.AccountingDocument_IDCode) ?? 0) + 1;

            AccountingDocument Documnet = _Document ?? new AccountingDocument();
            // When editing, the definite and permanent status and the reference come from the old
            // voucher; EditID is kept in RecycleID (otherwise the header's own RecycleID stays).
            if (EditID != null)
            {
                AccountingDocument edit = dbCon.AccountingDocuments.FirstOrDefault(w => w.AccountingDocument_ID == EditID);
                if (edit != null)
                {
                    Documnet.AccountingDocument_DefinateStatus = edit.AccountingDocument_DefinateStatus;
                    Documnet.AccountingDocument_DefinateDate = edit.AccountingDocument_DefinateDate;
                    Documnet.AccountingDocument_DefinateDateSet = edit.AccountingDocument_DefinateDateSet;
                    Documnet.AccountingDocument_PermenentDate = edit.AccountingDocument_PermenentDate;
                    Documnet.AccountingDocument_PermenentDateSet = edit.AccountingDocument_PermenentDateSet;
                    Documnet.AccountingDocument_DocumentReferance = edit.AccountingDocument_DocumentReferance;
                    Documnet.AccountingDocument_DocumentReferanceType = edit.AccountingDocument_DocumentReferanceType;
                }
            }
            if (Documnet.AccountingDocument_USID == null || Documnet.AccountingDocument_USID == 0)
                Documnet.AccountingDocument_USID = SharedClassStatic.USID;
            Documnet.AccountingDocument_ReferID = _ReferID;
            Documnet.AccountingDocument_Number = _Number;
            Documnet.AccountingDocument_DocumentType = DocumentTypeID > 0 ? DocumentTypeID : 1;
            Documnet.AccountingDocument_DateDoc = _DateDoc;
            Documnet.AccountingDocument_DateSet = _DateSet;
            Documnet.AccountingDocument_Description = _Description;
            Documnet.AccountingDocument_IDCode = result;
            Documnet.AccountingDocument_Recycle = false;
            if (EditID != null)
                Documnet.AccountingDocument_RecycleID = EditID;
            dbCon.AccountingDocuments.InsertOnSubmit(Documnet);

            foreach (RowDoc item in _BedList)
                AddRow(dbCon, Documnet, item, item.DebtorAmount, null);
            foreach (RowDoc item in _BesList)
                AddRow(dbCon, Documnet, item, null, item.CreditorAmount);

            // The voucher, its rows and the balance changes are written together.
            dbCon.SubmitChanges();
            idDocument = Documnet.AccountingDocument_ID;
            return result;
        }

        /// <summary>
        /// Queues one detail row and moves the balances: a debit adds to the account (Coding_Type 1,
        /// not recycled) and to the row's customer, a credit subtracts. Count is not a multiplier
        /// here: the manual voucher screens send rows with Count 0.
        /// </summary>
        private void AddRow(AccountingDataContextDataContext dbCon, AccountingDocument doc, RowDoc item, decimal? debtor, decimal? creditor)
        {
            int? customerID = item.Customer_ID;
            if (customerID == null || customerID <= 0)
                customerID = dbCon.Customers.Where(p => p.Customer_Coding == item.CodingID && (p.Customer_Recycle == false || p.Customer_Recycle == null)).Select(p => (int?)p.Customer_ID).FirstOrDefault() ?? 0;

            AccountingDocDetail detail = new AccountingDocDetail();
            detail.AccountingDocument = doc;
            detail.AccountingDocDetail_Coding = item.CodingID;
            detail.AccountingDocDetail_Description = item.Description;
            detail.AccountingDocDetail_Row = item.Row;
            detail.AccountingDocDetail_DebtorAmount = debtor;
            detail.AccountingDocDetail_CreditorAmount = creditor;
            detail.AccountingDocDetail_Count = item.Count;
            detail.AccountingDocDetail_CurrencyID = item.CurrencyID;
            detail.AccountingDocDetail_CurrencyPrice = item.Currencyfee == 0 ? 1 : item.Currencyfee;
            detail.AccountingDocDetail_Customer_ID = customerID;
            // A row tied to a floating (sub-ledger) code keeps it; 0 means none.
            if (item.FloatID > 0)
                detail.AccountingDocDetail_floatCodeID = item.FloatID;
            dbCon.AccountingDocDetails.InsertOnSubmit(detail);

            decimal change = (debtor ?? 0) - (creditor ?? 0);
            var cod = dbCon.Codings.FirstOrDefault(c => c.Coding_Coding == item.CodingID && c.Coding_Type == 1 && (c.Coding_Recycle == false || c.Coding_Recycle == null));
            if (cod != null)
                cod.Coding_Remained = (cod.Coding_Remained ?? 0) + change;
            if (customerID > 0)
            {
                var customer = dbCon.Customers.FirstOrDefault(p => p.Customer_ID == customerID);
                if (customer != null)
                    customer.Customer_Remained = (customer.Customer_Remained ?? 0) + change;
            }
        }

        /// <summary>
        /// حذف سند
        /// Soft-deletes the voucher (recycle flag, user and time) and reverses the balance changes
        /// its rows made, through the caller's context (or its own when none is given). Returns
        /// false when there is no such live voucher.
        /// </summary>
        public bool DeleteDocument(int DocumentID, AccountingDataContextDataContext dbCon)
        {
            if (dbCon == null)
            {
                using (var own = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    return DeleteDocument(DocumentID, own);
                }
            }
            AccountingDocument doc = dbCon.AccountingDocuments.FirstOrDefault(w => w.AccountingDocument_ID == DocumentID && (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null));
            if (doc == null)
                return false;
            doc.AccountingDocument_Recycle = true;
            doc.AccountingDocument_RecycleUSID = SharedClassStatic.USID;
            doc.AccountingDocument_RecycleDateSet = DateTime.Now;

            foreach (AccountingDocDetail item in dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == DocumentID).ToList())
            {
                decimal change = (item.AccountingDocDetail_DebtorAmount ?? 0) - (item.AccountingDocDetail_CreditorAmount ?? 0);
                var cod = dbCon.Codings.FirstOrDefault(c => c.Coding_Coding == item.AccountingDocDetail_Coding && c.Coding_Type == 1 && (c.Coding_Recycle == false || c.Coding_Recycle == null));
                if (cod != null)
                    cod.Coding_Remained = (cod.Coding_Remained ?? 0) - change;
                if (item.AccountingDocDetail_Customer_ID > 0)
                {
                    var customer = dbCon.Customers.FirstOrDefault(p => p.Customer_ID == item.AccountingDocDetail_Customer_ID);
                    if (customer != null)
                        customer.Customer_Remained = (customer.Customer_Remained ?? 0) - change;
                }
            }
            dbCon.SubmitChanges();
            return true;
        }

        /// <summary>
        /// ویرایش سند
        /// Replaces voucher EditID by a new one built from the given rows, under the same code when
        /// it is free once the old voucher is removed. The old voucher is soft-deleted (its
        /// balances reversed) and the new one keeps EditID in RecycleID; both happen in one
        /// transaction, so a failed save leaves the old voucher in place. Returns the new voucher's
        /// ID (also in idDocument), or -1 when nothing was saved.
        /// </summary>
        public int EditDocument(List<RowDoc> _BedList, List<RowDoc> _BesList,
            int _ReferID, int? _Number, decimal? _IDCode,
            DateTime _DateDoc, DateTime _DateSet, string _Description, out int idDocument, int EditID, int DocumentTypeID = 1)
        {
            idDocument = 0;
            try
            {
                using (var scope = new System.Transactions.TransactionScope())
                using (var dbCon = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    AccountingDocument old = dbCon.AccountingDocuments.FirstOrDefault(w => w.AccountingDocument_ID == EditID);
                    if (old == null)
                        return -1;
                    AccountingDocument Documnet = new AccountingDocument();
                    Documnet.AccountingDocument_BillNumber = old.AccountingDocument_BillNumber;
                    Documnet.AccountingDocument_FixedNumber = old.AccountingDocument_FixedNumber;
                    if (!DeleteDocument(EditID, dbCon))
                        return -1;
                    decimal code = Save(Documnet, _BedList, _BesList, _ReferID, _Number, _IDCode, _DateDoc, _DateSet, _Description, out idDocument, EditID, DocumentTypeID, dbCon);
                    if (code <= 0 || idDocument <= 0)
                    {
                        idDocument = 0;
                        return -1;
                    }
                    scope.Complete();
                    return idDocument;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                idDocument = 0;
                return -1;
            }
        }

        /// <summary>
        /// سند سود و زیان اقساط
        /// Posts the profit or loss on an installment (refer 45) in the caller's context. A negative
        /// difference credits the customer and debits the installment-difference account with its
        /// absolute value; otherwise the customer is debited and that account credited. Returns the
        /// voucher code, -1 when Save refused the voucher, or 0 after an error.
        /// </summary>
        public decimal DifferenceInstallment(AccountingDocument _Document, decimal DifferenceAmount, long CustomerCoding, int IDOperation, DateTime DateOperation, string Description,
            AccountingDataContextDataContext dbCon, int? EditID = null, decimal? idCodePrev = null)
        {
            decimal result = 0;
            try
            {
                List<RowDoc> debitLst = new List<RowDoc>();
                List<RowDoc> creditList = new List<RowDoc>();
                long primCoding = GetPrimaryCode(PrimaryCode.InstallmentDifference, dbCon);
                Customer _Customer = dbCon == null ? null : dbCon.Customers.FirstOrDefault(w => w.Customer_Coding == CustomerCoding);
                string name = _Customer == null ? "" : _Customer.Customer_Name + " " + _Customer.Customer_family;
                decimal amount = Math.Abs(DifferenceAmount);

                RowDoc customerRow = new RowDoc() { CodingID = CustomerCoding, Row = 1, CurrencyID = 1, Currencyfee = 1 };
                RowDoc differenceRow = new RowDoc() { CodingID = primCoding, Row = 2, Description = name, CurrencyID = 1, Currencyfee = 1 };
                if (DifferenceAmount < 0)
                {
                    customerRow.CreditorAmount = amount;
                    customerRow.DebtorAmount = 0;
                    customerRow.Description = "زیان حاصل از اقساط";
                    creditList.Add(customerRow);
                    differenceRow.DebtorAmount = amount;
                    differenceRow.CreditorAmount = 0;
                    debitLst.Add(differenceRow);
                }
                else
                {
                    customerRow.DebtorAmount = amount;
                    customerRow.CreditorAmount = 0;
                    customerRow.Description = "سود حاصل از اقساط";
                    debitLst.Add(customerRow);
                    differenceRow.DebtorAmount = 0;
                    differenceRow.CreditorAmount = amount;
                    creditList.Add(differenceRow);
                }

                int idDocument;
                result = Save(_Document, debitLst, creditList, 45, IDOperation, idCodePrev, DateOperation, DateTime.Now, Description, out idDocument, EditID, 1, dbCon);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// حذف مستقیم سند از فرم ویرایش سند
        /// Returns 1 when the voucher was deleted, 0 when there was no such live voucher and -1
        /// when the delete failed (the error goes to ClassExceptions).
        /// </summary>
        public int DeleteDocumentDirect(int DocumentID)
        {
            try
            {
                return DeleteDocument(DocumentID, null) ? 1 : 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return -1;
            }
        }
    }
}
