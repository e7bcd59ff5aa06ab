namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Kinds the receive edit dialog is opened with: the edit screen opens an existing bank, cash
    /// or discount line with 1, 2 or 3, and adds a new one with 4, 5 or 6.
    /// </summary>
    public enum enumViewTypeRecive
    {
        Bank = 1,
        Cash = 2,
        DiscountFactor = 3
    }

    /// <summary>
    /// Kinds of a new line added by the receive edit dialog (see enumViewTypeRecive).
    /// </summary>
    public enum enumViewTypePayment
    {
        BankPayment = 4,
        Cash = 5,
        Discount = 6
    }

    /// <summary>
    /// Refer codes of the receive lines the dialog adds: 6 cash, 11 cash into a bank (the codes
    /// the receive screen gives the same lines).
    /// </summary>
    public enum Referanse
    {
        CashIn = 6,
        PayOut = 11
    }

    /// <summary>
    /// Refer code of a receive discount line (7, as the receive screens read it).
    /// </summary>
    public enum TypeRefOfficial
    {
        Discount = 7
    }
}
