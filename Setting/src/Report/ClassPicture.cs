/*
 * Converts image bytes held in a System.Data.Linq.Binary into a BitmapImage for WPF binding; the
 * conversion is one-way and ConvertBack throws.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.IO;
using Microsoft.Win32;
using DataBase;
using System.Globalization;
namespace Report
{
    public class ClassPicture : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
           System.Globalization.CultureInfo culture)
        {

            System.Windows.Media.Imaging.BitmapImage pic = new System.Windows.Media.Imaging.BitmapImage();
            pic.BeginInit();
            pic.CreateOptions = System.Windows.Media.Imaging.BitmapCreateOptions.None;
            pic.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.Default;
            // The value must be a non-null Binary: another type fails the cast, and null fails at
            // ToArray. The array from ToArray backs the MemoryStream the image decodes from.
            pic.StreamSource = new System.IO.MemoryStream(((System.Data.Linq.Binary)value).ToArray());
            pic.EndInit();
            return pic;

        }

        public object ConvertBack(object value, Type targetType, object parameter,
           System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
