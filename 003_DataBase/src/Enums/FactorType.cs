namespace DataBase
{
    /// <summary>
    /// Factor_ReferID of an invoice, by its Persian name: purchase 1, sale 2, purchase return 31
    /// and returned goods (sales return) 32. AVGProduct counts 1 and 32 as goods coming in and 2
    /// and 31 as goods going out, and the customer cardex puts 2 and 31 on the debit side, 1 and
    /// 32 on the credit side. No code, comment or seed data fixes the internal purchase and
    /// internal sale codes; they follow the last known code so that they never equal another.
    /// </summary>
    public enum FactorType
    {
        خرید = 1,
        فروش = 2,
        بازگشت_خرید = 31,
        بازگشت_کالا = 32,
        خرید_داخلی,
        فروش_داخلی
    }
}
