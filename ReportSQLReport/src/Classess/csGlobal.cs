/// <summary>
/// Option codes the report classes read through ClassUserOptions, reached as global::csGlobal.
/// </summary>
public static class csGlobal
{
    /// <summary>
    /// DontShowBuyPrice is option 420: the other report pieces (ClassFillMyForm.AccountCardexTaraz.cs, the stock
    /// ledger in DataBase) read the "do not show purchase price" option with that number.
    /// </summary>
    public enum option
    {
        DontShowBuyPrice = 420
    }
}
