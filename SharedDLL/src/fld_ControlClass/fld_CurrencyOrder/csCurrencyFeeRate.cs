/*
 * Carries fee figures whose setters are internal, so only code in this assembly can fill them.
 * CurrencyFee is the only non-nullable value and defaults to 0.
 */
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csCurrencyFeeRate
    {
        public int? pid { get; internal set; }
        public decimal? feeorder { get; internal set; }
        public decimal CurrencyFee { get; internal set; }
        public decimal? lastfeeRiali { get; internal set; }
        public decimal? FeeLastArzi { get; internal set; }
    }
}
