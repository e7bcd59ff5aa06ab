/*
 * Computes inventory cost, stock value, sales and profit figures, either by summing debit minus
 * credit over accounting detail rows or by reading stored-procedure results through
 * SharedClassStatic.asan_dbAsan7_Shared. ClacTarazFromDocument is the only method that queries the
 * DataContext passed to it; the others go through the shared context. AvgProductAllProfit and
 * AvgCalcProductBahaeTamamShodeh combine one stored-procedure row with the closing stock value
 * from AvgProductTotalAmount. AvgProductAllSepret builds a per-product report from one result set
 * grouped by product. Most methods catch exceptions, pass them to ClassExceptions.exeption and
 * return whatever was computed, while AvgProductTotalAmount and SingleProductAvgFee rethrow.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Dynamic;
using AccountingDataContext;
using DevExpress.Xpf.Grid;


namespace SharedDLL.fld_ControlClass.Product
{
    /// <summary>
    /// Has no fields, so the new ProductAveragePrice() instances created inside its own methods
    /// behave the same as the caller's instance.
    /// </summary>
    public class ProductAveragePrice
    {



        /// <summary>
        /// Builds a six-value balance from document detail rows in db, filtered only by Coding and
        /// by the document's recycle flag; _TypeAVG_Or_FIFO decides whether FIFOAmount and the buy
        /// balance enter the result.
        /// </summary>
        public Tuple<decimal, decimal, decimal, decimal, decimal, decimal> ClacTarazFromDocument(DateTime? _dateTimeCalc,
            int? _productID, int? _TypeAVG_Or_FIFO,decimal FIFOAmount,AccountingDataContextDataContext db)
        {
            decimal AmountAsnadeAvali = 0;
            decimal AmountAsnadeDaem = 0;
            decimal AmountAsnadeRemainProductFIFO = 0;
            decimal AmountRemainAsnadFal = 0;
            decimal AmadheForosh = 0;
            decimal MojodiAkhar = 0;

            try
            {
                // Each total below is a separate database query over non-recycled documents
                // (Recycle null or false) for one Coding value, summing debtor minus creditor with
                // null amounts counted as 0; Coding 1 here, then 14, 9, 0, 16 and 8.
                decimal TotalBuyCount = db.AccountingDocDetails.Where(

                        w =>
                            (w.AccountingDocument.AccountingDocument_Recycle== null ||
                             w.AccountingDocument.AccountingDocument_Recycle == false)
                            && w.AccountingDocDetail_Coding == 1)
                    .Sum(
                        p =>
                            ((p.AccountingDocDetail_DebtorAmount) ?? new decimal(0)) -
                            ((p.AccountingDocDetail_CreditorAmount) ?? new decimal(0)));

                decimal TotalBuyCountCounter = db.AccountingDocDetails.Where(

                    w =>
                        (w.AccountingDocument.AccountingDocument_Recycle == null ||
                         w.AccountingDocument.AccountingDocument_Recycle == false)
                        && w.AccountingDocDetail_Coding == 14)
                    .Sum(
                        p =>
                            ((p.AccountingDocDetail_DebtorAmount) ?? new decimal(0)) -
                            ((p.AccountingDocDetail_CreditorAmount) ?? new decimal(0)));

                decimal TotalReturnCount = db.AccountingDocDetails.Where(

                    w =>
                        (w.AccountingDocument.AccountingDocument_Recycle == null ||
                         w.AccountingDocument.AccountingDocument_Recycle == false)
                        && w.AccountingDocDetail_Coding == 9)
                    .Sum(
                        p =>
                            ((p.AccountingDocDetail_DebtorAmount) ?? new decimal(0)) -
                            ((p.AccountingDocDetail_CreditorAmount) ?? new decimal(0)));

                decimal TotalProudcAmount = db.AccountingDocDetails.Where(

                    w =>
                        (w.AccountingDocument.AccountingDocument_Recycle == null ||
                         w.AccountingDocument.AccountingDocument_Recycle == false)
                        && w.AccountingDocDetail_Coding == 0)
                    .Sum(
                        p =>
                            ((p.AccountingDocDetail_DebtorAmount) ?? new decimal(0)) -
                            ((p.AccountingDocDetail_CreditorAmount) ?? new decimal(0)));

                decimal TotalProudcAmountConvert = db.AccountingDocDetails.Where(

                    w =>
                        (w.AccountingDocument.AccountingDocument_Recycle == null ||
                         w.AccountingDocument.AccountingDocument_Recycle == false)
                        && w.AccountingDocDetail_Coding == 16)
                    .Sum(
                        p =>
                            ((p.AccountingDocDetail_DebtorAmount) ?? new decimal(0)) -
                            ((p.AccountingDocDetail_CreditorAmount) ?? new decimal(0)));

                decimal TotalForoshAmount = db.AccountingDocDetails.Where(

                    w =>
                        (w.AccountingDocument.AccountingDocument_Recycle == null ||
                         w.AccountingDocument.AccountingDocument_Recycle == false)
                        && w.AccountingDocDetail_Coding == 8)
                    .Sum(
                        p =>
                            ((p.AccountingDocDetail_DebtorAmount) ?? new decimal(0)) -
                            ((p.AccountingDocDetail_CreditorAmount) ?? new decimal(0)));



                // Net product balance: Coding 0 minus Coding 16 minus Coding 8, for example 900 -
                // 50 - 150 = 700.
                decimal TotalProductsRemain = TotalProudcAmount - TotalProudcAmountConvert - TotalForoshAmount;

                // Net buy balance: Coding 1 minus Coding 14 minus Coding 9, for example 1200 - 100
                // - 100 = 1000.
                decimal TotalBuyRemain = TotalBuyCount - TotalBuyCountCounter - TotalReturnCount;


                // Coding is turned to text and matched on its first digit, so Codings such as 6,
                // 60 and 612 all fall into this sum.
                AmountRemainAsnadFal = db.AccountingDocDetails.Where(

                    w =>
                        (w.AccountingDocument.AccountingDocument_Recycle == null ||
                         w.AccountingDocument.AccountingDocument_Recycle == false)
                        && w.AccountingDocDetail_Coding.ToString().StartsWith("6") &&
                        !(w.AccountingDocDetail_Coding == 9)).Sum(

                            p =>
                                ((p.AccountingDocDetail_DebtorAmount) ?? new decimal(0)) -
                                ((p.AccountingDocDetail_CreditorAmount) ?? new decimal(0)));

                // Same pattern for every Coding whose text starts with "8".
                AmadheForosh = db.AccountingDocDetails.Where(

                    w =>
                        (w.AccountingDocument.AccountingDocument_Recycle == null ||
                         w.AccountingDocument.AccountingDocument_Recycle == false)
                        && w.AccountingDocDetail_Coding.ToString().StartsWith("8") &&
                        !(w.AccountingDocDetail_Coding == 14)).Sum(
                            p =>
                                ((p.AccountingDocDetail_DebtorAmount) ?? new decimal(0)) -
                                ((p.AccountingDocDetail_CreditorAmount) ?? new decimal(0)));

                // Only the FIFO branch sets values; for any other method AmountAsnadeAvali and
                // AmountAsnadeRemainProductFIFO stay 0.
                if (_TypeAVG_Or_FIFO == (int)InventoryComputationMethodEnum.Circulationaverage)
                {

                }
                else if (_TypeAVG_Or_FIFO == (int)InventoryComputationMethodEnum.FIFO)
                {


                    AmountAsnadeRemainProductFIFO = TotalBuyRemain;
                    AmountAsnadeAvali = FIFOAmount;



                }
                // With the sample totals above and FIFOAmount 100 in FIFO mode, TotalSaleRemain =
                // 700 - 100 = 600 and MojodiAkhar = 1000 - 600 = 400; in average mode
                // AmountAsnadeAvali is 0, giving 1000 - 700 = 300.
                decimal TotalSaleRemain = TotalProductsRemain - AmountAsnadeAvali;
                MojodiAkhar = TotalBuyRemain - TotalSaleRemain;
            }
            catch (Exception exp)
            {
                // After logging, execution continues to build the tuple, so values assigned before
                // the failing query are returned and the rest stay 0.
                ClassExceptions.exeption(exp, "");
            }

            // Item order is AmountAsnadeAvali, AmountAsnadeDaem, AmountAsnadeRemainProductFIFO,
            // AmountRemainAsnadFal, AmadheForosh, MojodiAkhar; AmountAsnadeDaem is never
            // reassigned, so Item2 is 0.
            Tuple<decimal, decimal, decimal, decimal, decimal, decimal> returnTypeQuery =
                  new Tuple<decimal, decimal, decimal, decimal, decimal, decimal>(AmountAsnadeAvali, AmountAsnadeDaem,
                    AmountAsnadeRemainProductFIFO, AmountRemainAsnadFal, AmadheForosh, MojodiAkhar);

            return returnTypeQuery;
        }


        /// <summary>
        /// Returns three figures: AmountDarAmdAhali, AmountDarAmdDaemi (net buys less discount
        /// minus closing stock value) and AmountDarhaleForosh (net real sales), all read from the
        /// shared context.
        /// </summary>
        public Tuple<decimal, decimal, decimal> AvgProductAllProfit(DateTime? _dateTimeCalc,
            int? _productID, AccountingDataContextDataContext db)
        {

            decimal AmountDarAmdAhali = 0;
            decimal AmountDarAmdDaemi = 0;
            decimal AmountDarhaleForosh = 0;
            decimal SumBuyTaftalBaForosh = 0;
            decimal TotalAmountRemainCon = 0;

            try
            {

                // Remaining stock value up to _dateTimeCalc; a null date uses the far-future date
                // inside AvgProductTotalAmount, so every document is included.
                TotalAmountRemainCon = new ProductAveragePrice().AvgProductTotalAmount(_dateTimeCalc);

                // A null date becomes DateTime.Now here, while the stock value above used a date
                // one hundred years ahead, so the two figures can cover different ranges.
                var varAvgProductProfitBahaeeTamamShode = _dateTimeCalc ?? DateTime.Now;


                // Passes null as the document type and uses only the first row of the stored
                // procedure's result.
                var avgProductProfitBahaeeTamamShode =
                    SharedClassStatic.asan_dbAsan7_Shared
                        .sp_AvgTotalSaleAmountAndBahaeeTamamShodeh(varAvgProductProfitBahaeeTamamShode, null)
                        .FirstOrDefault();

                // Math.Abs makes the discount reduce the buy total whatever sign the procedure
                // gives it.
                SumBuyTaftalBaForosh = Math.Abs(avgProductProfitBahaeeTamamShode.SumBuyDiscount ?? 0);

                if (avgProductProfitBahaeeTamamShode != null)
                {

                    // Net buys for the period: real buys minus real buy returns minus the
                    // discount.
                    var paianDoreh =
                        (avgProductProfitBahaeeTamamShode.SumBuyReal ?? 0) -
                         (avgProductProfitBahaeeTamamShode.SumBuyReturnReal ?? 0) - SumBuyTaftalBaForosh;

                    // AmountDarAmdAhali is never reassigned and stays 0, so for net buys 5000 and
                    // closing stock 1200 this gives 0 + 5000 - 1200 = 3800.
                    AmountDarAmdDaemi = AmountDarAmdAhali + paianDoreh - TotalAmountRemainCon;
                    // Net real sales, converted to decimal through its text form; Parse and
                    // ToString both use the current culture, so the value survives the round trip.
                    AmountDarhaleForosh = Decimal.Parse(((avgProductProfitBahaeeTamamShode.SumSaleReal ?? 0) -
                                                         (avgProductProfitBahaeeTamamShode.SumSaleReturnReal ??
                                                          0)).ToString());

                }

            }
            catch (Exception exp)
            {
                // A failure leaves the figures not yet computed at 0, and the tuple is still
                // returned.
                ClassExceptions.exeption(exp, "");
            }

          Tuple<decimal, decimal, decimal> returnTypeQuery =
                  new Tuple<decimal, decimal, decimal>(AmountDarAmdAhali, AmountDarAmdDaemi,
                    AmountDarhaleForosh);

            return returnTypeQuery;

        }


        /// <summary>
        /// Computes period totals as differences between two cumulative stored-procedure rows, one
        /// up to _TodateTimeCalc and one up to _FromDate, filtered by _documentType; _USID and
        /// _TypeForm take no part in the result.
        /// </summary>
        public Tuple<decimal, decimal, decimal, decimal, decimal, decimal, decimal> AvgCalcProductBahaeTamamShodeh(int?
            _USID, int _TypeForm, DateTime? _FromDate, DateTime? _TodateTimeCalc, int? _documentType)
        {

            decimal ReturnBuyAmount = 0;
            decimal Forosh_ForToDate = 0;
            decimal Khrid_ForToDate = 0;
            decimal ReturnBuyAmount_ForToDate = 0;
            decimal MojodiPayanDorehAmount_ForToDate = 0;
            decimal Forosh_ForToDate_ForBBT = 0;
            decimal Khrid_ForToDate_ForBBT = 0;
            decimal ReturnBuyAmount_ForToDate_ForBBT = 0;
            decimal ReturnSellAmount_ForToDate_ForBBT = 0;
            decimal AmadAmount = 0;
            decimal SumTaftalForosh = 0;
            decimal SumTaftalForosh_ForToDate = 0;

            decimal SumBuyTaftalForosh_ForToDate = 0;
            decimal SumBuyTaftalForosh_FromDate = 0;

            try
            {
                // A null end date becomes DateTime.MaxValue, which includes every document.
                var varTodate = _TodateTimeCalc ?? DateTime.MaxValue;

                var AsnadAsnaf =
                    SharedClassStatic.asan_dbAsan7_Shared.sp_AvgTotalSaleAmountAndBahaeeTamamShodeh(varTodate,
                        _documentType).FirstOrDefault();

                // The closing stock value is taken only at the end date and is not reduced by any
                // from-date value.
                MojodiPayanDorehAmount_ForToDate = new ProductAveragePrice().AvgProductTotalAmount(varTodate,
                    _documentType);

                if (AsnadAsnaf != null)
                {
                    // Cumulative net sales on the average basis (sumsaleAvg minus sumreturnAvg) up
                    // to the end date.
                    Forosh_ForToDate = Decimal.Parse(((AsnadAsnaf.sumsaleAvg ?? 0) -
                                                      (AsnadAsnaf.sumreturnAvg ?? 0)).ToString());

                   // Despite the name, this holds real sales minus real sale returns.
                   ReturnBuyAmount_ForToDate = Decimal.Parse(((AsnadAsnaf.SumSaleReal ?? 0) - (AsnadAsnaf.SumSaleReturnReal ?? 0)).ToString());

                    Khrid_ForToDate = Decimal.Parse(
                        (AsnadAsnaf.SumBuyReal ?? 0).ToString());

                    ReturnBuyAmount = Decimal.Parse(
                        (AsnadAsnaf.SumBuyReturnReal ?? 0).ToString());

                    SumTaftalForosh_ForToDate = Decimal.Parse(
                        ((AsnadAsnaf.SumBuyReal ?? 0) - (AsnadAsnaf.SumBuyReturnReal ?? 0)).ToString()) - Forosh_ForToDate;

                    // Cumulative buy discount up to the end date, without Math.Abs, unlike
                    // AvgProductAllProfit.
                    SumBuyTaftalForosh_ForToDate = AsnadAsnaf.SumBuyDiscount ?? 0;
                }


                // Without _FromDate the *_ForBBT and from-date values stay 0, so every difference
                // in the result is the cumulative total up to the end date.
                if (_FromDate != null)
                {
                    // _FromDate is non-null inside this block, so varfromDate is always its value.
                    var varfromDate = _FromDate ?? DateTime.Now.AddYears(100);

                    var AsnadAsnaf_ForBbt =
                        SharedClassStatic.asan_dbAsan7_Shared.sp_AvgTotalSaleAmountAndBahaeeTamamShodeh(varfromDate,
                            _documentType).FirstOrDefault();

                    if (AsnadAsnaf_ForBbt != null)
                    {
                        Forosh_ForToDate_ForBBT = Decimal.Parse(((AsnadAsnaf_ForBbt.sumsaleAvg ?? 0) -
                                                                  (AsnadAsnaf_ForBbt.sumreturnAvg ?? 0)).ToString());

                        ReturnBuyAmount_ForToDate_ForBBT = Decimal.Parse(
                            ((AsnadAsnaf_ForBbt.SumSaleReal ?? 0) -
                             (AsnadAsnaf_ForBbt.SumSaleReturnReal ?? 0)).ToString());

                        Khrid_ForToDate_ForBBT =
                           Decimal.Parse((AsnadAsnaf_ForBbt.SumBuyReal ?? 0).ToString());

                        ReturnSellAmount_ForToDate_ForBBT =
                            Decimal.Parse((AsnadAsnaf_ForBbt.SumBuyReturnReal ?? 0).ToString());

                        SumTaftalForosh = Decimal.Parse(
                            ((AsnadAsnaf_ForBbt.SumBuyReal ?? 0) -
                             (AsnadAsnaf_ForBbt.SumBuyReturnReal ?? 0)).ToString()) - Forosh_ForToDate_ForBBT;

                        SumBuyTaftalForosh_FromDate = AsnadAsnaf_ForBbt.SumBuyDiscount ?? 0;
                    }

                }
            }

            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
           // Tuple: AmadAmount (never reassigned, so 0), net average sales, net real sales, buys,
           // buy returns, closing stock value, buy discount; each but the first and sixth is end
           // total minus from-date total, for example buys 500 to the end date and 200 to the
           // from-date give 300.
           Tuple<decimal, decimal, decimal, decimal, decimal, decimal, decimal> returnTypeQuery =
                  new Tuple<decimal, decimal, decimal, decimal, decimal, decimal, decimal>(AmadAmount,
                      Forosh_ForToDate - Forosh_ForToDate_ForBBT, ReturnBuyAmount_ForToDate - ReturnBuyAmount_ForToDate_ForBBT,
                      Khrid_ForToDate - Khrid_ForToDate_ForBBT,ReturnBuyAmount - ReturnSellAmount_ForToDate_ForBBT,
                      MojodiPayanDorehAmount_ForToDate, SumBuyTaftalForosh_ForToDate - SumBuyTaftalForosh_FromDate);

            return returnTypeQuery ;

        }

       
        /// <summary>
        /// Reads the total remaining stock value up to _Todate from one of two stored procedures,
        /// depending on whether a document type is given.
        /// </summary>
        public decimal AvgProductTotalAmount(DateTime? _Todate, int? _DocumentType = null)
        {
            decimal TotalAmount = 0;
            try
            {
                // A null date becomes one hundred years from now, so all recorded documents are
                // counted.
                _Todate = _Todate ?? DateTime.Now.AddYears(100);
                double? CheckNull = 0;
                //اگز نوع سند نداشتیم
                if (_DocumentType == null)
                {
                    // Only the first result row is read; if the procedure returns no row,
                    // dereferencing it throws, and the catch below passes that to the caller.
                    CheckNull = SharedClassStatic.asan_dbAsan7_Shared.sp_TotalProductRemainAmountAVG(_Todate)
                        .FirstOrDefault().TotalAmount;
                }
                else
                {
                    CheckNull = SharedClassStatic.asan_dbAsan7_Shared
                        .sp_TotalProductRemainAmountAVG_withDocumentType(_Todate, _DocumentType).FirstOrDefault()
                        .TotalAmount;
                }
                // The procedure returns a nullable double; null becomes 0, otherwise it is cast to
                // decimal.
                TotalAmount = CheckNull != null ? (decimal)CheckNull.Value : 0;
            }
            catch (Exception ex)
            {
                throw;
            }
            return TotalAmount;
        }

        /// <summary>
        /// Returns the average fee of one product up to _Todate from sp_SingleProductAvgFee; an
        /// empty result gives 0, and any exception, including a null AvgFee on a returned row,
        /// reaches the caller.
        /// </summary>
        public decimal SingleProductAvgFee(DateTime? _Todate,int _productId)
        {
            decimal TotalAmount = 0;
            try
            {
                //Todate ,ProductId
                var SingleProduct =
                    SharedClassStatic.asan_dbAsan7_Shared.sp_SingleProductAvgFee(_Todate,_productId)
                        .FirstOrDefault();
                TotalAmount = SingleProduct != null ? (decimal)SingleProduct.AvgFee.Value : 0;

            }
            catch (Exception ex)
            {
                throw;
            }
            return TotalAmount;
        }

        /// <summary>
        /// کاردکس محصولات کل
        /// Fromdate تا Todate
        /// </summary>
        /// <param name="_FirstdateTimeCalc"> از</param>
        /// <param name="_LastdateTimeCalc">تا</param>
        /// <returns>csProductAllItemReport</returns>
        public List<csProductAllItemReport> AvgProductAllSepret(DateTime? _FirstdateTimeCalc,
            DateTime? _LastdateTimeCalc, DateTime _lastClacDatePlus100year)
        {
            // Used as the divisor whenever a count is 0, so each fee then equals its amount
            // instead of dividing by zero.
            int devident = 1;
            var myList = new List<csProductAllItemReport>();
            try
            {

                // One stored-procedure call returns rows for all products, tagged by ReferID for
                // each kind of operation, over the given date range.
                var emdadAVGsepret = SharedClassStatic.asan_dbAsan7_Shared
                    .sp_AvgProductAllOpertaionSeparate(_FirstdateTimeCalc,
                        _LastdateTimeCalc, _lastClacDatePlus100year).ToList();
                int row = 0;
       
                // Grouping by ProductID gives one report row per product; row numbers start at 1
                // in group order.
                var gEmdadList = emdadAVGsepret.GroupBy(p => p.ProductID).ToList();
                foreach (var item in gEmdadList )
                {
                  
                    var itemEmdad= new csProductAllItemReport();

                   

                    itemEmdad.row = ++row;
                    itemEmdad.Product_Name = item.FirstOrDefault().Product_name;
                    itemEmdad.Product_Code = item.FirstOrDefault().Product_Code;
                    itemEmdad.ProductID = item.Key;

                    decimal SumCount = 0;
                    decimal SumAmount = 0;

                    // The ReferID 101 row is kept aside and later supplies the closing stock
                    // figures.
                    var avalDoreh = item.FirstOrDefault(w => w.ReferID == 101);

                    foreach (var p in item)
                    {

                        // ReferID 0 is the opening balance; it also starts the running count and
                        // amount of goods available.
                        if (p.ReferID == 0)
                        {
                           
                            itemEmdad.AvalDorehAmount = Decimal.Parse(p.totalAmount.ToString());
                            itemEmdad.AvalDorehCount = Decimal.Parse(p.SumCount.ToString());
                            SumCount += Decimal.Parse(p.SumCount.ToString());
                            SumAmount += Decimal.Parse(p.totalAmount.ToString());
                            itemEmdad.AvalDorehFee =
                                itemEmdad.AvalDorehAmount / (itemEmdad.AvalDorehCount == 0 ? devident : itemEmdad.AvalDorehCount);
                            
                        }
                        else if (p.ReferID == 1 || p.ReferID == 51) //Khrid // FirstBalance
                        {
                          
                            // ReferID 1 and 51 are buys; these fields are assigned from this row,
                            // while SumCount and SumAmount accumulate.
                            itemEmdad.KHaridDorehAmount = Decimal.Parse(p.totalAmount.ToString());
                            itemEmdad.KHaridDorehCount = Decimal.Parse(p.SumCount.ToString());
                            SumCount += Decimal.Parse(p.SumCount.ToString());
                            SumAmount += Decimal.Parse(p.totalAmount.ToString());
                            itemEmdad.KHaridDorehFee =
                                itemEmdad.KHaridDorehAmount /
                                (itemEmdad.KHaridDorehCount == 0 ? devident : itemEmdad.KHaridDorehCount);
                        }
                        else if (p.ReferID == 2 || p.ReferID == 40) //sale
                        {
                           
                            // ReferID 2 and 40 are sales; they do not add to SumCount or
                            // SumAmount, which track goods available rather than goods sold.
                            itemEmdad.ForoshAmount = Decimal.Parse(p.totalAmount.ToString());
                            itemEmdad.ForoshCount = Decimal.Parse(p.SumCount.ToString());

                            itemEmdad.ForoshFee =
                                itemEmdad.ForoshAmount / (itemEmdad.ForoshCount == 0 ? devident : itemEmdad.ForoshCount);

                            // These cost-of-sale values are provisional and are replaced after the
                            // loop by figures derived from goods available.
                            itemEmdad.BahaTamamShodehForoshAmount = Decimal.Parse(p.bahaTamamShodeh.ToString());
                            itemEmdad.BahaTamamShodehForoshCount = Decimal.Parse(p.SumCount.ToString());

                            itemEmdad.BahaTamamShodehForoshFee =
                                itemEmdad.BahaTamamShodehForoshAmount /
                                (itemEmdad.BahaTamamShodehForoshCount == 0
                                    ? devident
                                    : itemEmdad.BahaTamamShodehForoshCount);

                        }
                        else if (p.ReferID == 31) //returnBuy
                        {
                        
                            itemEmdad.ReturnBuyAmount = Decimal.Parse(p.totalAmount.ToString());
                            itemEmdad.ReturnBuyCount = Decimal.Parse(p.SumCount.ToString());
                            itemEmdad.ReturnBuyFee =
                                itemEmdad.ReturnBuyAmount / (itemEmdad.ReturnBuyCount == 0 ? devident : itemEmdad.ReturnBuyCount);

                            // The subtraction works on whatever the buy branch has stored so far,
                            // so the buy row must come before this one for the buy figures to be
                            // net of returns.
                            itemEmdad.KHaridDorehAmount = itemEmdad.KHaridDorehAmount - itemEmdad.ReturnBuyAmount;
                            itemEmdad.KHaridDorehCount = itemEmdad.KHaridDorehCount - itemEmdad.ReturnBuyCount;
                            itemEmdad.KHaridDorehFee = itemEmdad.KHaridDorehAmount /
                                                       (itemEmdad.KHaridDorehCount == 0 ? devident : itemEmdad.KHaridDorehCount);

                            // Buy returns lower the goods available; for opening 1000 plus buys
                            // 600 minus returns 120, SumAmount ends at 1480.
                            SumCount -= (itemEmdad.ReturnBuyCount ?? 0);
                            SumAmount -= (itemEmdad.ReturnBuyAmount ?? 0);

                        }
                        else if (p.ReferID == 32) //ReturnSell
                        {
                           
                            // ReferID 32 is a sale return: net sales are reduced here, and the
                            // sale branch must have run first for the result to be net.
                            itemEmdad.ReturnSellAmount = Decimal.Parse(p.totalAmount.ToString());
                            itemEmdad.ReturnSellCount = Decimal.Parse(p.SumCount.ToString());
                            itemEmdad.ReturnSellyFee =
                                itemEmdad.ReturnSellAmount /
                                (itemEmdad.ReturnSellCount == 0 ? devident : itemEmdad.ReturnSellCount);
                            itemEmdad.ForoshAmount = itemEmdad.ForoshAmount - itemEmdad.ReturnSellAmount;
                            itemEmdad.ForoshCount = itemEmdad.ForoshCount - itemEmdad.ReturnSellCount;
                            itemEmdad.ForoshFee = itemEmdad.ForoshAmount /
                                                  (itemEmdad.ForoshCount == 0 ? devident : itemEmdad.ForoshCount);


                            // Only the cost-of-sale count is reduced; its amount is recomputed
                            // after the loop.
                            itemEmdad.BahaTamamShodehForoshCount = itemEmdad.BahaTamamShodehForoshCount -
                                                              Decimal.Parse(p.SumCount.ToString());
                        }
                    }



                    // Without a ReferID 101 row the closing stock fields keep the values
                    // csProductAllItemReport starts with.
                    if (avalDoreh != null)
                    {
                        itemEmdad.MojodiPayanDorehAmount = avalDoreh.bahaTamamShodeh.Value;
                        itemEmdad.MojodiPayanDorehCount = avalDoreh.SumCount.Value;
                        itemEmdad.MojodiPayanDorehFee = avalDoreh.AvgFee;
                    }

                  
                   // Goods available: opening plus buys minus buy returns, for count and amount.
                   itemEmdad.AmadheMasrafAmount = SumAmount;
                   itemEmdad.AmadheMasrafCount = SumCount;

                   

                    // Average unit cost of goods available, for example 1480 / 14 ≈ 105.71.
                    itemEmdad.AmadheMasrafFee = itemEmdad.AmadheMasrafAmount /
                                                (itemEmdad.AmadheMasrafCount == 0 ? devident : itemEmdad.AmadheMasrafCount);

                    // The cost-of-sale fee is replaced by the average cost of goods available.
                    itemEmdad.BahaTamamShodehForoshFee = itemEmdad.AmadheMasrafFee; 

                    // Cost of goods sold = goods available minus closing stock value, for example
                    // 1480 - 500 = 980.
                    itemEmdad.BahaTamamShodehForoshAmount = itemEmdad.AmadheMasrafAmount -
                                                           itemEmdad.MojodiPayanDorehAmount;
                    // Profit = net sales minus cost of goods sold, for example 1200 - 980 = 220,
                    // and the profit fee divides that by the net sale count.
                    itemEmdad.ProfitAmount = itemEmdad.ForoshAmount - itemEmdad.BahaTamamShodehForoshAmount;


                    itemEmdad.ProfitCount = itemEmdad.ForoshCount;
                    itemEmdad.ProfitFee = itemEmdad.ProfitAmount / (itemEmdad.ForoshCount == 0 ? devident : itemEmdad.ForoshCount);
                    
                   // A product is added only after all its fields are set, so an exception leaves
                   // it out of the list.
                   myList.Add(itemEmdad);


                }
            }
            catch (Exception ex)
            {
                // The products finished before the failure are still returned.
                ClassExceptions.exeption(ex, "");
            }
            return myList;
        }


    }
}
