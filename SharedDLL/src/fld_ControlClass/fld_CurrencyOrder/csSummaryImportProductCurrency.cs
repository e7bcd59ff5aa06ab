/*
 * Three nullable decimal amounts with no logic, each null until set.
 */
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
   public  class csSummaryImportProductCurrency
    {
      public decimal? CurrencyFee { get; set; }
      public decimal? TotalAmountCurrncy { get; set; }
        public decimal? AmountRial { get; set; }
    }
}
