/*
 * Holds a serial string, its ID and a nullable ProductSerialCurr_BuyID link.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Product
{
    public class csProductSerialCurr
    {
        public Nullable<int> ProductSerialCurr_BuyID { get; set; }

        public int ProductSerialCurr_ID { get; set; }

        public string ProductSerialCurr_Serial { get; set; }

    }
}
