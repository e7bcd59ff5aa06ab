/*
 * Holds one history entry of a guaranty: start and expiry dates, price and description. Both dates
 * are non-nullable and default to DateTime.MinValue.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Garanty
{
    public class csGuarantyHistory
    {
        public int Row  {get;set;}
        public int GuarantyID {get;set;}
        public DateTime StartDate {get;set;}
        public DateTime ExpireDate {get;set;}
        public decimal price {get;set;}
        public string Description {get;set;}
    }
}
