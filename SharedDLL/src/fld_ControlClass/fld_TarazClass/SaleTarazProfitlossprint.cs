/*
 * Holds decimal sales, cost and profit figures, several of them paired with a separate _string
 * field. The strings are independent properties, so a shown value matches its decimal only if
 * whoever fills the object sets both.
 */
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_TarazClass
{
    public class SaleTarazProfitLossPrint
    {
       
        public decimal NetSale { set; get; }
        public decimal KhadamatSale { set; get; }
        public decimal ProductSale { set; get; }
        public decimal KHadamatBahavalue { set; get; }

        public string NetSale_string { set; get; }
        public string BahayeTamamShode_string { set; get; }
        public decimal BahayeTamamShode { set; get; }
        public string KhadamatSale_string { set; get; }

        public string benefit_string { set; get; }
        public decimal benefit { set; get; }

        public string BenefitAfterTax_string { set; get; }
        public decimal BenefitAfterTax { set; get; }

        public string netProfit_string { set; get; }
        public decimal netProfit { set; get; }

        public decimal BahayeTamamShode_kalaye_forosh_rafte { set; get; }
    }
}
