/*
 * Supplies WPF ValidationRule subclasses that a binding calls with the entered value, each
 * returning a ValidationResult that carries error text on failure. It also defines a small
 * RegisterModel that wraps a nested RegModel holding one string. RequiredFieldValidation rejects
 * null, empty or whitespace-only strings. PositiveInteger accepts empty text or anything
 * int.TryParse reads. ValidateLen rejects non-empty strings shorter than ten characters.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using System.IO.Packaging;
using System.Data.SqlClient;

namespace Report.Class
{
    public class RequiredFieldValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            String text = value as String;
            // A non-string value becomes null through the as cast and also fails; for example "
            // " trims to length 0 and fails.
            if (text == null || text.Length == 0 ||
                text.Length > 0 && text.Trim().Length == 0)
            {
                return new ValidationResult(false,
                    "لطفا فیلد را کامل نمایید");
            }
            else
                return new ValidationResult(true, null);
        }
    }
    public class PositiveInteger : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            string s = value.ToString();

            int result = 0;
            // Empty text passes, so the field may be left blank; otherwise the text must parse as
            // an int, e.g. "12a" fails.
            if (s == string.Empty)
            {
                return new ValidationResult(true, null);
            }
            else if (!int.TryParse(s, out result))
            {
                return new ValidationResult(false, "تنها مقدار عددی وارد نمایید");
            }

            return new ValidationResult(true, null);
        }
    }
    public class ValidateLen : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            
           String peymancode = value as String;
           if (peymancode == null)
                return new ValidationResult(true, null);

            // Only lengths 1 to 9 fail; null, empty and ten or more characters pass, e.g. a
            // 9-character code fails while an 11-character one passes.
            if ((peymancode.Length < 10) && (peymancode.Length >0))
            {
                return new ValidationResult(false,
                    "  را صحیح وارد نمایید");
            }
            else
                return new ValidationResult(true, null);

        }

    }

    public class RegisterModel
    {
        public RegModel Register { get; set; }

        public RegisterModel()
        {

            // Creates the nested model up front so Register is not null right after construction.
            this.Register = new RegModel();
        }

        public class RegModel
        {

            public string strbill { get; set; }


        }

    }
}
