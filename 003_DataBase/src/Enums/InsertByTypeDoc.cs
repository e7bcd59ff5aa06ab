namespace DataBase
{
    /// <summary>
    /// Log kind that a bank operation writes through SaveLog. No code, comment or seed data fixes
    /// their numbers, so the members are declared in order of first use with the default values.
    /// </summary>
    public enum InsertByTypeDoc
    {
        Bank_Cash,
        Check_Pass,
        Check_Vosol,
        Bank_Transfer,
        Bank_Cost,
        Bank_Misc,
        Transfer
    }
}
