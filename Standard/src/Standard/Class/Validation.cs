/*
 * Defines two WPF validation rules. One rejects blank text; the other accepts empty text or a
 * whole number above zero.
 */
using System.Windows.Controls;
using System.Globalization;

namespace Standard.Class
{
    public class RequiredFieldValidation : ValidationRule
    {
       
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string valueAsString = value as string;

            // Fails both for an empty string and for text made only of whitespace, such as three
            // spaces, which trims to length zero.
            if (valueAsString.Length == 0 || valueAsString.Length > 0 && valueAsString.Trim().Length == 0)
                return new ValidationResult(false, "لطفا فیلد را کامل نمایید");
            else
                return new ValidationResult(true, null);
        }
    }

    public class PositiveInteger : ValidationRule
    {
    
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string valueAsString = value.ToString();
            int num = 0;
            // Empty input is valid, so this rule alone leaves the field optional. Otherwise "12"
            // passes, while "0", "-3" and "1.5" fail.
            if (valueAsString == string.Empty)
                return new ValidationResult(true, null);

            else if (!int.TryParse(valueAsString, out num) || num <= 0)
                return new ValidationResult(false, "تنها مقدار عددی وارد نمایید");
            else
                return new ValidationResult(true, null);
        }
    }
}
