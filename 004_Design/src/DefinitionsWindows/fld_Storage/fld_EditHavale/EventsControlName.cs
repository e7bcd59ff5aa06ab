namespace Design.DefinitionsWindows.fld_Storage.fld_EditHavale
{
    /// <summary>
    /// Event ids of the relocation edit screen, used both as access ids (CheckAccessUser) and as
    /// log codes (SaveLog), as the relocation register uses 39 for both. No code, comment or seed
    /// data fixes these two, so they are declared in order of first use with the default values.
    /// </summary>
    public enum EventsControlName
    {
        fld_EditlRelocationHavale,
        fld_DeleteRelocationHavale
    }
}
