/*
 * One archived PishFactor, shaped by GetArchivedPishFactors for display.
 */
using System;

namespace Design.fld_Dashboard
{
    public class ArchivesModel
    {
        /// <summary>
        /// Position in the list, counted from 1 in query order.
        /// </summary>
        public int Row { get; set; }

        public decimal? FactorNumber { get; set; }

        public DateTime? FactorDate { get; set; }

        public string CustomerName { get; set; }

        public decimal? TotalAmount { get; set; }

        public DateTime? FactorSetDate { get; set; }

        public int PishFactorID { get; set; }

        public int? ReferId { get; set; }
    }
}
