using System;
using System.Windows.Data;

namespace Report.Class
{
   /// <summary>
   /// Converter for a report column bound to a reagent/sponsor title code (REAGENTANDTHESPONSOR_TITLE): 1 gives "ضامن" and any other code "معرف", as the printed personnel report writes it.
   /// A value of another kind (or null) shows as an empty text.
   /// </summary>
   public  class BindBoolToString3 : IValueConverter
    {

       #region IValueConverter Members

       public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";
            return value.ToString() == "1" ? "ضامن" : "معرف";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion

    }
}
