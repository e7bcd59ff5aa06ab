/*
 * Converts WPF images to and from byte arrays and builds JPEG thumbnails. ConvertImage chains the
 * other members: it gets raw bytes from ImageToByte or a file, decodes the first frame with
 * ReadBitmapFrame, scales it with FastResize so the longer side becomes ThumbnailSize, and encodes
 * the result to JPEG bytes with ToByteArray before wrapping them in a new BitmapImage.
 * loadimageFromByte goes the other way, decoding stored bytes through System.Drawing.
 */
using System;
using System.Windows.Media;
using System.IO;
using System.Drawing;
using System.Windows.Media.Imaging;
namespace SharedDLL.fld_ControlClass.classes
{
    public static class csSaveAndRetriveDataBaseImage
    {
        /// <summary>
        /// Length in pixels of the thumbnail's longer side. The aspect calculations in ConvertImage
        /// use the literal 150 as well, so the two must change together.
        /// </summary>
        const int ThumbnailSize = 150;
        public static byte[] ImageToByte(System.Windows.Media.Imaging.BitmapImage imageSource)
        {
            var stream = imageSource.StreamSource;
            byte[] buffer = null;
            // Returns null when the image has no stream source, such as one loaded through a URI,
            // or when its stream is empty.
            if (stream != null && stream.Length > 0)
            {
                using (var binaryReader = new BinaryReader(stream))
                {
                    // The whole stream is read, so its position is moved to the start first; the
                    // using block then disposes the reader.
                    stream.Seek(0, SeekOrigin.Begin);
                    buffer = binaryReader.ReadBytes((Int32)stream.Length);
                }
            }

            return buffer;
        }
        //--------------------------------
        public static BitmapImage loadimageFromByte(byte[] bytes)
        {
            System.Drawing.Image img = null;
            BitmapImage bmp = null;
            MemoryStream MS = null;
            try
            {
                MS = new MemoryStream(bytes);
                MS.Seek(0, SeekOrigin.Begin);
                // Any format that System.Drawing can read is accepted here. The image is then
                // re-saved as BMP into a second stream, which becomes the bitmap's source.
                img = System.Drawing.Image.FromStream(MS);
                bmp = new BitmapImage();
            

                bmp.BeginInit();
                // This second stream is not disposed here, because the BitmapImage keeps it as its
                // StreamSource.
                var ms = new MemoryStream();
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                ms.Seek(0, SeekOrigin.Begin);
                bmp.StreamSource = ms;
                bmp.StreamSource.Seek(0, SeekOrigin.Begin);
                bmp.EndInit();
            
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The input stream is closed even when decoding throws; the exception then passes
                // on to the caller unchanged.
                MS.Close();
                MS.Dispose();
            }

            return bmp;
        }
        //-------------------------------
        public static BitmapImage ConvertImage(BitmapImage imageSource, string _path = "")
        {
            BitmapImage image = new BitmapImage();
            byte[] data;
            // An empty _path means the bytes come from the image's own stream. Any other value is
            // read as a file path, and imageSource is then ignored.
            if (_path == "")
                data = ImageToByte(imageSource);
            else
                data = System.IO.File.ReadAllBytes(_path);
            using (var inStream = new MemoryStream(data))
            {
                var image1 = ReadBitmapFrame(inStream);
                int newWidth;
                int newHeight;
                // The longer side becomes 150 and the other side keeps the ratio, truncated to an
                // int. At 96 DPI, 600x400 gives 150x100 and 300x600 gives 75x150. A square falls
                // to the else branch and gives 150x150, and 500x333 gives 150x99.
                if (image1.Width > image1.Height)
                {
                    newWidth = ThumbnailSize;
                    newHeight = (int)(image1.Height * 150.0 / image1.Width);
                }
                else
                {
                    newWidth = (int)(image1.Width * 150.0 / image1.Height);
                    newHeight = ThumbnailSize;
                }
                // Resizing and encoding happen inside the using block because the frame was
                // decoded with no cache and reads its pixels from inStream as needed.
                var thumbnail = FastResize(image1, newWidth, newHeight);
                var bytes = ToByteArray(thumbnail);
                image.BeginInit();
                // The JPEG bytes go into a fresh stream that the returned image keeps as its
                // source, so this stream is not disposed here.
                image.StreamSource = new MemoryStream(bytes);
                image.CreateOptions = BitmapCreateOptions.None;
                image.CacheOption = BitmapCacheOption.Default;
                image.EndInit();

            }
            return image;
        }
        //--------------------------------
        public static BitmapFrame ReadBitmapFrame(MemoryStream photoStream)
        {
            // The source pixel format is preserved. Only the first frame is returned, so later
            // frames of multi-frame images are ignored.
            BitmapDecoder imageDecoder = BitmapDecoder.Create(photoStream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.None);
            return imageDecoder.Frames[0];
        }
        //-------------------------------
        public static BitmapFrame FastResize(BitmapFrame photo, int width, int height)
        {
            // Scale factor is target size over source size, times 96 over the source DPI. For a
            // 300x200 frame at 96 DPI resized to 150x100 it is 0.5 * 96 / 96, which is 0.5.
            var scaleTransform = new TransformedBitmap(photo, new ScaleTransform(width / photo.Width * 96 / photo.DpiX, height / photo.Height * 96 / photo.DpiY, 0, 0));
            return BitmapFrame.Create(scaleTransform);
        }
        //-------------------------------
        public static byte[] ToByteArray(BitmapFrame targetFrame)
        {
            byte[] thumbnailBytes = null;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The frame is always stored as JPEG, so any transparency in the source is lost.
                JpegBitmapEncoder jpegBitmapEncoder = new JpegBitmapEncoder();
                jpegBitmapEncoder.Frames.Add(targetFrame);
                jpegBitmapEncoder.Save(memoryStream);
                thumbnailBytes = memoryStream.ToArray();
            }
            return thumbnailBytes;
        }
        //-------------------------------
        public static BitmapImage CreateImage(BitmapImage imageSource, int decodePixelWidth, int decodePixelHeight)
        {
            try
            {
                var stream = new MemoryStream();
                var jpegEncoder = new JpegBitmapEncoder();
                if (imageSource != null)
                {
                    // The source is re-encoded as JPEG into the stream, and its buffer is then
                    // decoded into a new BitmapImage.
                    jpegEncoder.Frames.Add(BitmapFrame.Create(imageSource)); jpegEncoder.Save(stream);
                    var bytes = stream.GetBuffer();
                    if (bytes != null)
                    {
                        var result = new BitmapImage();
                        result.BeginInit();
                        result.StreamSource = new MemoryStream(bytes);
                        result.CacheOption = BitmapCacheOption.Default;
                        result.EndInit();
                        return result;
                    }
                }
                return null;
            }
            catch (System.Exception ex)
            {
                // Any failure is passed to ClassExceptions.exeption and the method returns null,
                // as it also does for a null source.
                ClassExceptions.exeption(ex);
            }
            return null;
        }
    }
}
