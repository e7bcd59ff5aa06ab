/*
 * One-way WPF converter: a decimal above zero shows the proforma-invoice label, zero or below
 * shows the order label, and null shows an empty string.
 */
using System;
using System.Text;
using System.Windows.Data;

namespace SharedDLL
{
    public class IValue_Type_PishFactor_Sefaresh : IValueConverter
    {
        #region IValueConverter Members

        object IValueConverter.Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";
            else
            {
                string Result = "";

                // The value must be a boxed decimal. Zero is treated as an order, unlike null,
                // which yields empty text.
                if ((decimal)value > 0)
                {
                    Result = "پیش فاکتور";
                }
                else
                {
                    Result = "سفارش";

                }
                

                return Result;
            }
        }

        object IValueConverter.ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back is unsupported, so bindings must be one-way.
            throw new NotSupportedException();
        }

        #endregion
    }
}
