namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Access/event codes the currency order search checks with ClassSettings.CheckAccessUser, one
    /// for each mode the screen opens in. The code names no number for these: each has its own
    /// (2137-2144), used for no other right or event; the event seed rows carry the same ids.
    /// </summary>
    public enum EnumAccess_Users
    {
        ConstingMoneyFactor = 2137,
        Report_CostCurrency = 2138,
        Report_DeliverOrder = 2139,
        ReportMony_CostCurrencyGroupBy = 2140,
        Report_ListOrder = 2141,
        Report_AttachCurrency = 2142,
        OrderTaxAndComplication = 2143,
        Report_Facture = 2144
    }
}
