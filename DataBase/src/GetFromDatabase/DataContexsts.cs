namespace DataBase
{
    /// <summary>
    /// Data context ids for GetContaxt.GetContaxta, under the name the commodity price screens
    /// use: ACC is 1, the accounting database (SharedDLL's csEnumContaxt.AccountingDataContexttax).
    /// </summary>
    public static class DataContexsts
    {
        public const int ACC = SharedDLL.DatabaseContext.csEnumContaxt.AccountingDataContexttax;
    }
}
