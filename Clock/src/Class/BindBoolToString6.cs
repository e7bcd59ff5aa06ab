/*
 * Turns the first bound value, a List<bool?>, into a string array of the same length: true maps to
 * the first literal, and false or null maps to the second. ConvertBack is not supported.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Clock.Class
{
    public class BindBoolToString6 : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            #region Null
            // An empty values array returns an empty string, not an array. A first value that is
            // not a List<bool?> makes the cast below throw.
            if (values.Count() == 0)
                return "";
            #endregion
            List<bool?> GenderList = (List<bool?>)values[0];
            string[] R = new string[GenderList.Count];
            for (int i = 0; i < R.Count(); i++)
            {
                R[i] = (GenderList[i] == true) ? "مرد" : "زن";

            }
            return R;
        }
        public object[] ConvertBack(object value,
            Type[] targetTypes, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();


        }
    }
}
