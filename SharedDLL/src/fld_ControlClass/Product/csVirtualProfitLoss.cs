/*
 * Holds one factor detail line with product and customer fields and fee figures, as properties
 * only, and computes no value inside the class. ProductCode and the customer codes are strings
 * here, unlike the numeric codes in the other product classes, so comparing them as numbers needs
 * parsing first.
 */
namespace SharedDLL.fld_ControlClass.Product
{
    public class csVirtualProfitLoss
    {
        public int ProductID { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public string Product_ShortName { get; set; }
        public string Customer_CustomerCode { get; set; }
        public string Customer_Coding { get; set; }
        public string Customer_Name { get; set; }
        public decimal? FactorDetail_Count { get; set; }
        public int? FactorDetail_CurrencyID { get; set; }
        public decimal? FactorDetail_CurrencyPrice { get; set; }
        public decimal? FactorDetail_DiscountAmount1 { get; set; }
        public decimal? FactorDetail_DiscountAmount2 { get; set; }
        public decimal? FactorDetail_DuesAmount { get; set; }
        public decimal? FactorDetail_TaxAmount { get; set; }
        public decimal? FactorDetail_TotalAmount { get; set; }
        public decimal? FactorDetail_FeeAmount { get; set; }
        public decimal? FactorDetail_TotalCurrencyAmount { get; set; }
        public decimal? LastSalefee { get; set; }
         /// <summary>
         /// lastfee1 is typed object, so it can hold any value, boxed numbers included, and readers
         /// must cast it. lastfee2 below is a nullable decimal.
         /// </summary>
         public object lastfee1 { get; set; }
         public decimal? lastfee2 { get; set; }
        public decimal? VirtualfeeBuy_Arzi { get; set; }
        /// <summary>
        /// VirtualfeeBuy_Riali is not nullable and reads 0 when unset, while VirtualfeeBuy_Arzi
        /// above is nullable and reads null.
        /// </summary>
        public decimal VirtualfeeBuy_Riali { get; set; }
        public decimal? VirtualProfit_totalAmount { get; set; }
        public decimal? VirtualProfit_per_Unit { get; set; }

        public decimal? lastfee_ProductArzi_temp { get; set; }
        public decimal? CurrenyPrice { get; set; }
        #region FactorBuyByExportParam
        /// <summary>
        /// The FactorBuyByExportParam region adds a date, a currency name and a factor number. All
        /// three are nullable or reference types, so they stay null unless set.
        /// </summary>
        public System.DateTime? FactorDate { get; set; }
        public string CurrenyName { get; set; }
        public decimal? FactorNum { get; set; }
        #endregion
    }
}
