/*
 * Holds one chart data row: nullable ID and code values plus two slots each of decimal, int,
 * string and date values. The full constructor copies each argument straight into its matching
 * property, while the empty constructor leaves every property null, so rows can be built either
 * way.
 */
using System;

namespace Design.DefinitionsWindows.fld_Reports.fld_Charts.fld_DocomentsChart
{
    public class CsChartMain
    {
        public int? ID { get; set; }
        public long? Code { get; set; }
        public decimal? DecimalValue1 { get; set; }
        public decimal? DecimalValue2 { get; set; }

        public int? intValue1 { get; set; }
        public int? intValue2 { get; set; }

        public string StringValue1 { get; set; }
        public string StringValue2 { get; set; }


        public DateTime? DateValue1 { get; set; }
        public DateTime? DateValue2 { get; set; }



        public CsChartMain(int? _ID, long? _Code, decimal? _DecimalValue1, decimal? _DecimalValue2, int? _intValue1, int? _intValue2, string _StringValue1, string _StringValue2, DateTime? _DateValue1, DateTime? _DateValue2)
        {
            this.ID = _ID;
            this.Code = _Code;
            this.DecimalValue1 = _DecimalValue1;
            this.DecimalValue2 = _DecimalValue2;
            this.intValue1 = _intValue1;
            this.intValue2 = _intValue2;
            this.StringValue1 = _StringValue1;
            this.StringValue2 = _StringValue2;
            this.DateValue1 = _DateValue1;
            this.DateValue2 = _DateValue2;

        }

        public CsChartMain()
        {

        }
    }

}
