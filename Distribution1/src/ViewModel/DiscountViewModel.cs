/*
 * Describes one product discount rule; every field except ProductDiscountID is nullable, so unset
 * values stay null.
 */
namespace Distribution1.ViewModel
{
    public class DiscountViewModel
    {
        public int ProductDiscountID { get; set; }
        public int? ProductID { get; set; }
        public int? UnitID { get; set; }
        public double? CountSale { get; set; }
        /// <summary>
        /// Percent is a double while Amount, FromAmount and ToAmount are decimal, so any arithmetic
        /// combining them needs an explicit conversion.
        /// </summary>
        public double? Percent { get; set; }
        public decimal? Amount { get; set; }
        public int? TypeID { get; set; }
        public int? UnitIDAshantyun { get; set; }
        public double? CountAshantyun { get; set; }
        public int? ProductIDAshantyun { get; set; }
        public decimal? FromAmount { get; set; }
        public decimal? ToAmount { get; set; }
    }
}
