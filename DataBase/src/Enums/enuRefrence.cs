namespace DataBase
{
    /// <summary>
    /// Refer code of a receipt line (cash from capital, cash, transfer, cheque). No code, comment
    /// or seed data fixes their numbers, so the members are declared in order of first use with
    /// the default values.
    /// </summary>
    public enum enuRefrence
    {
        CAPITALCASH,
        CASH,
        TRANSFER,
        CHECK
    }
}
