/*
 * Calls the gift-card code generator twenty times and requires each result to be exactly four
 * decimal digits.
 */
using System.Text.RegularExpressions;
using SharedDLL.DocumentEngine.fld_GiftCard;
using Xunit;

namespace AccountingTests
{
    public class GiftCardTests
    {
        [Fact]
        public void GenerateCode_gives_four_decimal_digits()
        {
            for (int i = 0; i < 20; i++)
                Assert.Matches(new Regex("^[0-9]{4}$"), CodeGenerator.GenerateCode());
        }
    }
}
