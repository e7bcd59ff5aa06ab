/*
 * Plain property bag for one delivered-order row, linking order, factor and document identifiers
 * with a date.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csDeliverOrder
    {
        public int Row { get; set; }
        public int ID { get; set; }
        public int OrderID { get; set; }
        public int FactorID { get; set; }
        /// <summary>
        /// Not nullable, so an instance whose Date is never set reports DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime Date { get; set; }
        public decimal FishID { get; set; }
        public decimal FactorNumber { get; set; }
        public decimal DocumentNumber { get; set; }
        public int Documentid { get; set; }
    }
}
