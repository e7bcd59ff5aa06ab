/*
 * Holds one customer-and-product row with separate Bedehkar and Bestankar decimals and two row
 * numbers, an int Row and a 64-bit Row1, with no logic.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Havale
{
   public class csReportBedehiKala
    {
        public int Row { get; set; }
        public int CustomerID { get; set; } 
        public string CustomerName { get; set; }
        public Int64 CustomerCode { get; set; }
        public int ProductID { get; set; } 
        public Int64 ProductCode { get; set; }
        public string ProductName { get; set; } 
        public string Unit { get; set; }
        public decimal Bedehkar { get; set; }
        public decimal Bestankar { get; set; }
        public Int64 Row1 {get; set;}
    }
}
