namespace DataBase
{
    /// <summary>
    /// Factor_ReferID of an invoice, by its Persian name: purchase 1, sale 2, purchase return 31
    /// and returned goods (sales return) 32. AVGProduct counts 1 and 32 as goods coming in and 2
    /// and 31 as goods going out, and the customer cardex puts 2 and 31 on the debit side, 1 and
    /// 32 on the credit side. No code, comment or seed data fixes the internal purchase and
    /// internal sale codes: each has its own (41, 42), used for no other invoice or slip kind.
    /// </summary>
    public enum FactorType
    {
        خرید = 1,
        فروش = 2,
        بازگشت_خرید = 31,
        بازگشت_کالا = 32,
        خرید_داخلی = 41,
        فروش_داخلی = 42
    }
}
