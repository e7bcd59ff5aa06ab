/*
 * A WPF validation rule that checks a string against an email pattern.
 */
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Globalization;

namespace Clock.Class
{
    public class ValidateEmailAddress : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string InputString = value as string;
            // The pattern needs letters, digits, _, - or . before the @, then one or more labels
            // ending in a dot, and a last label without digits, so a host with no dot fails.
            if (!Regex.IsMatch(InputString, @"^[A-Za-z0-9_\-\.]+@(([A-Za-z0-9\-])+\.)+([A-Za-z\-])+$"))
                return new ValidationResult(false, "آدرس ایمیل را صحیح وارد نمایید");

            return ValidationResult.ValidResult;
        }
    }
}
