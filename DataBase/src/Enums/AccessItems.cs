namespace DataBase
{
    /// <summary>
    /// Access item ids the clearance-sale settings check. The code names no number for these: each
    /// has its own (2009-2010), used for no other right or event; the event seed rows carry the
    /// same ids.
    /// </summary>
    public enum AccessItems
    {
        SetHaraji = 2009,
        DeleteHaraji = 2010
    }
}
