namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Havale_ReferID of the two transfer kinds. ReferID 34 is the incoming voucher (receipt) and
    /// any other, 35, the outgoing one, as the store reports word them (ucShowEditTransfer,
    /// ucShowEditReport); these are also the two refer ids most compared in the code.
    /// </summary>
    public enum HavaleKind
    {
        sarresid = 34,
        Azad_Send = 35
    }
}
