using System;
using System.Globalization;
using System.Windows.Data;

namespace SmarterDB.CodeProject.DataEntry {
	/// <summary>
	/// Converts between numbers and the text of the numeric boxes of the bill forms. Convert writes
	/// a number with group separators; ConvertBack takes the separators and a trailing or leading
	/// minus sign off the text and parses what is left. Text that is not a number gives null, which
	/// the forms count as 0.
	/// </summary>
	public class NumericConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return "";
			double number;
			if (!double.TryParse(value.ToString(), NumberStyles.Any, culture, out number))
				return value.ToString();
			return number.ToString("#,##0.##", culture);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;
			string text = value.ToString().Trim();
			if (culture.NumberFormat.NumberGroupSeparator.Length > 0)
				text = text.Replace(culture.NumberFormat.NumberGroupSeparator, "");
			text = text.Replace(",", "").Replace("٬", "").Replace(" ", "");
			bool negative = false;
			if (text.EndsWith("-"))
			{
				negative = true;
				text = text.Substring(0, text.Length - 1);
			}
			if (text.StartsWith("-"))
			{
				negative = !negative;
				text = text.Substring(1);
			}
			double number;
			if (text.Length == 0 || !double.TryParse(text, NumberStyles.AllowDecimalPoint, culture, out number))
				return null;
			if (negative)
				number = -number;

			Type type = Nullable.GetUnderlyingType(targetType) ?? targetType;
			if (type == typeof(int))
				return (int)number;
			if (type == typeof(long))
				return (long)number;
			if (type == typeof(decimal))
				return (decimal)number;
			return number;
		}
	}
}
