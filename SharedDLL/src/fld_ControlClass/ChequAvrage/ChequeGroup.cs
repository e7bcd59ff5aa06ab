/*
 * Plain row model for cheque listings with no logic of its own. Row, the ids and Amount are
 * non-nullable, so they read as zero until they are set.
 */
using System;
namespace SharedDLL.fld_ControlClass.ChequAvrage
{
    public class ChequeGroup
    {
        public int Row { get; set; }
        public string Checking { get; set; }
        public int  CheckID { get; set; }
        public string Description { get; set; }
        public string SerialID { get; set; }
        public string CustomerName { get; set; }
        public string Status { get; set; }
        public decimal Amount { get; set; }
        public int ReferID { get; set; }
        public int BankID { get; set; }
        /// <summary>
        /// The four dates are nullable, so a cheque row may lack any of them.
        /// </summary>
        public DateTime? DateClandar { get; set; }
        public DateTime? DatePay { get; set; }
        public DateTime? DatePass { get; set; }
        public DateTime? DateReturn { get; set; }
        public string BankName { get; set; }
        public string TitleGroup { get; set; }
    }
}
