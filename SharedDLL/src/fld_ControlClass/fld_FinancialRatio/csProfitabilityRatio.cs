/*
 * Holds five profitability ratios as text, each an Up, Down and Result string triple. All fifteen
 * properties start null, and no code here computes, parses or checks them, so an unset triple
 * reads as null.
 */
namespace SharedDLL.fld_ControlClass.fld_FinancialRatio
{
    public class csProfitabilityRatio
    {
        public string UpRandemanSale { get; set; }
        public string DownRandemanSale { get; set; }
        public string ResultRandemanSale { get; set; }

        public string UpOperationBenefit { get; set; }
        public string DownOperationBenefit { get; set; }
        public string ResultOperationBenefit { get; set; }

        public string UpRandeman { get; set; }
        public string DownRandeman { get; set; }
        public string ResultRandeman { get; set; }

        public string UpVIPBenefitSale { get; set; }
        public string DownVIPBenefitSale { get; set; }
        public string ResultVIPBenefitSale { get; set; }

        public string UpRandemanSaham { get; set; }
        public string DownRandemanSaham { get; set; }
        public string ResultRandemanSaham { get; set; }
    }
}
