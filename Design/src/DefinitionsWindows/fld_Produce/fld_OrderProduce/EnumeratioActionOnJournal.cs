namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// How the production order edit screen is opened (its type argument) and which confirmation
    /// action a button asks for. The order report (UcReportPishProduce) opens the screen with its
    /// own stage number: 2 is the first-confirmation stage (the screen then shows btnConfirm, the
    /// Definite branch), 3 the second confirmation and 4 making definite (both compared as plain
    /// numbers), so Definite is 2; ShowReport is 0, the edit screen's default type. The order
    /// statuses (PishProduce_Status) are stored and filtered as plain numbers (0 not confirmed,
    /// 1 first confirmation, 2 second confirmation, 3 definite); the screen's status label reads 0
    /// and 1 through NotConfim and SetConfim, and 3 as a number.
    /// </summary>
    public enum EnumeratioActionOnJournal
    {
        ShowReport = 0,
        SetConfim = 1,
        Definite = 2,
        NotConfim = 0
    }
}
