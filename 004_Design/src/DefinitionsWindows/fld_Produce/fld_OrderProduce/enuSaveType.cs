namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// The kind of change the production-priority screens write to the log
    /// (ClassSettings.SaveLog). No code, comment or seed data fixes their numbers, so the members
    /// are declared in order of first use with the default values.
    /// </summary>
    public enum enuSaveType
    {
        insert,
        delete,
        update
    }
}
