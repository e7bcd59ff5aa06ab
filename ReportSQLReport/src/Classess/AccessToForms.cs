namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Invoice kinds (Factor_ReferID) the invoice search screen is opened with, and the dashboard
    /// rights it checks. The screen's print titles fix the first four (1 purchase, 2 sale, 31
    /// return from purchase, 32 return from sale), as the other invoice search screen does (Design
    /// fld_FactorReport ucSearchFactor); an order is 46 (33 is the pre-invoice). The invoices of
    /// other customers have no number in the code: their own, 60, used for no other invoice kind.
    /// The others have no number in the code: each has its own (2145-2148), used for no other right or
    /// event; the event seed rows carry the same ids.
    /// </summary>
    public enum AccessToForms
    {
        PurchaseFactor = 1,
        SaleFactor = 2,
        BackPurchaseFactoy = 31,
        BackSaleFactoy = 32,
        OtherCustomerFactor = 60,
        RequestFactor = 46,
        DashBoardShowFactor = 2145,
        DashBoardShowFactorBuy = 2146,
        DashBoardShowFactorSale = 2147,
        DashBoardShowFactorForChance = 2148
    }
}
