using System;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;

namespace DataBase.fld_Report
{
    public partial class AVGProduct
    {
        /// <summary>
        /// Product balance for the report ucBalanceProduct over [start, end] (a null bound is open):
        /// counts and amounts of purchases (refer 1), sales (2 and the instalment sale 40), sales
        /// returns (32) and purchase returns (31) on non-recycled invoices dated in the period, and
        /// of production (lines of production documents that bring the product into stock) and
        /// consumption (lines that take it out). Invoice amounts are priced as CalcFunc1 prices a
        /// line. The opening stock is every movement before start (the import/export refers and
        /// production in/out), valued at the average cost just before start; the closing stock adds
        /// every movement of the period, valued at the average cost at end. The screen works out
        /// the fees, the profit and the two totals itself.
        /// </summary>
        public SharedDLL.fld_ControlClass.fld_TarazClass.csProduct_Balance Get_Balance_Product(int productID, DateTime? start, DateTime? end)
        {
            SharedDLL.fld_ControlClass.fld_TarazClass.csProduct_Balance result = new SharedDLL.fld_ControlClass.fld_TarazClass.csProduct_Balance() { ProductID = productID };
            try
            {
                bool calcTaxDues = CheckOptionCalcTaxDues();
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    result.ProductName = db.Products.Where(w => w.Product_ID == productID).Select(s => s.Product_Name).FirstOrDefault();

                    var lines = (from d in db.FactorDetails
                                 join f in db.Factors on d.FactorDetail_FactorID equals f.Factor_ID
                                 where d.FactorDetail_ProductID == productID && (f.Factor_Recycle == false || f.Factor_Recycle == null)
                                       && (end == null || f.Factor_FactorDate <= end)
                                 select new { refer = f.Factor_ReferID ?? 0, date = f.Factor_FactorDate, d }).ToList()
                        .Select(s => new
                        {
                            s.refer,
                            before = start != null && s.date < start,
                            count = s.d.FactorDetail_Count ?? 0,
                            price = LinePrice(s.d, calcTaxDues)
                        }).ToList();

                    var produce = (from d in db.ProduceDocDetails
                                   join h in db.ProduceDocHeaders on d.ProduceDocDetail_DocHeaderId equals h.ProduceDocHeader_ID
                                   where d.ProduceDocDetail_ProductOrCustomerID == productID
                                         && (d.ProduceDocDetail_TypeContent == null || d.ProduceDocDetail_TypeContent != (int)ProduceDocDetailType.Producer)
                                         && (h.ProduceDocHeader_Recycle == false || h.ProduceDocHeader_Recycle == null)
                                         && (d.ProduceDocDetail_Recycle == false || d.ProduceDocDetail_Recycle == null)
                                         && (end == null || h.ProduceDocHeader_Date <= end)
                                   select new { date = h.ProduceDocHeader_Date, d.ProduceDocDetail_TypeBedBes, qty = d.ProduceDocDetail_QTY ?? 0, amount = d.ProduceDocDetail_Amount ?? 0 }).ToList()
                        .Select(s => new
                        {
                            before = start != null && s.date < start,
                            into = s.ProduceDocDetail_TypeBedBes == (int)GeneralEnumType.ProducBed,
                            s.qty,
                            s.amount
                        }).ToList();

                    // Opening stock: every movement dated before start.
                    result.FirstCount = lines.Where(w => w.before && import.Contains(w.refer)).Sum(s => s.count)
                                        - lines.Where(w => w.before && export.Contains(w.refer)).Sum(s => s.count)
                                        + produce.Where(w => w.before && w.into).Sum(s => s.qty)
                                        - produce.Where(w => w.before && !w.into).Sum(s => s.qty);
                    if (start != null && result.FirstCount != 0)
                        result.FirstPrice = result.FirstCount * Get_AVG_Product_at_Specifiec_Date(productID, start.Value.AddTicks(-1));

                    var period = lines.Where(w => !w.before).ToList();
                    result.SumBuyCount = period.Where(w => w.refer == 1).Sum(s => s.count);
                    result.SumBuyPrice = period.Where(w => w.refer == 1).Sum(s => s.price);
                    result.SumSellCount = period.Where(w => w.refer == 2 || w.refer == 40).Sum(s => s.count);
                    result.SumSellPrice = period.Where(w => w.refer == 2 || w.refer == 40).Sum(s => s.price);
                    result.SumReturnSellCount = period.Where(w => w.refer == 32).Sum(s => s.count);
                    result.SumReturnSellPrice = period.Where(w => w.refer == 32).Sum(s => s.price);
                    result.SumReturnBuyCount = period.Where(w => w.refer == 31).Sum(s => s.count);
                    result.SumReturnBuyPrice = period.Where(w => w.refer == 31).Sum(s => s.price);

                    var producePeriod = produce.Where(w => !w.before).ToList();
                    result.ProduceCount = producePeriod.Where(w => w.into).Sum(s => s.qty);
                    result.SumProduce = producePeriod.Where(w => w.into).Sum(s => s.amount);
                    result.ConsumeCount = producePeriod.Where(w => !w.into).Sum(s => s.qty);
                    result.SumConsume = producePeriod.Where(w => !w.into).Sum(s => s.amount);

                    // Closing stock: the opening stock plus every movement of the period.
                    result.StockCount = result.FirstCount
                                        + period.Where(w => import.Contains(w.refer)).Sum(s => s.count)
                                        - period.Where(w => export.Contains(w.refer)).Sum(s => s.count)
                                        + result.ProduceCount - result.ConsumeCount;
                    if (result.StockCount != 0)
                        result.StockPrice = result.StockCount * Get_AVG_Product_at_Specifiec_Date(productID, end ?? DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// The amount of one invoice line as CalcFunc1 prices it: fee times count less the two
        /// discounts, plus tax and dues when the option says so, times a currency rate above 1.
        /// </summary>
        private decimal LinePrice(FactorDetail d, bool calcTaxDues)
        {
            decimal price = (d.FactorDetail_FeeAmount ?? 0) * (d.FactorDetail_Count ?? 0) - ((d.FactorDetail_DiscountAmount1 ?? 0) + (d.FactorDetail_DiscountAmount12 ?? 0));
            if (calcTaxDues)
                price += (d.FactorDetail_TaxAmount ?? 0) + (d.FactorDetail_DuesAmount ?? 0);
            decimal currencyPrice = d.FactorDetail_CurrencyPrice ?? 1;
            if (currencyPrice > 1)
                price *= currencyPrice;
            return price;
        }
    }
}
