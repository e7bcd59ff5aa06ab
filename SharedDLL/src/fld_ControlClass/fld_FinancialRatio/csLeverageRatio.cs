/*
 * Holds six leverage ratios as text, each split into Up, Down and Result strings. No property
 * computes or checks anything, so Result agrees with Up and Down only as far as the code that sets
 * them makes it. Numeric use requires parsing, and every property starts null.
 */
namespace SharedDLL.fld_ControlClass.fld_FinancialRatio
{
    public class csLeverageRatio
    {
        public string UpDebtRatio { get; set; }
        public string DownDebtRatio { get; set; }
        public string ResultDebtRatio { get; set; }

        public string UpEquityRatio { get; set; }
        public string DownEquityRatio { get; set; }
        public string ResultEquityRatio { get; set; }

        public string UpRatioOfEquityToAssets { get; set; }
        public string DownRatioOfEquityToAssets { get; set; }
        public string ResultRatioOfEquityToAssets { get; set; }

        public string UpRatioOfEquityToFixAssets { get; set; }
        public string DownRatioOfEquityToFixAssets { get; set; }
        public string ResultRatioOfEquityToFixAssets { get; set; }

        public string UpDebtCoverageRatio { get; set; }
        public string DownDebtCoverageRatio { get; set; }
        public string ResultDebtCoverageRatio { get; set; }

        public string UpDebtToEquity { get; set; }
        public string DownDebtToEquity { get; set; }
        public string ResultDebtToEquity { get; set; }
    }
}
