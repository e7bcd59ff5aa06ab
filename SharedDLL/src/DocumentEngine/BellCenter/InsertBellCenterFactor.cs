/*
 * Turns one sale or purchase Factor into a double-entry accounting document, and lists recent
 * factors for a visitor. Each insert method builds two lists of RowDoc rows and numbers them with
 * one counter in the order they are created. It gets ledger codes from the shared DocumentEngin1
 * helper's GetPrimaryCode, then passes both lists, a reference id and the factor date to
 * doc.Insert, which writes them through the given data context. The client methods take the
 * partnership percent from the first ConfigMosharekatis row and rewrite the passed factor's total
 * before posting the customer row. The server methods take the percent from a Visitor record and
 * post to that visitor's customer coding and its first child coding. BellCenterServerFactor opens
 * its own context and maps matching factors into FactorObject rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;

namespace SharedDLL.DocumentEngine.BellCenter
{
    /// <summary>
    /// Keeps no state apart from the doc helper, so each call builds its rows from nothing and
    /// shares no lists with other calls.
    /// </summary>
    public class InsertBellCenterFactor
    {
        /// <summary>
        /// One helper per InsertBellCenterFactor instance, reused by every insert call to look up
        /// codes by PrimaryCode and to write the finished document.
        /// </summary>
        private DocumentEngin1 doc=new DocumentEngin1();
        /// <summary>
        /// Posts a client sale: visitor shares, goods, the rent and partnership pair, tax, dues,
        /// discount and the customer debit, all as one document. With no visitors, total 1000, tax
        /// 90, dues 10, discount 50 and a 5 percent config, the credits are 1000 goods, 50
        /// partnership, 90 tax and 10 dues, which make 1150. The debits are 50 rent, 50 discount
        /// and 1050 customer, which also make 1150. Returns IDCode0 when it is set and nonzero,
        /// otherwise the value doc.Insert returns.
        /// </summary>
        public decimal InsertBellCenterClientSellFactor(AccountingDataContextDataContext DbCon,
            AccountingDataContext.AccountingDocument Documenta, Factor _Factor,
            long _CodingIDCustomer, List<VisitorKala> _LstCodingIDVisitor,
            int? ID, string _description, decimal? IDCode0, bool Return, int CurrencyID,
            decimal CurrencyPrice, int DocumentTypeID)
        {
            // Divisor that turns a percentage into a fraction: the amount times the percent, over
            // 100.
            const int Hendereh = 100;
            // Starts at -1, but in this method it is always replaced by IDCode0 or by the Insert
            // result before it is returned.
            decimal result = -1;
            // Debit-side rows; this list is passed to doc.Insert in the first list slot.
            var Rows = new List<RowDoc>();
            // Credit-side rows; this list is passed to doc.Insert in the second list slot.
            List<RowDoc> RowsCridet = new List<RowDoc>();
            // One counter numbers the rows in both lists in the order they are created, so Row
            // values alternate between debits and credits. For example, two visitors take 1 and 2,
            // the VisitorCost debit takes 3 and the goods credit takes 4.
            int? ferstforindex = 1;
            // The first configuration row; its ConfigMosharekati_VisitorPercent sets the rent and
            // partnership amounts below. At least one row must exist, because config is read
            // without a null check.
            var config = DbCon.ConfigMosharekatis.FirstOrDefault();
            #region visitor
            // Runs only when the visitor shares add up to more than zero; an empty list sums to 0
            // and skips the whole block.
            if (_LstCodingIDVisitor.Count > 0 && _LstCodingIDVisitor.Sum(s=>s.AmountVisitor)>0)
            {
                foreach (VisitorKala itemValue in _LstCodingIDVisitor)
                {
                    // A zero share gets no row. Every nonzero share gets one, including a negative
                    // share, as long as the overall sum is positive.
                    if (itemValue.AmountVisitor != 0)
                    {
                        // Each visitor's share is credited to that visitor's own coding.
                        RowsCridet.Add(new RowDoc
                        {
                            AccDocumentID = null,
                            CodingID = itemValue.CodingIDVisitor,
                            Count = null,
                            DebtorAmount = null,
                            CreditorAmount = itemValue.AmountVisitor,
                            CurrencyID = CurrencyID,
                            Currencyfee = CurrencyPrice,
                            Description = "فروش فاکتور شماره " + _Factor.Factor_FactorNum,
                            Row = ferstforindex++
                        });
                    }
                }
                // A single VisitorCost debit equal to the sum of the nonzero shares. For example,
                // shares of 30, 0 and 20 give credits of 30 and 20 and one debit of 50.
                Rows.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VisitorCost, DbCon),
                    Count = null,
                    DebtorAmount = _LstCodingIDVisitor.Where(c=>c.AmountVisitor!=0).Sum(c=>c.AmountVisitor),
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    CreditorAmount = null,
                    Description = "فروش فاکتور شماره " + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            #endregion
            #region Rows-Factor
            //پس از ویزیتور
            #region فروش کالا حساب 62
            var Sellcoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Sell,DbCon);
            // Goods credit is the unadjusted factor total; tax and dues have their own credits and
            // discount its own debit. Example: total 1000 gives a goods credit of 1000. This
            // row must be built before Factor_TotalAmount is rewritten further down, since it
            // reads the unadjusted total.
            RowsCridet.Add(new RowDoc
            {
                AccDocumentID = null,
                CodingID = Sellcoding,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = _Factor.Factor_TotalAmount,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = "فروش فاکتور شماره " + _Factor.Factor_FactorNum,
                Row = ferstforindex++
            });     //کالا
            #endregion

            #region درآمد اجاره واحد حساب 26
            // The rent debit and the partnership credit below use the same figure, total times
            // percent over 100, so they cancel out in the balance. For example, a total of 1000 at
            // 5 percent gives 50 on each side.
            var Rentcoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.RentUnit, DbCon);
            Rows.Add(new RowDoc
            {
                AccDocumentID = null,
                CodingID = Rentcoding,
                Count = null,
                DebtorAmount = (_Factor.Factor_TotalAmount*config.ConfigMosharekati_VisitorPercent)/Hendereh,
                CreditorAmount = null,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = "اجاره واحد " + _Factor.Factor_FactorNum,
                Row = ferstforindex++
            });
            #endregion

            #region مدیریت فروش مشارکتی
            // Credit that mirrors the rent debit. It also reads Factor_TotalAmount before that
            // total is adjusted for tax, dues and discount.
            var Managercoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.SalesPartnerships, DbCon);
            RowsCridet.Add(new RowDoc
            {
                AccDocumentID = null,
                CodingID = Managercoding,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = ((_Factor.Factor_TotalAmount*config.ConfigMosharekati_VisitorPercent)/Hendereh),
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = "مدیریت فروش مشارکتی " + _Factor.Factor_FactorNum,
                Row = ferstforindex++
            });
            #endregion

            
            #region مالیات بر ارزش افزوده
            // Tax is credited only when it is present and nonzero. The same test decides whether
            // tax is added to the customer total below, which keeps the two sides equal.
            if (_Factor.Factor_TotalTax != null && _Factor.Factor_TotalTax != 0)
            {
                //مالیات بر ارزش افزوده
                var Taxcoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VAT, DbCon);
                RowsCridet.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = Taxcoding,
                    Count = null,
                    DebtorAmount = null,
                    CreditorAmount = _Factor.Factor_TotalTax,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = "فروش فاکتور شماره " + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            #endregion

            #region عوارض
            // Dues follow the same rule as tax: a credit row here and an addition to the customer
            // total below, only when the dues are present and nonzero.
            if (_Factor.Factor_TotalDues != null && _Factor.Factor_TotalDues != 0)
            {
                var Duescoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.dues, DbCon);
                RowsCridet.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = Duescoding,
                    Count = null,
                    DebtorAmount = null,
                    CreditorAmount = _Factor.Factor_TotalDues,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = "فروش فاکتور شماره " + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            #endregion

            #region تخفیف
            // Discount is posted as a debit only when it is non-null and non-zero, matching the
            // amount taken off the customer debit below.
            if (_Factor.Factor_TotalDiscount!=null &&_Factor.Factor_TotalDiscount!=0)
            {
                

                // Uses the DiscountSell code on the debit side. The client buy path uses
                // DiscountBuy and posts the discount as a credit instead.
                var Discountcoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.DiscountSell, DbCon);
                Rows.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = Discountcoding,
                    Count = null,
                    DebtorAmount = _Factor.Factor_TotalDiscount,
                    CreditorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = "فروش فاکتور شماره " + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            #endregion
            #region محاسبه جمع کل فاکتور
            // Sum of tax and dues, each counted only when nonzero. It starts at 0, so a factor
            // with neither leaves the total unchanged.
            decimal? total = 0;
            total = (_Factor.Factor_TotalTax == null || _Factor.Factor_TotalTax == 0)
                ? total
                : total + _Factor.Factor_TotalTax;
            total = (_Factor.Factor_TotalDues == null || _Factor.Factor_TotalDues == 0)
                ? total
                : total + _Factor.Factor_TotalDues;
            
            // This changes the caller's Factor object: after the method returns, its
            // Factor_TotalAmount holds the total plus tax and dues minus discount. Passing the
            // same object in again would add these amounts a second time. A null
            // Factor_TotalAmount stays null under lifted decimal arithmetic.
            _Factor.Factor_TotalAmount += total; //مبلغ کل بعلاوه مالیات و عوارض که از تخفیف کم نمی شود
            // Example: 1000 plus 90 tax and 10 dues gives 1100, and subtracting a discount of 50
            // leaves 1050 for the customer debit.
            if (_Factor.Factor_TotalDiscount != null && _Factor.Factor_TotalDiscount != 0)
                _Factor.Factor_TotalAmount = _Factor.Factor_TotalAmount - _Factor.Factor_TotalDiscount;


            #endregion

            //حسابهای تفصیل
            Rows.Add(new RowDoc
            {
                AccDocumentID = null,
                CodingID = _CodingIDCustomer,
                Count = null,
                DebtorAmount = _Factor.Factor_TotalAmount,
                CreditorAmount = null,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = " فاکتور شماره " + _Factor.Factor_FactorNum,
                Row = ferstforindex++
            });
            
           
                
            #endregion
            // Reference id 2 when Return is false and 31 when it is true; the number is passed to
            // doc.Insert as it stands.
            var ReferId = (Return == false) ? 2 : 31;
            int idResult;
            // The debit list goes first and the credit list second. The factor date becomes the
            // document date and must be set, because .Value throws InvalidOperationException on a
            // null date. The current time fills the next slot.
            decimal result1 = doc.Insert(Documenta, Rows, RowsCridet, ReferId, ID, IDCode0, _Factor.Factor_FactorDate.Value, DateTime.Now,
               _description, out idResult, null,DocumentTypeID,DbCon);
            // A nonzero IDCode0 takes precedence over the Insert result; when IDCode0 is null or
            // 0, the Insert return value is used.
            result = (IDCode0 != null && IDCode0 != 0) ? Convert.ToDecimal(IDCode0) : result1;
            return result;

        }

        /// <summary>
        /// Posts a sale made through a visitor record. The visitor's Visitor_Sales_Percent replaces
        /// the config percent, and the partnership share goes to the visitor's customer coding
        /// instead of a fixed code. Tax, dues and discount are not posted on this path. Returns -1
        /// without inserting anything when visitorID matches no visitor; otherwise returns IDCode0
        /// when it is nonzero, or the Insert result.
        /// </summary>
        public decimal InsertBellCenterServerSellFactor(AccountingDataContextDataContext DbCon,
         AccountingDataContext.AccountingDocument Documenta, Factor _Factor,
         long _CodingIDCustomer, List<VisitorKala> _LstCodingIDVisitor,
         int? ID, string _description, decimal? IDCode0, bool Return, int CurrencyID,
         decimal CurrencyPrice, int DocumentTypeID, int? visitorID)
        {
            // Same percentage divisor as in the client methods.
            const int Hendereh = 100;
            decimal result = -1;
            var Rows = new List<RowDoc>();
            List<RowDoc> RowsCridet = new List<RowDoc>();
           
            // FirstOrDefault yields null when no visitor has this id, and the method then ends
            // with -1 before anything is posted.
            var visitor = DbCon.Visitors.Where(w => w.Visitor_Id == visitorID).FirstOrDefault();
            if (visitor == null)
                return result;

            // The visitor's customer record. Its Customer_Coding is the partnership account
            // debited below, and this record must exist because its members are read without a
            // check.
            var VisitorCoding = DbCon.Customers.Where(w => w.Customer_ID == visitor.Visitor_CustomerID).FirstOrDefault();
            // The first coding whose parent is that customer coding; its Coding_Coding receives
            // the full-total debit below. No ordering is applied, so nothing here decides which
            // child is taken when there are several.
            var VisitorSubCoding = DbCon.Codings.Where(w => w.Coding_Parent == VisitorCoding.Customer_Coding).FirstOrDefault();
            // A plain int counter, shared by both lists in creation order, just as in the client
            // methods.
            int ferstforindex = 1;
            var sellCoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Sell, DbCon);

            // Goods credit equal to the unadjusted factor total, which this method never changes.
            RowsCridet.Add(new RowDoc
            {
                AccDocumentID = null,
                CodingID = sellCoding,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = _Factor.Factor_TotalAmount,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = "فروش فاکتور شماره " + _Factor.Factor_FactorNum,
                Row = ferstforindex++
            });
            
            // The customer is debited here and credited the same total in the next row, so the
            // customer coding nets to zero within this document.
            Rows.Add(new RowDoc
            {
                AccDocumentID = null,
                CodingID = _CodingIDCustomer,
                Count = null,
                DebtorAmount = _Factor.Factor_TotalAmount,
                CreditorAmount = null,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = " فاکتور شماره " + _Factor.Factor_FactorNum,
                Row = ferstforindex++
            });
            
            RowsCridet.Add(new RowDoc
            {
                AccDocumentID = null,
                CodingID = _CodingIDCustomer,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = _Factor.Factor_TotalAmount,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = " فاکتور شماره " + _Factor.Factor_FactorNum,
                Row = ferstforindex++
            });
            //یر کاربر که از طریق کارت ویزیت استفاده کرده به عنوان ویزیتور است
            //بنابراین قسمت حسابهای مربوط به تسویه  ویزیتور نیازی به درج ندارند
            //فقط در حسابهای تفصیل حساب کاربر برای او باز می شود در زیر حسابهای مشارکت
            #region rows
            //پس از ویزیتور
            {
                doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.SalesPartnerships, DbCon);
                // Debits the full total to the visitor's sub-coding. With the rent and partnership
                // pair below, the document balances. For example, a total of 1000 at 10 percent
                // gives credits of 1000 + 1000 + 100 and debits of 1000 + 1000 + 100.
                Rows.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = VisitorSubCoding.Coding_Coding,
                    Count = null,
                    DebtorAmount = _Factor.Factor_TotalAmount,
                    CreditorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = visitor.Visitor_Name + ' ' + visitor.Visitor_Family + ' ' + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            {
                //درآمد اجاره واحد
                var Rentcoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.RentUnit, DbCon);
                // Rent credit at the visitor's percent. The percent is turned into a string and
                // read back with decimal.Parse, which follows the current culture's number format.
                RowsCridet.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = Rentcoding,
                    Count = null,
                    DebtorAmount = null,
                    CreditorAmount = (_Factor.Factor_TotalAmount*decimal.Parse(visitor.Visitor_Sales_Percent.ToString()))/Hendereh,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = "اجاره واحد " + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            {
                //مدیریت فروش مشارکتی
                var Managercoding = VisitorCoding.Customer_Coding;
                // Debit of the same percentage amount to the visitor's customer coding, which
                // offsets the rent credit above.
                Rows.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = Managercoding,
                    Count = null,
                    DebtorAmount = (_Factor.Factor_TotalAmount * decimal.Parse(visitor.Visitor_Sales_Percent.ToString())) / Hendereh,
                    CreditorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = VisitorCoding.Customer_Name + ' ' + VisitorCoding.Customer_family + ' ' ?? "",
                    Row = ferstforindex++
                });
            }
            #endregion
            // Uses the same reference ids as the client sale: 2, or 31 when Return is set.
            var ReferId = (Return == false) ? 2 : 31;

            int idResult;
            // Rows, holding the debits, goes first, and RowsCridet, holding the credits, goes
            // second, the same order as the client sale.
            decimal result1 = doc.Insert(Documenta, Rows, RowsCridet, ReferId, ID, IDCode0, _Factor.Factor_FactorDate.Value, DateTime.Now,
                _description, out idResult, null,DocumentTypeID,DbCon);
            // Same rule for the return value as the client sale: a nonzero IDCode0 is returned in
            // place of the Insert result.
            result = (IDCode0 != null && IDCode0 != 0) ? Convert.ToDecimal(IDCode0) : result1;
            return result;
        }
        #region vategereftanKala
        /// <summary>
        /// Posts a client purchase, or a sale return when Return is set, as the mirror of the
        /// client sale. Goods, tax and dues become debits; discount, visitor cost and the customer
        /// become credits. With no visitors, not a return, total 1000, tax 90, dues 10 and discount
        /// 50, the debits are 1000 + 90 + 10 = 1100. The credits are 50 discount plus 1050
        /// customer, also 1100.
        /// </summary>
        public decimal InsertBellCenterClientBuyFactor(AccountingDataContextDataContext DbCon,
           AccountingDataContext.AccountingDocument Documenta, Factor _Factor,
           long _CodingIDCustomer, List<VisitorKala> _LstCodingIDVisitor,
           int? ID, string _description, decimal? IDcode0, bool Return, int CurrencyID,
           decimal CurrencyPrice, int DocumentTypeID,int? TypeOfProjectInsert=null)
        {
            const int Hendereh = 100;
            decimal result = -1;
            // Read only inside the Return branch, so a missing configuration row matters only for
            // returns.
            var config = DbCon.ConfigMosharekatis.FirstOrDefault();
            List<RowDoc> Rows = new List<RowDoc>();
            // In this method RowsCridet holds the debit rows and Rows the credit rows. The Insert
            // call below passes RowsCridet first, so in both client methods debits fill the first
            // slot.
            List<RowDoc> RowsCridet = new List<RowDoc>();
            int? ferstforindex = 1;
            #region visitor
            // Selects the same rows as the sale path, but here each nonzero visitor share is
            // debited and the VisitorCost sum is credited.
            if (_LstCodingIDVisitor.Count > 0 && _LstCodingIDVisitor.Sum(s=>s.AmountVisitor)>0)
            {
                foreach (VisitorKala itemValue in _LstCodingIDVisitor)
                {
                    if (itemValue.AmountVisitor != 0)
                    {
                        // Goes into RowsCridet even though it carries a DebtorAmount, since that
                        // list is the debit list here.
                        RowsCridet.Add(new RowDoc
                        {
                            AccDocumentID = null,
                            CodingID = itemValue.CodingIDVisitor,
                            Count = null,
                            DebtorAmount = itemValue.AmountVisitor,
                            CreditorAmount = null,
                            CurrencyID = CurrencyID,
                            Currencyfee = CurrencyPrice,
                            Description =   (Return==false )? "خريد فاکتور شماره " + _Factor.Factor_FactorNum:"برگشت از فروش شماره "+_Factor.Factor_FactorNum,
                            Row = ferstforindex++
                        });
                    }
                }
                // VisitorCost credit equal to the sum of the nonzero shares, balancing the visitor
                // debits above.
                Rows.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VisitorCost,DbCon),
                    Count = null,
                    DebtorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    CreditorAmount = _LstCodingIDVisitor.Where(c=>c.AmountVisitor!=0).Sum(c=>c.AmountVisitor),
                    Description = (Return == false) ? "خريد فاکتور شماره " + _Factor.Factor_FactorNum : "برگشت از فروش شماره " + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            #endregion
            #region Rows-Factor
            // Buy code for a purchase and ReturnSell code for a return; in both cases the
            // unadjusted total is debited.
            var Buycoding = (Return == false) ? doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Buy, DbCon) : doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.ReturnSell, DbCon);

            // Must be built before the total adjustment below, because it reads the plain
            // Factor_TotalAmount.
            RowsCridet.Add(new RowDoc
            {
                AccDocumentID = null,
                CodingID = Buycoding,
                Count = null,
                DebtorAmount = _Factor.Factor_TotalAmount,
                CreditorAmount = null,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = (Return == false) ? "خريد فاکتور شماره " + _Factor.Factor_FactorNum : "برگشت از فروش شماره " + _Factor.Factor_FactorNum,
                Row = ferstforindex++
            });
            //کالا
            //پس از ویزیتور
            #region اگر مرجوعی بود
            if (Return == true)
            {
                //درآمد اجاره واحد
                var Rentcoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.RentUnit, DbCon);
                // Runs only on returns. It reverses the sale's rent and partnership pair: rent is
                // credited and partnership debited by the same amount, total times the config
                // percent over 100. For example, 1000 at 5 percent adds 50 to each side.
                Rows.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = Rentcoding,
                    Count = null,
                    DebtorAmount = null,
                    CreditorAmount = (_Factor.Factor_TotalAmount * config.ConfigMosharekati_VisitorPercent) / Hendereh,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = "اجاره واحد " + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
                //مدیریت فروش مشارکتی
                var Managercoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.SalesPartnerships, DbCon);
                // Partnership debit matching the rent credit above, so the return still balances.
                RowsCridet.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = Managercoding,
                    Count = null,
                    DebtorAmount = (_Factor.Factor_TotalAmount * config.ConfigMosharekati_VisitorPercent) / Hendereh,
                    CreditorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = "برگشت از فروشمدیریت فروش مشارکتی " + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            #endregion
            #region مالیات بر ارزش افزوده
            // Tax is debited on this path, the opposite side from the sale, and is also added to
            // the customer credit below.
            if (_Factor.Factor_TotalTax != null && _Factor.Factor_TotalTax != 0)
            {
                //مالیات بر ارزش افزوده
                var Taxcoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VAT, DbCon);
                RowsCridet.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = Taxcoding,
                    Count = null,
                    DebtorAmount = _Factor.Factor_TotalTax,
                    CreditorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = (Return == false) ? "خريد فاکتور شماره " + _Factor.Factor_FactorNum : "برگشت از فروش شماره " + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            #endregion

            #region  برای عوارض تشخیص بده 
            // Dues are debited, and are added to the customer credit below under the same nonzero
            // test.
            if (_Factor.Factor_TotalDues != null && _Factor.Factor_TotalDues != 0)
            {
                var Duescoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.dues, DbCon);
                RowsCridet.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = Duescoding,
                    Count = null,
                    DebtorAmount = _Factor.Factor_TotalDues,
                    CreditorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = (Return == false) ? "خريد فاکتور شماره " + _Factor.Factor_FactorNum : "برگشت از فروش شماره " + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            #endregion

            #region تخفيف
            if (_Factor.Factor_TotalDiscount != null && _Factor.Factor_TotalDiscount != 0)
            {
                // Uses the DiscountBuy code; the discount is credited here and later subtracted
                // from the customer credit.
                var Discountcoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.DiscountBuy, DbCon);
                Rows.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = Discountcoding,
                    Count = null,
                    DebtorAmount = null,
                    CreditorAmount = _Factor.Factor_TotalDiscount,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = (Return == false) ? "خريد فاکتور شماره " + _Factor.Factor_FactorNum : "برگشت از فروش شماره " + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            #endregion
            #region محاسبه جمع کل فاکتور
            // Same adjustment as the sale path: tax and dues are added and the discount is
            // subtracted, and the caller's Factor is changed in place.
            decimal? total = 0;
            total = (_Factor.Factor_TotalTax == null || _Factor.Factor_TotalTax == 0)
                ? total
                : total + _Factor.Factor_TotalTax;
            total = (_Factor.Factor_TotalDues == null || _Factor.Factor_TotalDues == 0)
                ? total
                : total + _Factor.Factor_TotalDues;

            // Example: 1000 + 90 + 10 - 50 = 1050, which becomes the customer credit row below.
            _Factor.Factor_TotalAmount += total; //مبلغ کل بعلاوه مالیات و عوارض که از تخفیف کم نمی شود
            if (_Factor.Factor_TotalDiscount != null && _Factor.Factor_TotalDiscount != 0)
                _Factor.Factor_TotalAmount = _Factor.Factor_TotalAmount - _Factor.Factor_TotalDiscount;


            #endregion
            //حسابهای تفصیل
            Rows.Add(new RowDoc
            {
                AccDocumentID = null,
                CodingID = _CodingIDCustomer,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = _Factor.Factor_TotalAmount,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = (Return == false) ? "خريد فاکتور شماره " + _Factor.Factor_FactorNum : "برگشت از فروش شماره " + _Factor.Factor_FactorNum,
                Row = ferstforindex++
            });
            #endregion
            // 1 when Return is false and 32 when it is true, passed to Insert unchanged.
            var ReferID = (Return == false) ? 1 : 32;
            int idResult;
            // RowsCridet goes first and Rows second, matching the debit and credit contents of
            // each list in this method.
            decimal result1 = doc.Insert(Documenta, RowsCridet, Rows, ReferID, ID, IDcode0, _Factor.Factor_FactorDate.Value, DateTime.Now,
                _description, out idResult, null,DocumentTypeID,DbCon);
            // A nonzero IDcode0 is returned in place of the Insert result.
            result = (IDcode0 != null && IDcode0 != 0) ? Convert.ToDecimal(IDcode0) : result1;
            return result;

        }
        #endregion

        #region برگشت از فروششی
        /// <summary>
        /// Posts a visitor-based factor with the same rows as the server sale, except that the
        /// customer gets only a debit and there is no customer credit. Every row goes into Rows, so
        /// RowsCridet stays empty. The rows are a goods credit of the total, debits of the total to
        /// the customer and to the visitor sub-coding, and a rent credit with a matching
        /// visitor-coding debit at the visitor's percent.
        /// </summary>
        public decimal InsertBellCenterServerBuyFactor(AccountingDataContextDataContext DbCon,
            AccountingDataContext.AccountingDocument Documenta, Factor _Factor,
            long _CodingIDCustomer, List<VisitorKala> _LstCodingIDVisitor,
            int? ID, string _description, decimal? IDcode0, bool Return, int CurrencyID,
            decimal CurrencyPrice, int DocumentTypeID, int visitorID, int? TypeOfProjectInsert = null)
        {
            const int Hendereh = 100;
            decimal result = -1;
            List<RowDoc> Rows = new List<RowDoc>();

            List<RowDoc> RowsCridet = new List<RowDoc>();
            // Returns -1 with nothing posted when the visitor id does not match a visitor, like
            // the server sell method.
            var visitor = DbCon.Visitors.Where(w => w.Visitor_Id == visitorID).FirstOrDefault();
            if (visitor == null)
                return result;
            // Same visitor customer lookup as the server sale; this record must exist because its
            // coding and names are read directly.
            var VisitorCoding = DbCon.Customers.Where(w => w.Customer_ID == visitor.Visitor_CustomerID).FirstOrDefault();
            // The first child coding under the visitor's customer coding, with no ordering
            // applied.
            var VisitorSubCoding = DbCon.Codings.Where(w => w.Coding_Parent == VisitorCoding.Customer_Coding).FirstOrDefault();

            // Shared row counter, as in the other methods.
            int ferstforindex = 1;
            var sellCoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Sell, DbCon);

            // Debits and credits alike are appended to Rows; each RowDoc's amount fields, not the
            // list it is in, show its side.
            Rows.Add(new RowDoc
            {
                AccDocumentID = null,
                CodingID = sellCoding,
                Count = null,
                DebtorAmount = null,
                CreditorAmount = _Factor.Factor_TotalAmount,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = "فروش فاکتور شماره " + _Factor.Factor_FactorNum,
                Row = ferstforindex++
            });
            
            //پس از ویزیتور
            Rows.Add(new RowDoc
            {
                AccDocumentID = null,
                CodingID = _CodingIDCustomer,
                Count = null,
                DebtorAmount = _Factor.Factor_TotalAmount,
                CreditorAmount = null,
                CurrencyID = CurrencyID,
                Currencyfee = CurrencyPrice,
                Description = " فاکتور شماره " + _Factor.Factor_FactorNum,
                Row = ferstforindex++
            });
            //یر کاربر که از طریق کارت ویزیت استفاده کرده به عنوان ویزیتور است
            //بنابراین قسمت حسابهای مربوط به تسویه  ویزیتور نیازی به درج ندارند
            //فقط در حسابهای تفصیل حساب کاربر برای او باز می شود در زیر حسابهای مشارکت
            #region rows
            //پس از ویزیتور
            {
                doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.SalesPartnerships, DbCon);
                // Full-total debit to the visitor's sub-coding, built the same way as in the
                // server sale.
                Rows.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = VisitorSubCoding.Coding_Coding,
                    Count = null,
                    DebtorAmount = _Factor.Factor_TotalAmount,
                    CreditorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = visitor.Visitor_Name + ' ' + visitor.Visitor_Family + ' ' + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            {
                //درآمد اجاره واحد
                var Rentcoding = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.RentUnit, DbCon);
                // Rent credit at the visitor's percent, converted through its string form with
                // decimal.Parse.
                Rows.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = Rentcoding,
                    Count = null,
                    DebtorAmount = null,
                    CreditorAmount = (_Factor.Factor_TotalAmount*decimal.Parse(visitor.Visitor_Sales_Percent.ToString())) /
                                     Hendereh,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = "اجاره واحد " + _Factor.Factor_FactorNum,
                    Row = ferstforindex++
                });
            }
            {
                //حسابهای تفصیل
                //مدیریت فروش مشارکتی
                var Managercoding = VisitorCoding.Customer_Coding;
                // Debit of the same percentage amount to the visitor's customer coding.
                Rows.Add(new RowDoc
                {
                    AccDocumentID = null,
                    CodingID = Managercoding,
                    Count = null,
                    DebtorAmount = (_Factor.Factor_TotalAmount*decimal.Parse(visitor.Visitor_Sales_Percent.ToString())) /
                                   Hendereh,
                    CreditorAmount = null,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = VisitorCoding.Customer_Name + ' ' + VisitorCoding.Customer_family + ' ' ?? "",
                    Row = ferstforindex++
                });
            }
            #endregion
            // Takes the sale values, 2 or 31, not the 1 or 32 used by the client buy method.
            var ReferID = (Return == false) ? 2 : 31;
            int idResult;
            // The empty RowsCridet fills the first list slot, and Rows, holding every row, fills
            // the second.
            decimal result1 = doc.Insert(Documenta, RowsCridet, Rows, ReferID, ID, IDcode0, _Factor.Factor_FactorDate.Value, DateTime.Now,
                _description, out idResult, null,DocumentTypeID, DbCon);
            // A nonzero IDcode0 is returned in place of the Insert result.
            result = (IDcode0 != null && IDcode0 != 0) ? Convert.ToDecimal(IDcode0) : result1;
            return result;
        }
        #endregion

        /// <summary>
        /// Lists factors newer than factorID that have reference id 2 or 32 and are not flagged
        /// recycled, one FactorObject each. Every object is stamped with the given VisitorID and
        /// productIdFix. Any exception is passed to ClassExceptions.exeption, and the list built so
        /// far is returned, so the caller may get a partial or empty list instead of an error.
        /// </summary>
        public List<FactorObject> BellCenterServerFactor(int factorID,int VisitorID,int productIdFix)
        {
            List<FactorObject> list = new List<FactorObject>();
            FactorObject factor;
            try
            {
                // Opens its own context rather than taking one as a parameter like the insert
                // methods do; the using block disposes it at the end.
                using (AccountingDataContextDataContext db =
                    new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Only IDs greater than factorID are returned, so passing the highest ID
                    // already seen gives only later factors. No ordering is applied. ToList runs
                    // the query before the loop, so each customer lookup is a separate query.
                    List<Factor> entities = db.Factors.Where(w =>
                            w.Factor_ID > factorID
                            &&
                            (w.Factor_ReferID == 2|| w.Factor_ReferID==32  ) &&
                            (w.Factor_Recycle == null || w.Factor_Recycle == false))
                        .ToList();

                    foreach (var item in entities)
                    {

                        // Provides the mobile number and names. A missing customer throws on the
                        // field reads, and the catch then returns the factors collected before it.
                        var customer = db.Customers.Where(w => w.Customer_ID == item.Factor_CustomerID).FirstOrDefault();
                        // The date is sent as its Ticks count in text. Amounts use the N0 format:
                        // whole numbers with group separators in the current culture, so 1234567
                        // becomes 1,234,567 in an English culture. Fee, detail total and factor
                        // total all carry the same factor total, and
                        // FactorDetail_ReferFactoDetailID is always 41.
                        factor = new FactorObject()
                        {
                            Factor_CustomerID = item.Factor_CustomerID,
                            Factor_FactorDate = item.Factor_FactorDate.Value.Ticks.ToString(),
                            FactorNumber = (item.Factor_FactorNum??0).ToString("N0"),
                            Factor_VisitorID = VisitorID,
                            Factor_ID = item.Factor_ID,
                            Factor_TotalAmount = (item.Factor_TotalAmount ?? 0).ToString("N0"),
                            Factor_ReferID = item.Factor_ReferID,
                            FactorDetail_Fee = (item.Factor_TotalAmount ?? 0).ToString("N0"),
                            FactorDetail_ProductID = productIdFix,
                            FactorDetail_ReferFactoDetailID = 41,
                            FactorDetail_TotalAmount = (item.Factor_TotalAmount ?? 0).ToString("N0"),
                            MobileNumber = customer.Customer_Mobile,
                            customerName = customer.Customer_Name,
                            customerFamily = customer.Customer_family
                        };
                        
                        
                        list.Add(factor);
                    }
                }
            }
            catch(Exception ex)
            {
                // Logs the failure with an empty second argument. The loop stops at the factor
                // that failed, and later factors are not read.
                ClassExceptions.exeption(ex, "");
            }
           


            // Returns the list in every case: complete after a normal run, or holding only the
            // factors mapped before an exception.
            return list;
        }
    }
}
