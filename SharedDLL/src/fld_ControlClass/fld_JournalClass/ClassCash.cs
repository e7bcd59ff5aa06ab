using System;

namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    /// <summary>
    /// Cash movement row for the cash, receipt and payment reports; Debtor is money coming in and
    /// Creditor money going out of the cash box.
    /// </summary>
    public class ClassCash
    {
        public DateTime? Date { get; set; }
        //ورودي  
        public decimal? Debtor { get; set; }
        //خروجي 
        public decimal? Creditor { get; set; }
        //مبلغ
        public decimal? TotalAmount { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Remained is stored as given; this class does not derive it from Debtor and Creditor.
        /// </summary>
        public decimal? Remained { get; set; }
        public int? CashID { get; set; }
        public string CashName { get; set; }
        public string Status { get; set; }
        public string CurrencyName { get; set; }
        public Int64? Row { get; set; }
        public Int32? ReferID { get; set; }
        public string CheckNumber { get; set; }
        public decimal? DocumentNumber { get; set; }
        public decimal? DocumentBiLLNumber { get; set; }
        public decimal? DocumenIDCode { get; set; }
        public string OwnerCheck { get; set; }
        public string ReceiveCheck { get; set; }
        /// <summary>
        /// کد کامل سرفصل
        /// </summary>
        public string CodingTitle { get; set; }
        //کد سرفصل
        public long? Coding { get; set; }
        //کد حساب
        public int? Accountid { get; set; }
        /// <summary>
        /// DateSet is a separate field from Date, and nothing in this class keeps the two equal.
        /// </summary>
        public DateTime? DateSet { get; set; }
        /// <summary>
        /// Grid checkbox state; unselected by default.
        /// </summary>
        public bool selectrow1 { get; set; }

        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public string AccountGroup { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public string Kol { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public string Moein { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public string Tafzili1 { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public string Tafzili2 { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public string Document_Type { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public string Float_Title { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public Int32? Float_ID { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public string CurrencyTitle { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public decimal? CurrencyPriceUnit { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public decimal? CurrencyAmount { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public string OtherCustomerName { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public string OtherCustomerTell { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public string OtherCustomerMobile { get; set; }
        /// <summary>
        /// اضافه شده در رسيد و پرداخت
        /// </summary>
        public string OtherCustomerAddress { get; set; }
    }
}
