using System;

namespace Report.SQLReport.Classess
{
    /// <summary>
    /// One line of a payment or receipt under a ledger card row: cash, bank, discount or cheque,
    /// with the cheque's serial and due date when it is a cheque.
    /// </summary>
    public class csMasterDetailPayAndRecive
    {
        public long row { get; set; }
        public int? IDPayAndRecive { get; set; }
        public int? ReferID { get; set; }
        public int? IDSanad { get; set; }
        public string NameHesab { get; set; }
        public decimal? Amount { get; set; }
        public string Description { get; set; }
        public string ShomarehChequeOrTrakonesh { get; set; }
        public DateTime? TarikhSarresid { get; set; }
    }
}
