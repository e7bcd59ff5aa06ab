/*
 * Holds one text entry: row number, ID, title, an integer type code, an optional date and a user
 * ID.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_DictionaryText
{
    public class csDictionaryText
    {
        public int Row { get; set; }
        public int id { get; set; }
        public string Title { get; set; }
        public int TypeText { get; set; }
        public DateTime? Date { get; set; }
        public int UserID { get; set; }
    }
}
