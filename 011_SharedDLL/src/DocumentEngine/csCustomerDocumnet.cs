using System;
using System.Collections.Generic;

namespace SharedDLL.DocumentEngine
{
    public class csCustomerDocumnet
    {
        public int? CustomerIDPay { get; set; }
        public int? AllBankID { get; set; }
        public decimal Amount { get; set; }
        public string BankBranch { get; set; }
        public int BankID { get; set; }
        public string BankName { get; set; }
        public int CheckID { get; set; }
        public int CheckID2 { get; set; }
        public string Checking { get; set; }
        public int? CheckPerformanceID { get; set; }
        public int CurrencyID { get; set; }
        public int CustomerID { get; set; }
        public string CustomerName { get; set; }
        public DateTime DateClandar { get; set; }
        public DateTime DeliverDate { get; set; }
        public string Description { get; set; }
        public bool Enable { get; set; }
        public bool IsNewCheque { get; set; }
        public int? OrderID { get; set; }
        public int ReferID { get; set; }
        public DateTime? ReturnDate { get; set; }
        public int Row { get; set; }
        public string RowID { get; set; }
        public bool Select { get; set; }
        public int SelectOrder { get; set; }
        public string SerialID { get; set; }
        public string Status { get; set; }
    }
}
