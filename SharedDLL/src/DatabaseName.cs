namespace SharedDLL
{
    /// <summary>
    /// Database ids for GetContaxt.GetContaxta, as named constants: 1 opens the accounting database.
    /// </summary>
    public static class DatabaseName
    {
        public const int Accounting = 1;
    }
}
