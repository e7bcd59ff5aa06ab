/*
 * A plain row holding a numeric code, a description and a decimal value.
 */
using System;

namespace Report.SQLReport.Classess
{
    public class Temp_Row
    {
        public System.Int64 Coding { get; set; }
        public string description { get; set; }
        public decimal value { get; set; }
    }
}
