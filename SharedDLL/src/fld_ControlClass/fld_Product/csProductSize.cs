/*
 * Holds a size record: its ID plus nullable height, length, weight and width values, with no units
 * or validation.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Product
{
   public class csProductSize
    {
      public Nullable<double> Size_Height { get; set; }
      public int Size_ID { get; set; }
      public Nullable<double> Size_Length { get; set; }
      public Nullable<double> Size_Weight { get; set; }
      public Nullable<double> Size_With { get; set; }
    }
}
