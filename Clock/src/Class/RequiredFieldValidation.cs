/*
 * A WPF validation rule that rejects a value when its string is empty or contains only whitespace.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Clock.Class
{
    public class RequiredFieldValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string InputString = value as string;
            // The second test catches text such as three spaces, which has a length but trims to
            // nothing.
            if (InputString.Length == 0 ||InputString.Length > 0 &&  InputString.Trim().Length == 0 )
                return new ValidationResult(false, "لطفا فیلد را کامل نمایید");

            return ValidationResult.ValidResult;
        }
    }
}
