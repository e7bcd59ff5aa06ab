/*
 * Product-level currency data for an import: stock price, count, tariff, exchange rate, USD and
 * CNY prices, FOB values and descriptive strings. Overriding ToString makes list controls and
 * string conversions show the product name.
 */
using System;
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csProductCurrency
    {
        public string Product_Name { get; set; }
        public Nullable<decimal> Product_StockPrice { get; set; }
        public Nullable<decimal> ProductCount { get; set; }
        public int ProductId { get; set; }
        public string ProductGraid { get; set; }
        public Nullable<int> TariffCode { get; set; }
        /// <summary>
        /// float? here but double? on csImportProductGeneral.
        /// </summary>
        public Nullable<float> ExchangeRate { get; set; }
        public Nullable<decimal> PriseUSD { get; set; }
        public string PriseCNY { get; set; }
        public int ImportID { get; set; }
        public string Part { get; set; }
        public Nullable<int> TypeAccessId { get; set; }
        public string GroupProduct { get; set; }
        public string ProductOrgin { get; set; }
        public string EntranceFees { get; set; }
        public int CurrencyOrderDetail_ID { get; set; }
        public int ImportProductDetail_ID { get; set; }
        public string HoghoghVorodi { get; set; }
        /// <summary>
        /// float? here but decimal? on csImportProductGeneral, so copying there needs an explicit
        /// cast.
        /// </summary>
        public Nullable<float> NetWtKg { get; set; }
        public Nullable<decimal> HSCode { get; set; }
        public string HSCodeProductDescription { get; set; }
        public string OrginProduct { get; set; }
        public string Description { get; set; }
        public Nullable<decimal> UnitPricFOB { get; set; }
        public Nullable<decimal> TotalPricFOB { get; set; }
        public string ProductPart { get; set; }
        public string txbFeeTonArz { get; set; }
        /// <summary>
        /// Returns Product_Name unchanged; if it is null, ToString returns null, and list controls
        /// may then show an empty entry.
        /// </summary>
        public override string ToString()
        {
            return Product_Name;
        }
    }
}
