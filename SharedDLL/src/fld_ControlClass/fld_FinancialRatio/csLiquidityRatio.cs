/*
 * Holds four liquidity ratios as text, each an Up, Down and Result string triple set by outside
 * code. Nothing here computes or validates them, and each property starts null.
 */
namespace SharedDLL.fld_ControlClass.fld_FinancialRatio
{
    public class csLiquidityRatio
    {
        public string UpCurrentRatio { get; set; }
        public string DownCurrentRatio { get; set; }
        public string ResultCurrentRatio { get; set; }

        public string UpQuickRatio { get; set; }
        public string DownQuickRatio { get; set; }
        public string ResultQuickRatio { get; set; }

        public string UpCashFlowRatio { get; set; }
        public string DownCashFlowRatio { get; set; }
        public string ResultCashFlowRatio { get; set; }

        public string UpRatioOfCurrentAssets { get; set; }
        public string DownRatioOfCurrentAssets { get; set; }
        public string ResultRatioOfCurrentAssets { get; set; }
    }
}
