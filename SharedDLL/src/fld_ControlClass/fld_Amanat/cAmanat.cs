/*
 * csAmanat links a customer, product and bill number with optional dates, a status and a guaranty
 * certificate string, and csAmanatRange maps an integer from/to pair to a decimal amount. Neither
 * class has behaviour or constructors beyond the default.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Amanat
{
    public class csAmanat
    {
        public int AmanatID { get; set; }
        public int CustomerID { get; set; }
        public int ProductID { get; set; }
        public long BillNumber { get; set; }

        public int Row { get; set; }
        public string CustomerName { get; set; }
        public string ProductName { get; set; }

        /// <summary>
        /// All three dates and Status are nullable, so a record can exist before any of them is
        /// known.
        /// </summary>
        public DateTime? InputTime { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public bool? Status { get; set; }
        public string GuarantyCertificate { get; set; }
    }

    public class csAmanatRange
    {
        public int Row { get; set; }
        public int AmanatRangeID { get; set; }
        public int AmanatRangeFromMin { get; set; }
        public int AmanatRangeToMin { get; set; }
        public decimal AmanatRangeAmount { get; set; }
    }
}
