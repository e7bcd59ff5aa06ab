namespace Report.SQLReport.Controls.Bank
{
    /// <summary>
    /// Codes of the bank operation screen. The DocumentReference values are the ones its
    /// operation list (UcReportOperationBank.xaml) stores in each item's ContentStringFormat.
    /// </summary>
    public class Enum_fld_Bank
    {
        public enum DocumentReference
        {
            BuyCustomerCurrency = 11,
            BuyCustomerCurrencyExpense = 12,
            BuyCustomerCurrencyProfit = 13,
            ProfitOrLossRequest = 15,
            SellCustomerCurrency = 16,
            SellCustomerCurrencyExpense = 17,
            SellCustomerCurrencyProfit = 18,
            Conversion = 19
        }
    }
}
