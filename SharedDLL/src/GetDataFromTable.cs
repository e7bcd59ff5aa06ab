namespace SharedDLL
{
    /// <summary>
    /// Names of the databases a report reads from, as GetContaxta ids.
    /// </summary>
    public static class GetDataFromTable
    {
        /// <summary>
        /// AccountnigDB is the company database: GetContaxta id 1 (SharedClassStatic.DataContax.Accounting).
        /// </summary>
        public enum enuResposityType
        {
            AccountnigDB = 1
        }
    }
}
