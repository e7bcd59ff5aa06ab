/*
 * Non-nullable property bag that joins a factor's date, refer, number and customer with one detail
 * line's product, fee and count; unset fields keep their type defaults rather than null.
 */
using System;
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_TarazClass
{
    public class ClassMojodiFactor
    {
        public Int32 FactorID { get; set; }
        public Int32 FactorDetailID { get; set; }
        public DateTime FactorDate { get; set; }
        public Int32 FactorRefer { get; set; }
        public Decimal FactorNumber { get; set; }
        public Int32 CustomerID { get; set; }
        public Int32 ProductID { get; set; }
        public Decimal FeeProduct { get; set; }
        public Decimal CountProduct { get; set; }
    }
}
