// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF grid library): a column width, a number of pixels or "*" for a share of the free room.
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Xpf.Grid
{
    [TypeConverter(typeof(GridColumnWidthConverter))]
    public struct GridColumnWidth
    {
        public GridColumnWidth(double value)
            : this(value, false)
        {
        }

        public GridColumnWidth(double value, bool isStar)
        {
            Value = value;
            IsStar = isStar;
        }

        public double Value { get; }

        public bool IsStar { get; }

        public static implicit operator GridColumnWidth(double value)
        {
            return new GridColumnWidth(value);
        }

        public static implicit operator double(GridColumnWidth width)
        {
            return width.Value;
        }

        public override string ToString()
        {
            return IsStar ? (Value == 1 ? "*" : Value.ToString(CultureInfo.InvariantCulture) + "*") : Value.ToString(CultureInfo.InvariantCulture);
        }
    }

    public class GridColumnWidthConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || sourceType == typeof(double) || sourceType == typeof(int) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
                return new GridColumnWidth(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            text = text.Trim();
            if (text.EndsWith("*"))
            {
                string factor = text.Substring(0, text.Length - 1);
                return new GridColumnWidth(factor.Length == 0 ? 1 : double.Parse(factor, CultureInfo.InvariantCulture), true);
            }
            return new GridColumnWidth(double.Parse(text, CultureInfo.InvariantCulture));
        }
    }
}
