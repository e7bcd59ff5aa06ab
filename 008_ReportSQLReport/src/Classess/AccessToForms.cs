namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Invoice kinds (Factor_ReferID) the invoice search screen is opened with, and the dashboard
    /// rights it checks. The screen's print titles fix the first four (1 purchase, 2 sale, 31
    /// return from purchase, 32 return from sale), as the other invoice search screen does
    /// (Design fld_FactorReport ucSearchFactor). No value is written down for the others: they
    /// follow in order of first use with the C# default numbering.
    /// </summary>
    public enum AccessToForms
    {
        PurchaseFactor = 1,
        SaleFactor = 2,
        BackPurchaseFactoy = 31,
        BackSaleFactoy = 32,
        OtherCustomerFactor,
        RequestFactor,
        DashBoardShowFactor,
        DashBoardShowFactorBuy,
        DashBoardShowFactorSale,
        DashBoardShowFactorForChance
    }
}
