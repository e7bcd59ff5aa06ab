using SharedDLL;

namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Shared values the report classes hand to the data contexts.
    /// </summary>
    public static class AllTools
    {
        /// <summary>
        /// The program's current database connection string.
        /// </summary>
        public static string ConnectionString
        {
            get { return SharedClassStatic.AsanConnectionString; }
        }
    }
}
