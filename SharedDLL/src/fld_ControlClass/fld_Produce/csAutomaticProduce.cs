/*
 * Holds one row of automatic production data: a produce header's title and date, one detail's
 * quantity, store and product, the stock count, a computed producible count, and a Select flag.
 * The class has no logic of its own.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Produce
{
    public class csAutomaticProduce
    {
        public long? Row { get; set; }

        public int ProduceID { get; set; }
        public long? ProductCode { get; set; }
        public string ProductName { get; set; }
        public string ProduceHeader_Title { get; set; }
        public DateTime ProduceHeader_Date { get; set; }
        public decimal? ProduceDetail_QTY { get; set; }
        public int? ProduceDetail_StoreID { get; set; }
        public int? ProduceDetail_ProductID { get; set; }
        public decimal? StoreProduct_Count { get; set; }
        public decimal? CanProduce_Count { get; set; }
        public bool Select { get; set; }

    }

}
