namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Access and log ids of the message sending operations, cast to int for
    /// ClassSettings.CheckAccessUser and ClassSettings.SaveLog. The code names no number for these:
    /// each has its own (2110-2113), used for no other right or event; the event seed rows carry
    /// the same ids.
    /// </summary>
    public enum StaticAccess
    {
        SinglesendMessageSending = 2110,
        SinglesendMessageSendingNow = 2111,
        GroupMessageSending = 2112,
        OutSideTextFile = 2113
    }
}
