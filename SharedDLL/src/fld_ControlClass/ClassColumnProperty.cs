/*
 * Provides WPF value converters for data-grid columns: Visibility to bool, an enabled flag by
 * header, text to decimal, and a width gated by a bool parameter. ClassColumnProperty has no
 * members.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using SharedDLL.classes;
using AccountingDataContext;
using SharedDLL.DatabaseContext;

namespace SharedDLL.fld_ControlClass
{
    public class ClassColumnProperty
    {
    }
    public class FactorColumnConverter : IValueConverter
    {
        /// <summary>
        /// Only Visible gives true, so Hidden and Collapsed both map to false, and ConvertBack
        /// returns Collapsed for false, never Hidden. A value that is not a Visibility throws on
        /// the cast.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((Visibility)value == Visibility.Visible)
                return true;
            else return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value)
                return Visibility.Visible;
            else return Visibility.Collapsed;
        }
    }
    public class EverEnabledColumnConverter : IValueConverter
    {

        /// <summary>
        /// Returns false for template columns and text columns whose header equals one of four
        /// fixed strings each, and true for any other header or column type. ConvertBack ignores
        /// its input and returns true.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is DataGridTemplateColumn)
            {
                if (((value as DataGridTemplateColumn).Header.ToString() == "+" ||
                    (value as DataGridTemplateColumn).Header.ToString() == "نام کالا" ||
                    (value as DataGridTemplateColumn).Header.ToString() == "واحد کالا") ||
                    (value as DataGridTemplateColumn).Header.ToString() == "انبار")
                    return false;
            }
            else if (value is DataGridTextColumn)
            {
                if ((value as DataGridTextColumn).Header.ToString() == "ردیف" ||
                    (value as DataGridTextColumn).Header.ToString() == "مقدار" ||
                    (value as DataGridTextColumn).Header.ToString() == "مبلغ فی" ||
                    (value as DataGridTextColumn).Header.ToString() == "مبلغ کل")
                {
                    return false;
                }
            }

            return true;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return true;
        }
    }
    public class convertDecimal : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            decimal intValue = 0;
            // A null value or text that cannot be parsed yields the boxed int 0, not
            // decimal 0, so the result type differs between the two paths.
            var str = value == null ? null : value.ToString();
            // TryParse here uses the current thread culture, not the culture argument, so whether
            // "1.5" or "1,5" parses depends on the machine's settings.
            if (decimal.TryParse(str, out intValue) == false)
            {
                return 0;
            }
            return intValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    public class BooleanToWidthConverter : IValueConverter
    {
        /// <summary>
        /// The parameter must be a boxed bool: true passes the value through unchanged, false
        /// returns int 0, and a null or non-bool parameter throws. ConvertBack always throws, so
        /// the converter is one-way.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return (bool)parameter ? value : 0;
        }
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
