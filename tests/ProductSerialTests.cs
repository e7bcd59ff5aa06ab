using SharedDLL.fld_ControlClass.Product;
using Xunit;

namespace AccountingTests
{
    public class ProductSerialTests
    {
        [Fact]
        public void A_serials_history_line_names_its_operation_from_the_refer_code()
        {
            Assert.Equal("فروش", new csSerialDetail { Referid = 2 }.Operation);
            Assert.Equal("برگشت از فروش", new csSerialDetail { Referid = 32 }.Operation);
            Assert.Equal("", new csSerialDetail { Referid = 99 }.Operation);
        }
    }
}
