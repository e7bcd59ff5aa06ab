/*
 * Holds one product serial number with nullable links to a factor detail, a refer ID and an edit
 * ID, plus an expiry date and a recycle flag, date and user. It has no logic.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Product
{
   public class csProductSerial
    {
         public int? ProductSerial_EditID { get; set; }
      public DateTime? ProductSerial_ExpireDate { get; set; }
      public int? ProductSerial_FactorDetailID { get; set; }
      public int ProductSerial_ID { get; set; }
      public bool? ProductSerial_Recycle { get; set; }
      public DateTime? ProductSerial_RecycleDateSet { get; set; }
      public int? ProductSerial_RecycleUSID { get; set; }
      public int? ProductSerial_ReferID { get; set; }
      public string ProductSerial_Serial { get; set; }
    }
}
