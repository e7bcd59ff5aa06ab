/*
 * Builds double-entry accounting documents for purchase and sale invoices, and queues single
 * detail rows on a LINQ to SQL data context. InsertBuyFactor and InsertSellFactor each fill two
 * RowDoc lists. The first list holds debit rows and the second holds credit rows, and one running
 * counter numbers the rows across both lists. Each method passes the lists to Insert with a
 * document type, then stores the value of Documnet.AccountingDocument_ID on the matching invoice
 * row in a separate context and saves it. The two invoice methods mirror each other: every account
 * debited in one is credited in the other. InsertDetail and InsertDetail1 only queue a detail row,
 * and nothing is written until SubmitChanges is called on the same context.
 */
using AccountingDataContext;
using DataVirtualization;
using SharedDLL;
using SharedDLL.DocumentEngine;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace DataBase.Document
{
    public partial class DocumentEngine
    {

        #region  _________ Methods ___________
        #region _________ Method 1 ___________

        /// <summary>
        /// مشخصات سند حسابداری را در جدول جزئیات وارد مینماید
        /// </summary>
        public void InsertDetail(AccountingDataContext.AccountingDataContextDataContext dbcon, AccountingDocument _AccDocument, long? _CodingID, string _Description, int? _Row, decimal? _DebtorAmount, decimal? _CreditorAmount, int? _Count, int Currencyid, decimal CurrencyPrice)
        {
            // The new detail is linked to its header through the AccountingDocument reference
            // rather than an ID, so it can be attached to a header that has not been saved and has
            // no key yet.
            AccountingDocDetail _tblDetail = new AccountingDocDetail();
            _tblDetail.AccountingDocument = _AccDocument;
            _tblDetail.AccountingDocDetail_Coding = _CodingID;
            _tblDetail.AccountingDocDetail_Description = _Description;
            _tblDetail.AccountingDocDetail_Row = _Row;
            _tblDetail.AccountingDocDetail_DebtorAmount = _DebtorAmount;
            _tblDetail.AccountingDocDetail_CreditorAmount = _CreditorAmount;
            _tblDetail.AccountingDocDetail_Count = _Count;
            _tblDetail.AccountingDocDetail_CurrencyID = Currencyid;
            _tblDetail.AccountingDocDetail_CurrencyPrice = CurrencyPrice;
            // Looks up the first customer whose Customer_Coding equals the account code and stores
            // that customer's ID. If no customer uses this code, it stores 0 instead of null.
            // Deleted or recycled customers are not excluded here.
            _tblDetail.AccountingDocDetail_Customer_ID = dbcon.Customers.Where(p => p.Customer_Coding == _CodingID).FirstOrDefault()?.Customer_ID ?? 0;
            // InsertOnSubmit only queues the row. The caller must call SubmitChanges on dbcon, or
            // the row is lost with the context.
            dbcon.AccountingDocDetails.InsertOnSubmit(_tblDetail);
        }



        /// <summary>
        /// مشخصات سند حسابداری را در جدول جزئیات وارد مینماید
        /// </summary>
        public void InsertDetail1(AccountingDataContext.AccountingDataContextDataContext dbcon, AccountingDocument _AccDocument, long? _CodingID, string _Description, int? _Row, decimal? _DebtorAmount, decimal? _CreditorAmount, int? _Count, int Currencyid, decimal CurrencyPrice)
        {
            // Identical to InsertDetail except for how the customer is looked up.
            AccountingDocDetail _tblDetail = new AccountingDocDetail();
            _tblDetail.AccountingDocument = _AccDocument;
            _tblDetail.AccountingDocDetail_Coding = _CodingID;
            _tblDetail.AccountingDocDetail_Description = _Description;
            _tblDetail.AccountingDocDetail_Row = _Row;
            _tblDetail.AccountingDocDetail_DebtorAmount = _DebtorAmount;
            _tblDetail.AccountingDocDetail_CreditorAmount = _CreditorAmount;
            _tblDetail.AccountingDocDetail_Count = _Count;
            _tblDetail.AccountingDocDetail_CurrencyID = Currencyid;
            _tblDetail.AccountingDocDetail_CurrencyPrice = CurrencyPrice;
            // Customers whose Customer_Recycle is true are skipped. A row with false or null
            // counts as active, so a code held only by recycled customers resolves to 0.
            _tblDetail.AccountingDocDetail_Customer_ID = dbcon.Customers.Where(p => p.Customer_Coding == _CodingID && (p.Customer_Recycle == false || p.Customer_Recycle == null)).FirstOrDefault()?.Customer_ID ?? 0;
            dbcon.AccountingDocDetails.InsertOnSubmit(_tblDetail);
        }


        /// <summary>
        /// When Return is true, the same debit/credit layout is posted against the ReturnSell
        /// account, and the description and document type change to the return variants.
        /// </summary>
        public decimal InsertBuyFactor(
            long _CodingIDCustomer,
            List<VisitorKala> _LstCodingIDVisitor,
            decimal? _VAT,
            decimal? _dues,
            decimal? _Discount,
            decimal _BuyAmountSum,
            string _Description,
            DateTime _DateBuy,
            int ID,
            string FactorNum, decimal? IDcode0, int? EditID, bool Return, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID)
        {
            decimal ret = -1;
            // _lst1 collects the debit rows and _lst2 the credit rows.
            var _lst1 = new List<RowDoc>();
            var _lst2 = new List<RowDoc>();
            // A single counter numbers the rows in creation order across both lists. With two
            // visitors plus VAT, dues and discount, the rows are visitor 1 and 2, VisitorCost 3,
            // purchase 4, VAT 5, dues 6, discount 7 and customer 8.
            int _Row = 1;
            // Visitor rows are built only when the visitor amounts add up to more than zero. An
            // empty list, or amounts that cancel out to zero, adds no visitor lines at all.
            if (_LstCodingIDVisitor.Count > 0 && _LstCodingIDVisitor.Sum(s => s.AmountVisitor) > (decimal)0)
            {
                foreach (var item in _LstCodingIDVisitor)
                {
                    // Visitors with a zero amount get no row, but they still count toward the
                    // total checked above.
                    if (item.AmountVisitor != 0)
                    {
                        RowDoc _row1Visitor = new RowDoc()
                        {
                            AccDocumentID = null,
                            CodingID = item.CodingIDVisitor,
                            Count = null,
                            DebtorAmount = item.AmountVisitor,
                            CurrencyID = CurrencyID,
                            Currencyfee = CurrencyPrice,
                            CreditorAmount = null,
                            Description = !Return ? ("خريد فاکتور شماره " + FactorNum) : ("برگشت از فروش شماره " + FactorNum),
                            Row = _Row++,
                        };
                        _lst1.Add(_row1Visitor);
                    }
                }
                // One VisitorCost credit equal to the sum of the visitor debits keeps the visitor
                // lines balanced on their own. For example, visitor amounts of 30 and 20 give
                // debits of 30 and 20 and a single credit of 50.
                RowDoc _row2Visitor = new RowDoc()
                 {
                     AccDocumentID = null,
                     CodingID = GetPrimaryCode(PrimaryCode.VisitorCost),
                     Count = null,
                     DebtorAmount = null,
                     CurrencyID = CurrencyID,
                     Currencyfee = CurrencyPrice,
                     CreditorAmount = _LstCodingIDVisitor.Where(c => c.AmountVisitor != 0).Sum(c => c.AmountVisitor),
                     Description = !Return ? ("خريد فاکتور شماره " + FactorNum) : ("برگشت از فروش شماره " + FactorNum),
                     Row = _Row++
                 };
                _lst2.Add(_row2Visitor);
            }


            //کالا= کالاظ  فروشنده=فروش ======================================================================
            RowDoc _row1 = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = Return ? GetPrimaryCode(PrimaryCode.ReturnSell) : GetPrimaryCode(PrimaryCode.Buy),
                Count = null,
                DebtorAmount = _BuyAmountSum,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                CreditorAmount = null,
                Description = !Return ? ("خريد فاکتور شماره " + FactorNum) : ("برگشت از فروش شماره " + FactorNum),
                Row = _Row++,
            };
            // The purchase (or ReturnSell) debit is always added, even when _BuyAmountSum is zero.
            _lst1.Add(_row1);

            // VAT and dues become extra debit rows only when they are non-null and non-zero.
            if (_VAT != null && _VAT != 0)
            {
                RowDoc _row2VAT = new RowDoc()
                {
                    AccDocumentID = null,
                    CodingID = GetPrimaryCode(PrimaryCode.VAT),
                    Count = null,
                    DebtorAmount = _VAT,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    CreditorAmount = null,
                    Description = !Return ? ("خريد فاکتور شماره " + FactorNum) : ("برگشت از فروش شماره " + FactorNum),
                    Row = _Row++,
                };
                _lst1.Add(_row2VAT);
            }
            if (_dues != null && _dues != 0)
            {
                RowDoc _row2dues = new RowDoc()
                {
                    AccDocumentID = null,
                    CodingID = GetPrimaryCode(PrimaryCode.dues),
                    Count = null,
                    DebtorAmount = _dues,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    CreditorAmount = null,
                    Description = !Return ? ("خريد فاکتور شماره " + FactorNum) : ("برگشت از فروش شماره " + FactorNum),
                    Row = _Row++,
                };
                _lst1.Add(_row2dues);
            }
            // A discount is credited to DiscountBuy, reducing what is owed to the supplier.
            if (_Discount != null && _Discount != 0)
            {
                RowDoc _row3 = new RowDoc()
                {
                    AccDocumentID = null,
                    CodingID = GetPrimaryCode(PrimaryCode.DiscountBuy),
                    Count = null,
                    DebtorAmount = null,
                    CreditorAmount = _Discount,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = !Return ? ("خريد فاکتور شماره " + FactorNum) : ("برگشت از فروش شماره " + FactorNum),
                    Row = _Row++
                };
                _lst2.Add(_row3);
            }

            // This block works out the customer credit so the document balances: net amount plus
            // VAT plus dues minus discount.
            decimal? _SumAllAmounts = (0);
            _SumAllAmounts = (_VAT != null && _VAT != 0) ? (_SumAllAmounts + _VAT) : _SumAllAmounts;
            _SumAllAmounts = (_dues != null && _dues != 0) ? (_SumAllAmounts + _dues) : _SumAllAmounts;
            // Worked example: a net of 1000 with VAT 90 and dues 10 gives 1100, which is also the
            // total of the debits.
            _BuyAmountSum += _SumAllAmounts.Value;
            // Subtracting a discount of 50 leaves 1050 for the customer. The credits are then 50 +
            // 1050 = 1100, matching the debits.
            _BuyAmountSum = (_Discount != null && _Discount != 0) ? (_Discount != null ? _BuyAmountSum - _Discount.Value : _BuyAmountSum) : _BuyAmountSum;
            RowDoc _row = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = _CodingIDCustomer,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = _BuyAmountSum,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = !Return ? ("خريد فاکتور شماره " + FactorNum) : ("برگشت از فروش شماره " + FactorNum),
                Row = _Row++,

            };
            // The customer (supplier) credit is always added last, so it always carries the
            // highest row number.
            _lst2.Add(_row);
            // The document type is the ReturnSell type for a return and the Buy type otherwise.
            int Des = Return ? (int)DocumentEngine.TypeDocument.Sandoogh_32_ReturnSell : (int)DocumentEngine.TypeDocument.Sandoogh_1_Buy;
            // _Row is passed as an out argument, so its value is replaced by whatever Insert sets.
            decimal Acc = Insert(_lst1, _lst2, Des, ID, IDcode0, _DateBuy, DateTime.Now, _Description, out _Row, EditID, DocumentTypeID);

            // If a document code is supplied in IDcode0, that code is returned. Otherwise the
            // value returned by Insert is used.
            ret = (IDcode0 == null) ? Acc : Convert.ToDecimal(IDcode0);
            // The invoice is loaded through ClassDataBaseAsan7.asan_dbAsan7, a different context
            // from the one used by the detail methods. Saving here commits only what is pending on
            // that context.
            var _Factor = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ID == ID).FirstOrDefault();
            _Factor.Factor_AccountDocID = Documnet.AccountingDocument_ID;
            ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            return ret;
        }
        /// <summary>
        /// Mirrors InsertBuyFactor: the customer is debited and the sale, VAT and dues are
        /// credited. A return posts to ReturnBuy instead of Sell.
        /// </summary>
        public decimal InsertSellFactor(
           long _CodingIDCustomer,
           List<VisitorKala> _LstCodingIDVisitor,
           decimal _SellAmountSum,
            decimal? _VAT,
            decimal? _dues,
            decimal? _Discount,
           string _Description,
           DateTime _DateSell,
           int ID,
           string FactorNum, decimal? IDCode0, int? EditID, bool Return, int CurrencyID, decimal CurrencyPrice, int DocumentTypeID)
        {
            decimal ret = -1;
            var _lst1 = new List<RowDoc>();
            var _lst2 = new List<RowDoc>();
            int _Row = 1;
            // Same guard as in the purchase method: visitors are credited, and VisitorCost is
            // debited with their total.
            if (_LstCodingIDVisitor.Count > 0 && (_LstCodingIDVisitor.Sum(s => s.AmountVisitor) > (decimal)0
                ))
            {

                foreach (var item in _LstCodingIDVisitor)
                {
                    if (item.AmountVisitor != 0)
                    {
                        RowDoc _row1Visitor = new RowDoc()
                        {
                            AccDocumentID = null,
                            CodingID = item.CodingIDVisitor,
                            Count = null,
                            DebtorAmount = null,
                            CurrencyID = CurrencyID,
                            Currencyfee = CurrencyPrice,
                            CreditorAmount = item.AmountVisitor,
                            Description = !Return ? ("فروش فاکتور شماره " + FactorNum) : ("برگشت از خريد شماره " + FactorNum),
                            Row = _Row++,
                        };
                        _lst2.Add(_row1Visitor);
                    }
                }
                RowDoc _row2Visitor = new RowDoc()
                 {
                     AccDocumentID = null,
                     CodingID = GetPrimaryCode(PrimaryCode.VisitorCost),
                     Count = null,
                     DebtorAmount = _LstCodingIDVisitor.Where(c => c.AmountVisitor != 0).Sum(c => c.AmountVisitor),
                     CurrencyID = CurrencyID,
                     Currencyfee = CurrencyPrice,
                     CreditorAmount = null,
                     Description = !Return ? ("فروش فاکتور شماره " + FactorNum) : ("برگشت از خريد شماره " + FactorNum),
                     Row = _Row++
                 };
                _lst1.Add(_row2Visitor);
            }

            //کالا= کالاظ  فروشنده=فروش ======================================================================
            RowDoc _row1 = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = Return ? GetPrimaryCode(PrimaryCode.ReturnBuy) : GetPrimaryCode(PrimaryCode.Sell),
                Count = null,
                DebtorAmount = null,
                CreditorAmount = _SellAmountSum,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = !Return ? ("فروش فاکتور شماره " + FactorNum) : ("برگشت از خريد شماره " + FactorNum),
                Row = _Row++,
            };
            // The Sell (or ReturnBuy) credit row is always added.
            _lst2.Add(_row1);

            if (_VAT != null && _VAT != 0)
            {
                RowDoc _row2VAT = new RowDoc()
                {
                    AccDocumentID = null,
                    CodingID = GetPrimaryCode(PrimaryCode.VAT),
                    Count = null,
                    DebtorAmount = null,
                    CreditorAmount = _VAT,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = !Return ? ("فروش فاکتور شماره " + FactorNum) : ("برگشت از خريد شماره " + FactorNum),
                    Row = _Row++,
                };
                _lst2.Add(_row2VAT);
            }
            if (_dues != null && _dues != 0)
            {
                RowDoc _row2dues = new RowDoc()
                {
                    AccDocumentID = null,
                    CodingID = GetPrimaryCode(PrimaryCode.dues),
                    Count = null,
                    DebtorAmount = null,
                    CreditorAmount = _dues,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = !Return ? ("فروش فاکتور شماره " + FactorNum) : ("برگشت از خريد شماره " + FactorNum),
                    Row = _Row++,
                };
                _lst2.Add(_row2dues);
            }

            // On a sale, the discount is a debit to DiscountSell, the opposite side from the
            // purchase method.
            if (_Discount != null && _Discount != 0)
            {
                RowDoc _row3 = new RowDoc()
                {
                    AccDocumentID = null,
                    CodingID = GetPrimaryCode(PrimaryCode.DiscountSell),
                    Count = null,
                    DebtorAmount = _Discount,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    CreditorAmount = null,
                    Description = !Return ? ("فروش فاکتور شماره " + FactorNum) : ("برگشت از خريد شماره " + FactorNum),
                    Row = _Row++
                };
                _lst1.Add(_row3);
            }

            // The customer debit is the sale plus VAT plus dues minus discount. For example, 1000
            // + 90 + 10 - 50 = 1050, and the debits 1050 + 50 match the credits 1000 + 90 + 10.
            decimal? _SumAllAmounts = (0);
            _SumAllAmounts = (_VAT != null && _VAT != 0) ? (_SumAllAmounts + _VAT) : _SumAllAmounts;
            _SumAllAmounts = (_dues != null && _dues != 0) ? (_SumAllAmounts + _dues) : _SumAllAmounts;
            _SellAmountSum += _SumAllAmounts.Value;
            _SellAmountSum = (_Discount != null && _Discount != 0) ? (_Discount != null ? _SellAmountSum - _Discount.Value : _SellAmountSum) : _SellAmountSum;
            RowDoc _row = new RowDoc()
            {
                AccDocumentID = null,
                CodingID = _CodingIDCustomer,
                Count = null,
                DebtorAmount = _SellAmountSum,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                CreditorAmount = null,
                Description = !Return ? ("فروش فاکتور شماره " + FactorNum) : ("برگشت از خريد شماره " + FactorNum),
                Row = _Row++,

            };
            _lst1.Add(_row);
            // The document type is the ReturnBuy type for a return and the Sell type otherwise.
            int Des = Return ? (int)DocumentEngine.TypeDocument.Sandoogh_31_ReturnBuy : (int)DocumentEngine.TypeDocument.Sandoogh_2_Sell;
            decimal Acc = Insert(_lst1, _lst2, Des, ID, IDCode0, _DateSell, DateTime.Now, _Description, out _Row, EditID, DocumentTypeID);

            // A supplied IDCode0 takes precedence over the value returned by Insert, as in the
            // purchase method.
            ret = (IDCode0 == null) ? Acc : Convert.ToDecimal(IDCode0);
            // The invoice row is updated in the second context and saved immediately after the
            // document rows are handed to Insert.
            var _Factor = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ID == ID).FirstOrDefault();
            _Factor.Factor_AccountDocID = Documnet.AccountingDocument_ID;
            ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            return ret;
        }
        #endregion _________Method 1___________


        #endregion  _________ Methods ___________

    }
}
