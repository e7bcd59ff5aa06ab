/*
 * Describes one factor line: product, storage, count, and percent and amount pairs for discounts,
 * tax and dues. Every field except FactorDetailID is nullable.
 */
namespace Distribution1.ViewModel
{
    public class FactorDetailViewModel
    {
        public long FactorDetailID { get; set; }
        public long? FactorID { get; set; }
        public long? ProductID { get; set; }
        public long? StorageID { get; set; }
        public decimal? Count { get; set; }
        /// <summary>
        /// Each percent field is a double and each amount field a decimal, so deriving one from the
        /// other needs an explicit cast.
        /// </summary>
        public double? DiscountPercent1 { get; set; }
        public decimal? DiscountAmount1 { get; set; }
        public decimal? FeeAmount { get; set; }
        public decimal? TotalAmount { get; set; }
        public string Description { get; set; }
        public double? DiscountPercent12 { get; set; }
        public decimal? DiscountAmount12 { get; set; }
        public double? TaxPercent { get; set; }
        public decimal? TaxAmount { get; set; }
        public double? DuesPercent { get; set; }
        public decimal? DuesAmount { get; set; }
        public decimal? FinalAmount { get; set; }
        /// <summary>
        /// The Ashantyun fields mix types: AshantyunCount is decimal, RealAshantyunCount is double,
        /// and ProductIDAshantyun is int while ProductID is long.
        /// </summary>
        public bool? IsAshantyun { get; set; }
        public decimal? AshantyunCount { get; set; }
        public int? ProductIDAshantyun { get; set; }
        public double? DiscountCount { get; set; }
        public decimal? ProductDiscountAmount { get; set; }
        public double? ProductDiscountPercent { get; set; }
        public double? RealAshantyunCount { get; set; }
    }
}
