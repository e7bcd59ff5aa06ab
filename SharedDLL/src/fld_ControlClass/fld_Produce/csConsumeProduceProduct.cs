/*
 * Holds one selectable product row, with quantities as nullable double and fee and total amounts
 * as nullable decimal.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Produce
{
    public class csConsumeProduceProduct
    {
        public int? row { get; set; }
        public bool isSelect { get; set; }
        public int? Product_ID { get; set; }
        public long? Product_Code { get; set; }
        public string Product_Name { get; set; }
        public int? Type { get; set; }
        public int? TypeName { get; set; }
        public double? BaseQTY { get; set; }
        /// <summary>
        /// Each quantity field is nullable, so arithmetic on it needs a null check or a fallback
        /// value first.
        /// </summary>
        public double? QTY { get; set; }
        public double? QTYRemain { get; set; }
        public double? QTYMinOrderPoint { get; set; }
        public double? QTYMinOrderPointDiffrence { get; set; }
        public double? QTYDiffrence { get; set; }
        public decimal? FeeAmount { get; set; }
        public decimal? TotalAmount { get; set; }
        public string Description { get; set; }

    }
}
