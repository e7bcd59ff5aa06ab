namespace Design.DefinitionsWindows.fld_Reports.fld_RecivePay
{
    /// <summary>
    /// Access codes the receive/payment edit search checks with ClassSettings.CheckAccessUser and
    /// logs with SaveLog. The code names no number for these: each has its own (2135-2136), used
    /// for no other right or event; the event seed rows carry the same ids.
    /// </summary>
    public enum enum_Permission
    {
        ViewRecivePayment = 2135,
        PrintRecivePaymentList = 2136
    }
}
