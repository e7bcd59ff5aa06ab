namespace Design.DefinitionsWindows.fld_Storage.fld_EditHavale
{
    /// <summary>
    /// User option ids. 1532 is the option that stops a new empty form from opening after a
    /// receipt is saved or edited, the id the receipt screens check for the same choice.
    /// </summary>
    public enum OptionsUser
    {
        NotOpenWindowAfterEdit = 1532
    }
}
