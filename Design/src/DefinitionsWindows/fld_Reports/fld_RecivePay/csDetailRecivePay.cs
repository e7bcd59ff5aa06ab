/*
 * Plain data row of a description, a nullable amount, and detail and master description strings.
 */
using System.Data.Linq;

namespace Design.DefinitionsWindows.fld_Reports.fld_RecivePay
{
    public class csDetailRecivePay
    {
        public string Desc { get; set; }
        public decimal? Amount { get; set; }
        public string DescDetail { get; set; }
        public string DescMaster { get; set; }

    }

}
