/*
 * Holds one row of a currency cardex view as settable properties, with order, operation, quantity,
 * fee, cost and customer data side by side. Every value type, Row included, is nullable, so a row
 * can carry only the columns its source supplies. Nothing here computes RemainCount or the costs
 * from the other fields.
 */
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csCurrencyCardexdetail
    {
        public int? Row { get; set; }
        public System.DateTime? OperationDate { get; set; }
        public string TypeOperation { get; set; }
        public decimal? RemainCount { get; set; }
        public decimal? CountAll { get; set; }
        public int? OrderDetail_ID { get; set; }
        public decimal? FeeCurrency { get; set; }
        public decimal? FeeRial { get; set; }
        public decimal? CostCurrency { get; set; }
        public decimal? CostRial { get; set; }
        public decimal? DeliverCount { get; set; }

        public string CurrencyName { get; set; }
        public string CustomerNameFamily { get; set; }
        public int? Customer_ID { get; set; }

        public string Description { get; set; }
        public decimal? CurrencyPrice { get; set; }
        public string CurrencyUnit { get; set; }
        public System.DateTime? OrderDate { get; set; }
        public int? OrderID { get; set; }
    }
}
