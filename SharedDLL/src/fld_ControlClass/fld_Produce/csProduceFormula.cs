/*
 * Holds one formula header row with a row number, an IsSelected flag, the header fields and a
 * Formula_count.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Produce
{
    public class csProduceFormula
    {
        public int Row { get; set; }
        public bool IsSelected { get; set; }
        public int ID { get; set; }
        public int? ProduceHeader_TypeMode { get; set; }
        public string ProduceHeader_Title { get; set; }
        public DateTime? ProduceHeader_Date { get; set; }
        public int? ProduceHeader_Code { get; set; }
        public DateTime? ProduceHeader_DateSet { get; set; }
        public int? ProduceHeader_USID { get; set; }
        /// <summary>
        /// Non-nullable unlike the other recycle fields, so an unset value reads as false.
        /// </summary>
        public bool ProduceHeader_Recycle { get; set; }
        public DateTime? ProduceHeader_RecycleDateSet { get; set; }
        public int? ProduceHeader_RecycleUSID { get; set; }
        public double Formula_count { get; set; }
    }
}
