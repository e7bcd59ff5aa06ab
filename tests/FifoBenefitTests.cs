/*
 * Checks that a product's FIFO totals take only child lines dated on or after StartDate, putting
 * positive benefits in Benefit, negative ones in Loss and their sum in NetAmount.
 */
using System;
using System.Collections.Generic;
using DataBase.fld_Report;
using Xunit;

namespace AccountingTests
{
    public class FifoBenefitTests
    {
        [Fact]
        public void Benefit_and_loss_count_only_lines_from_the_start_date_on()
        {
            var product = new csAllProduct_FiFoBenefit
            {
                StartDate = new DateTime(2024, 1, 10, 18, 0, 0),
                lstChild = new List<csProduct_FiFoBenefit>
                {
                    new csProduct_FiFoBenefit { FactorDate = new DateTime(2024, 1, 9), Benefit = 1000 },
                    new csProduct_FiFoBenefit { FactorDate = new DateTime(2024, 1, 10, 8, 0, 0), Benefit = 10 },
                    new csProduct_FiFoBenefit { FactorDate = new DateTime(2024, 2, 1), Benefit = -8 },
                },
            };

            // The 08:00 line on the start day counts although StartDate is 18:00 that day, so the
            // cut is by date; the 1000 from the day before is left out.
            Assert.Equal(10m, product.Benefit);
            Assert.Equal(-8m, product.Loss);
            Assert.Equal(2m, product.NetAmount);
            // With no child lines and no StartDate set, the net is zero.
            Assert.Equal(0m, new csAllProduct_FiFoBenefit { lstChild = new List<csProduct_FiFoBenefit>() }.NetAmount);
        }
    }
}
