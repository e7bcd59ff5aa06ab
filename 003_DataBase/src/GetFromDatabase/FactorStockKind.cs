namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Factor_ReferID of the invoices that move stock out. No code, comment or seed data gives
    /// their numbers, so the members are declared in order of first use with the default values.
    /// </summary>
    public enum FactorStockKind
    {
        Out_Stock_By_Factor,
        Out_Stock
    }
}
