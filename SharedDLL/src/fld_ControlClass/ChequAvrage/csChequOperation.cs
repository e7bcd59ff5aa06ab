/*
 * A plain data record for one listed operation, holding ids, a date, a description, a user name
 * and nullable customer and document numbers, plus a WPF Visibility value.
 */
using System;
using System.Data.Entity;
using System.Data.SqlClient;

namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    public class csChequOperation
    {
        public int Row { get; set; }
        public int ID { get; set; }
        public int ReferID { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nullable, unlike the int ids, so a row may have no customer code.
        /// </summary>
        public long? CustomerCode { get; set; }
        public decimal? DocumentNumber { get; set; }
        public string UserName { get; set; }
        public int DocumentID { get; set; }
        public long? CustomerCoding { get; set; }
        /// <summary>
        /// Using System.Windows.Visibility ties this class to WPF, and the default is Visible, the
        /// enum's zero value.
        /// </summary>
        public System.Windows.Visibility visibleEdit { get; set; }
    }
}
