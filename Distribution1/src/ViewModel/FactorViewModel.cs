/*
 * Holds a factor header: customer, dates, recycle flag and totals. Only FactorID is non-nullable.
 */
using System;

namespace Distribution1.ViewModel
{
    public class FactorViewModel
    {
        public long FactorID { get; set; }
        public int? ReferID { get; set; }
        public long? CustomerID { get; set; }
        public DateTime? FactorDate { get; set; }
        public string Description { get; set; }
        public DateTime? DateSet { get; set; }
        /// <summary>
        /// Factor_Recycle and RecycleDate are separate nullable fields, and nothing here keeps them
        /// consistent.
        /// </summary>
        public bool? Factor_Recycle { get; set; }
        public decimal? TotalAmount { get; set; }
        public DateTime? RecycleDate { get; set; }
        public decimal? TotalDiscount { get; set; }
        public decimal? TotalTax { get; set; }
        public decimal? TotalDues { get; set; }
        /// <summary>
        /// Latitude and Longitude are strings, not numbers.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public long? VisitorID { get; set; }
    }
}
