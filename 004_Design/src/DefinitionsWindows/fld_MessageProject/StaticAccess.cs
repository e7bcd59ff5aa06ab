namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Access and log ids of the message sending operations, cast to int for
    /// ClassSettings.CheckAccessUser and ClassSettings.SaveLog.
    /// No file gives the numeric values: the members are declared in order of first use, without values.
    /// </summary>
    public enum StaticAccess
    {
        SinglesendMessageSending,
        SinglesendMessageSendingNow,
        GroupMessageSending,
        OutSideTextFile
    }
}
