/*
 * Carries SiteVisitor id-and-name pairs with a Token; unlike the other list properties, this one
 * is named in lowercase.
 */
using Distribution1.Classes;
using System.Collections.Generic;

namespace Distribution1.ViewModel
{
    public class SiteVisitorViewModel
    {
        public List<SiteVisitor> visitors { get; set; }

        public Token Token { get; set; }
    }
}
