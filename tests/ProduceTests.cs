/*
 * Checks how many units a production formula allows: each component gives its accounting count
 * plus its stock increase, divided by its quantity per unit, and the formula takes the smallest
 * result.
 */
using System.Collections.Generic;
using SharedDLL.fld_ControlClass.fld_Produce;
using Xunit;

namespace AccountingTests
{
    public class ProduceTests
    {
        [Fact]
        public void A_formula_can_produce_what_its_scarcest_component_allows()
        {
            var formula = new csCanProduce
            {
                Detail = new List<csCanProduceDetail>
                {
                    // (10 + 2) / 3 = 4 units.
                    new csCanProduceDetail { Count_Hesabdari = 10, Increase_Stock = 2, ProduceDetail_QTY = 3, Count_anbardari = 30 },
                    // A zero quantity per unit divides by 1: 7 units.
                    new csCanProduceDetail { Count_Hesabdari = 7, ProduceDetail_QTY = 0, Count_anbardari = 1 },
                },
            };

            Assert.Equal(4m, formula.QTY);
            // The warehouse figure is also limited by the second component, whose 1 divided by 1
            // gives 1.
            Assert.Equal(1m, formula.QTY_Anbardari);
            // A formula with no components gives zero.
            Assert.Equal(0m, new csCanProduce { Detail = new List<csCanProduceDetail>() }.QTY);
        }
    }
}
