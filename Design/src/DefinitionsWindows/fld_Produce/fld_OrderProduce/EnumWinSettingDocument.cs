namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// What the production order screens do after a save: 1 opens a new form, 2 closes, 3 prints,
    /// the cases the production order register switches on after its save.
    /// </summary>
    public enum EnumWinSettingDocument
    {
        GoNext = 1,
        GoClose = 2,
        GoPrint = 3
    }
}
