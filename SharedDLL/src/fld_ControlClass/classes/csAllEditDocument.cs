/*
 * Row model for listing edited documents. OpType carries the operation as an Operation value
 * beside the Operation text, ReferId may be null, and FishID is a decimal.
 */
using System;
namespace SharedDLL.fld_ControlClass.classes
{
    public class csAllEditDocument
    {
        public int Row { get; set; }
        public int ID { get; set; }
        public string Operation { get; set; }
        public DateTime Date { get; set; }
        public decimal FishID { get; set; }
        public int CustomerID { get; set; }
        public string CustomerName { get; set; }
        public DateTime DateSabt { get; set; }
        public DateTime DateRecycle { get; set; }
        public Operation OpType { get; set; }
        public int? ReferId { get; set; }
    }
}
