using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WIA
{
    /// <summary>
    /// This is an embedded COM type identified by the given scope and name, so member values must
    /// stay as declared: 0 to 3 in order.
    /// </summary>
    [TypeIdentifier("94a0e92d-43c0-494e-ac29-fd45948a5221", "WIA.WiaDeviceType"), Guid("E1FCB780-C848-4076-9637-7609156F47A2")]
    public enum WiaDeviceType
    {
        UnspecifiedDeviceType,
        ScannerDeviceType,
        CameraDeviceType,
        VideoDeviceType
    }

    [TypeIdentifier("94a0e92d-43c0-494e-ac29-fd45948a5221", "WIA.WiaImageBias"), Guid("19E509B8-519E-48DE-90DC-D732144F7B9A")]
    public enum WiaImageBias {
        /// <summary>
        /// These are the single bits 0x10000 and 0x20000.
        /// </summary>
        MinimizeSize = 65536,
        MaximizeQuality = 131072
    }

    [TypeIdentifier("94a0e92d-43c0-494e-ac29-fd45948a5221", "WIA.WiaImageIntent"), Guid("6165F914-C665-442C-B90B-D73DE216BE77")]
    public enum WiaImageIntent
    {
        /// <summary>
        /// These three are 0, 1 and 2. TextIntent skips 3 and is 4.
        /// </summary>
        UnspecifiedIntent,
        ColorIntent,
        GrayscaleIntent,
        TextIntent = 4
    }

    /// <summary>
    /// The ComImport interface is matched to the COM object by its Guid. ShowAcquireImage is called
    /// through the second vtable slot, after the gap for the dialog's first method, so neither the
    /// Guid nor that order may change.
    /// </summary>
    [TypeIdentifier, Guid("B4760F13-D9F3-4DF8-94B5-D225F86EE9A1"), ComImport]
    public interface ICommonDialog
    {
        void _VtblGap1_1();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        ImageFile ShowAcquireImage([In] WiaDeviceType DeviceType = WiaDeviceType.UnspecifiedDeviceType, [In] WiaImageIntent Intent = WiaImageIntent.UnspecifiedIntent, [In] WiaImageBias Bias = WiaImageBias.MaximizeQuality, [In, MarshalAs(UnmanagedType.BStr)] string FormatID = "{00000000-0000-0000-0000-000000000000}", [In] bool AlwaysSelectDevice = false, [In] bool UseCommonUI = true, [In] bool CancelError = false);
    }
}
