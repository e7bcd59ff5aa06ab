namespace SharedDLL
{
    /// <summary>
    /// Data context ids that GetContaxt.GetContaxta opens: 1 the accounting database, 6 the shared
    /// attachment database.
    /// </summary>
    public enum BaseInfoType
    {
        Accounting = 1,
        SharedAttachment = 6
    }
}
