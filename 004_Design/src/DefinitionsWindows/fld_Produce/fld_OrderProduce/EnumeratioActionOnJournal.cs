namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// How the production order edit screen is opened (its type argument) and which confirmation
    /// action a button asks for. The order report (UcReportPishProduce) opens the screen with its
    /// own stage number: 2 is the first-confirmation stage (the screen then shows btnConfirm, the
    /// Definite branch), 3 the second confirmation and 4 making definite (both compared as plain
    /// numbers), so Definite is 2. No code, comment or seed data fixes the other members; they
    /// keep the default numbering around it, so no two members share a value.
    /// </summary>
    public enum EnumeratioActionOnJournal
    {
        ShowReport,
        SetConfim,
        Definite = 2,
        NotConfim
    }
}
