/*
 * WPF validation rules that each override Validate to map a bound value to a ValidationResult,
 * either valid with no message or invalid with a message. The rules share no state. Several of
 * them accept null or empty input as valid.
 */
using System;
using System.Windows.Controls;
using System.Globalization;
namespace Validation
{
    public class RequiredFieldValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string objectValue = value as string;
            // Fails when the text is empty or only whitespace, so "  " is rejected and " a "
            // passes.
            if (objectValue.Length == 0 || ((objectValue.Length > 0) && (objectValue.Trim().Length == 0)))
                return new ValidationResult(false, "لطفا فیلد را کامل نمایید");
            return new ValidationResult(true, null);
        }
    }

    public class SelectedItemValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            {
                // A null value, or the very string object "PersonName", counts as no selection.
                // Any other value is cast to ComboBoxItem and its Content text is used.
                string outPut = (value != null && value != (object)"PersonName") ? (value as ComboBoxItem).Content.ToString() : string.Empty;
                // Fails on no selection, or when the chosen item shows the placeholder text
                // compared here.
                if (outPut == string.Empty || outPut == "انتخاب کنید")
                {
                    return new ValidationResult(false, "وارد کردن این فیلد اجباری است");
                }
                return new ValidationResult(true, null);
            }
        }
    }
    public class ValidationNationalCode : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string CodeMelli = value as string;
            if (CodeMelli == null || CodeMelli.Trim().Length == 0 || CodeMelli == null)
                return new ValidationResult(true, null);
            int L = CodeMelli.Trim().Length;
            if (L < 8 || L == 0)
                return new ValidationResult(false, "لطفا کد ملی را صحیح وارد کنید");
            // Left-pads the trimmed code with zeros to 10 characters: 8 characters get two leading
            // zeros, 9 get one, and 10 stay unchanged.
            CodeMelli = ("0000" + CodeMelli.Trim()).Substring(L + 4 - 10);
            if (!System.Text.RegularExpressions.Regex.IsMatch(CodeMelli, @"^[0-9]{10}$"))
                return new ValidationResult(false, "لطفا کد ملی را صحیح وارد کنید");
            // Rejects codes whose fourth to ninth digits are all zero.
            if (System.Convert.ToInt32(CodeMelli.Substring(3, 6), 10) == 0)
                return new ValidationResult(false, "لطفا کد ملی را صحیح وارد کنید");
            int c = System.Convert.ToInt32(CodeMelli.Substring(9, 1), 10);
            int s = 0;
            // The first nine digits are weighted 10 down to 2 and summed. The tenth digit must
            // equal the remainder mod 11 when that remainder is 0 or 1, and 11 minus it otherwise,
            // so a sum of 112 leaves 2 and needs a final 9.
            for (int i = 0; i < 9; i++)
                s += System.Convert.ToInt32(CodeMelli.Substring(i, 1), 10) * (10 - i);
            s = s % 11;
            if ((s < 2 && c == s) || (s >= 2 && c == (11 - s)))
                return new ValidationResult(true, null);
            return new ValidationResult(false, "لطفا کد ملی را صحیح وارد کنید");
        }
    }
    public class ValidationMobail : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string Mobail = value as string;
            if (Mobail == null)
                return new ValidationResult(true, null);
           if (Mobail.Length == 0)
                return new ValidationResult(true, null);
            else
                if (!System.Text.RegularExpressions.Regex.IsMatch(Mobail,@"^((091)|(093)|(099)|(090)|(092))\d{8}$"))
                    return new ValidationResult(false, "لطفا شماره را صحيح وارد کنيد");
            return new ValidationResult(true, null);
        }
    }
    public class PositiveInteger : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string test = value.ToString();
            int spec = -1;
            if (test == string.Empty)
                return new ValidationResult(true, null);
            // Text that does not parse fails and negatives fail, so "0" passes and "-5" does not;
            // empty text already passed above.
            if (!int.TryParse(test, out spec))
                return new ValidationResult(false, "تنها مقدار عددی وارد نمایید");
            else if (spec < 0)
                return new ValidationResult(false, "عدد وارد شده نباید منفی باشد");
            return new ValidationResult(true, null);
        }

    }
     public class PositiveIntegerAndTemperature : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string test = value.ToString();
            int spec = -1;
            if (test == string.Empty)
                return new ValidationResult(true, null);
            // Unlike PositiveInteger, this rule allows negatives, so "-5" passes; only text that
            // does not parse as an int fails.
            if (!int.TryParse(test, out spec))
                return new ValidationResult(false, "تنها مقدار عددی وارد نمایید");
            return new ValidationResult(true, null);
        }

    }
    public class CustomerCode : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string CustomerCode = value as string;

            // The pattern needs at least one character and no whitespace anywhere, so "" and "A 1"
            // both fail.
            if (!System.Text.RegularExpressions.Regex.IsMatch(CustomerCode, @"^\S+$"))
                return new ValidationResult(false, "لطفا فیلد را کامل نمایید");
            if (CustomerCode.Length == 0 || ((CustomerCode.Length > 0) && (CustomerCode.Trim().Length == 0)))
                return new ValidationResult(false, "لطفا فیلد را کامل نمایید");
            return new ValidationResult(true, null);
           
        }
    }


}
