/*
 * Plain data row with no logic. Names and status are strings, the three integer IDs are
 * non-nullable and read 0 when unset, and partNumber and CurrencyDefaultOrderNumber are nullable
 * and stay null when absent.
 */
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
   public class csReportCurrencyOrder
    {
        public int Row { get; set; }
        public string ProductName { get; set; }
        public string FileNumber { get; set; }
        public string OrderNumber { get; set; }
        public string CustomerName { get; set; }
        public string Status { get; set; }
        public int CurrencyOrderID { get; set; }
        public int CustomerID { get; set; }
        public int ProductID { get; set; }
        public int? partNumber { get; set; }
        public string ProductPart { get; set; }
        public string ProductDescription { get; set; }
        public decimal? CurrencyDefaultOrderNumber { get; set; }
    }
}
