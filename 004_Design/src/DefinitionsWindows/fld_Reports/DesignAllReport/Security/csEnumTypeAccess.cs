namespace Security.Classes
{
    /// <summary>
    /// Access/event codes checked with ClassSettings.CheckAccessUser and written to the log with
    /// SaveLog.
    /// No numeric value for these codes is written anywhere in the program, so the member is
    /// declared without one and takes the C# default numbering.
    /// </summary>
    public enum csEnumTypeAccess
    {
        EditFilePrint
    }
}
