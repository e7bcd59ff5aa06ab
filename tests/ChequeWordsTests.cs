/*
 * Checks the cheque printer's conversion of amounts and dates into Persian words.
 */
using SharedDLL.fld_ControlClass.fld_PrintChequ;
using Xunit;

namespace AccountingTests
{
    public class ChequeWordsTests
    {
        [Fact]
        public void Cheque_amount_is_written_in_words_with_its_separators_and_teens()
        {
            var print = new csPrintChequMethod();
            Assert.Equal("یک میلیون و دویست و پنجاه هزار", print.num2str("1,250,000", false));
            // Persian digits without separators are read like Latin ones.
            Assert.Equal("دوازده هزار و سیزده", print.num2str("۱۲۰۱۳", false));
            // Text that is not a number gives an empty string.
            Assert.Equal("", print.num2str("abc", false));
        }

        [Fact]
        public void Cheque_date_is_written_as_day_month_and_year_in_words()
        {
            Assert.Equal("دوازدهم مرداد یک هزار و چهارصد و دو", new csPrintChequMethod().RF_Date2Str("1402/05/12"));
        }
    }
}
