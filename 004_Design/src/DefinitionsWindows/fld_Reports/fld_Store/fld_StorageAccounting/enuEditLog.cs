namespace Design.DefinitionsWindows.fld_Reports.fld_Store.fld_StorageAccounting
{
    /// <summary>
    /// Event code the storage edit-history report logs with SaveLog. Its number is written
    /// nowhere in the program, so the member takes the C# default numbering.
    /// </summary>
    public enum enuEditLog
    {
        EditReportStorageAcc
    }
}
