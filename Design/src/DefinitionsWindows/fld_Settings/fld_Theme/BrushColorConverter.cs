/*
 * Converts between a WPF Color and a SolidColorBrush for bindings: Convert wraps the bound Color
 * in a new brush, and ConvertBack reads the Color back out of a brush.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Globalization;
namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    public class BrushColorConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is cast directly, so the binding source must supply a Color.
            Color color = (Color)value;
            return new SolidColorBrush(color);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            SolidColorBrush brush = value as SolidColorBrush;
            return brush.Color;
        }

        #endregion
    }
}
