/*
 * Holds a double percent and a decimal amount, so combining them needs an explicit cast.
 */
using System.Data.Entity;
using System.Data.SqlClient;

namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    public class csPercent
    {
        public double ProfitPercent { get; set; }
        public decimal AmountPercent { get; set; }
    }
}
