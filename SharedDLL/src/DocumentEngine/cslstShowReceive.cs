using System;
using System.Collections.Generic;

namespace SharedDLL.DocumentEngine
{
    public class cslstShowReceive
    {
        public cslstShowReceive()
        {
        }

        /// <summary>
        /// A receipt/payment line as the receipt and payment screens add it: the line kind goes in
        /// Refer (for example 6 or 9 cash, 8 or 11 bank, 10 discount, 20 to 22 cheques) and an
        /// optional floating reference in the last two arguments. A line given without a currency
        /// is in the base currency (1).
        /// </summary>
        public cslstShowReceive(int _Row, string _BankName, string _Description, string _DescriptionAll, decimal _Price, DateTime _Date,
            string _NameReceive, string _TitleReceive, int? _CashID, int? _BankID, long? _Coding, string _TransactionNumber, int _Refer,
            int _CurrencyID = 1, int? _Float_CodingfloatReferID = null, long? _Float_CodingfloatReferCoding = null)
        {
            Row = _Row;
            BankName = _BankName;
            Description = _Description;
            DescriptionAll = _DescriptionAll;
            Price = _Price;
            Date = _Date;
            NameReceive = _NameReceive;
            TitleReceive = _TitleReceive;
            CashID = _CashID;
            BankID = _BankID;
            Coding = _Coding;
            TransactionNumber = _TransactionNumber;
            Refer = _Refer;
            CurrencyID = _CurrencyID;
            Float_CodingfloatReferID = _Float_CodingfloatReferID;
            Float_CodingfloatReferCoding = _Float_CodingfloatReferCoding;
        }

        /// <summary>
        /// A gift-card line: its serial, card and the customer it is used for.
        /// </summary>
        public cslstShowReceive(int _Row, string _Description, decimal _Price, DateTime _Date, string _SerialGiftCard, int _Refer,
            int _CurrencyID, int _GiftCardID, int _CustomerID)
        {
            Row = _Row;
            Description = _Description;
            Price = _Price;
            Date = _Date;
            SerialGiftCard = _SerialGiftCard;
            Refer = _Refer;
            CurrencyID = _CurrencyID;
            GiftCardID = _GiftCardID;
            CustomerID = _CustomerID;
        }

        public int Row { get; set; }
        public int? AccDocID { get; set; }
        public int? BankID { get; set; }
        public string BankName { get; set; }
        public int? BankOpID { get; set; }
        public int? CashID { get; set; }
        public long? Coding { get; set; }
        public int CurrencyID { get; set; }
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
