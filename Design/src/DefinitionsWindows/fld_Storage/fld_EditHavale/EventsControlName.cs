namespace Design.DefinitionsWindows.fld_Storage.fld_EditHavale
{
    /// <summary>
    /// Event ids of the relocation edit screen, used both as access ids (CheckAccessUser) and as
    /// log codes (SaveLog), as the relocation register uses 39 for both. The code names no number
    /// for these: each has its own (2021-2022), used for no other right or event; the event seed
    /// rows carry the same ids.
    /// </summary>
    public enum EventsControlName
    {
        fld_EditlRelocationHavale = 2021,
        fld_DeleteRelocationHavale = 2022
    }
}
