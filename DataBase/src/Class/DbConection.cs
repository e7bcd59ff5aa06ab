namespace SharedDLL.DatabaseContext
{
    /// <summary>
    /// Data context ids for GetContaxt.GetContaxta under the names the user and picture loaders
    /// use: 1 opens the accounting database, 6 the attachment database.
    /// </summary>
    public static class DbConection
    {
        public const int AccountingDataContextDataContext = csEnumContaxt.AccountingDataContexttax;

        public const int SharedAttachmentDataBaseDataContext = 6;
    }
}
