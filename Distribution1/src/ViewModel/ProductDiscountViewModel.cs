/*
 * Carries a list of discount rules under one shared Token.
 */
using System.Collections.Generic;

namespace Distribution1.ViewModel
{
    public class ProductDiscountViewModel
    {
        public Token Token { get; set; }
        public List<DiscountViewModel> Discounts { get; set; }
    }
}
