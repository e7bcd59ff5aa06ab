/*
 * Plain record of one access entry: its id, its name and an on/off flag.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.fld_Order
{
     public class OrderAccess
    {
         public int AccessID { get; set; }
         public string AccessName { get; set; }
         public bool IsAccess { get; set; }
    }
}
