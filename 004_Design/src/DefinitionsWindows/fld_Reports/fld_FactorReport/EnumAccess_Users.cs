namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Access/event codes the currency order search checks with ClassSettings.CheckAccessUser,
    /// one for each mode the screen opens in.
    /// No numeric value for these codes is written anywhere in the program, so the members are
    /// declared without one, in order of first use, and take the C# default numbering.
    /// </summary>
    public enum EnumAccess_Users
    {
        ConstingMoneyFactor,
        Report_CostCurrency,
        Report_DeliverOrder,
        ReportMony_CostCurrencyGroupBy,
        Report_ListOrder,
        Report_AttachCurrency,
        OrderTaxAndComplication,
        Report_Facture
    }
}
