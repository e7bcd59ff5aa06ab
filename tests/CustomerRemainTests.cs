using System;
using SharedDLL.fld_ControlClass.fld_Customer;
using Xunit;

namespace AccountingTests
{
    public class CustomerRemainTests
    {
        [Fact]
        public void YearMonthPersian_keys_a_day_by_solar_hijri_year_and_two_digit_month()
        {
            // 2023-10-01 is 1402/7/9; 2024-03-20 is 1403/1/1.
            Assert.Equal("140207", new csDaillyRemianCustomerModel { RemainDate = new DateTime(2023, 10, 1) }.YearMonthPersian);
            Assert.Equal("140301", new csDaillyRemianCustomerModel { RemainDate = new DateTime(2024, 3, 20) }.YearMonthPersian);
        }
    }
}
