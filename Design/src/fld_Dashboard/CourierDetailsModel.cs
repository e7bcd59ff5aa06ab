/*
 * One detail line of a courier entry: amounts, count, description and product identity.
 */
using System;

namespace Design.fld_Dashboard
{
    public class CourierDetailsModel
    {
        public int Row { get; set; }
        public Guid DetailModelID { get; set; }
        public int TypeId { get; set; }
        public decimal? Amount { get; set; }
        public decimal? Count { get; set; }
        public string Description { get; set; }
        public decimal? FactorDetailTotalAmount { get; set; }
        /// <summary>
        /// The product fields have internal setters, so only code in this assembly can set them.
        /// </summary>
        public long? ProductCode { get; internal set; }
        public string ProductSerial { get; internal set; }
        public string ProductName { get; internal set; }
        public int? FactorDetailID { get; set; }
    }
}
