/*
 * Holds one product row as plain auto-properties with no logic, combining identity, stock count,
 * buy and sale fee figures, and descriptive fields.
 */
using SharedDLL.fld_ControlClass.fld_ListClass;

namespace SharedDLL.fld_ControlClass.Product
{
    public class csAmareProduct
    {
        public int ID { get; set; }
        public int Row { get; set; }
        public int ProductID { get; set; }
        /// <summary>
        /// ProductCode is a long while ProductID is an int, so they are two separate values and
        /// nothing in the class links them.
        /// </summary>
        public long ProductCode { get; set; }
        public string ProductName { get; set; }
        public string Serial { get; set; }
        public decimal Count { get; set; }
        public string Unit { get; set; }
        public decimal LastFeeBuy { get; set; }
        public decimal AverageFeeBuy { get; set; }
        public decimal AverageMozunFeeBuy { get; set; }
        public decimal LastFeeSale { get; set; }
        public decimal AverageFeeSale { get; set; }
        /// <summary>
        /// lstCount has no initializer, so it is null until a caller assigns a list, and code that
        /// adds to it must create the list first.
        /// </summary>
        public System.Collections.Generic.List<CountProduct> lstCount { get; set; }


        public string ProductGroupName { get; set; }
        public string ShortName { get; set; }
        public string ParentGroupCode { get; set; }
        public string Product_MarkTitle { get; set; }
        public string Product_LatinName { get; set; }
        /// <summary>
        /// The Product_ numeric settings from here down are nullable, so an unset value reads as
        /// null. The fee fields above are not nullable and read 0 when unset.
        /// </summary>
        public decimal? Product_PrimeryFiSale { get; set; }
        public string Product_UnitOneName { get; set; }
        public string Product_UnitTwoName { get; set; }
        public string Product_UnitThreeName { get; set; }
        public int? Product_GuaranteeDuration { get; set; }
        public double? Product_MaxOrderPoint { get; set; }
        public double? Product_MinOrderPoint { get; set; }
        public double? Product_MinDegree { get; set; }
        public double? Product_MaxDegree { get; set; }
        public string Visit { get; set; }
        public string Product_KeepDescription { get; set; }
    }
}
