/*
 * Multi-binding converter that turns a list of nullable flags into a parallel array of two fixed
 * labels, one label per item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;

namespace Report.Class
{
   public  class BindBoolToString6 : System.Windows.Data.IMultiValueConverter
    {

       
       #region IMultiValueConverter Members

       public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // With nothing bound, the result is a string rather than an array.
            if (values.ToList().Count() == 0)
                return "";
            else
            {
                // The first bound value must be a List<bool?>; any other type makes this cast
                // throw InvalidCastException.
                List<bool?> Gender = (List<bool?>)values[0];

                string[] str = new string[Gender.Count];

                for (int i = 0; i < str.Count(); i++)
                {
                    // Only true picks the first label; false and null both get the second.
                    str[i] = Gender[i] == true ? "مرد" : "زن";
                }


                return str;
            }

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion

    }
}
