namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Access ids the production order edit screen checks (ClassSettings.CheckAccessUser).
    /// Printing an order is 66, the id the production order register checks before printing. No
    /// code, comment or seed data fixes the other two, so they are declared first, in order of
    /// first use, with the default values.
    /// </summary>
    public enum EnumSettingActives
    {
        PishProduceShow,
        EditPishProduce,
        PrintPishProduce = 66
    }
}
