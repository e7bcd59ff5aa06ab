/*
 * Holds one line of a product's packing kardex, which GetProductCardexPacking fills from a stored
 * procedure. Enter, exit and remaining quantities are kept in three parallel measures (count,
 * packing-detail count and factor-detail count), each defaulting to 0 when the source value is
 * null.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Packing
{
    public class csPackingCardex
    {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public long Radif { get; set; }
        public DateTime? ActionDate { get; set; }
        public long PageNumber { get; set; }

        public decimal Enter_count { get; set; }
        public decimal Exit_count { get; set; }
        public decimal Remain_count { get; set; }

        public double Enter_PackingDetailCount { get; set; }
        public double Exit_PackingDetailCount { get; set; }
        public double Remain_PackingDetailCount { get; set; }

        public decimal Enter_FactorDetailCount { get; set; }
        public decimal Exit_FactorDetailCount { get; set; }
        public decimal Remain_FactorDetailCount { get; set; }

        public int Refer { get; set; }
        /// <summary>
        /// Not set by GetProductCardexPacking, and neither is StoreID.
        /// </summary>
        public string ReferType { get; set; }

        public int StoreID{ get; set; }
        public string StoreName { get; set; }
    }
}
