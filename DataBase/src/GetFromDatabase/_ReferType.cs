namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Check_ReferID kinds a cheque search leaves out. No code, comment or seed data fixes the
    /// number of RecieveCash, so it has the default value.
    /// </summary>
    public enum _ReferType
    {
        RecieveCash
    }
}
