using System.Drawing;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Windows.Forms;
using AccountingDataContext;
using Binding = System.Windows.Data.Binding;
using Point = System.Drawing.Point;


namespace SharedDLL.fld_ControlClass.classes
{
    /// <summary>
    /// Values start at 1, so default(TagType) is 0 and equals no member. An unset field never
    /// matches Produce.
    /// </summary>
    public enum TagType
    {
        Produce = 1,
        Factor = 2,
        // The produce screen names the produce table by its Persian name.
        جدول_تولید = Produce
    }

}
