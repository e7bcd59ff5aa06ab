namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Factor_ReferID of the returns the transfer balance counts, the numbers its mirror
    /// (Load_Bedehkar_Havale_Detail_Transfer) counts beside the purchase (1) and sale (2): the
    /// sales return 32 with the purchase, the purchase return 31 with the sale.
    /// </summary>
    public enum FactorStockKind
    {
        Out_Stock_By_Factor = 31,
        Out_Stock = 32
    }
}
