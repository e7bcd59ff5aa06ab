namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Access item ids the production-priority screens check (ClassSettings.CheckAccessUser). The
    /// code names no number for these: each has its own (2011-2012), used for no other right or
    /// event; the event seed rows carry the same ids.
    /// </summary>
    public enum EnumAccess
    {
        frmPriority_Production = 2011,
        EditPriority_Production = 2012
    }
}
