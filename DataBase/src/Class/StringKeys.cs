using SharedDLL;

namespace DataBase
{
    /// <summary>
    /// Named values the data layer reads: Sttings.connectionString is the connection string of the
    /// open company database.
    /// </summary>
    public static class StringKeys
    {
        public static class Sttings
        {
            public static string connectionString
            {
                get { return SharedClassStatic.AsanConnectionString; }
            }
        }
    }
}
