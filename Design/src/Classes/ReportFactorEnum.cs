namespace Design
{
    /// <summary>
    /// Kind of currency-order list ucSearchCurrencyOrder shows. ListCurrencyOrders is 1: MainWindowsDev.MessagesCurrencyOrders
    /// opens the same "ListCurrencyOrders" screen (title General.AllCurrencyOrders) with 1. No file gives
    /// the value of ListCurrencyOrdersGroupByCustomer: it follows in order, without a value.
    /// </summary>
    public enum ReportFactorEnum
    {
        ListCurrencyOrders = 1,
        ListCurrencyOrdersGroupByCustomer
    }
}
