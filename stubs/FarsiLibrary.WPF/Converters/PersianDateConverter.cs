// Stand-in for FarsiLibrary.WPF (namespace FarsiLibrary.WPF.Converters, which the program's XAML maps): a binding converter between DateTime and Persian date text.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace FarsiLibrary.WPF.Converters
{
    /// <summary>
    /// Shows a DateTime as its Persian (solar hijri) date, yyyy/MM/dd, and reads such a text back
    /// into a DateTime. Null and empty values pass through as null.
    /// </summary>
    public class PersianDateConverter : IValueConverter
    {
        private static readonly PersianCalendar Persian = new PersianCalendar();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime date))
                return value == null ? null : DependencyProperty.UnsetValue;
            if (date < Persian.MinSupportedDateTime)
                return DependencyProperty.UnsetValue;
            return string.Format(CultureInfo.InvariantCulture, "{0:0000}/{1:00}/{2:00}",
                Persian.GetYear(date), Persian.GetMonth(date), Persian.GetDayOfMonth(date));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string text = value as string;
            if (string.IsNullOrWhiteSpace(text))
                return null;
            string[] parts = text.Trim().Split('/');
            if (parts.Length == 3
                && int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out int year)
                && int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out int month)
                && int.TryParse(parts[2], NumberStyles.None, CultureInfo.InvariantCulture, out int day)
                && year >= 1 && year <= 9378 && month >= 1 && month <= 12
                && day >= 1 && day <= Persian.GetDaysInMonth(year, month))
                return Persian.ToDateTime(year, month, day, 0, 0, 0, 0);
            return DependencyProperty.UnsetValue;
        }
    }
}
