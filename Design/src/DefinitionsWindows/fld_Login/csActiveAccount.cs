/*
 * Plain data holder for one account entry: database name and title, connection string and
 * attachment, RemU and RemP, a selected-database number and a server URL.
 */
namespace Design.DefinitionsWindows.fld_Login
{
    public class csActiveAccount
    {
        public int id { get; set; }
        public string DataBaseName { get; set; }
        public string DataBaseTitle { get; set; }
        public string ConnectionString { get; set; }
        public string ConnectionAttachment { get; set; }
        public string RemU { get; set; }
        public string RemP { get; set; }
        public int selecteddb { get; set; }
        public string ServerUrl { get; set; }
    }
}
