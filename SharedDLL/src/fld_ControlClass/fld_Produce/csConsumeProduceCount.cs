/*
 * Stores one produce-count row as settable properties. The row is filled either one property at a
 * time after the empty constructor, or all at once through the full constructor.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Produce
{
    public class csConsumeProduceCount
    {
        public int row { get; set; }
        public int Produce_MainDocID { get; set; }
        public int Produce_IDTemp { get; set; }
        public int? Produce_ProduceID { get; set; }
        public int? Produce_EnterId { get; set; }
        public int? Produce_Type { get; set; }
        public int? Produce_DocID { get; set; }
        public decimal? Produce_DocQTY { get; set; }
        public DateTime Produce_dateEnter { get; set; }
        public decimal Produce_QTY { get; set; }
        public decimal Produce_OldQTY { get; set; }
        /// <summary>
        /// Copies each argument into the property of the same name. The argument order differs from
        /// the property order: _Produce_IDTemp comes before _Produce_MainDocID and _Produce_EnterId
        /// comes last, so positional callers must follow this signature.
        /// </summary>
        public csConsumeProduceCount(int _row, int _Produce_IDTemp, int _Produce_MainDocID, int? _Produce_ProduceID, int? _Produce_Type,
            int? _Produce_DocID, decimal? _Produce_DocQTY, DateTime _Produce_dateEnter, decimal _Produce_QTY, decimal _Produce_OldQTY, int? _Produce_EnterId)
        {
            this.row = _row;
            this.Produce_IDTemp = _Produce_IDTemp;
            this.Produce_EnterId = _Produce_EnterId;
            this.Produce_MainDocID = _Produce_MainDocID;
            this.Produce_ProduceID = _Produce_ProduceID;
            this.Produce_Type = _Produce_Type;
            this.Produce_DocID = _Produce_DocID;
            this.Produce_DocQTY = _Produce_DocQTY;
            this.Produce_dateEnter = _Produce_dateEnter;
            this.Produce_QTY = _Produce_QTY;
            this.Produce_OldQTY = _Produce_OldQTY;
        }
        /// <summary>
        /// Leaves every property at its default: ints and decimals are 0, Produce_dateEnter is
        /// DateTime.MinValue and nullable properties are null.
        /// </summary>
        public csConsumeProduceCount()
        {
        }
    }
}
