/*
 * A WPF validation rule that accepts an empty entry or any whole number of zero or more, and
 * rejects all other text with an error message.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Clock.Class
{
    public class PositiveInteger : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string InputString = value.ToString();
            int InputNumber = -1;
            if (InputString == string.Empty)
                return new ValidationResult(true, null);

            if (!int.TryParse(InputString, out InputNumber))
                return new ValidationResult(false, "تنها مقدار عددی وارد نمایید");

            // Zero passes. "-3" parses but is rejected here, while "1.5" already fails the
            // int.TryParse above.
            if (InputNumber < 0)
                return new ValidationResult(false, "عدد وارد شده نباید منفی باشد");

            return new ValidationResult(true, null);
        }
    }
}
