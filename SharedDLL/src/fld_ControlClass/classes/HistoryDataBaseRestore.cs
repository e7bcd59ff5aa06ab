/*
 * Row model for a past database restore: the date is held as text, next to the database name.
 */
using System.Windows;
using System.Data.SqlClient;
namespace SharedDLL.fld_ControlClass.classes
{
    public class HistoryDataBaseRestore
    {
        public int Row { get; set; }
        public string Date { get; set; }
        public string DataBaseName { get; set; }
    }
}
