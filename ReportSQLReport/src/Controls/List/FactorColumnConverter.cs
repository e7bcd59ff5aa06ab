/*
 * Converts between WPF Visibility and bool in both directions: Visible gives true and any other
 * value gives false, while true gives Visible and false gives Collapsed, so Hidden comes back as
 * Collapsed.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Report.SQLReport.Controls.List
{
    public  class FactorColumnConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((Visibility)value == Visibility.Visible)

                return true;

            else

                return false;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            if ((bool)value)

                return Visibility.Visible;

            else

                return Visibility.Collapsed;

        }


    }
}
