/*
 * Holds header values for a bank report and a WPF converter that turns a decimal balance into one
 * of two localized labels. The converter picks the General.Bed label only for amounts above zero;
 * zero and negative amounts get the General.Bes label. Converting back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bank
{
    public class BankHeader
    {
        // reports header
        public string Title { get; set; }
        public string Name { get; set; }
        public DateTime? Sdate { get; set; }
        public DateTime? Edate { get; set; }
        public int Transact1 { get; set; }
        public int Transact2 { get; set; }
    }
    public class RemainDetermine : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A new language manager is created on every conversion, so each bound cell builds its
            // own.
            SharedDLL.TranslateLanguage.Classes.csLanguageManage FClassMassageLanguage = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            // The unboxing cast needs a boxed decimal, so null or any other type throws here; for
            // example 0m fails the test and returns the General.Bes text.
            if ((decimal)value > 0)
                return FClassMassageLanguage.ChangLanguage("General.Bed", "بدهکار");
            else

                return FClassMassageLanguage.ChangLanguage("General.Bes", "بستانکار");

        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
