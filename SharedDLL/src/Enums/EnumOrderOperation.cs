namespace SharedDLL
{
    /// <summary>
    /// Screen the currency-order search serves (its constructor argument). The main window opens
    /// it with 1 for the list, 3 for costs, 4 for delivery, 5 for attachments and 9 for tax; the
    /// invoice edit opens it with 2 to pick an order to edit. The three reports have no written
    /// value; they fill 6 to 8 in the order the search's switch lists them between 5 and 9.
    /// </summary>
    public enum EnumOrderOperation
    {
        Show = 1,
        Expense = 2,
        Charge = 3,
        Deliver = 4,
        Expand = 5,
        Report_CostCurrency = 6,
        Report_CostCurrent = 7,
        Report_SummaryImport = 8,
        TaxAndDues = 9
    }
}
