/*
 * Holds two decimal totals, benefit and sayercost, with no logic between them.
 */
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_TarazClass
{
    public class BenefitTarazProfitloss
    {
        public decimal benefit { set; get; }
        public decimal sayercost { get; set; }
    }
}
