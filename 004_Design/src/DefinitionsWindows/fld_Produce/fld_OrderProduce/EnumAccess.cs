namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Access item ids the production-priority screens check (ClassSettings.CheckAccessUser).
    /// No code, comment or seed data fixes their numbers, so the members are declared in order of
    /// first use with the default values.
    /// </summary>
    public enum EnumAccess
    {
        frmPriority_Production,
        EditPriority_Production
    }
}
