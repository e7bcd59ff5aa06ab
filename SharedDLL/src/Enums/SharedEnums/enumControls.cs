namespace SharedDLL.Enums
{
    /// <summary>
    /// Access events of the operation controls, checked with ClassSettings.CheckAccessUser. No value
    /// is written down anywhere: members in order of first use, C# default numbering.
    /// </summary>
    public enum enumControls
    {
        GiftCardDelete
    }
}
