namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// What happens after a transfer slip is edited: the codes the bongah slip screen passes to
    /// its EditHavale (0 edit and open a fresh browse screen, 2 edit and print).
    /// </summary>
    public enum EProcedure
    {
        SaveAndNext = 0,
        EditPrint = 2
    }
}
