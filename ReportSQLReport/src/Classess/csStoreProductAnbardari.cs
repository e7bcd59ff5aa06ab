/*
 * A stock row listing a product's name, code and ID with its storage location and quantity; the
 * code can only be set within this assembly.
 */
using SharedDLL;
using System;

namespace Report.SQLReport.Classess
{
    class csStoreProductAnbardari
    {
        public int row { get; set; }
        public string ProductName { get; set; }
        public Nullable<long> productCode { get; internal set; }
        public string StorageName { get; set; }
        public decimal? Count { get; set; }
        public int ProductID { get; set; }
    }
}
