using System.Runtime.InteropServices;
using WIA;

namespace SharedDLL.fld_Control.fld_Scan2
{
    /// <summary>
    /// Wraps the WIA common dialog so the user picks a device and acquires one image.
    /// </summary>
    public class ScannerService
    {
        /// <summary>
        /// COM failures reach the caller as ScannerException, or as ScannerNotFoundException for
        /// the no-device code. Other exception types pass through unwrapped.
        /// </summary>
        public ImageFile Scan()
        {
            try
            {
                //Use WIA automation to pop up dialog and support multiple devices.
                var commonDialogClass = new CommonDialog();
                ImageFile imageFile = commonDialogClass.ShowAcquireImage(
                        WiaDeviceType.ScannerDeviceType, //Could also be a camera or video, etc.
                        WiaImageIntent.ColorIntent, //Colored image
                        WiaImageBias.MaximizeQuality, //Can also be minimized file size but at the cost of possibly lower quality image so we maximize quality
                        "{B96B3CB1-0728-11D3-9D7B-0000F81EF32E}", //PNG, though we don't really care about the format because image will be converted to a different format at the end
                        false, //Don't use default device
                        true, //Always select the device
                        false); //Don't use a progress dialog
                 return imageFile;
            }
            catch (COMException ex)
            {
                //Something went wrong but we know what happened
                if (ex.ErrorCode == -2145320939) //No devices plugged in or none installed
                {
                    // This derives from ScannerException, so callers may catch it on its own or
                    // together with other scanner errors.
                    throw new ScannerNotFoundException();
                }

                //Unknown exception - wrap in a custom error
                throw new ScannerException("COM Exception", ex);
            }
        }
    }

}
