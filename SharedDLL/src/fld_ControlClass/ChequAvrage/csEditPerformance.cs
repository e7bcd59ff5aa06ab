/*
 * A plain data record holding a row number, text fields for description, serial, bank and owner,
 * and a decimal document number.
 */
using System.Data.Entity;
using System.Data.SqlClient;

namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    public class csEditPerformance
    {
        public int Row { get; set; }
        public string Desc { get; set; }
        public string Serial { get; set; }
        public string BankName { get; set; }
        public string OwnerChequ { get; set; }
        public decimal DocumentNum { get; set; }
    }
}
