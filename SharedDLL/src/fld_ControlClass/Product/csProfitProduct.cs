/*
 * Holds one product's profit row as nullable properties with no logic. Count, AVGFeeAmount,
 * FeeAmount, ProfitAmount and TotalAmount are stored as given and are not computed from each
 * other.
 */
namespace SharedDLL.fld_ControlClass.Product
{
   public class csProfitProduct
    {
        public int? row { get; set; }
        public int? Product_ID { get; set; }
        public string Product_Name { get; set; }
        public long? Product_Code { get; set; }
        public decimal? Count { get; set; }
        public decimal? AVGFeeAmount { get; set; }
        public decimal? FeeAmount { get; set; }
        public decimal? ProfitAmount { get; set; }
        public decimal? TotalAmount { get; set; }
    }
}
