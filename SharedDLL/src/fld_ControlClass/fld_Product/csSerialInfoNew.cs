/*
 * Holds one serial-number row for display, combining the serial with its product, the factor it
 * came from and that factor's customer. It also carries a date, a time kept as text, a fee amount
 * and nullable factor or produce detail IDs. Every member is a settable property with no logic.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Product
{
    public class csSerialInfoNew
    {
        public int? Row { get; set; }
        public Nullable<DateTime> Date { get; set; }
        public string Time { get; set; }
        public int ID { get; set; }
        public string ProductName { get; set; }
        public string SerialNo { get; set; }
        public int ProductID { get; set; }
        public long ProductCode { get; set; }
        public int FactorID { get; set; }
        public string FactorRefer { get; set; }
        public decimal? FactorCode { get; set; }
        public int CustomerID { get; set; }
        public long CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public int? ReferID { get; set; }
        public bool fromHesabdari { get; set; }
        public int? FactorDetailId { get; set; }
		public int? ProduceDetailId { get; set; }
        public decimal FeeAmount { get; set; }
    }
}
