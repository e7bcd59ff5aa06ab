namespace DataBase
{
    /// <summary>
    /// Factor_ReferID of an invoice, by its Persian name: purchase 1, sale 2, sales return 31 and
    /// purchase return 32 (the factor form kinds Buy, Sell, ReturnSell, ReturnBuy). No code,
    /// comment or seed data fixes the internal purchase and internal sale codes; they follow the
    /// last known code so that they never equal one of the others.
    /// </summary>
    public enum FactorType
    {
        خرید = 1,
        فروش = 2,
        بازگشت_کالا = 31,
        بازگشت_خرید = 32,
        خرید_داخلی,
        فروش_داخلی
    }
}
