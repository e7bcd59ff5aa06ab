/*
 * Carries three nullable totals: a date, a decimal amount and an integer count.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_PrintChequ
{
  public  class csPrintRas
    {
        public DateTime? DateRasAll { set; get; }
        public Decimal? AmountRasAll { set; get; }
        public int? CountRasAll { set; get; }
    }
}
