/*
 * Holds five activity ratios as text, each as an Up, Down and Result string triple, and computes
 * none of them. The code that fills it decides the formatting. A caller that needs numbers has to
 * parse these strings and handle null or empty ones; every property starts null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SharedDLL.fld_ControlClass.fld_FinancialRatio
{
    public class csActivityRatio
    {
        public string UpInventoryTurnoverRatio { get; set; }
        public string DownInventoryTurnoverRatio { get; set; }
        public string ResultInventoryTurnoverRatio { get; set; }

        public string UpAssetTurnoverRatio { get; set; }
        public string DownAssetTurnoverRatio { get; set; }
        public string ResultAssetTurnoverRatio { get; set; }
        public string UpProductRatioOfWorkingCapital { get; set; }
        public string DownProductRatioOfWorkingCapital { get; set; }
        public string ResultProductRatioOfWorkingCapital { get; set; }

        public string UpTurnoverRatioOfFunds { get; set; }
        public string DownTurnoverRatioOfFunds { get; set; }
        public string ResultTurnoverRatioOfFunds { get; set; }

        public string UpCurrentAssetRatio { get; set; }
        public string DownCurrentAssetRatio { get; set; }
        public string ResultCurrentAssetRatio { get; set; }
    }
}
