namespace Security.Classes
{
    /// <summary>
    /// Access/event codes checked with ClassSettings.CheckAccessUser and written to the log with
    /// SaveLog. The code names no number for these: each has its own (2049), used for no other
    /// right or event; the event seed rows carry the same ids.
    /// </summary>
    public enum csEnumTypeAccess
    {
        EditFilePrint = 2049
    }
}
