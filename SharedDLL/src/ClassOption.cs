namespace SharedDLL
{
    /// <summary>
    /// Option codes the invoice edit screen reads. ReturnTwoRequestNumber is general option 412
    /// ("the request number stands in the invoice"), the code ucEditFactor tests for the same
    /// request-number boxes; SETDiscountWhenSell is user option 10 (system discount in invoices),
    /// the code the invoice register screen passes for the same discount-column check.
    /// ViewOnlyDiscountWhenSell is written down nowhere (no seed, cast or literal gives it), so it
    /// is declared without an explicit value.
    /// </summary>
    public static class ClassOption
    {
        public enum EnumOption
        {
            ViewOnlyDiscountWhenSell,
            ReturnTwoRequestNumber = 412,
            SETDiscountWhenSell = 10
        }
    }
}
