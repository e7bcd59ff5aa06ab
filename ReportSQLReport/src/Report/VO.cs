/*
 * Plain data holder: optional integer, decimal and date values plus User and Visitor references,
 * with no logic of its own.
 */
using System;
using AccountingDataContext;
namespace Report
{
    public class VO
    {
        public int? kal { get; set; }
        public int? ted { get; set; }
        public int? shs { get; set; }
        public int? shsf { get; set; }
        public decimal? num_fac { get; set; }
        public decimal? num_fac_v { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as 0.
        /// </summary>
        public int ted_asle { get; set; }
		public DateTime? dat { get; set; }
		public int? mab { get; set; }
        public int? atf { get; set; }

        public User user { get; set; }

        public Visitor viz { get; set; }
    }
}
