/*
 * Row model for a currency and its price. Every member is nullable, so any of them may be missing.
 */
using System;
namespace SharedDLL.fld_ControlClass.classes
{
    public class csCurrencyUnit
    {
        public int? Row { get; set; }
        public int? Currency_id { get; set; }
        public string Currency_Title { get; set; }
        public decimal? Price { get; set; }
        public string description { get; set; }
        public DateTime? Date { get; set; }
    }
}
