/*
 * Holds one product line with its quantities and unit settings, plus a nested StoreProduct type
 * that carries one store's count. A row keeps its candidate stores in StroePr, the chosen one in
 * SelectedStore and its serials in lstSerial. The class does nothing to keep SelectedStore in step
 * with StroePr.
 */
using System;
using System.Collections.Generic;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace DataBase.Class
{
    public class csHavaleFactor
    {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        /// <summary>
        /// The quantity fields are decimal but the two unit ratios below are double, so arithmetic
        /// that mixes them needs an explicit cast.
        /// </summary>
        public decimal TotalCount { get; set; }
        public decimal CountTahvil { get; set; }
        public decimal Remained { get; set; }
        public decimal CountEnetrExit { get; set; }
        public DateTime? ExpireDate { get; set; }
        public int FactorID { get; set; }
        public string Desc { get; set; }
        public bool Select { get; set; }
        public int StoreID { get; set; }
        public bool ReadOnly { get; set; }
        public string Unit { get; set; }
        public double RatioSecondTofirst { get; set; }
        public double RatioThirdToSecond { get; set; }
        public string StoreName { get; set; }
        public int FactorDetailID { get; set; }
        public int unit1 { get; set; }
        public int unit2 { get; set; }
        public int unit3 { get; set; }
        public int? DefaultUnitShow { get; set; }



        public List<StoreProduct> StroePr { get; set; }
        public StoreProduct SelectedStore { get; set; }
        public List<csProductSerial> lstSerial { get; set; }

        public csHavaleFactor()
        { }

        public class StoreProduct
        {
            public int StoreID { get; set; }
            public string StoreName { get; set; }
            public decimal Count { get; set; }


            public StoreProduct()
            { }
        }
    }
}
