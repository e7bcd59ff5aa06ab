namespace SharedDLL
{
    /// <summary>
    /// Access events of the accounting document screens, checked with
    /// ClassSettings.CheckAccessUser: the numbers the accounting document screens use for the same
    /// rights (registration 21, view and print 23; Design's fld_Operation.EnumAccessUser).
    /// </summary>
    public enum EnumAccessUser
    {
        CodingRegistrationAccountingOrder = 21,
        ViewAccountingOrder = 23
    }
}
