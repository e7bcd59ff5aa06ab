using System;
using System.Windows.Data;

namespace Report.Class
{
   /// <summary>
   /// Converter for a report column bound to a gender flag (PERSON_GENDER, DEPENDENCE_GENDER): true gives "مرد" and false gives "زن", as the printed reports write it.
   /// A value of another kind (or null) shows as an empty text.
   /// </summary>
   public  class BindBoolToString1 : IValueConverter
    {

       #region IValueConverter Members

       public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
                return (bool)value ? "مرد" : "زن";
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion

    }
}
