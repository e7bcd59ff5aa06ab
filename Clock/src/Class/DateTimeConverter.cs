using System;
using System.Globalization;
using System.Windows.Data;

namespace Clock
{
    /// <summary>
    /// Groups and shows a date by its day: a DateTime becomes its Persian date as yyyy/MM/dd, and
    /// such a text is read back into the Gregorian DateTime of that day.
    /// </summary>
    public class DateTimeConverter : IValueConverter
    {
        private readonly PersianCalendar pc = new PersianCalendar();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime))
                return value;
            DateTime date = (DateTime)value;
            return string.Format("{0:0000}/{1:00}/{2:00}", pc.GetYear(date), pc.GetMonth(date), pc.GetDayOfMonth(date));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string text = value as string;
            if (text == null)
                return value;
            string[] parts = text.Split('/');
            int year, month, day;
            if (parts.Length != 3 || !int.TryParse(parts[0], out year) || !int.TryParse(parts[1], out month) || !int.TryParse(parts[2], out day))
                return value;
            return pc.ToDateTime(year, month, day, 0, 0, 0, 0);
        }
    }
}
