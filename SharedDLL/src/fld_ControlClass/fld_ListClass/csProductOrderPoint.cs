/*
 * Holds one product row of stock and order-point figures as plain properties. No field is
 * nullable, so numbers default to zero and strings to null when unset.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_ListClass
{
    public class csProductOrderPoint
    {
          public Int64 row { get; set; }
		   public string ProductName { get; set; }
		   public Int64 Product_Code { get; set; }
		   public decimal mojodiHesabdari { get; set; }
		   public decimal mojodiAnbardari { get; set; }
		   public decimal OrderPoint_MinPoint { get; set; }
		   public decimal Product_MaxOrderPoint { get; set; }
		   public decimal needed1 { get; set; }
		   public decimal needed2 { get; set; }
		   public string GroupNumber { get; set; }
		   public decimal neddedAnbardariMin { get; set; }
		   public decimal neddedAnbardariMax { get; set; }
    }
}
