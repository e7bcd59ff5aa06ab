using Report.Class;
using Xunit;

namespace AccountingTests
{
    public class ReportTests
    {
        [Fact]
        public void IranSystem_conversion_maps_digits_and_letters_between_the_two_code_pages()
        {
            // Digits move up to 0x80-0x89 and an ASCII run is written in visual (reversed) order.
            Assert.Equal("\u0082\u0081", ssCvt.win_To_iran("12"));
            // 0x90 is a standalone alef.
            Assert.Equal("\u0627", ssCvt.IranSystem_To_Windows("\u0090"));
        }

        [Fact]
        public void The_Persian_kaf_0x98_converts_like_the_Arabic_kaf_0xDF()
        {
            Assert.Equal(ssCvt.win_To_iran("\u00DF"), ssCvt.win_To_iran("\u0098"));
        }

        [Fact]
        public void Amounts_are_printed_as_rounded_en_US_thousands_whatever_the_format()
        {
            Assert.Equal("1,234,568", string.Format(new FormatProviderAsan(), "{0:C2}", 1234567.8m));
        }
    }
}
