/*
 * Row shape for grouped currency costs per customer, carrying a price, a currency ID, rial and
 * foreign sums, and key and parent identifiers.
 */
using System;
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csGroupCostCurrency
    {
        public Nullable<long> radif { get; set; }
        public bool mark { get; set; }
        public Nullable<int> Column1 { get; set; }
        public string customerName { get; set; }
        public Nullable<System.DateTime> CostCurrency_Date { get; set; }
        public string CostCurrency_Description { get; set; }
        public string CostCurrency_DateString { get; set; }
        public Nullable<int> CostCurrency_CustomerID { get; set; }
        public Nullable<decimal> CostCurrency_CurrencyPrice { get; set; }
        public Nullable<int> CostCurrency_CurrencyID { get; set; }
        /// <summary>
        /// Lifted decimal arithmetic gives null when either operand is null, so 5 + null is null;
        /// totals built from these sums need explicit null handling.
        /// </summary>
        public Nullable<decimal> sumRial { get; set; }
        public Nullable<decimal> sumArzi { get; set; }
        public Nullable<long> keyField { get; set; }
        public Nullable<long> parentField { get; set; }
        public Nullable<int> MarkID { get; set; }
    }
}
