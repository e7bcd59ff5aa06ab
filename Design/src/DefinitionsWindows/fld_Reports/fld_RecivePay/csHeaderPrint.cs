/*
 * Plain data object for a printed report header: title and date, company image and name, register
 * number, customer and visitor details, a description and a decimal FishID.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Drawing;

namespace Design.DefinitionsWindows.fld_Reports.fld_RecivePay
{
    public class csHeaderPrint
    {
        public string Title { get; set; }
        public string ReportDate { get; set; }
        public Image CompanyImage { get; set; }
        public string CompanyName { get; set; }
        public string RegisterNum { get; set; }
        public string CustomerName { get; set; }
        public string CustomerCode { get; set; }
        public string Visitor { get; set; }
        public string Description { get; set; }
        public decimal FishID { get; set; }

    }

}
