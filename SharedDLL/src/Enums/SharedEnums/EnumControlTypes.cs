namespace SharedDLL.Enums
{
    /// <summary>
    /// Access events of the definition controls, checked with ClassSettings.CheckAccessUser. The
    /// code names no number for these: each has its own (2083), used for no other right or event;
    /// the event seed rows carry the same ids.
    /// </summary>
    public enum EnumControlTypes
    {
        CustomerAdd = 2083
    }
}
