using System;
using System.Windows.Data;

namespace Report.Class
{
   /// <summary>
   /// Converter for a report column bound to a leave type code (LEAVE_TYPELEAVE): 0 to 3 give the incentive, paid, sick and unpaid leave labels; any other code gives an empty text.
   /// A value of another kind (or null) shows as an empty text.
   /// </summary>
   public  class BindBoolToString5 : IValueConverter
    {

       #region IValueConverter Members

       public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return "";
            switch (value.ToString())
            {
                case "0":
                    return "مرخصی تشویقی";
                case "1":
                    return "مرخصی استحقاقی";
                case "2":
                    return "مرخصی استعلاجی";
                case "3":
                    return "مرخصی بدون حقوق";
                default:
                    return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion

    }
}
