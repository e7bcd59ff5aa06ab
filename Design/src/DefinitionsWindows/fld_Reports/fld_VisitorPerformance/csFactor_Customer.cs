/*
 * Plain property bag holding one customer's report totals alongside that customer's csFactor
 * records; it has no logic.
 */
using System.Collections.Generic;

namespace Design.DefinitionsWindows.fld_Reports.fld_VisitorPerformance
{
    public class csFactor_Customer
    {
        public int row { get; set; }
        public int factorCount { get; set; }
        public string CustomerName { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal TotalAmountVisit { get; set; }
        public int CustomerId { get; set; }
        /// <summary>
        /// Nothing in this class fills this list or keeps it matched to factorCount or the totals.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> lstChildren { get; set; }
    }
}
