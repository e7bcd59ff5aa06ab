/*
 * Row model for a database backup: a row number, a name and a date held as text.
 */
namespace SharedDLL.fld_ControlClass.classes
{
    public class DataBaseBackUp
    {
        public int Row { get; set; }
        public string BackUpName { get; set; }
        public string BackUpDate { get; set; }
    }
}
