/*
 * Checks the grouped profit totals: sales add up lines with refer 2 or 40, returns add up lines
 * with refer 32, and lines with any other refer are counted in neither. An empty customer group
 * must report zeros.
 */
using System.Collections.Generic;
using Report.SQLReport.Classess;
using Xunit;

namespace AccountingTests
{
    public class ProfitReportTests
    {
        private static List<ProfitProductCustomerClass> Lines()
        {
            return new List<ProfitProductCustomerClass>
            {
                new ProfitProductCustomerClass { refer = 2, totalSell = 500, benefit = 50, count = 5 },
                new ProfitProductCustomerClass { refer = 40, totalSell = 100, benefit = 10, count = 1 },
                new ProfitProductCustomerClass { refer = 32, totalSell = 120, benefit = -12, count = 2 },
                new ProfitProductCustomerClass { refer = 1, totalSell = 999, benefit = 0, count = 9 },
            };
        }

        [Fact]
        public void Sales_count_refer_2_and_40_returns_refer_32_and_other_lines_neither()
        {
            var product = new BaseProfitProductGrouped { ProfitProducts = Lines() };

            // 500 + 100 from refers 2 and 40; the 999 on refer 1 is not counted.
            Assert.Equal(600m, product.sumSale);
            Assert.Equal(120m, product.sumReturnSale);
            Assert.Equal(6m, product.SumSaleCount);
            Assert.Equal(2m, product.SumReturnSaleCount);
            // 48 is 50 + 10 + (-12), the benefits of the two sale lines and the return line.
            Assert.Equal(48m, product.Profit);
        }

        [Fact]
        public void A_customer_group_without_lines_reports_zero()
        {
            // The group is built without setting any lines, and every total must still come out as
            // zero.
            var customer = new BaseProfitProductCustomerGrouped();

            Assert.Equal(0m, customer.Profit);
            Assert.Equal(0m, customer.sumSale);
            Assert.Equal(0m, customer.sumReturnSale);
        }
    }
}
