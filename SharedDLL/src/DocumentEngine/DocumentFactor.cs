/*
 * Turns a purchase invoice, a sales invoice, an installment plan or a currency purchase into
 * accounting document rows and saves them through a DocumentEngin1 instance. PreviewDoc_BuyFactor
 * and PreviewDoc_SellFactor fill a BedList of rows that mostly carry DebtorAmount and a BesList of
 * rows that mostly carry CreditorAmount. They number rows with a running counter and resolve
 * account codes through GetPrimaryCode. PreviewDoc runs these builders on a context it opens
 * itself, only to show the rows, while InsertBuyFactor and InsertSellFactor run them on the
 * caller's context and then pass the lists to Insert. InsertSellFactor sends invoices with
 * Factor_ReferID 1 or 2 to InsertBellCenterFactor instead whenever IsMosharekati holds.
 * Installments and currency purchases build their few rows inline.
 */
namespace SharedDLL.DocumentEngine
{
    using AccountingDataContext;
    using SharedDLL;
    using SharedDLL.AsanMessageBox;
    using SharedDLL.DatabaseContext;
    using SharedDLL.DocumentEngine.BellCenter;
    using SharedDLL.fld_ControlClass.fld_AccountDocument;
    using System;
    using System.Collections.Generic;
    using System.Data.Linq.SqlClient;
    using System.Linq;

    /// <summary>
    /// Every public method builds fresh row lists for each call, and the only field is doc, so
    /// calls share no row state; the database context comes from the caller everywhere except
    /// PreviewDoc.
    /// </summary>
    public class DocumentFactor
    {
        /// <summary>
        /// One DocumentEngin1 per DocumentFactor, used by every method both to resolve primary
        /// account codes with GetPrimaryCode and to save documents with Insert, always against the
        /// context handed to that call.
        /// </summary>
        private DocumentEngin1 doc = new DocumentEngin1();

        /// <summary>
        /// Builds an invoice's rows for display without saving. referId 1 runs the purchase builder
        /// and 0x1f runs it with Return set; 2 runs the sales builder and 0x20 runs it with Return
        /// set. Null float references and a null visitor list mean no visitor rows and no FloatID,
        /// and currency is passed as ID 0 at fee 1. Any other referId returns two empty lists.
        /// </summary>
        public Tuple<List<RowDoc>, List<RowDoc>> PreviewDoc(Factor _Factor, long _PrimeryFloatCoding, long _PrimeryFloatCodingVisitor, long _customerCoding, int referId, decimal _discountRowAmount, decimal _KhadamatRowAmount)
        {
            // The lists are created here so that a preview that never reaches a builder, or fails
            // before one runs, still returns two empty lists and not null.
            List<RowDoc> BedList = new List<RowDoc>();
            List<RowDoc> BesList = new List<RowDoc>();
            try
            {
                // The context is obtained from GetContaxt with arguments 1 and an empty string and
                // is disposed when the preview ends; every customer, visitor and primary-code
                // query in the builders runs against it.
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // refer only fills the purchase builder's out parameter; the preview discards
                    // it.
                    int refer;
                    switch (referId)
                    {
                        case 1:
                            this.PreviewDoc_BuyFactor(dbCon, _PrimeryFloatCoding, _PrimeryFloatCodingVisitor, null, _Factor, _customerCoding, null, false, 0, decimal.One, _discountRowAmount, _KhadamatRowAmount, out BedList, out BesList, out refer);
                            break;

                        case 2:
                            this.PreviewDoc_SellFactor(dbCon, _PrimeryFloatCoding, _PrimeryFloatCodingVisitor, null, _Factor, _customerCoding, null, false, 0, decimal.One, _discountRowAmount, _KhadamatRowAmount, out BedList, out BesList);
                            break;

                        case 0x1f:
                            this.PreviewDoc_BuyFactor(dbCon, _PrimeryFloatCoding, _PrimeryFloatCodingVisitor, null, _Factor, _customerCoding, null, true, 0, decimal.One, _discountRowAmount, _KhadamatRowAmount, out BedList, out BesList, out refer);
                            break;

                        case 0x20:
                            this.PreviewDoc_SellFactor(dbCon, _PrimeryFloatCoding, _PrimeryFloatCodingVisitor, null, _Factor, _customerCoding, null, true, 0, decimal.One, _discountRowAmount, _KhadamatRowAmount, out BedList, out BesList);
                            break;

                        case 0x33:
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                // A failure in a builder is reported through ClassExceptions.exeption and not
                // rethrown. The lists are out arguments that the builder assigns first, so any
                // rows built before the failure are still returned.
                ClassExceptions.exeption(exception, "");
            }
            return new Tuple<List<RowDoc>, List<RowDoc>>(BedList, BesList);
        }

        /// <summary>
        /// Builds purchase or return rows with PreviewDoc_BuyFactor and saves them through
        /// doc.Insert in the caller's DbCon. The document is dated with Factor_FactorDate, which
        /// must have a value, and stamped with the current time. The refer code written is the one
        /// the builder chooses: 1 for a purchase and 0x20 for a return.
        /// </summary>
        public decimal InsertBuyFactor(AccountingDataContextDataContext DbCon, long PrimeryFloatCoding, long PrimeryFloatCodingVisitor, List<csCodingfloatRefer> _csCodingfloatRefer, AccountingDocument Documenta, Factor _Factor, long _CodingIDCustomer, List<VisitorKala> _LstCodingIDVisitor, int? ID, string _description, decimal? IDcode0, bool Return, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, decimal _DiscountRowAmount, decimal _KhadamatRowAmount, int? TypeOfProjectInsert = null)
        {
            decimal num = -1M;
            List<RowDoc> BedList;
            List<RowDoc> BesList;
            int idDocument;
            int refer;
            this.PreviewDoc_BuyFactor(DbCon, PrimeryFloatCoding, PrimeryFloatCodingVisitor, _csCodingfloatRefer, _Factor, _CodingIDCustomer, _LstCodingIDVisitor, Return, CurrencyID, CurrencyPrice, _DiscountRowAmount, _KhadamatRowAmount, out BedList, out BesList, out refer);
            // ID, IDcode0 and DocumentTypeID pass straight through to Insert; idDocument receives
            // Insert's out value but is not returned from here.
            decimal inserted = this.doc.Insert(Documenta, BedList, BesList, refer, ID, IDcode0, _Factor.Factor_FactorDate.Value, DateTime.Now, _description, out idDocument, null, DocumentTypeID, DbCon);
            // A nonzero IDcode0 takes precedence over Insert's result, so a call with IDcode0 1250
            // returns 1250. With IDcode0 null or 0, the caller gets whatever Insert returned.
            num = (IDcode0.HasValue && (IDcode0.Value != decimal.Zero)) ? IDcode0.Value : inserted;
            return num;
        }

        /// <summary>
        /// Fills both lists for a purchase invoice, or for a sales return when Return is set, in a
        /// fixed order: visitor share rows, the main row, the Khadamat row, VAT, dues, discount and
        /// finally the invoice customer's row. Worked example with _KhadamatRowAmount 0:
        /// TotalAmount 1100, discount 50, tax 90 and dues 10 give a main debit of 1100 + 50 - 100 =
        /// 1050, a VAT debit of 90 and a dues debit of 10. The other side holds a discount credit
        /// of 50 and a customer credit of 1100, so both sides total 1150.
        /// </summary>
        private void PreviewDoc_BuyFactor(AccountingDataContextDataContext DbCon, long PrimeryFloatCoding, long PrimeryFloatCodingVisitor, List<csCodingfloatRefer> _csCodingfloatRefer, Factor _Factor, long _CodingIDCustomer, List<VisitorKala> _LstCodingIDVisitor, bool Return, int CurrencyID, decimal CurrencyPrice, decimal _DiscountRowAmount, decimal _KhadamatRowAmount, out List<RowDoc> BedList, out List<RowDoc> BesList, out int refer)
        {
            BedList = new List<RowDoc>();
            BesList = new List<RowDoc>();
            // A single counter runs across every branch below. Each row takes the current value
            // and then advances it, so row numbers follow creation order, not the list a row lands
            // in.
            int rowIndex = 1;
            if (Return)
            {
                // Visitor rows appear only when the list has entries whose amounts sum above zero.
                // The loop then takes every nonzero entry, so a negative amount is included as
                // long as the total stays positive.
                if ((_LstCodingIDVisitor != null) && ((_LstCodingIDVisitor.Count > 0) && (from s in _LstCodingIDVisitor select s.AmountVisitor).Sum() > decimal.Zero))
                {
                    // The invoice's customer must exist, because its Customer_Name and
                    // Customer_family are read into every visitor row's description.
                    Customer @object = (from w in DbCon.Customers
                        where w.Customer_ID == _Factor.Factor_CustomerID
                        select w).FirstOrDefault<Customer>();
                    foreach (VisitorKala kala in _LstCodingIDVisitor.Where<VisitorKala>(c => c.AmountVisitor != decimal.Zero))
                    {
                        // This query depends only on the invoice's Factor_VisitorID, so every
                        // visitor row gets the same Customer_ID. That value is 0 when no visitor,
                        // or no linked customer, is found.
                        int? nullable = (from w in DbCon.Visitors
                            where w.Visitor_Id == _Factor.Factor_VisitorID
                            select w).Select<Visitor, int?>(w => w.Visitor_CustomerID).FirstOrDefault<int?>();
                        RowDoc d = new RowDoc();
                        d.AccDocumentID = null;
                        d.Customer_ID = +nullable.GetValueOrDefault();
                        // A positive PrimeryFloatCodingVisitor overrides each entry's own
                        // CodingIDVisitor, putting all visitor shares on one account.
                        d.CodingID = new long?((PrimeryFloatCodingVisitor > 0L) ? PrimeryFloatCodingVisitor : kala.CodingIDVisitor);
                        d.Count = null;
                        d.CreditorAmount = null;
                        d.CurrencyID = CurrencyID;
                        d.Currencyfee = CurrencyPrice;
                        // For a return, each visitor share is a debit; the VisitorCost row below
                        // credits their sum.
                        d.DebtorAmount = new decimal?(kala.AmountVisitor);
                        string productName = kala.ProductName;
                        // The product part of the description is added only when ProductName is
                        // non-null and not blank after trimming.
                        string str3 = (productName != null) ? ((productName.Trim() != "") ? (" کالای " + kala.ProductName) : "") : "";
                        // Factor_FactorNum must have a value. With format #.##, a whole number
                        // such as 1234 prints as 1234.
                        object[] objArray = new object[] { "بابت", kala.PercentVisitor, " درصد ", str3, " فاکتور برگشت از فروش شماره ", _Factor.Factor_FactorNum.Value.ToString("#.##"), " ", @object.Customer_Name, " ", @object.Customer_family };
                        d.Description = string.Concat(objArray);
                        d.Row = new int?(rowIndex++);
                        // A row gets a FloatID only when a float-reference list is given and an
                        // entry's CodingfloatRefer_Coding equals the row's account. The first such
                        // entry is used; otherwise FloatID stays unset. Every row below repeats
                        // this lookup.
                        if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                        {
                            csCodingfloatRefer floatRefer = (from w in _csCodingfloatRefer
                                where w.CodingfloatRefer_Coding == d.CodingID.GetValueOrDefault()
                                select w).FirstOrDefault<csCodingfloatRefer>();
                            if (floatRefer != null)
                            {
                                d.FloatID = new int?(floatRefer.CodingfloatRefer_floatCodeID);
                            }
                        }
                        BedList.Add(d);
                    }
                    // The balancing row on the VisitorCost code carries the sum of the nonzero
                    // visitor amounts, so it equals the total of the rows just added on the debit
                    // side.
                    RowDoc item = new RowDoc {
                        AccDocumentID = null,
                        CodingID = new long?(this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VisitorCost, DbCon)),
                        Count = null,
                        CreditorAmount = new decimal?(((from c in from c in _LstCodingIDVisitor
                            where c.AmountVisitor != decimal.Zero
                            select c
                            select c.AmountVisitor).Sum())),
                        DebtorAmount = null,
                        CurrencyID = CurrencyID,
                        Currencyfee = CurrencyPrice,
                        Description = "برگشت از فروش شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"),
                        Row = new int?(rowIndex++)
                    };
                    if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                    {
                        csCodingfloatRefer refer2 = (from w in _csCodingfloatRefer
                            where w.CodingfloatRefer_Coding == item.CodingID.GetValueOrDefault()
                            select w).FirstOrDefault<csCodingfloatRefer>();
                        if (refer2 != null)
                        {
                            item.FloatID = new int?(refer2.CodingfloatRefer_floatCodeID);
                        }
                    }
                    BesList.Add(item);
                }
            }
            else if ((_LstCodingIDVisitor != null) && ((_LstCodingIDVisitor.Count > 0) && (from s in _LstCodingIDVisitor select s.AmountVisitor).Sum() > decimal.Zero))
            {
                Customer @object = (from w in DbCon.Customers
                    where w.Customer_ID == _Factor.Factor_CustomerID
                    select w).FirstOrDefault<Customer>();
                foreach (VisitorKala kala2 in _LstCodingIDVisitor.Where<VisitorKala>(c => c.AmountVisitor != decimal.Zero))
                {
                    // As in the return branch, the same visitor customer ID is fetched for every
                    // entry, and it is 0 when none is found.
                    int? nullable = (from w in DbCon.Visitors
                        where w.Visitor_Id == _Factor.Factor_VisitorID
                        select w).Select<Visitor, int?>(w => w.Visitor_CustomerID).FirstOrDefault<int?>();
                    RowDoc item = new RowDoc();
                    item.AccDocumentID = null;
                    item.Customer_ID = +nullable.GetValueOrDefault();
                    // The same override applies: a positive PrimeryFloatCodingVisitor replaces
                    // each entry's CodingIDVisitor.
                    item.CodingID = new long?((PrimeryFloatCodingVisitor > 0L) ? PrimeryFloatCodingVisitor : kala2.CodingIDVisitor);
                    item.Count = null;
                    item.DebtorAmount = null;
                    item.CurrencyID = CurrencyID;
                    item.Currencyfee = CurrencyPrice;
                    item.CreditorAmount = new decimal?(kala2.AmountVisitor);
                    string productName = kala2.ProductName;
                    string str3 = (productName != null) ? ((productName.Trim() != "") ? (" کالای " + kala2.ProductName) : "") : "";
                    object[] objArray2 = new object[] { "بابت", kala2.PercentVisitor, " درصد", str3, " فاکتور خرید شماره ", _Factor.Factor_FactorNum.Value.ToString("#.##"), " ", @object.Customer_Name, " ", @object.Customer_family };
                    item.Description = string.Concat(objArray2);
                    item.Row = new int?(rowIndex++);
                    if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                    {
                        csCodingfloatRefer refer3 = (from w in _csCodingfloatRefer
                            where w.CodingfloatRefer_Coding == item.CodingID.GetValueOrDefault()
                            select w).FirstOrDefault<csCodingfloatRefer>();
                        if (refer3 != null)
                        {
                            item.FloatID = new int?(refer3.CodingfloatRefer_floatCodeID);
                        }
                    }
                    BesList.Add(item);
                }
                // Debits VisitorCost with the same sum the loop credited, so the visitor rows
                // balance among themselves.
                RowDoc item2 = new RowDoc {
                    AccDocumentID = null,
                    CodingID = new long?(this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VisitorCost, DbCon)),
                    Count = null,
                    DebtorAmount = new decimal?(((from c in from c in _LstCodingIDVisitor
                        where c.AmountVisitor != decimal.Zero
                        select c
                        select c.AmountVisitor).Sum())),
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    CreditorAmount = null,
                    Description = " فاکتور خرید شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"),
                    Row = new int?(rowIndex++)
                };
                if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                {
                    csCodingfloatRefer refer4 = (from w in _csCodingfloatRefer
                        where w.CodingfloatRefer_Coding == item2.CodingID.GetValueOrDefault()
                        select w).FirstOrDefault<csCodingfloatRefer>();
                    if (refer4 != null)
                    {
                        item2.FloatID = new int?(refer4.CodingfloatRefer_floatCodeID);
                    }
                }
                BedList.Add(item2);
            }
            bool flag = false;
            bool flag2 = false;
            // netAmount is the part of the total outside _KhadamatRowAmount. It is null when
            // Factor_TotalAmount is null, and lifted comparisons against null are false.
            decimal? netAmount = _Factor.Factor_TotalAmount - _KhadamatRowAmount;
            // The main row is written when something remains after _KhadamatRowAmount, or when the
            // total is exactly 0. An invoice whose total of 330 is all in _KhadamatRowAmount skips
            // it, and so does a null total.
            if ((netAmount > decimal.Zero) || (_Factor.Factor_TotalAmount == decimal.Zero))
            {
                flag = true;
            }
            if (flag)
            {
                RowDoc item3 = new RowDoc();
                // A return posts to the ReturnSell code and a purchase to the Buy code; the same
                // code is used below for the float lookup.
                long primezy1BuyCode = Return ? this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.ReturnSell, DbCon) : this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Buy, DbCon);
                item3.AccDocumentID = null;
                item3.CodingID = new long?(primezy1BuyCode);
                item3.Count = null;
                // The main amount is the total minus _KhadamatRowAmount, plus the discount, minus
                // tax and dues, with a null tax or dues counting as 0. For example, 1100 - 0 + 50
                // - (90 + 10) = 1050.
                decimal? nullable5 = ((_Factor.Factor_TotalAmount - _KhadamatRowAmount) + _DiscountRowAmount) - ((_Factor.Factor_TotalTax ?? decimal.Zero) + (_Factor.Factor_TotalDues ?? decimal.Zero));
                // Both branches place the value in DebtorAmount, so the sign test does not change
                // the column here, and a negative base becomes a negative debit.
                if (nullable5 < decimal.Zero)
                {
                    item3.DebtorAmount = ((_Factor.Factor_TotalAmount - _KhadamatRowAmount) + _DiscountRowAmount) - ((_Factor.Factor_TotalTax ?? decimal.Zero) + (_Factor.Factor_TotalDues ?? decimal.Zero));
                    item3.CreditorAmount = null;
                }
                else
                {
                    item3.CreditorAmount = null;
                    item3.DebtorAmount = ((_Factor.Factor_TotalAmount - _KhadamatRowAmount) + _DiscountRowAmount) - ((_Factor.Factor_TotalTax ?? decimal.Zero) + (_Factor.Factor_TotalDues ?? decimal.Zero));
                }
                item3.CurrencyID = CurrencyID;
                item3.Currencyfee = CurrencyPrice;
                item3.Description = Return ? ("برگشت از فروش شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")) : (" فاکتور خرید شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"));
                item3.Row = new int?(rowIndex++);
                if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                {
                    csCodingfloatRefer refer5 = (from w in _csCodingfloatRefer
                        where w.CodingfloatRefer_Coding == primezy1BuyCode
                        select w).FirstOrDefault<csCodingfloatRefer>();
                    if (refer5 != null)
                    {
                        item3.FloatID = new int?(refer5.CodingfloatRefer_floatCodeID);
                    }
                }
                BedList.Add(item3);
            }
            // A positive _KhadamatRowAmount gets its own debit row on the ReturnSaleKhadamat code
            // for a return, or on the BuyKhadamat code otherwise.
            if (_KhadamatRowAmount > decimal.Zero)
            {
                RowDoc item4 = new RowDoc();
                long primezy2buyKhadamat = Return ? this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.ReturnSaleKhadamat, DbCon) : this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.BuyKhadamat, DbCon);
                item4.AccDocumentID = null;
                item4.CodingID = new long?(primezy2buyKhadamat);
                item4.Count = null;
                // When part of the total lies outside _KhadamatRowAmount, this row takes the full
                // amount, and tax and dues are netted in the main row. When nothing lies outside,
                // as with total 330, _KhadamatRowAmount 330, tax 27 and dues 3, this row takes 330
                // - 30 = 300. With VAT 27 and dues 3, the debits then reach the customer credit of
                // 330.
                decimal? nullable7 = _Factor.Factor_TotalAmount - _KhadamatRowAmount;
                if (nullable7 > decimal.Zero)
                {
                    item4.CreditorAmount = null;
                    item4.DebtorAmount = new decimal?(_KhadamatRowAmount);
                }
                else
                {
                    item4.CreditorAmount = null;
                    item4.DebtorAmount = new decimal?(_KhadamatRowAmount - ((_Factor.Factor_TotalTax ?? decimal.Zero) + (_Factor.Factor_TotalDues ?? decimal.Zero)));
                }
                item4.CurrencyID = CurrencyID;
                item4.Currencyfee = CurrencyPrice;
                item4.Description = Return ? ("عودت هزینه خدمات شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")) : (" فاکتور خرید ارایه خدمات شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"));
                item4.Row = new int?(rowIndex++);
                if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                {
                    csCodingfloatRefer refer6 = (from w in _csCodingfloatRefer
                        where w.CodingfloatRefer_Coding == primezy2buyKhadamat
                        select w).FirstOrDefault<csCodingfloatRefer>();
                    if (refer6 != null)
                    {
                        item4.FloatID = new int?(refer6.CodingfloatRefer_floatCodeID);
                    }
                }
                BedList.Add(item4);
            }
            // VAT is posted only for a non-null, nonzero tax, and in this builder always as a
            // debit on the VAT code, for purchases and returns alike.
            if ((_Factor.Factor_TotalTax != null) && (_Factor.Factor_TotalTax != decimal.Zero))
            {
                flag2 = true;
            }
            if (flag2)
            {
                RowDoc item5 = new RowDoc();
                long primezy3VAT = this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VAT, DbCon);
                item5.AccDocumentID = null;
                item5.CodingID = new long?(primezy3VAT);
                item5.Count = null;
                item5.DebtorAmount = _Factor.Factor_TotalTax;
                item5.CurrencyID = CurrencyID;
                item5.Currencyfee = CurrencyPrice;
                item5.CreditorAmount = null;
                item5.Description = Return ? ("برگشت از فروش شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")) : (" فاکتور خرید شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"));
                item5.Row = new int?(rowIndex++);
                if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                {
                    csCodingfloatRefer refer7 = (from w in _csCodingfloatRefer
                        where w.CodingfloatRefer_Coding == primezy3VAT
                        select w).FirstOrDefault<csCodingfloatRefer>();
                    if (refer7 != null)
                    {
                        item5.FloatID = new int?(refer7.CodingfloatRefer_floatCodeID);
                    }
                }
                BedList.Add(item5);
            }
            // Dues follow the same rule as VAT, as a debit on the dues code.
            if ((_Factor.Factor_TotalDues != null) && (_Factor.Factor_TotalDues != decimal.Zero))
            {
                RowDoc item6 = new RowDoc();
                long primezy4dues = this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.dues, DbCon);
                item6.AccDocumentID = null;
                item6.CodingID = new long?(primezy4dues);
                item6.Count = null;
                item6.DebtorAmount = _Factor.Factor_TotalDues;
                item6.CurrencyID = CurrencyID;
                item6.Currencyfee = CurrencyPrice;
                item6.CreditorAmount = null;
                item6.Description = Return ? ("برگشت از فروش شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")) : (" فاکتور خرید شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"));
                item6.Row = new int?(rowIndex++);
                if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                {
                    csCodingfloatRefer refer8 = (from w in _csCodingfloatRefer
                        where w.CodingfloatRefer_Coding == primezy4dues
                        select w).FirstOrDefault<csCodingfloatRefer>();
                    if (refer8 != null)
                    {
                        item6.FloatID = new int?(refer8.CodingfloatRefer_floatCodeID);
                    }
                }
                BedList.Add(item6);
            }
            // A positive discount is credited on the DiscountBuy code. It offsets the discount
            // that was added into the main row's debit above.
            if (_DiscountRowAmount > decimal.Zero)
            {
                RowDoc item7 = new RowDoc();
                item7.AccDocumentID = null;
                item7.CodingID = new long?(this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.DiscountBuy, DbCon));
                item7.Count = null;
                item7.DebtorAmount = null;
                item7.CreditorAmount = new decimal?(_DiscountRowAmount);
                item7.CurrencyID = CurrencyID;
                item7.Currencyfee = CurrencyPrice;
                item7.Description = Return ? ("برگشت از فروش شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")) : (" فاکتور خرید شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"));
                item7.Row = new int?(rowIndex++);
                if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                {
                    csCodingfloatRefer refer9 = (from w in _csCodingfloatRefer
                        where w.CodingfloatRefer_Coding == item7.CodingID.GetValueOrDefault()
                        select w).FirstOrDefault<csCodingfloatRefer>();
                    if (refer9 != null)
                    {
                        item7.FloatID = new int?(refer9.CodingfloatRefer_floatCodeID);
                    }
                }
                BesList.Add(item7);
            }
            // The last row credits the whole invoice total, which is what the debit rows add up
            // to. Its account is PrimeryFloatCoding when positive, otherwise _CodingIDCustomer,
            // and it keeps the invoice's Customer_ID.
            RowDoc item8 = new RowDoc();
            item8.AccDocumentID = null;
            item8.CodingID = new long?((PrimeryFloatCoding > 0L) ? PrimeryFloatCoding : _CodingIDCustomer);
            item8.Customer_ID = _Factor.Factor_CustomerID;
            item8.Count = null;
            item8.DebtorAmount = null;
            // A null Factor_TotalAmount leaves this credit null as well.
            item8.CreditorAmount = _Factor.Factor_TotalAmount;
            item8.CurrencyID = CurrencyID;
            item8.Currencyfee = CurrencyPrice;
            item8.Description = Return ? ("برگشت از فروش شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")) : (" فاکتور خرید شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"));
            item8.Row = new int?(rowIndex++);
            if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
            {
                // The float reference is looked up by the account chosen for this row.
                csCodingfloatRefer refer10 = (from w in _csCodingfloatRefer
                    where w.CodingfloatRefer_Coding == item8.CodingID.GetValueOrDefault()
                    select w).FirstOrDefault<csCodingfloatRefer>();
                if (refer10 != null)
                {
                    item8.FloatID = new int?(refer10.CodingfloatRefer_floatCodeID);
                }
            }
            BesList.Add(item8);
            // Refer is 0x20 for a return and 1 for a purchase; InsertBuyFactor hands it to Insert
            // unchanged.
            refer = Return ? 0x20 : 1;
        }

        /// <summary>
        /// Posts an installment plan through doc.Insert with refer 40, the installment's ID,
        /// document type 1 and currency 1 at fee 1, dated at Installment_FirstDate or, if that is
        /// null, the current time. The rows depend on Installment_FactorID. Without an invoice
        /// (null or 0), the customer is debited for all installments plus the prepayment, and the
        /// total is credited to the Eftetahie code. With an invoice, only the difference between
        /// installments and the financed part is posted.
        /// </summary>
        public decimal InsertInstallment(AccountingDataContextDataContext DbCon, AccountingDocument Documenta, Installment _Installment, string _description, out int idDocument)
        {
            // The difference is what the installments add over the total minus the prepayment.
            // Total 1000, prepayment 200 and installments summing to 900 give 900 - 800 = 100. A
            // null anywhere makes the difference null, which is then taken as 0.
            decimal? InstallmentDetail_Amount = _Installment.InstallmentDetails.Sum<InstallmentDetail>(p => p.InstallmentDetail_Amount);
            decimal? nullable = _Installment.Installment_TotalAmount - _Installment.Installment_PrePayment;
            decimal? nullable2 = InstallmentDetail_Amount - nullable;
            decimal? nullable3 = new decimal?(nullable2.HasValue ? nullable2.GetValueOrDefault() : decimal.Zero);
            List<RowDoc> BedList = new List<RowDoc>();
            List<RowDoc> BesList = new List<RowDoc>();
            int rowIndex = 1;
            // The customer must exist, since its Customer_Coding and Customer_ID go into the rows
            // and its name into the Eftetahie row's description.
            Customer @object = (from w in DbCon.Customers
                where w.Customer_ID == _Installment.Installment_CustomerID
                select w).FirstOrDefault<Customer>();
            int? nullable4 = _Installment.Installment_FactorID;
            // Without an invoice, the customer debit is installments plus prepayment, 900 + 200 =
            // 1100 in the example, against credits of 100 for the difference and 1000 for the
            // total.
            if ((nullable4 == 0) || (nullable4 == null))
            {
                RowDoc item = new RowDoc {
                    AccDocumentID = null,
                    Customer_ID = _Installment.Installment_CustomerID.GetValueOrDefault()
                };
                item.CodingID = @object.Customer_Coding;
                item.Count = null;
                item.CreditorAmount = null;
                item.CurrencyID = 1;
                item.Currencyfee = decimal.One;
                InstallmentDetail_Amount = _Installment.InstallmentDetails.Sum<InstallmentDetail>(p => p.InstallmentDetail_Amount);
                // GetValueOrDefault turns a null sum or a null prepayment into a debit of 0.
                item.DebtorAmount = new decimal?((InstallmentDetail_Amount + _Installment.Installment_PrePayment).GetValueOrDefault());
                // A null Installment_FishID makes the conditional access yield null, so the
                // description is only the fixed text.
                item.Description = "بابت اقساط اول دوره شماره " + _Installment.Installment_FishID?.ToString("#.##");
                item.Row = new int?(rowIndex++);
                // Customer_ID is set again from the loaded customer, replacing the value taken
                // from Installment_CustomerID in the initializer.
                item.Customer_ID = @object.Customer_ID;
                BedList.Add(item);
            }
            else
            {
                RowDoc doc2 = new RowDoc {
                    AccDocumentID = null,
                    Customer_ID = _Installment.Installment_CustomerID.GetValueOrDefault()
                };
                doc2.CodingID = @object.Customer_Coding;
                doc2.Count = null;
                doc2.CreditorAmount = null;
                doc2.CurrencyID = 1;
                doc2.Currencyfee = decimal.One;
                // With an invoice, only the difference is debited, 100 in the example, and the
                // difference credit below matches it.
                doc2.DebtorAmount = nullable3;
                doc2.Description = "بابت اقساط شماره  " + _Installment.Installment_FishID?.ToString("#.##");
                doc2.Row = new int?(rowIndex++);
                doc2.Customer_ID = @object.Customer_ID;
                BedList.Add(doc2);
            }
            // The difference row is added when the difference is positive, and always when
            // Installment_FactorID is above 0. In that case the debit and credit stay equal even
            // when the difference is 0 or negative.
            if ((nullable3 > decimal.Zero) || (_Installment.Installment_FactorID > 0))
            {
                RowDoc item = new RowDoc {
                    AccDocumentID = null
                };
                item.CodingID = new long?(this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.InstallmentDifference, DbCon));
                item.Count = null;
                item.CreditorAmount = nullable3;
                item.DebtorAmount = null;
                item.CurrencyID = 1;
                item.Currencyfee = decimal.One;
                item.Description = " سود حاصل از اقساط شماره " + _Installment.Installment_FishID?.ToString("#.##");
                item.Row = new int?(rowIndex++);
                BesList.Add(item);
            }
            nullable4 = _Installment.Installment_FactorID;
            // Without an invoice, the full Installment_TotalAmount is credited to the Eftetahie
            // code.
            if ((nullable4 == 0) || (nullable4 == null))
            {
                RowDoc docBesMain = new RowDoc {
                    AccDocumentID = null,
                    CodingID = new long?(this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Eftetahie, DbCon))
                };
                long? nullable7 = docBesMain.CodingID;
                // A code of -1 stops the method: a message box is shown and -1 is returned with
                // idDocument 0, before any document is saved.
                if (nullable7 == -1L)
                {
                    csAsanMessageBox.Show("کد افتتاحیه اختصاص داده نشده است", "", System.Windows.MessageBoxButton.OK);
                    idDocument = 0;
                    return -1M;
                }
                // The row's Customer_ID is the first customer not marked recycled
                // (Customer_Recycle null or false) whose coding equals the Eftetahie code, or 0
                // when none matches.
                docBesMain.Customer_ID = new int?((from w in DbCon.Customers
                    where (w.Customer_Coding == docBesMain.CodingID) && ((w.Customer_Recycle == null) || (w.Customer_Recycle == false))
                    select w).Select<Customer, int>(w => w.Customer_ID).FirstOrDefault<int>());
                docBesMain.Count = null;
                docBesMain.CreditorAmount = _Installment.Installment_TotalAmount;
                docBesMain.DebtorAmount = null;
                docBesMain.CurrencyID = 1;
                docBesMain.Currencyfee = decimal.One;
                docBesMain.Description = "اقساط اول دوره شماره " + _Installment.Installment_FishID?.ToString("#.##") + " " + @object.Customer_Name + " " + @object.Customer_family;
                docBesMain.Row = new int?(rowIndex++);
                BesList.Add(docBesMain);
            }
            // idDocument must be assigned on every path; Insert's out parameter then overwrites
            // this 0.
            idDocument = 0;
            return this.doc.Insert(Documenta, BedList, BesList, 40, new int?(_Installment.Installment_ID), null, _Installment.Installment_FirstDate.HasValue ? _Installment.Installment_FirstDate.GetValueOrDefault() : DateTime.Now, DateTime.Now, _description, out idDocument, null, 1, DbCon);
        }

        /// <summary>
        /// Saves a sales invoice, or a purchase return when Return is set. When IsMosharekati is
        /// true and Factor_ReferID is 1 or 2, the save goes to InsertBellCenterFactor and its
        /// result is returned. Otherwise PreviewDoc_SellFactor builds the rows and doc.Insert saves
        /// them, and a nonzero IDCode0 takes precedence over Insert's result.
        /// </summary>
        public decimal InsertSellFactor(AccountingDataContextDataContext DbCon, long _PrimeryFloatCoding, long _PrimeryFloatCodingVisitor, List<csCodingfloatRefer> _csCodingfloatRefer, AccountingDocument Documenta, Factor _Factor, long _CodingIDCustomer, List<VisitorKala> _LstCodingIDVisitor, int? ID, string _description, decimal? IDCode0, bool Return, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, decimal _DiscountRowAmount, decimal _KhadamatRowAmount, int? TypeOfProjectInsert = null)
        {
            decimal num = -1M;
            // Factor_ReferID is read only after IsMosharekati passes, and it must then have a
            // value.
            if (IsMosharekati(DbCon) && new[]{1,2}.Contains(_Factor.Factor_ReferID.Value))
            {
                // A config row with a positive visitor ID that is not marked as server selects the
                // client save.
                if (DbCon.ConfigMosharekatis.Where(w => w.ConfigMosharekati_VisitorID > 0 &&
                    (w.ConfigMosharekati_IsServer == null || w.ConfigMosharekati_IsServer == false) && w.ConfigMosharekati_IsServer == false).FirstOrDefault() != null)
                    {
                        num = new InsertBellCenterFactor().InsertBellCenterClientSellFactor(DbCon, Documenta, _Factor, _CodingIDCustomer, _LstCodingIDVisitor, ID, _description, IDCode0, Return, CurrencyID, CurrencyPrice, DocumentTypeID);
                    }
                    else
                    {
                       // Otherwise the first config row decides: if it is marked as server, the
                       // server save runs with the invoice's visitor ID, or 0 when there is none.
                       // If neither case applies, num stays -1 and nothing is saved.
                       ConfigMosharekati configMosharekati = DbCon.ConfigMosharekatis.FirstOrDefault();
                       if (null != configMosharekati && configMosharekati.ConfigMosharekati_IsServer == true)
                       {
                            InsertBellCenterFactor bfactor = new InsertBellCenterFactor();
                            num = bfactor.InsertBellCenterServerSellFactor(DbCon, Documenta, _Factor, _CodingIDCustomer,  _LstCodingIDVisitor, ID, _description, IDCode0, Return, CurrencyID,  CurrencyPrice, DocumentTypeID,  _Factor.Factor_VisitorID.HasValue ? _Factor.Factor_VisitorID :  0);
                       }
                    }
            }
            else
            {
                List<RowDoc> BedList;
                List<RowDoc> BesList;
                // Refer is 2 for a sale and is changed to 0x1f for a return before Insert.
                int refer = 2;
                int idDocument;
                this.PreviewDoc_SellFactor(DbCon, _PrimeryFloatCoding, _PrimeryFloatCodingVisitor, _csCodingfloatRefer, _Factor, _CodingIDCustomer, _LstCodingIDVisitor, Return, CurrencyID, CurrencyPrice, _DiscountRowAmount, _KhadamatRowAmount, out BedList, out BesList);
                if (Return)
                {
                    refer = 0x1f;
                }
                decimal inserted = this.doc.Insert(Documenta, BedList, BesList, refer, ID, IDCode0, _Factor.Factor_FactorDate.Value, DateTime.Now, _description, out idDocument, null, DocumentTypeID, DbCon);
                // This follows the same rule as InsertBuyFactor: a call with IDCode0 1250 returns
                // 1250, and a null or 0 IDCode0 returns Insert's value.
                num = (IDCode0.HasValue && (IDCode0.Value != decimal.Zero)) ? IDCode0.Value : inserted;
            }
            return num;
        }

        /// <summary>
        /// Fills both lists for a sales invoice, or for a purchase return when Return is set,
        /// mirroring PreviewDoc_BuyFactor with debit and credit swapped. The order is visitor
        /// shares, the main row, the Khadamat row, VAT, dues, discount and the customer row.
        /// Example: TotalAmount 1100, discount 50, tax 90 and dues 10 give a main credit of 1050, a
        /// VAT credit of 90 and a dues credit of 10, against a discount debit of 50 and a customer
        /// debit of 1100, so each side totals 1150. Unlike the purchase builder, it returns no
        /// refer code.
        /// </summary>
        private void PreviewDoc_SellFactor(AccountingDataContextDataContext DbCon, long _PrimeryFloatCoding, long _PrimeryFloatCodingVisitor, List<csCodingfloatRefer> _csCodingfloatRefer, Factor _Factor, long _CodingIDCustomer, List<VisitorKala> _LstCodingIDVisitor, bool Return, int CurrencyID, decimal CurrencyPrice, decimal _DiscountRowAmount, decimal _KhadamatRowAmount, out List<RowDoc> BedList, out List<RowDoc> BesList)
        {
            BedList = new List<RowDoc>();
            BesList = new List<RowDoc>();
            int rowIndex = 1;
            if (!Return)
            {
                // The entry rule matches the purchase builder: the visitor amounts must sum above
                // zero, and every nonzero entry then gets a row.
                if ((_LstCodingIDVisitor != null) && ((_LstCodingIDVisitor.Count > 0) && (from s in _LstCodingIDVisitor select s.AmountVisitor).Sum() > decimal.Zero))
                {
                    // The invoice's customer must exist, because its name is read into each
                    // visitor row's description.
                    Customer @object = (from w in DbCon.Customers
                        where w.Customer_ID == _Factor.Factor_CustomerID
                        select w).FirstOrDefault<Customer>();
                    foreach (VisitorKala kala in _LstCodingIDVisitor.Where<VisitorKala>(c => c.AmountVisitor != decimal.Zero))
                    {
                        // This is the same visitor lookup for every entry, giving one Customer_ID
                        // for all visitor rows, or 0 when none is found.
                        int? nullable = (from w in DbCon.Visitors
                            where w.Visitor_Id == _Factor.Factor_VisitorID
                            select w).Select<Visitor, int?>(w => w.Visitor_CustomerID).FirstOrDefault<int?>();
                        RowDoc d = new RowDoc();
                        d.AccDocumentID = null;
                        d.Customer_ID = +nullable.GetValueOrDefault();
                        // A positive _PrimeryFloatCodingVisitor puts every visitor share on that
                        // single account instead of the entry's CodingIDVisitor.
                        d.CodingID = new long?((_PrimeryFloatCodingVisitor > 0L) ? _PrimeryFloatCodingVisitor : kala.CodingIDVisitor);
                        d.Count = null;
                        d.DebtorAmount = null;
                        // In a sale, each visitor share is a credit, balanced by the VisitorCost
                        // debit built after the loop.
                        d.CreditorAmount = new decimal?(kala.AmountVisitor);
                        d.CurrencyID = CurrencyID;
                        d.Currencyfee = CurrencyPrice;
                        string productName = kala.ProductName;
                        string str3 = (productName != null) ? ((productName.Trim() != "") ? (" کالای " + kala.ProductName) : "") : "";
                        object[] objArray2 = new object[] { "بابت", kala.PercentVisitor, " درصد", str3, " فاکتور فروش شماره ", _Factor.Factor_FactorNum.Value.ToString("#.##"), " ", @object.Customer_Name, " ", @object.Customer_family };
                        d.Description = string.Concat(objArray2);
                        d.Row = new int?(rowIndex++);
                        if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                        {
                            csCodingfloatRefer refer = (from w in _csCodingfloatRefer
                                where w.CodingfloatRefer_Coding == d.CodingID.GetValueOrDefault()
                                select w).FirstOrDefault<csCodingfloatRefer>();
                            if (refer != null)
                            {
                                d.FloatID = new int?(refer.CodingfloatRefer_floatCodeID);
                            }
                        }
                        BesList.Add(d);
                    }
                    // Debits VisitorCost with the sum of the nonzero shares credited in the loop.
                    RowDoc item = new RowDoc {
                        AccDocumentID = null,
                        CodingID = new long?(this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VisitorCost, DbCon)),
                        Count = null,
                        DebtorAmount = new decimal?(((from c in from c in _LstCodingIDVisitor
                            where c.AmountVisitor != decimal.Zero
                            select c
                            select c.AmountVisitor).Sum())),
                        CurrencyID = CurrencyID,
                        Currencyfee = CurrencyPrice,
                        CreditorAmount = null,
                        Description = " فاکتور فروش شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"),
                        Row = new int?(rowIndex++)
                    };
                    if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                    {
                        csCodingfloatRefer refer2 = (from w in _csCodingfloatRefer
                            where w.CodingfloatRefer_Coding == item.CodingID.GetValueOrDefault()
                            select w).FirstOrDefault<csCodingfloatRefer>();
                        if (refer2 != null)
                        {
                            item.FloatID = new int?(refer2.CodingfloatRefer_floatCodeID);
                        }
                    }
                    BedList.Add(item);
                }
            }
            else if ((_LstCodingIDVisitor != null) && ((_LstCodingIDVisitor.Count > 0) && (from s in _LstCodingIDVisitor select s.AmountVisitor).Sum() > decimal.Zero))
            {
                Customer @object = (from w in DbCon.Customers
                    where w.Customer_ID == _Factor.Factor_CustomerID
                    select w).FirstOrDefault<Customer>();
                foreach (VisitorKala kala2 in _LstCodingIDVisitor.Where<VisitorKala>(c => c.AmountVisitor != decimal.Zero))
                {
                    int? nullable = (from w in DbCon.Visitors
                        where w.Visitor_Id == _Factor.Factor_VisitorID
                        select w).Select<Visitor, int?>(w => w.Visitor_CustomerID).FirstOrDefault<int?>();
                    RowDoc item = new RowDoc {
                        AccDocumentID = null,
                        Customer_ID = +nullable.GetValueOrDefault(),
                        CodingID = new long?((_PrimeryFloatCodingVisitor > 0L) ? _PrimeryFloatCodingVisitor : kala2.CodingIDVisitor),
                        Count = null,
                        CreditorAmount = null,
                        DebtorAmount = new decimal?(kala2.AmountVisitor),
                        CurrencyID = CurrencyID,
                        Currencyfee = CurrencyPrice
                    };
                    string productName = kala2.ProductName;
                    string str3 = (productName != null) ? ((productName.Trim() != "") ? (" کالای " + kala2.ProductName) : "") : "";
                    object[] objArray = new object[] { "بابت", kala2.PercentVisitor, " درصد", str3, " برگشت از خريد شماره ", _Factor.Factor_FactorNum.Value.ToString("#.##"), " ", @object.Customer_Name, " ", @object.Customer_family };
                    item.Description = string.Concat(objArray);
                    item.Row = new int?(rowIndex++);
                    if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                    {
                        csCodingfloatRefer refer = (from w in _csCodingfloatRefer
                            where w.CodingfloatRefer_Coding == item.CodingID.GetValueOrDefault()
                            select w).FirstOrDefault<csCodingfloatRefer>();
                        if (refer != null)
                        {
                            item.FloatID = new int?(refer.CodingfloatRefer_floatCodeID);
                        }
                    }
                    BedList.Add(item);
                }
                RowDoc item2 = new RowDoc {
                    AccDocumentID = null,
                    CodingID = new long?(this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VisitorCost, DbCon)),
                    Count = null,
                    CreditorAmount = new decimal?(((from c in from c in _LstCodingIDVisitor
                        where c.AmountVisitor != decimal.Zero
                        select c
                        select c.AmountVisitor).Sum())),
                    DebtorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = "برگشت از خريد شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"),
                    Row = new int?(rowIndex++)
                };
                if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                {
                    csCodingfloatRefer refer2 = (from w in _csCodingfloatRefer
                        where w.CodingfloatRefer_Coding == item2.CodingID.GetValueOrDefault()
                        select w).FirstOrDefault<csCodingfloatRefer>();
                    if (refer2 != null)
                    {
                        item2.FloatID = new int?(refer2.CodingfloatRefer_floatCodeID);
                    }
                }
                BesList.Add(item2);
            }
            bool flag = false;
            bool flag2 = false;
            decimal? netAmount = _Factor.Factor_TotalAmount - _KhadamatRowAmount;
            // The condition matches the purchase builder: the main row exists when something
            // remains after _KhadamatRowAmount or the total is exactly 0, and not for a null
            // total.
            if ((netAmount > decimal.Zero) || (_Factor.Factor_TotalAmount == decimal.Zero))
            {
                flag = true;
            }
            if (flag)
            {
                RowDoc item3 = new RowDoc();
                // A return posts to the ReturnBuy code and a sale to the Sell code; the float
                // lookup reuses this code.
                long primezyCodeConfigSell = Return ? this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.ReturnBuy, DbCon) : this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Sell, DbCon);
                item3.AccDocumentID = null;
                item3.CodingID = new long?(primezyCodeConfigSell);
                item3.Count = null;
                // The amount is computed as in the purchase builder, 1050 in the example, but here
                // the sign chooses the column. A negative base such as -20 goes to DebtorAmount as
                // -20, a zero or positive one goes to CreditorAmount, and the row is added to
                // BesList either way.
                decimal? nullable5 = ((_Factor.Factor_TotalAmount - _KhadamatRowAmount) + _DiscountRowAmount) - ((_Factor.Factor_TotalTax ?? decimal.Zero) + (_Factor.Factor_TotalDues ?? decimal.Zero));
                if (nullable5 < decimal.Zero)
                {
                    item3.DebtorAmount = ((_Factor.Factor_TotalAmount - _KhadamatRowAmount) + _DiscountRowAmount) - ((_Factor.Factor_TotalTax ?? decimal.Zero) + (_Factor.Factor_TotalDues ?? decimal.Zero));
                    item3.CreditorAmount = null;
                }
                else
                {
                    item3.DebtorAmount = null;
                    item3.CreditorAmount = ((_Factor.Factor_TotalAmount - _KhadamatRowAmount) + _DiscountRowAmount) - ((_Factor.Factor_TotalTax ?? decimal.Zero) + (_Factor.Factor_TotalDues ?? decimal.Zero));
                }
                item3.CurrencyID = CurrencyID;
                item3.Currencyfee = CurrencyPrice;
                item3.Description = Return ? ("برگشت از خريد شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")) : (" فاکتور فروش شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"));
                item3.Row = new int?(rowIndex++);
                if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                {
                    csCodingfloatRefer refer3 = (from w in _csCodingfloatRefer
                        where w.CodingfloatRefer_Coding == primezyCodeConfigSell
                        select w).FirstOrDefault<csCodingfloatRefer>();
                    if (refer3 != null)
                    {
                        item3.FloatID = new int?(refer3.CodingfloatRefer_floatCodeID);
                    }
                }
                BesList.Add(item3);
            }
            // A positive _KhadamatRowAmount is credited on the ReturnBuyKhadamat code for a
            // return, or on the SaleKhadamat code otherwise.
            if (_KhadamatRowAmount > decimal.Zero)
            {
                RowDoc item4 = new RowDoc();
                long primezyCodeConfigSellKhadamat = Return ? this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.ReturnBuyKhadamat, DbCon) : this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.SaleKhadamat, DbCon);
                item4.AccDocumentID = null;
                item4.CodingID = new long?(primezyCodeConfigSellKhadamat);
                item4.Count = null;
                // The split matches the purchase builder. When nothing lies outside
                // _KhadamatRowAmount, tax and dues come out of this credit, so total 330,
                // _KhadamatRowAmount 330, tax 27 and dues 3 give a credit of 300.
                decimal? nullable7 = _Factor.Factor_TotalAmount - _KhadamatRowAmount;
                if (nullable7 > decimal.Zero)
                {
                    item4.DebtorAmount = null;
                    item4.CreditorAmount = new decimal?(_KhadamatRowAmount);
                }
                else
                {
                    item4.DebtorAmount = null;
                    item4.CreditorAmount = new decimal?(_KhadamatRowAmount - ((_Factor.Factor_TotalTax ?? decimal.Zero) + (_Factor.Factor_TotalDues ?? decimal.Zero)));
                }
                item4.CurrencyID = CurrencyID;
                item4.Currencyfee = CurrencyPrice;
                item4.Description = Return ? ("عودت درآمد خدمات شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")) : (" فاکتور فروش ارایه خدمات شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"));
                item4.Row = new int?(rowIndex++);
                if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                {
                    csCodingfloatRefer refer4 = (from w in _csCodingfloatRefer
                        where w.CodingfloatRefer_Coding == primezyCodeConfigSellKhadamat
                        select w).FirstOrDefault<csCodingfloatRefer>();
                    if (refer4 != null)
                    {
                        item4.FloatID = new int?(refer4.CodingfloatRefer_floatCodeID);
                    }
                }
                BesList.Add(item4);
            }
            // VAT is credited on the VATSale code whenever the tax is non-null and nonzero.
            if ((_Factor.Factor_TotalTax != null) && (_Factor.Factor_TotalTax != decimal.Zero))
            {
                flag2 = true;
            }
            if (flag2)
            {
                RowDoc item5 = new RowDoc();
                long primezyVATSale = this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VATSale, DbCon);
                item5.AccDocumentID = null;
                item5.CodingID = new long?(primezyVATSale);
                item5.Count = null;
                item5.DebtorAmount = null;
                item5.CreditorAmount = _Factor.Factor_TotalTax;
                item5.CurrencyID = CurrencyID;
                item5.Currencyfee = CurrencyPrice;
                item5.Description = Return ? ("برگشت از خريد شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")) : (" فاکتور فروش شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"));
                item5.Row = new int?(rowIndex++);
                if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                {
                    csCodingfloatRefer refer5 = (from w in _csCodingfloatRefer
                        where w.CodingfloatRefer_Coding == primezyVATSale
                        select w).FirstOrDefault<csCodingfloatRefer>();
                    if (refer5 != null)
                    {
                        item5.FloatID = new int?(refer5.CodingfloatRefer_floatCodeID);
                    }
                }
                BesList.Add(item5);
            }
            // Dues follow the same rule on the DuesSale code, as a credit.
            if ((_Factor.Factor_TotalDues != null) && (_Factor.Factor_TotalDues != decimal.Zero))
            {
                RowDoc item6 = new RowDoc();
                long primezyDuesSale = this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.DuesSale, DbCon);
                item6.AccDocumentID = null;
                item6.CodingID = new long?(primezyDuesSale);
                item6.Count = null;
                item6.DebtorAmount = null;
                item6.CreditorAmount = _Factor.Factor_TotalDues;
                item6.CurrencyID = CurrencyID;
                item6.Currencyfee = CurrencyPrice;
                item6.Description = Return ? ("برگشت از خريد شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")) : (" فاکتور فروش شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"));
                item6.Row = new int?(rowIndex++);
                if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                {
                    csCodingfloatRefer refer6 = (from w in _csCodingfloatRefer
                        where w.CodingfloatRefer_Coding == primezyDuesSale
                        select w).FirstOrDefault<csCodingfloatRefer>();
                    if (refer6 != null)
                    {
                        item6.FloatID = new int?(refer6.CodingfloatRefer_floatCodeID);
                    }
                }
                BesList.Add(item6);
            }
            // A positive discount is debited on the DiscountSell code, offsetting the discount
            // added into the main credit.
            if (_DiscountRowAmount > decimal.Zero)
            {
                RowDoc item7 = new RowDoc();
                item7.AccDocumentID = null;
                item7.CodingID = new long?(this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.DiscountSell, DbCon));
                item7.Count = null;
                item7.DebtorAmount = new decimal?(_DiscountRowAmount);
                item7.CreditorAmount = null;
                item7.CurrencyID = CurrencyID;
                item7.Currencyfee = CurrencyPrice;
                item7.Description = Return ? ("برگشت از خريد شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")) : (" فاکتور فروش شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##"));
                item7.Row = new int?(rowIndex++);
                if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
                {
                    csCodingfloatRefer refer7 = (from w in _csCodingfloatRefer
                        where w.CodingfloatRefer_Coding == item7.CodingID.GetValueOrDefault()
                        select w).FirstOrDefault<csCodingfloatRefer>();
                    if (refer7 != null)
                    {
                        item7.FloatID = new int?(refer7.CodingfloatRefer_floatCodeID);
                    }
                }
                BedList.Add(item7);
            }
            // The customer row, added last, debits the full invoice total on _PrimeryFloatCoding
            // when it is positive, otherwise on _CodingIDCustomer, and carries the invoice's
            // Customer_ID.
            RowDoc docBedMain = new RowDoc {
                AccDocumentID = null,
                CodingID = new long?((_PrimeryFloatCoding > 0L) ? _PrimeryFloatCoding : _CodingIDCustomer),
                Customer_ID = _Factor.Factor_CustomerID,
                Count = null,
                DebtorAmount = _Factor.Factor_TotalAmount,
                CreditorAmount = null,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = Return ? ("برگشت از خريد شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")) : (" فاکتور فروش شماره " + _Factor.Factor_FactorNum.Value.ToString("#.##")),
                Row = new int?(rowIndex++)
            };
            if ((_csCodingfloatRefer != null) && (_csCodingfloatRefer.Count > 0))
            {
                // The match uses the same account choice as the row's CodingID.
                csCodingfloatRefer refer8 = (from w in _csCodingfloatRefer
                    where w.CodingfloatRefer_Coding == (_PrimeryFloatCoding > 0L ? _PrimeryFloatCoding : _CodingIDCustomer)
                    select w).FirstOrDefault<csCodingfloatRefer>();
                if (refer8 != null)
                {
                    docBedMain.FloatID = new int?(refer8.CodingfloatRefer_floatCodeID);
                }
            }
            BedList.Add(docBedMain);
        }

        /// <summary>
        /// Returns true only when a general-settings row with code 0x1ba exists and its boolean
        /// value is true; a missing row or a null value gives false. The row is queried twice, once
        /// for the existence check and once for the value.
        /// </summary>
        public bool IsMosharekati(AccountingDataContextDataContext DbCon)
        {
            return DbCon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == 0x1ba).FirstOrDefault() != null &&
                    DbCon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == 0x1ba).FirstOrDefault().SettingsGeneral_boolValue.GetValueOrDefault();
        }

        /// <summary>
        /// Runs the client save for TypeOfProjectInsert 1 and the server save for 2, and returns -1
        /// for null or any other value. For 2, _visitorId must have a value. If it is null, the
        /// exception from .Value is reported through ClassExceptions.exeption and -1 is returned,
        /// as with any other failure.
        /// </summary>
        private decimal CallProjectSaveFactor(AccountingDataContextDataContext DbCon, List<csCodingfloatRefer> _csCodingfloatRefer, AccountingDocument Documenta, Factor _Factor, long _CodingIDCustomer, List<VisitorKala> _LstCodingIDVisitor, int? ID, string _description, decimal? IDcode0, bool Return, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, int? TypeOfProjectInsert, int? _visitorId)
        {
            decimal num = -1M;
            try
            {
                if (TypeOfProjectInsert.GetValueOrDefault() == 1)
                {
                    num = new InsertBellCenterFactor().InsertBellCenterClientSellFactor(DbCon, Documenta, _Factor, _CodingIDCustomer, _LstCodingIDVisitor, ID, _description, IDcode0, Return, CurrencyID, CurrencyPrice, DocumentTypeID);
                }
                else if (TypeOfProjectInsert.GetValueOrDefault() == 2)
                {
                    num = new InsertBellCenterFactor().InsertBellCenterServerSellFactor(DbCon, Documenta, _Factor, _CodingIDCustomer, _LstCodingIDVisitor, ID, _description, IDcode0, Return, CurrencyID, CurrencyPrice, DocumentTypeID, new int?(_visitorId.Value));
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return num;
        }

        /// <summary>
        /// Posts a currency purchase as one debit on the CurrencyBuy code and one credit on the
        /// CurrencyOrders code for CustomerID, both for TotalAmount in currency 1 at fee 1. It
        /// saves them with the caller's ReferID, FactorID as the document's ID, DateFactor as the
        /// date and document type 1. A TotalAmount of 0 or less saves nothing and returns 0; a
        /// failure is reported through ClassExceptions.exeption and also returns 0.
        /// </summary>
        public decimal InsertCurrencyBuy(AccountingDataContextDataContext DbCon, AccountingDocument Documenta, int FactorID, DateTime DateFactor, string _Description, decimal FactorNumber, decimal TotalAmount, int ReferID, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID, int CustomerID)
        {
            int num2;
            decimal num = 0M;
            try
            {
                List<RowDoc> BedList = new List<RowDoc>();
                List<RowDoc> BesList = new List<RowDoc>();
                // Both rows share this description, built from FactorNumber with format #.##, so
                // 57 appears as 57 after the fixed text.
                string str = "خرید ارزی شماره " + FactorNumber.ToString("#.##");
                if (TotalAmount > decimal.Zero)
                {
                    // These two rows set no Row number and no Count, unlike the invoice rows.
                    RowDoc item = new RowDoc {
                        CodingID = new long?(this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.CurrencyBuy, DbCon)),
                        CurrencyID = 1,
                        Currencyfee = decimal.One,
                        DebtorAmount = new decimal?(TotalAmount),
                        Description = str
                    };
                    BedList.Add(item);
                    RowDoc doc2 = new RowDoc();
                    doc2.CodingID = new long?(this.doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.CurrencyOrders, DbCon));
                    doc2.Customer_ID = new int?(CustomerID);
                    doc2.CurrencyID = 1;
                    doc2.Currencyfee = decimal.One;
                    doc2.CreditorAmount = new decimal?(TotalAmount);
                    doc2.Description = str;
                    BesList.Add(doc2);
                    // The single debit and single credit carry the same TotalAmount, so the
                    // document balances by construction.
                    num = this.doc.Insert(Documenta, BedList, BesList, ReferID, new int?(FactorID), null, DateFactor, DateTime.Now, _Description, out num2, null, 1, DbCon);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return num;
        }

        /// <summary>
        /// Values 1 and 2 match the TypeOfProjectInsert numbers that CallProjectSaveFactor checks:
        /// 1 selects the client save and 2 the server save.
        /// </summary>
        public enum TypeProjectInsert
        {
            BellCenterClient = 1,
            BellCenterServer = 2
        }

        /// <summary>
        /// Factor_ReferID of invoices made by the currency engine: a currency purchase is 51, as
        /// InsertEditDeleteCurrency saves it.
        /// </summary>
        public enum FactorReferId
        {
            Factor_Currency_Buy = 51
        }
    }
}
