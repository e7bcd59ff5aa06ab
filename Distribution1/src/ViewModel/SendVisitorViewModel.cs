/*
 * Carries visitor and product id pairs under one shared Token.
 */
using System.Collections.Generic;

namespace Distribution1.ViewModel
{
    public class SendVisitorViewModel
    {
        public List<VisitorProductViewModel> Visitors { get; set; }
        public Token Token { get; set; }
    }
}
