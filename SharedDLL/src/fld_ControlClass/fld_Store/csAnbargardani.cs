/*
 * Holds one product row with a recorded StockCount and an entered NewCount, and derives the gap
 * between them as two read-only values that are never negative.
 */
using System;
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_Store
{
    public class csAnbargardani
    {
        public int ProductID { get; set; }
        public Int64? ProductCode { get; set; }
        public int radif { get; set; }
        public String ProductName { get; set; }
        public Decimal? StockCount { get; set; }
        public Decimal NewCount { get; set; }
        public string ProducPrimarySerial { get; set; }
        public Boolean isSelect { set; get; }
        public Boolean isValid { get; set; }
        public Decimal ezafe
        {
            get
            {
                // A null StockCount counts as zero. For example, StockCount 10 and NewCount 12
                // give 2 here and 0 in kasri, and equal counts give 0 in both.
                Decimal eze = NewCount - (StockCount ?? 0);
                if (eze > 0)
                    return eze;
                else return 0;
            }
        }
        public Decimal kasri
        {
            get
            {
                Decimal kasri = (StockCount ?? 0) - NewCount;
                if (kasri > 0)
                    return kasri;
                else return 0;
            }
        }


        public string Product_ShortName { get; set; }

        
    }
}
