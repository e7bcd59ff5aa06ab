namespace DataBase
{
    /// <summary>
    /// Access item ids the clearance-sale settings check. No code, comment or seed data fixes
    /// their numbers, so the members are declared in order of first use with the default values.
    /// </summary>
    public enum AccessItems
    {
        SetHaraji,
        DeleteHaraji
    }
}
