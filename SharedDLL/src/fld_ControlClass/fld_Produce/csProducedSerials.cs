/*
 * A flat row of the produced-serials report: product code and name, its serial text and primary
 * serial, the serial's id, the production date and seven description columns.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Produce
{
    /// <summary>
    /// One serial of a produced product, as the produced-serials report lists it.
    /// </summary>
    public class csProducedSerials
    {
        public int Row { get; set; }
        public long ProductCode { get; set; }
        public string ProductName { get; set; }
        public string ProductSerials { get; set; }
        public string ProductAttribute { get; set; }
        public string PrimerySerial { get; set; }
        public int productserial_id { get; set; }
        public DateTime ProducedDate { get; set; }
        /// <summary>
        /// Decimal and nullable, although its name suggests text like ProductSerials.
        /// </summary>
        public decimal? ProductSerialsAndIds { get; set; }
        public string ProductDescription1 { get; set; }
        public string ProductDescription2 { get; set; }
        public string ProductDescription3 { get; set; }
        public string ProductDescription4 { get; set; }
        public string ProductDescription5 { get; set; }
        public string ProductDescription6 { get; set; }
        public string ProductDescription7 { get; set; }
    }
}
