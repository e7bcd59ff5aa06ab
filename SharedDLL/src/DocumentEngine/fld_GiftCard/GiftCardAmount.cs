namespace SharedDLL.DocumentEngine.fld_GiftCard
{
    /// <summary>
    /// Data context of the gift-card define and edit screens. Their markup binds none of its
    /// members (the amount is read from and written to the screens' own fields), so it carries none.
    /// </summary>
    public class GiftCardAmount
    {
    }
}
