using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fla_CardIndex
{
    /// <summary>
    /// Per-month totals. The three amounts are nullable and stay null unless set, while MonthNum
    /// and Year start at 0.
    /// </summary>
    public class csCardexRemainCustomer
    {
        public decimal? CreditorAmount { get; set; }
        public decimal? DabtorAmount { get; set; }
        public string Float_MonthName { get; set; }
        public int MonthNum { get; set; }
        public decimal? RemainAmount { get; set; }
        public int Year { get; set; }
    }
}
