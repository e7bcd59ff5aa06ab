/*
 * Supplies WPF ValidationRule classes for form input: a required-text check, a whole-number check,
 * a ten-digit code check with a check digit, and an email pattern check. Each returns a
 * ValidationResult that carries a Persian message on failure. All but RequiredFieldValidation
 * accept blank input, so a binding needs RequiredFieldValidation as well when a value is
 * mandatory.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Personal.Class
{
    #region "Validation"
    public class RequiredFieldValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            string sCon = value as string;
            // Fails for "" and for whitespace-only text such as "   ".
            if (sCon.Length == 0 || (sCon.Length > 0 && sCon.Trim().Length == 0))
                return new ValidationResult(false, "لطفا فیلد را کامل نمایید");

            return new ValidationResult(true, null);
        }
    }
    public class PositiveInteger : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            string sCon = value.ToString();
            int res = 0;
            if (sCon == string.Empty) return new ValidationResult(true, null);
            // Anything int.TryParse accepts passes, including a leading minus as in "-5"; text
            // like "12a" or a value beyond int range fails.
            if (!int.TryParse(sCon, out res))
                return new ValidationResult(false, "تنها مقدار عددی وارد نمایید");
            return new ValidationResult(true, null);
        }

    }
    public class ValidateLen : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            string result = value as string;
            if (result.Trim().Length == 0) return new ValidationResult(true, null);
            int len = result.Trim().Length;
            // Trimmed text shorter than 10 characters fails; longer text goes on to the next step.
            if (len < 10 || len == 0) return new ValidationResult(false, "لطفا کد ملی را صحیح وارد کنید");
            // Prepending "0000" and cutting at len - 6 keeps exactly the last 10 characters, e.g.
            // a 10-character input is kept whole and a 12-character one loses its first two.
            result = ("0000" + result.Trim()).Substring(len + 4 - 10);
            if (!Regex.IsMatch(result, @"^[0-9]{10}$")) return new ValidationResult(false, "لطفا کد ملی را صحیح وارد کنید");
            // Characters 3 to 8 being all zero fails. Text with a non-digit has already failed
            // above.
            if (Convert.ToInt32(result.Substring(3, 6), 10) == 0) return new ValidationResult(false, "لطفا کد ملی را صحیح وارد کنید");
            // The tenth digit is the check digit; the first nine feed the weighted sum below.
            int c = Convert.ToInt32(result.Substring(9, 1), 10);
            int s = 0;
            for (int i = 0; i < 9; i++)
            {
                s += Convert.ToInt32(result.Substring(i, 1), 10) * (10 - i);
            }
            s = s % 11;
            // Digits are weighted 10 down to 2 and summed mod 11; for "1234567891" the sum is 210,
            // 210 % 11 = 1, which is below 2, so the check digit must equal 1 and the code passes.
            if ((s < 2 && c == s) || (s >= 2 && c == (11 - s)))
                return new ValidationResult(true, null);
            else return new ValidationResult(false, "لطفا کد ملی را صحیح وارد کنید");
        }
    }
    public class ValidateEmailAddress : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string emailAddress = value as string;
            if (emailAddress == null) return new ValidationResult(true, null);
            if (emailAddress.Length == 0 || (emailAddress.Length > 0 && emailAddress.Trim().Length == 0))
                return new ValidationResult(true, null);
            if (!Regex.IsMatch(emailAddress, @"^[A-Za-z0-9_\-\.]+@(([A-Za-z0-9\-])+\.)+([A-Za-z\-])+$"))
                return new ValidationResult(false, "آدرس ایمیل را صحیح وارد نمایید");

            return new ValidationResult(true, null);
        }
    }

    #endregion
}
