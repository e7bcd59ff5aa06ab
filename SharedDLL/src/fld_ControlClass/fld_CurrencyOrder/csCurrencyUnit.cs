/*
 * Plain data holder for a currency unit: an integer ID, a title, and a cost coding that may be
 * null.
 */
using System;
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csCurrencyUnit
    {
        public int CurrencyUnit_ID { get; set; }
        public string CurrencyUnit_Title { get; set; }
        public Nullable<long> CurrencyUnit_CostCoding { get; set; }
    }
}
