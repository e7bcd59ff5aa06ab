/*
 * Holds one order-detail row as settable properties with no behaviour. Every member is nullable or
 * a reference type, so any value can be left unset. The int? and Nullable<int> forms used here are
 * the same type.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_ListClass
{
    public class csCurrencyOrderAmar
    {
        /// <summary>
        /// The trailing numbers are comments only. They count the properties from 1 to 29 in
        /// declaration order, stop before IsSaleOrNotdeliver and have no effect at run time.
        /// </summary>
        public int? OrderID { get; set; } //1 
        public Nullable< int> OrderDetail_ID { get; set; }//2
        public Nullable< decimal> OrderNumber { get; set; }//3
        public int? Row { get; set; }//4
        public Nullable< long> CustomerCode { get; set; }//5
        public string CustomerName { get; set; }//6
        public Nullable<long> ProductCode { get; set; }//7
        public Nullable< int> Product_ID { get; set; }//8
        public string ProductName { get; set; }//9
        public string ProductUnit { get; set; }//10
        public string ProductGroup { get; set; }//11
        public string ProductSerial { get; set; }//12
        public Nullable<decimal> FeeSale { get; set; }//13
        public Nullable<decimal> VirtualFeeSale { get; set; }//14
        public Nullable<decimal> VirtuallastCurrencyPrice { get; set; }//15
        public Nullable<decimal> PrimeryFeeSale { get; set; }//16
        public Nullable<decimal> FeeRial { get; set; }//17
        public Nullable<decimal> FeeCurrency { get; set; }//18
        public string CurrencyName { get; set; }//19
        public Nullable<decimal> CurrencyPrice { get; set; }//20
        public string CurrencyUnit { get; set; }//21
        public Nullable<int> CurrencyUnit_ID { get; set; }//22
        public DateTime? OrderDate { get; set; }//23
        public string Description { get; set; }//24
        public decimal? CountAll { get; set; }//25
        public decimal? RemainCount { get; set; }//26
        public decimal? DeliverCount { get; set; }//27
        public string Status { get; set; }//28
        public int? NotifyID { get; set; }//29
        /// <summary>
        /// Being a nullable bool, this flag has three states: true, false or unset.
        /// </summary>
        public bool? IsSaleOrNotdeliver { get; set; }

        /// <summary>
        /// Both totals are Double, unlike the decimal fee and price fields, so they are subject to
        /// binary floating-point rounding.
        /// </summary>
        public Double? TotalAmountRiali { get; set; }

        public Double? TotalAmountArzi { get; set; }
       
    }
}
