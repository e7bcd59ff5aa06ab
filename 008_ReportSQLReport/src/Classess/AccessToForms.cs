namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Invoice kinds (Factor_ReferID) the invoice search screen is opened with, and the dashboard
    /// rights it checks. The screen's print titles fix the first four (1 purchase, 2 sale, 31
    /// return from purchase, 32 return from sale), as the other invoice search screen does
    /// (Design fld_FactorReport ucSearchFactor); an order is 46 (33 is the pre-invoice). The
    /// invoices of other customers have no number in the code: their own, 60, used for no other
    /// invoice kind.
    /// </summary>
    public enum AccessToForms
    {
        PurchaseFactor = 1,
        SaleFactor = 2,
        BackPurchaseFactoy = 31,
        BackSaleFactoy = 32,
        OtherCustomerFactor = 60,
        RequestFactor = 46,
        DashBoardShowFactor,
        DashBoardShowFactorBuy,
        DashBoardShowFactorSale,
        DashBoardShowFactorForChance
    }
}
