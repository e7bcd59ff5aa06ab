/*
 * Turns a binary column value into a WPF BitmapImage for data binding by decoding its bytes from
 * an in-memory stream. Converting back is not supported.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace Standard.Class
{
    public class ClassPicture : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Windows.Media.Imaging.BitmapImage image = new System.Windows.Media.Imaging.BitmapImage();
            image.BeginInit();
            image.CreateOptions = System.Windows.Media.Imaging.BitmapCreateOptions.None;
            image.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.Default;
            // The value must be a System.Data.Linq.Binary. Any other type, or null, makes this
            // line throw.
            image.StreamSource = new System.IO.MemoryStream(((System.Data.Linq.Binary)value).ToArray());
            image.EndInit();

            return image;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
