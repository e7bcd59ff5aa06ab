namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// What happens after a new transfer slip is saved: the same codes the bongah slip screen
    /// passes to its SaveHavale (0 save and new, 1 save and close, 2 save and print).
    /// </summary>
    public enum SaveOperation
    {
        SaveNext = 0,
        SaveClosed = 1,
        SavePrint = 2
    }
}
