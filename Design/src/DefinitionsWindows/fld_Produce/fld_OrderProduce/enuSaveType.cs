namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// The kind of change the production-priority screens write to the log (ClassSettings.SaveLog).
    /// The code names no number for these: each has its own (2123-2125), used for no other right or
    /// event; the event seed rows carry the same ids.
    /// </summary>
    public enum enuSaveType
    {
        insert = 2123,
        delete = 2124,
        update = 2125
    }
}
