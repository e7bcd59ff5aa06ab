// Stand-in for WPFToolkit.Extended (Microsoft.Windows.Controls.DecimalUpDown): a text box holding a decimal Value within Minimum/Maximum.
using System.Globalization;
using Microsoft.Windows.Controls.Primitives;

namespace Microsoft.Windows.Controls
{
    public class DecimalUpDown : UpDownBase<decimal>
    {
        /// <summary>
        /// Fixed at 1 in this stub; the toolkit's Increment is a settable public property.
        /// </summary>
        protected override decimal Increment
        {
            get { return 1m; }
        }

        protected override decimal Add(decimal value, decimal step, bool up)
        {
            return up ? value + step : value - step;
        }

        protected override bool TryParse(string text, out decimal value)
        {
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value);
        }

        protected override string Format(decimal value)
        {
            return value.ToString("0.############################", CultureInfo.CurrentCulture);
        }
    }
}
