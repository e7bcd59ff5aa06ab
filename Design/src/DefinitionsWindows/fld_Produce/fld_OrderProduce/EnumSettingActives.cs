namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Access ids the production order edit screen checks (ClassSettings.CheckAccessUser). Printing
    /// an order is 66, the id the production order register checks before printing. The others have
    /// no number in the code: each has its own (2016-2017), used for no other right or event; the
    /// event seed rows carry the same ids.
    /// </summary>
    public enum EnumSettingActives
    {
        PishProduceShow = 2016,
        EditPishProduce = 2017,
        PrintPishProduce = 66
    }
}
