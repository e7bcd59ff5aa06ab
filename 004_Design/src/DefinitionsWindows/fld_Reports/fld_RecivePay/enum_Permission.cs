namespace Design.DefinitionsWindows.fld_Reports.fld_RecivePay
{
    /// <summary>
    /// Access codes the receive/payment edit search checks with ClassSettings.CheckAccessUser and
    /// logs with SaveLog. No numeric value for these codes is written anywhere in the program, so
    /// the members are declared in order of first use and take the C# default numbering.
    /// </summary>
    public enum enum_Permission
    {
        ViewRecivePayment,
        PrintRecivePaymentList
    }
}
