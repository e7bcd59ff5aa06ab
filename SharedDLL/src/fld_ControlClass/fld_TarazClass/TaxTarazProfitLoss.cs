/*
 * Holds three decimal figures, benefitAfterTax, TaxforDaramad and netProfit, with no logic
 * relating them.
 */
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_TarazClass
{
    public class TaxTarazProfitLoss
    {
        public decimal benefitAfterTax { get; set; }
        public decimal TaxforDaramad { get; set; }
        public decimal netProfit { set; get; }
    }
}
