/*
 * Holds one line of a product movement listing, with plain properties and an empty constructor,
 * and a second region carries extra factor and allocation details. Entry and exit quantities are
 * nullable while Remain and Remain2 are not, so a line can lack one side of a movement but its
 * remaining value defaults to zero.
 */
using System;

namespace SharedDLL.fld_ControlClass.Product
{
    public class csProductCardex
    {
        /// <summary>
        /// The explicit parameterless constructor does nothing more than the default one would, so
        /// object initializers can create instances and then set properties one by one.
        /// </summary>
        public csProductCardex()
        {
        }
        public string CustomerNameFamily { get; set; }
        public long? row { get; set; }
        public DateTime? Date { get; set; }
        public string Description { get; set; }
        public decimal FactorNum { get; set; }
        public string storage { get; set; }        
        /// <summary>
        /// EnterNumber and ExitNumber are nullable, so a row can carry only the side that moves,
        /// and the class does not compute Remain from them.
        /// </summary>
        public decimal? EnterNumber { get; set; }
        public decimal? ExitNumber { get; set; }
        public decimal Fee { get; set; }
        public decimal Remain { get; set; }
        public string CurrencyName { get; set; }
        public decimal? CurrencyPrice { get; set; }
        public string Operation { get; set; }
        public string AttributeProductDynamic { get; set; }
        public decimal NetFeeAmount { get; set; }
      public int factorID { get; set; }
      public int ReferFactor { get; set; }

      /// <summary>
      /// selectrow1 is a plain bool that starts false, and nothing in the class sets it.
      /// </summary>
      public bool selectrow1 { get; set; }

      #region Factor && Allocate
      public long? Customer_Coding { get; set; }
      public long? Customer_Code { get; set; }
      public int? Customer_Id { get; set; }
      
      public decimal? TotalAmount { get; set; }
      public long? Product_Code { get; set; }
      public int Product_ID { get; set; }
      public string Product_Name { get; set; }
      
       public double? PercentDiscount1 { get; set; }
       public decimal? PriceDiscount1 { get; set; }
       public double? PercentDiscount2 { get; set; }
       public decimal? PriceDiscount2 { get; set; }
       public double? PercentTax { get; set; }
       public decimal? PriceTax { get; set; }
       public double? PercentDous { get; set; }
       public decimal? PriceDous { get; set; }
       public string RowStorage { get; set; }
       public string HavaleStorage { get; set; }
       public decimal? PackingDetail_Unit2_Fee { get; set; }
       public int? PackingDetail_Unit1_sumCount { get; set; }
       public double? PackingDetail_Unit2_sumCount { get; set; }
       public string VisitorFactor { get; set; }
       public string VisitorFactorDetail { get; set; }
       /// <summary>
       /// EnterNumber2, ExitNumber2 and Remain2 repeat the first quantity set with the same
       /// nullability, and they are kept as independent values.
       /// </summary>
       public decimal? EnterNumber2 { get; set; }
       public decimal? ExitNumber2 { get; set; }
       public decimal Remain2 { get; set; }

       public string Product_ProductGroup { get; set; }  
       /// <summary>
       /// Fee_Riali is not nullable, unlike the discount, tax and PriceDous amounts above, so it
       /// reads 0 when unset.
       /// </summary>
       public decimal Fee_Riali { get; set; }
        #endregion


    }
}
