using System.Data.SqlClient;

namespace SharedDLL
{
    /// <summary>
    /// Values about the connection in use that the screens pass along, e.g. into error logs.
    /// </summary>
    public static class Parameter
    {
        /// <summary>
        /// Name of the database server of the company connection; empty when none is set.
        /// </summary>
        public static string servername
        {
            get
            {
                return string.IsNullOrEmpty(SharedClassStatic.AsanConnectionString)
                    ? ""
                    : new SqlConnectionStringBuilder(SharedClassStatic.AsanConnectionString).DataSource;
            }
        }
    }
}
