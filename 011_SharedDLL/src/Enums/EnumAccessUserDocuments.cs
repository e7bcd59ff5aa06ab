namespace SharedDLL
{
    /// <summary>
    /// Access events of the accounting document screens, checked with
    /// ClassSettings.CheckAccessUser. The code names no number for these: each has its own
    /// (2013-2014), used for no other right or event; the event seed rows carry the same ids.
    /// </summary>
    public enum EnumAccessUser
    {
        CodingRegistrationAccountingOrder = 2013,
        ViewAccountingOrder = 2014
    }
}
