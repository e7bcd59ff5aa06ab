using System;
using System.Collections.Generic;

namespace SharedDLL.DocumentEngine
{
    public class cslstShowReceive
    {
        public int Row { get; set; }
        public int? AccDocID { get; set; }
        public int? BankID { get; set; }
        public string BankName { get; set; }
        public int? BankOpID { get; set; }
        public int? CashID { get; set; }
        public long? Coding { get; set; }
        public int? CurrencyID { get; set; }
        public int CustomerID { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public string DescriptionAll { get; set; }
        public int DetailID { get; set; }
        public long? Float_CodingfloatReferCoding { get; set; }
        public int? Float_CodingfloatReferID { get; set; }
        public int GiftCardID { get; set; }
        public decimal? IDCode { get; set; }
        public string NameReceive { get; set; }
        public decimal Price { get; set; }
        public int Refer { get; set; }
        public string SerialGiftCard { get; set; }
        public string TitleReceive { get; set; }
        public string TransactionNumber { get; set; }
    }
}
