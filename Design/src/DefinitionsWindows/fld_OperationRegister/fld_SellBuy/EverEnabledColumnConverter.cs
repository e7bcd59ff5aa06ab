/*
 * Two WPF value converters for data grid columns and cell values. The first returns a boolean per
 * column: false when the header text exactly matches one of fixed lists, and also for four
 * discount headers when a user-option lookup reports discounts off, and true otherwise. The second
 * passes values unchanged toward the view and rewrites them by their decimal suffix on the way
 * back.
 */
using System;
using System.Windows.Data;
using System.Globalization;

using System.Windows.Controls;
using System.Windows;

using DataBase;
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public class EverEnabledColumnConverter : IValueConverter
    {
        /// <summary>
        /// Created once per converter instance and reused by every Convert call.
        /// </summary>
        DataBase.Class.ClassUserOptions UserOprionDb = new DataBase.Class.ClassUserOptions();
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Starts true, so discount columns stay true unless the options call hands back false
            // through the ref argument.
            bool isdiscount = true;
            // Runs on every Convert call, before any type check, so options are queried again for
            // each column converted.
            UserOprionDb.PeoductUserOprionDiscountSet(10, 0, ref isdiscount);
            if (value is DataGridTemplateColumn)
            {
                // Headers are compared after ToString by exact string equality, so spacing and
                // spelling must match character for character; template and text columns each have
                // their own list.
                if (((value as DataGridTemplateColumn).Header.ToString() == "+") ||
                ((value as DataGridTemplateColumn).Header.ToString() == "نام کالا") ||
                ((value as DataGridTemplateColumn).Header.ToString() == "واحد کالا") ||
                ((value as DataGridTemplateColumn).Header.ToString() == "انبار") ||
                ((value as DataGridTemplateColumn).Header.ToString() == "مقدار سفارش"))
                {
                    return false;
                }
            }
            else if (value is DataGridTextColumn)
            {
                if (((value as DataGridTextColumn).Header.ToString() == "ردیف") ||
                ((value as DataGridTextColumn).Header.ToString() == "مقدار") ||
                ((value as DataGridTextColumn).Header.ToString() == "مبلغ فی") ||
                ((value as DataGridTextColumn).Header.ToString() == "مبلغ کل") ||
                ((value as DataGridTextColumn).Header.ToString() == " مقدار سفارش"))
                {
                    return false;
                }
                // Only text columns reach this check; a template column with one of these headers
                // still returns true.
                if (!isdiscount)
                {
                    if (((value as DataGridTextColumn).Header.ToString() == "درصد تخفیف 1") ||
                    ((value as DataGridTextColumn).Header.ToString() == "مبلغ تخفیف 1") ||
                    ((value as DataGridTextColumn).Header.ToString() == "درصد تخفیف 2") ||
                    ((value as DataGridTextColumn).Header.ToString() == "مبلغ تخفیف 2"))
                    {
                        return false;
                    }
                }

            }
            // Null values, other column types and unlisted headers all end here.
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns true whatever value arrives.
            return true;
        }
    }
    public class FloatConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Values go to the view as they are.
            return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Suffixes are tested in order: "2.00" fails the ".0" test because the character
            // before its last zero is '0', so it takes the second branch, while "2.0000" passes
            // the first three tests and is returned as it came.
            if (value.ToString().EndsWith(".0"))
                return (value + ".0");
            else if (value.ToString().EndsWith(".00"))
                return (value + ".00");
            else if (value.ToString().EndsWith(".000"))
                return (value + ".000");
            else if (value.ToString().EndsWith(".0000"))
                return value;
            else
                return value.ToString().EndsWith(".") ? "." : value;
        }
    }
}
