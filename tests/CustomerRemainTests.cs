/*
 * Checks that the monthly customer-remain builder groups open items by solar hijri month, sums
 * each month's prices and carries a running remain from one month to the next. The per-day list is
 * set through reflection on the private field, so the ledger read never runs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Report.SQLReport.Classess;
using SharedDLL.fld_ControlClass.fld_Customer;
using Xunit;

namespace AccountingTests
{
    public class CustomerRemainTests
    {
        [Fact]
        public void The_open_items_are_summed_per_solar_hijri_month_with_a_running_remain()
        {
            var remain = new csMonthlyRemianCustomer(1, 1, DateTime.Today);
            // The open items the ledger read leaves (it needs the database): the per-day builders
            // return the list once it is kept.
            typeof(csMonthlyRemianCustomer).GetField("dailyList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(remain, new List<csDaillyRemianCustomerModel>
            {
                // 2023-10-01 and 2023-10-22 are 1402/7/9 and 1402/7/30; 2023-10-23 is 1402/8/1.
                new csDaillyRemianCustomerModel { RemainDate = new DateTime(2023, 10, 1), price = 100 },
                new csDaillyRemianCustomerModel { RemainDate = new DateTime(2023, 10, 22), price = 50 },
                new csDaillyRemianCustomerModel { RemainDate = new DateTime(2023, 10, 23), price = 7 },
            });

            var months = remain.CreateCustomerRemainAVG_per_Month();

            // The first two items fall in month 7 and the third in month 8, so exactly two month
            // rows come back.
            Assert.Equal(2, months.Count);
            // Month 7's price is 100 + 50 = 150, and as the first month its remain equals its
            // price.
            Assert.Equal(new object[] { 1402, 7, 150m, 150m, "مهر  سال 1402" }, new object[] { months[0].Year, months[0].Month, months[0].price, months[0].remain, months[0].description });
            // The remain is cumulative: month 8's price is only its own 7, but its remain is 150 +
            // 7 = 157.
            Assert.Equal(new object[] { 1402, 8, 7m, 157m, "آبان  سال 1402" }, new object[] { months[1].Year, months[1].Month, months[1].price, months[1].remain, months[1].description });
        }
    }
}
