/*
 * Plain data row carrying a check number, row ID, calendar date, branch, descriptions and a
 * nullable Amount; every other field is a string.
 */
using System.Data.Linq;

namespace Design.DefinitionsWindows.fld_Reports.fld_RecivePay
{
    public class csCheckDetail
    {
        public string CheckNumber { get; set; }
        public string RowID { get; set; }
        public string Jari { get; set; }
        public string CalenderDate { get; set; }
        public string Branch { get; set; }
        public string Desc { get; set; }
        public decimal? Amount { get; set; }
        public string DescDetail { get; set; }



    }

}
