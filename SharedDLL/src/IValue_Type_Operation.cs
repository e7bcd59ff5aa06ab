/*
 * One-way WPF converter that maps an integer operation code to a label. Codes 1 and 2 give
 * purchase and sale, and 31 and 32 the returns of those. Codes 34 and 35 give warehouse entry and
 * exit, and 36 and 37 the returns of those. Codes 38 and 39 both give warehouse transfer, 51
 * currency purchase, 48 production and 40 installment sale. Null, 0 and any other code give an
 * empty string.
 */
using System;
using System.Text;
using System.Windows.Data;

namespace SharedDLL
{
    public class IValue_Type_Operation : IValueConverter
    {
        #region IValueConverter Members

        object IValueConverter.Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";
            else
            {
                string Result = "";

                // The value must be a boxed int; long, short or decimal values throw on unboxing.
                // Within each pair the lower code picks the first label, so 32 gives the
                // sale-return label.
                if ((int)value == 0)
                    Result = "";
                else if ((int)value == 1 || (int)value==2)
                    Result = (int)value == 1 ?  "خرید" : "فروش";
                else if ((int)value == 31 || (int)value == 32)
                    Result = (int)value == 31 ? "برگشت از خرید" : "برگشت از فروش";
                else if ((int)value == 34 || (int)value == 35)
                    Result = (int)value == 34 ? "ورود به انبار" : "خروج از انبار";
                else if ((int)value == 36 || (int)value == 37)
                    Result = (int)value == 36 ? "برگشت از ورود کالا" : "برگشت از خروج کالا";
                else if ((int)value == 38 || (int)value == 39)
                    Result = (int)value == 38 ? "جابه جایی کالا در انبار" : "جابه جایی کالا در انبار";
                else if ((int)value == 51)
                    Result = (int)value == 51 ? "خرید ارزی" : "";
                else if ((int)value == 48)
                    Result = (int)value == 48 ? "تولید" : "";
                else if ((int)value == 40)
                    Result = (int)value == 40 ? "فروش اقساط" : "";

                return Result;
            }
        }

        /// <summary>
        /// Converting back is unsupported, so bindings must be one-way.
        /// </summary>
        object IValueConverter.ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
