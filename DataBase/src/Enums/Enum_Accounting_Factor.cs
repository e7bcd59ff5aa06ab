namespace DataBase
{
    /// <summary>
    /// Factor_ReferID of returns and currency purchases: 32 sales return and 31 purchase return
    /// (Sandoogh_32_ReturnSell, Sandoogh_31_ReturnBuy), and 51 the currency purchase, the refer a
    /// currency order is posted and opened under (DocumentCurrencyOrder, ucEditFactor).
    /// </summary>
    public enum Enum_Accounting_Factor
    {
        SellReturn = 32,
        BuyReturn = 31,
        CurrencyBuy = 51
    }
}
