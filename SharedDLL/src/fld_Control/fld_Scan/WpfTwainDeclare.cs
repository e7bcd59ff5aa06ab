/*
 * Internal TWAIN interop declarations: capability and container codes, data-group flags, and the
 * event structure passed to the data source.
 */
using System;
using System.Runtime.InteropServices;

namespace SharedDLL.fld_Control.fld_Scan
{
    internal enum TwCap : short
    {
        XferCount = 1,
        // READONLY   
        ICompression = 256,
        /// <summary>
        /// Follows ICompression implicitly, so IPixelType is 257 and IUnits 258; IXferMech is
        /// 0x0103, that is 259.
        /// </summary>
        IPixelType,
        IUnits,
        IXferMech = 0x0103
    }

    internal enum TwOn : short
    {
        Array = 3,
        Enum = 4,
        One = 5,
        Range = 6,
        DontCare = -1
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TwEvent
    {
        public IntPtr EventPtr;
        public short Message;
    }

    [Flags]
    internal enum TwDG : short
    {
        Control = 0x0001,
        Image = 0x0002,
        Audio = 0x0004
    }
}
