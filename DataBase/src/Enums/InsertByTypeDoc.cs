namespace DataBase
{
    /// <summary>
    /// Log kind that a bank operation writes through SaveLog. The code names no number for these:
    /// each has its own (2025-2031), used for no other right or event; the event seed rows carry
    /// the same ids.
    /// </summary>
    public enum InsertByTypeDoc
    {
        Bank_Cash = 2025,
        Check_Pass = 2026,
        Check_Vosol = 2027,
        Bank_Transfer = 2028,
        Bank_Cost = 2029,
        Bank_Misc = 2030,
        Transfer = 2031
    }
}
