// Stand-in for WPFToolkit.Extended (Microsoft.Windows.Controls.IntegerUpDown): a text box holding an int Value within Minimum/Maximum.
using System.Globalization;
using Microsoft.Windows.Controls.Primitives;

namespace Microsoft.Windows.Controls
{
    public class IntegerUpDown : UpDownBase<int>
    {
        /// <summary>
        /// Fixed at 1 in this stub; the toolkit's Increment is a settable public property.
        /// </summary>
        protected override int Increment
        {
            get { return 1; }
        }

        protected override int Add(int value, int step, bool up)
        {
            return up ? value + step : value - step;
        }

        protected override bool TryParse(string text, out int value)
        {
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value);
        }

        protected override string Format(int value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
