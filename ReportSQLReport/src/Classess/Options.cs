namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Option codes passed straight to ClassUserOptions.CheckOption_BooleanValue.
    /// </summary>
    public static class Options
    {
        /// <summary>
        /// The "do not show purchase price" option; 420 as read in ClassFillMyForm.AccountCardexTaraz.cs.
        /// </summary>
        public const int opi_DoNotShowBuyPrice = 420;
    }
}
