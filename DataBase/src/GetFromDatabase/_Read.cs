namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Data context ids passed to GetContaxt().GetContaxta. OpertionContax is the accounting
    /// (operations) database, id 1, the one GetContaxta builds an AccountingDataContextDataContext
    /// for.
    /// </summary>
    public static class _Read
    {
        public const int OpertionContax = 1;
    }
}
