/*
 * Holds one product's count in one storage with its set date; only StoreProductID is non-nullable.
 */
using System;

namespace Distribution1.ViewModel
{
    public class myStoreProduct
    {
        public long StoreProductID { get; set; }
        public long? ProductID { get; set; }
        public long? StorageID { get; set; }
        public decimal? Count { get; set; }
        public DateTime? DateSet { get; set; }
    }
}
