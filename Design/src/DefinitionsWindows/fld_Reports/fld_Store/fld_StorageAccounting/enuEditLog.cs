namespace Design.DefinitionsWindows.fld_Reports.fld_Store.fld_StorageAccounting
{
    /// <summary>
    /// Event code the storage edit-history report logs with SaveLog. The code names no number for
    /// these: each has its own (2121), used for no other right or event; the event seed rows carry
    /// the same ids.
    /// </summary>
    public enum enuEditLog
    {
        EditReportStorageAcc = 2121
    }
}
