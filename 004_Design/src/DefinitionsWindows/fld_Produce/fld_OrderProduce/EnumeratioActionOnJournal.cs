namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// How the production order edit screen is opened (its type argument; 3 and 4 are compared as
    /// plain numbers) and which confirmation action a button asks for. No code, comment or seed
    /// data fixes these numbers, so the members are declared in order of first use with the
    /// default values.
    /// </summary>
    public enum EnumeratioActionOnJournal
    {
        Definite,
        ShowReport,
        SetConfim,
        NotConfim
    }
}
