using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Report.SQLReport.Controls.ShowOperation
{
    /// <summary>
    /// Multi-binding converter for the status texts of an order row: values[0] is the row's
    /// PishFactorStatus. With a ConverterParameter the text is shown only for that status value;
    /// without one it is shown whenever the row has a status.
    /// </summary>
    public class VerifyRowColorFormatConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length == 0 || values[0] == null || values[0] == DependencyProperty.UnsetValue)
                return Visibility.Collapsed;

            int status;
            if (!int.TryParse(values[0].ToString(), out status))
                return Visibility.Collapsed;

            if (parameter == null)
                return Visibility.Visible;

            int wanted;
            return int.TryParse(parameter.ToString(), out wanted) && wanted == status ? Visibility.Visible : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
