namespace SharedDLL
{
    /// <summary>
    /// Access events of the accounting document screens, checked with ClassSettings.CheckAccessUser.
    /// No value is written down anywhere: members in order of first use, C# default numbering.
    /// </summary>
    public enum EnumAccessUser
    {
        CodingRegistrationAccountingOrder,
        ViewAccountingOrder
    }
}
