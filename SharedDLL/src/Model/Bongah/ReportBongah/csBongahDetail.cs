/*
 * Holds one editable line of a bongah screen: product, store, unit and date choices, count and
 * fee, and the discount, tax and dues each as a percent and an amount. The other part of this
 * partial class, CalcForFactor, keeps those pairs and the totals in step after an edit.
 */
using System;
using System.Collections.Generic;

namespace SharedDLL.Model.Bongah.ReportBongah
{
    public partial class csBongahDetail
    {
        /// <summary>
        /// Amounts are decimal and percents double; CalcForFactor converts between them and sets a
        /// percent to 0 when its base is 0.
        /// </summary>
        public decimal BongahDetail_DiscountAmount { get; set; }
        public double BongahDetail_DiscountPercent { get; set; }
        public decimal BongahDetail_DuesAmount { get; set; }
        public double BongahDetail_DuesPercent { get; set; }
        public decimal BongahDetail_TaxAmount { get; set; }
        public double BongahDetail_TaxPercent { get; set; }
        public int? BonghahID { get; set; }
        public decimal Count { get; set; }
        public string DetailDescription { get; set; }
        public DateTime? DetailExpireDate { get; set; }
        public int? DetailID { get; set; }
        public DateTime? DetailProduceDate { get; set; }
        public int DetailReferID { get; set; }
        /// <summary>
        /// The quantity CalcForFactor multiplies by the fee; Count is not read there. Example: 2 ×
        /// 50 gives gross 100, a 10 percent discount leaves 90, 9 percent tax adds 8.1, so
        /// TotalAmount becomes 98.1 with no dues.
        /// </summary>
        public decimal DisplayCount { get; set; }
        public decimal FeeAmount { get; set; }
        public decimal? GrossAmount { get; set; }
        public List<csSelectDate> lstDateBongah { get; set; }
        public List<SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectUnit> lstUnitBongah { get; set; }
        public long? ProductCode { get; set; }
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public string ProductShortName { get; set; }
        public int? ProductType { get; set; }
        public float RatioSecondTofirst { get; set; }
        public float RatioThirdToSecond { get; set; }
        public SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectDate selectDateBongah { get; set; }
        public SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.StoreProduct SelectedStore { get; set; }
        public SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.csSelectUnit selectUnitBongah { get; set; }
        public string selectUnitDefault { get; set; }
        public string Status { get; set; }
        public int? StoreID { get; set; }
        public string StoreName { get; set; }
        public List<SharedDLL.Model.Bongah.ReportBongah.csBongahDetail.StoreProduct> StroePr { get; set; }
        /// <summary>
        /// Overwritten on every recalculation; only a fromTotal call reads it, to work the fee
        /// back.
        /// </summary>
        public decimal TotalAmount { get; set; }
        public int unit1 { get; set; }
        public int unit2 { get; set; }
        public int unit3 { get; set; }
        public class StoreProduct
        {
            public int Count { get; set; }
            public int StoreID { get; set; }
            public string StoreName { get; set; }
        }
        public class csSelectUnit
        {
            public int idUnit { get; set; }
            public string unitTitle { get; set; }
        }
        public class csSelectDate
        {
            public int idDate { get; set; }
            public string DateTitle { get; set; }
        }
    }
}
