using System;
using System.Windows.Data;

namespace Report.Class
{
   /// <summary>
   /// Converter for a report column bound to a marital flag (PERSON_MARITAL): true gives "متاهل" and false gives "مجرد", as the printed reports write it.
   /// A value of another kind (or null) shows as an empty text.
   /// </summary>
   public  class BindBoolToString2 : IValueConverter
    {

       #region IValueConverter Members

       public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
                return (bool)value ? "متاهل" : "مجرد";
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion

    }
}
