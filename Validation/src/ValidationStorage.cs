/*
 * Rejects a string value that is empty or only whitespace, returning a failure with a message, and
 * accepts any other string, so " a " passes.
 */
using System;
using System.Windows.Controls;
using System.Globalization;
namespace Validation
{
    public class ValidationStorage : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string objectValue = value as string;
            if (objectValue.Length == 0 || ((objectValue.Length > 0) && (objectValue.Trim().Length == 0)))
                return new ValidationResult(false, "لطفا فیلد را کامل نمایید");
            return new ValidationResult(true, null);
        }
    }
}
