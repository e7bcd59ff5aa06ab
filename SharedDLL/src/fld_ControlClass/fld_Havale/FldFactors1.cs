using System;

namespace SharedDLL.fld_ControlClass.fld_Havale
{
    /// <summary>
    /// Extra line of a transfer slip (from Factors1), with the slip date and time, for the warehouse transfer listing.
    /// </summary>
    public class FldFactors1
    {
        /// <summary>
        /// Only the ID is non-nullable; every other column may be null, so readers must handle
        /// missing values.
        /// </summary>
        public int fld_Hav1_ID { get; set; }
        public int? fld_Hav1_HavPrintID { get; set; }
        public int? fld_Hav1_ProductID { get; set; }
        public decimal? fld_Hav1_Tedad { get; set; }
        public string fld_Hav1_Vahed { get; set; }
        public decimal? fld_Hav1_Mande { get; set; }
        public decimal? fld_Hav1_wantPrice { get; set; }
        public decimal? fld_Hav1_PriceTotal { get; set; }
        public DateTime? fld_Hav1_CheckDate { get; set; }
        public string fld_Hav1_CheckNO { get; set; }
        public string fld_Hav1_Bank { get; set; }
        /// <summary>
        /// The slip date and time come as two separate nullable DateTime values, each of which can
        /// be null independently of the other.
        /// </summary>
        public DateTime? fld_Hav1_Date { get; set; }
        public DateTime? fld_Hav1_Time { get; set; }
        public decimal? fld_Hav1_Amount { get; set; }
        public decimal? fld_Hav1_Off { get; set; }
        public decimal? fld_Hav1_Tax { get; set; }
        public decimal? fld_Hav1_Free { get; set; }
        public string fld_Hav1_Desc { get; set; }
        public decimal? fld_Hav1_LastPrice { get; set; }
        public decimal? fld_Hav1_Profit { get; set; }
        public decimal? fld_Hav1_UnitPrice { get; set; }
        public string fld_Hav1_BarcodeKala { get; set; }
        public int? fld_Hav1_ProductFamilyID { get; set; }
        public string fld_Hav1_serial { get; set; }
        /// <summary>
        /// The three unit IDs pair with the three per-unit quantities below by their 1, 2, 3
        /// suffix.
        /// </summary>
        public int? fld_Hav1_unitID1 { get; set; }
        public int? fld_Hav1_unitID2 { get; set; }
        public int? fld_Hav1_unitID3 { get; set; }
        public decimal? fld_Hav1_TedadVahed1 { get; set; }
        public decimal? fld_Hav1_TedadVahed2 { get; set; }
        public decimal? fld_Hav1_TedadVahed3 { get; set; }
    }
}
