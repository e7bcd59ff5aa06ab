/*
 * Holds a serial string and its ID, with nullable ProductSerial_HavaleID, refer ID and product ID
 * links.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Product
{
    public class csProductSerialAnbardary
    {

        public Nullable<int> ProductSerial_HavaleID { get; set; }
        public int ProductSerial_ID { get; set; }
        public string ProductSerial_Serial { get; set; }
        public Nullable<int> ProductSerial_ReferID { get; set; }
        public Nullable<int> ProductSerial_ProductID { get; set; }

    }
}
