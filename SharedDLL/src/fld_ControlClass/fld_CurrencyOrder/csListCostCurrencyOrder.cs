/*
 * One row in a currency-order cost list: cost type, customer, price, currency, date, document
 * reference and an optional order detail link.
 */
using System;
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csListCostCurrencyOrder
    {
        public int ID { get; set; }
        public int DocumentID { get; set; }
        public int Row { get; set; }
        public string CostType { get; set; }
        /// <summary>
        /// long rather than int, so codes beyond int range fit.
        /// </summary>
        public long CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public decimal Price { get; set; }
        public string CurrencyName { get; set; }
        public Nullable<decimal> CurrencyPrice { get; set; }
        public DateTime Date { get; set; }
        public decimal DocumentNumber { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nullable, so a cost row need not belong to an order detail.
        /// </summary>
        public Nullable<int> OrderDetailID { get; set; }
    }
}
