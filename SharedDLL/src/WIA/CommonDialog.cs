// Stand-in for the parts of the Windows Image Acquisition (WIA) scripting library that
// ScannerService and ScannerImageConverter call and that WIA.cs beside this file does not
// declare: CommonDialog, ImageFile and Vector. They sit here, not in a separate assembly, because
// WIA.cs declares the library's enums and ICommonDialog as embedded interop types, which other
// assemblies cannot see. No scanner is reached: ShowAcquireImage always fails with the
// "no device available" COM error that ScannerService turns into ScannerNotFoundException.
using System.Runtime.InteropServices;

namespace WIA
{
    /// <summary>
    /// An acquired image.
    /// </summary>
    public interface ImageFile
    {
        Vector FileData { get; }

        void SaveFile(string Filename);
    }

    /// <summary>
    /// The bytes of an acquired image.
    /// </summary>
    public interface Vector
    {
        object get_BinaryData();
    }

    /// <summary>
    /// The device-selection and acquire dialog.
    /// </summary>
    public class CommonDialog : ICommonDialog
    {
        /// <summary>
        /// The HRESULT for "no WIA device available" (0x80210015), the code ScannerService checks.
        /// </summary>
        private const int NoDeviceAvailable = -2145320939;

        /// <summary>
        /// The slot of the dialog's first method, which no caller uses.
        /// </summary>
        void ICommonDialog._VtblGap1_1()
        {
        }

        /// <summary>
        /// Finds no scanner or camera, so no image is ever acquired.
        /// </summary>
        public ImageFile ShowAcquireImage(WiaDeviceType DeviceType = WiaDeviceType.UnspecifiedDeviceType, WiaImageIntent Intent = WiaImageIntent.UnspecifiedIntent, WiaImageBias Bias = WiaImageBias.MaximizeQuality, string FormatID = "{00000000-0000-0000-0000-000000000000}", bool AlwaysSelectDevice = false, bool UseCommonUI = true, bool CancelError = false)
        {
            throw new COMException("No WIA device is available.", NoDeviceAvailable);
        }
    }
}
