using System;
using System.Windows.Data;

namespace Report.Class
{
   /// <summary>
   /// Converter for a report column bound to a full-day leave flag (LEAVE_FULLTIME): true gives "روزانه" and false gives "ساعتی", as the leave report writes it.
   /// A value of another kind (or null) shows as an empty text.
   /// </summary>
   public  class BindBoolToString4 : IValueConverter
    {

       #region IValueConverter Members

       public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
                return (bool)value ? "روزانه" : "ساعتی";
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion

    }
}
