/*
 * Carries one product discount record as a plain property bag. The amount, percent, range bounds,
 * counts and the paired product and unit IDs are all nullable, so readers must handle null before
 * using any of them.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Product
{
    public class csProductDiscount
    {

        public Nullable<decimal> ProductDiscount_Amount { get; set; }

        public Nullable<double> ProductDiscount_CountAshantyun { get; set; }

        public Nullable<double> ProductDiscount_CountSale { get; set; }

        public Nullable<decimal> ProductDiscount_FromAmount { get; set; }

        public int ProductDiscount_ID { get; set; }

        public Nullable<double> ProductDiscount_Percent { get; set; }

        public Nullable<int> ProductDiscount_ProductID { get; set; }

        public Nullable<int> ProductDiscount_ProductIDAshantyun { get; set; }

        public Nullable<decimal> ProductDiscount_ToAmount { get; set; }

        public Nullable<int> ProductDiscount_Type { get; set; }

        public Nullable<int> ProductDiscount_UnitID { get; set; }

        public Nullable<int> ProductDiscount_UnitIDAshantyun { get; set; }

    }
}
