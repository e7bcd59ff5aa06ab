/*
 * Property bag for one product's balance row. It carries decimal totals for each kind of movement,
 * stock and benefit figures, string fee fields, and SumBedehkar and SumBestankar as strings. It
 * has no logic.
 */
using System.Windows.Controls;
using SharedDLL.fld_ControlClass.fld_Product;
using AccountingDataContext;

namespace SharedDLL.fld_ControlClass.fld_TarazClass
{
    public class csProduct_Balance
    {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        /// <summary>
        /// Totals come in price and count pairs, such as FirstPrice with FirstCount and SumBuyPrice
        /// with SumBuyCount. SumConsume and SumProduce pair with ConsumeCount and ProduceCount, and
        /// Cost has no count partner.
        /// </summary>
        public decimal FirstPrice { get; set; }
        public decimal FirstCount { get; set; }
        public decimal SumBuyPrice { get; set; }
        public decimal SumBuyCount { get; set; }
        public decimal SumReturnSellPrice { get; set; }
        public decimal SumReturnSellCount { get; set; }
        public decimal Cost { get; set; }
        public decimal SumSellPrice { get; set; }
        public decimal SumSellCount { get; set; }
        public decimal SumReturnBuyPrice { get; set; }
        public decimal SumReturnBuyCount { get; set; }
        public decimal StockPrice { get; set; }
        public decimal StockCount { get; set; }
        public decimal Benefit { get; set; }
        public decimal SumConsume { get; set; }
        public decimal SumProduce { get; set; }
        public decimal ProduceCount { get; set; }
        public decimal ConsumeCount { get; set; }

        /// <summary>
        /// These fee values are strings, not decimals, and nothing here computes them from the
        /// totals above.
        /// </summary>
        public string FirstFee { get; set; }
        public string BuyFee { get; set; }
        public string ReturnSaleFee { get; set; }
        public string ReturnBuyFee { get; set; }
        public string SaleFee { get; set; }
        public string StockFee { get; set; }
        public string ProduceFee { get; set; }
        public string ConsumeFee { get; set; }

        public string SumBedehkar { get; set; }
        public string SumBestankar { get; set; }
    }
}
