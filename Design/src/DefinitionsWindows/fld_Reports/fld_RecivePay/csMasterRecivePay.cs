/*
 * Plain data row holding master fields (ID, date as text, number, customer, visitor, total and
 * remaining amounts) alongside detail description and amount fields; every amount is a nullable
 * decimal.
 */
using System.ComponentModel;
using System.Data.Linq;

namespace Design.DefinitionsWindows.fld_Reports.fld_RecivePay
{
    public class csMasterRecivePay
    {
        public int MasterID { get; set; }
        public string Date { get; set; }
        public string Desc { get; set; }
        public decimal? Number { get; set; }
        public string Customer { get; set; }
        public string Visitor { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? Remain { get; set; }
        public string DescDetail { get; set; }
        public decimal? AmountDetail { get; set; }
        public string Description { get; set; }
        public string DescriptionDetail { get; set; }
    }

}
