/*
 * A plain data record holding a row number, an id, a decimal start and end number, text fields,
 * two flags and a bank id.
 */
using System.Data.Entity;
using System.Data.SqlClient;

namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    public class csChequGroup
    {
        public int Row { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Nothing here orders StartNum against EndNum, so any pair is accepted.
        /// </summary>
        public decimal StartNum { get; set; }
        public decimal EndNum { get; set; }
        public string Title { get; set; }
        public bool isActive { get; set; }
        public string BankName { get; set; }
        public bool isDefault { get; set; }
        public string Jari { get; set; }
        public int BankID { get; set; }
    }
}
