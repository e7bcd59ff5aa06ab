/*
 * Holds one customer balance row: ID, code, full name, and nullable amounts for remained, total,
 * received and remaining values, with no code linking them.
 */
using System.Data.SqlClient;

namespace SharedDLL.fld_ControlClass.fld_Installment
{
   public class csSponsorRemain
   {
        public int row { get; set; }
        public int CustomerID { get; set; }
        public decimal? Customer_Remained { get; set; }
        public decimal? TotalAmount { get; set; }
        public long? Customer_Code { get; set; }
        public string Customer_FullName { get; set; }
        public decimal? RecieveAmount { get; set; }
        public decimal? RemainAmount { get; set; }
   }
}
