using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_Product
{
    /// <summary>
    /// One rial cost document (ProductCostHeader row) with its customer's name and its cost lines,
    /// as returned by the lookup by number and passed back to Edit.
    /// </summary>
    public class csProductCostRialiHeader
    {
        public int ID { get; set; }
        public int? AccountingDocID { get; set; }
        public long? Number { get; set; }
        public int? CustomerID { get; set; }
        public string CustomerName { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? DateSet { get; set; }
        public int? USID { get; set; }
        public bool Recycle { get; set; }

        public List<csProductCostRialiDetail> details { get; set; }

    }

}
