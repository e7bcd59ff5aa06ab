using System.Windows.Controls;

namespace Personals.Class
{
    /// <summary>
    /// Passes only a non-null string with at least one character. Null, non-string values and ""
    /// fail with a message. Whitespace-only text passes.
    /// </summary>
    public class TextBoxNotEmptyValidationRule : ValidationRule
    {
        // Overrides the ValidationRule.Validate method.
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // Cast the input value to a string.
            string s = value as string;

            if (s != null)
                if (s.Length > 0)
                    return ValidationResult.ValidResult;
    
            // Return false, the input value does not 
            // contain any characters.

            return new ValidationResult(false, "You must specify a value.");
        }
    }
}
