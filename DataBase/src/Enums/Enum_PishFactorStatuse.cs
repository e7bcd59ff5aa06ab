namespace DataBase
{
    /// <summary>
    /// PishFactor_Status of a pre-invoice: 0 not confirmed, 1 confirmed, 2 made definite (issued
    /// as an invoice; the stock count of pre-invoices leaves status 2 out) and 3 blocked (the
    /// customer credit check leaves status 3 out).
    /// </summary>
    public enum Enum_PishFactorStatuse
    {
        صادر_شده = 2,
        مسدود_شده = 3
    }
}
