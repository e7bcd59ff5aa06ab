namespace SharedDLL.DatabaseContext
{
    /// <summary>
    /// Data context ids for GetContaxt.GetContaxta, as named constants: 1 opens the accounting
    /// database.
    /// </summary>
    public static class csEnumContaxt
    {
        public const int AccountingDataContexttax = 1;
    }
}
