namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// The order statuses the production order screens store and read (PishProduce_Status):
    /// 0 not confirmed (a new order), 1 first confirmation, 2 second confirmation, 3 definite, as
    /// the order report stores and filters them and its list names them. The same members pick
    /// the edit screen's mode from the report's stage (3 is its definite stage); ShowReport is 0,
    /// the edit screen's default type.
    /// </summary>
    public enum EnumeratioActionOnJournal
    {
        ShowReport = 0,
        SetConfim = 1,
        Definite = 3,
        NotConfim = 0
    }
}
