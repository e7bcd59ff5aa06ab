namespace Design.fld_Dashboard
{
    /// <summary>
    /// Option codes the messenger reads through ClassUserOptions.CheckOption_BooleanValue.
    /// </summary>
    public static class CostumClass
    {
        public static class CostumUserOption
        {
            /// <summary>
            /// "Quick person form": the code the other screens check before opening
            /// ucFastDefinePeople (winSearchCustomer, ucAmanatExitProduct: option 405).
            /// </summary>
            public const int Option_CustomerFast = 405;

            /// <summary>
            /// "Move to the invoice number after choosing the person": the code the invoice
            /// screen checks before focusing txtFactorNumber (Factor.xaml.cs: option 404).
            /// </summary>
            public const int Option_FocuseFactorNumber = 404;
        }
    }
}
