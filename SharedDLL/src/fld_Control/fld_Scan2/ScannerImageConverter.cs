using System.IO;
using System.Windows.Media.Imaging;
using System.Drawing;
using System.Drawing.Imaging;
using WIA;

namespace SharedDLL.fld_Control.fld_Scan2
{
    /// <summary>
    /// Turns a WIA ImageFile into a WPF image source, either through a temporary file or straight
    /// from its bytes.
    /// </summary>
    public class ScannerImageConverter
    {
        /// <summary>
        /// Returns null for a null input. Whatever format the scanner delivered, the result is
        /// re-encoded as JPEG.
        /// </summary>
        public BitmapImage ConvertScannedImage(ImageFile imageFile)
        {
            if (imageFile == null) return null;

            //Create temporary location to save image, then delete any file that happens to match that
            //just generated temp file name (we just need an unused file name)
            var temporaryFileLocation = Path.GetTempFileName();
            File.Delete(temporaryFileLocation);

            //Save image to location
            imageFile.SaveFile(temporaryFileLocation);

            //Open image and store as a BitmapImage to be used in WPF UI
            BitmapImage bitmap = new BitmapImage();
            using (FileStream stream = File.OpenRead(temporaryFileLocation))
            {
                Bitmap sourceBitmap = new Bitmap(stream);
                MemoryStream memoryStream = new MemoryStream();
                sourceBitmap.Save(memoryStream, ImageFormat.Jpeg);
                bitmap.BeginInit();
                // The bitmap reads from an in-memory copy of the JPEG bytes, so it holds nothing
                // open on the temporary file deleted below.
                bitmap.StreamSource = new MemoryStream(memoryStream.ToArray());
                bitmap.EndInit();
                stream.Close();
            }

            //Delete temporary file to clean up
            File.Delete(temporaryFileLocation);
            return bitmap;
        }
        //******************************************
        public BitmapSource InMemoryConvertScannedImage(ImageFile imageFile)
        {
            // Returns null when the input, its FileData or its binary data is missing. Otherwise
            // the scanner's bytes are decoded as they are, with no JPEG step.
            if (imageFile == null) return null;

            var imageVector = imageFile.FileData;
            if (imageVector != null)
            {
                var edgeByteArray = imageVector.get_BinaryData() as byte[];
                if (edgeByteArray != null)
                {
                    //Go in memory only instead of creating a bitmap
                    var memoryStream = new MemoryStream(edgeByteArray);
                    return BitmapFrame.Create(memoryStream);
                }
            }
            return null;
        }
    }

}
