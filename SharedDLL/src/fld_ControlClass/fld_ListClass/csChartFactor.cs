/*
 * Holds one chart data point: a date with an amount and a count, all nullable except Row.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_ListClass
{
    public class csChartFactor
    {
        public int Row { get; set; }
        public DateTime? DateFactor { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? TotalCount { get; set; }

    }
}
