namespace SharedDLL.Classes
{
    /// <summary>
    /// Context ids the reminder screens pass to GetContaxta: 1 is the accounting database.
    /// </summary>
    public static class MyService
    {
        public const int AccountingDatabse = 1;
    }
}
