/*
 * One-way WPF converter that turns a decimal balance into a debtor or creditor label. A positive
 * value gives the debtor label, a negative value the creditor label, and zero or null gives an
 * empty string.
 */
using System;
using System.Text;
using System.Windows.Data;

namespace SharedDLL
{
    public class IValueBed_OR_Bes : IValueConverter
    {
        #region IValueConverter Members

        object IValueConverter.Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";
            else
            {
                string Result = "";
                
                    // The value must be a boxed decimal; an int or double throws
                    // InvalidCastException on unboxing. For example, 150.5m gives the first label
                    // and -20m the second.
                    if ((decimal)value == 0)
                        Result = "";
                    else if ((decimal)value != 0)
                        Result = (decimal)value > 0 ? "بدهکار" : "بستانکار";
                

                return Result;
            }
        }

        object IValueConverter.ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back is unsupported, so bindings using this converter must be one-way.
            throw new NotSupportedException();
        }

        #endregion
    }
}
