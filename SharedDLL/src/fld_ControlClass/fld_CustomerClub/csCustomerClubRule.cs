using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_CustomerClub
{
    /// <summary>
    /// One customer club rule row; StartDate and EndDate are nullable, so either bound of the rule
    /// may be missing.
    /// </summary>
    public class csCustomerClubRule
    {
        public DateTime? EndDate { get; set; }
        public decimal fromPrice { get; set; }
        public int ID { get; set; }
        public decimal PointPrice { get; set; }
        public long ProductCode { get; set; }
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public int row { get; set; }
        public DateTime? StartDate { get; set; }
        public decimal ToPrice { get; set; }
    }
}
