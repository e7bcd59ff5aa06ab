/*
 * Holds one customer's row in a per-customer profit report: customer and visitor details, its
 * child product rows, and benefit, loss and net totals that are set directly rather than computed.
 */
using System.Collections.Generic;


namespace DataBase.fld_Report
{
    public class csAllCustomer_FiFoBenefit
    {
        public int Row { get; set; }

        public List<csProduct_FiFoBenefit> lstChilds { get; set; }

        public int Customerid { get; set; }

        public long CustomerCode { get; set; }

        public string CustomerName { get; set; }

        public int VisitorID { get; set; }

        public string VisitorName { get; set; }

        public decimal Benefit { get; set; }

        public decimal Loss { get; set; }

        public decimal NetAmount { get; set; }
    }
}
