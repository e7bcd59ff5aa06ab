/*
 * Holds one product's amount within a price list; only PriceListDetailID is non-nullable.
 * FeeOrderNumber is an int while the ids are long.
 */
namespace Distribution1.ViewModel
{
    public class PriceListDetail
    {
        public long PriceListDetailID { get; set; }
        public long? PriceID { get; set; }
        public long? ProductID { get; set; }
        public string Description { get; set; }
        public decimal? Amount { get; set; }
        public int? FeeOrderNumber { get; set; }
    }
}
