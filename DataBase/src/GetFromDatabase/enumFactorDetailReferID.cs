namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Refer codes of invoice detail rows (FactorDetail_ReferFactoDetailID). The values are the
    /// ones the invoice screens compare with: 42 condition discount, 43 duties, 44 tax rows
    /// (Factor.GridSelectionKeys/Factor.ChecksAndAmount); 45 is the remaining invoice-level calculation row those screens
    /// add to the total as a fixed amount.
    /// </summary>
    public enum enumFactorDetailReferID
    {
        DiscountCoditiFactor = 42,
        DutyCalculationFactor = 43,
        TaxCalculationFactor = 44,
        SendCalculationFactor = 45
    }
}
