/*
 * Carries visitor and customer id pairs under one shared Token.
 */
using System.Collections.Generic;

namespace Distribution1.ViewModel
{
    public class VisitorViewModel
    {
        public List<VisitorCustomerViewModel> Visitors { get; set; }
        public Token Token { get; set; }
    }
}
