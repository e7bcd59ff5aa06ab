/*
 * Row model for a product transfer line with its unit and store choices. lstUnit and StroePr hold
 * the options shown for the row, while SelectUnit and SelectedStore hold the chosen entries. The
 * nested classes csSelectUnit and StoreProduct are the element types of those lists, and no member
 * has initial values, so both lists start null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
namespace SharedDLL.fld_ControlClass.classes
{
    public class csTransferProduct
    {
        public int Row { get; set; }
        public int ProductID { get; set; }
        public long ProductCode { get; set; }
        public string ProductName { get; set; }
        public decimal Count { get; set; }
        public decimal DisplayCount { get; set; }
        public int? unitFirst { get; set; }
        public int? unitSecond { get; set; }
        public int? unitThird { get; set; }
        public double Ratio3Be2 { get; set; }
        public double Ratio2Be1 { get; set; }
        public decimal DebtorCount { get; set; }
        public decimal CreditorCount { get; set; }
        public String Description { get; set; }
        public string Unit { get; set; }
        public List<csSelectUnit> lstUnit { get; set; }
        public csSelectUnit SelectUnit { get; set; }
        public class csSelectUnit
        {
            public int idUnit { get; set; }
            public string unitTitle { get; set; }
        }
        public class StoreProduct
        {
            public int StoreID { get; set; }
            public string StoreName { get; set; }
            public decimal Count { get; set; }
            public decimal CountPishfactor { get; set; }
            public string pishfactor { get; set; }
            public double wi { get; set; }
            public bool ColumnIsVisible { get; set; }
        }
        /// <summary>
        /// A WPF Visibility value, so it can be bound directly to an element's Visibility.
        /// </summary>
        public Visibility visible { get; set; }
        public List<StoreProduct> StroePr { get; set; }
        public StoreProduct SelectedStore { get; set; }
    }
}
