/*
 * Custom formatter that ignores the requested format and writes each argument as an en-US grouped
 * whole number, so 1234567.8 becomes "1,234,568"; GetFormat returns itself only for
 * ICustomFormatter.
 */
using System;
using System.Globalization;

namespace Report.Class
{
    public class FormatProviderAsan : IFormatProvider, ICustomFormatter
    {
        private CultureInfo enUsCulture = CultureInfo.GetCultureInfo("en-US");
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            string config2 = string.Format(enUsCulture.NumberFormat, "{0:N0}", arg);
            return config2;
        }
        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

    }
}
