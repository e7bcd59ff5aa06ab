/*
 * Carries one gift card report row as settable properties with no logic: the card's identity,
 * amount, expiry and type, the linked customer, and the usage and credit figures.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_GiftCards
{
    public class cs_ReportGiftCard
    {
        public int GiftCard_Id { get; set; }
        public string GiftCard_Serial { get; set; }
        public decimal GiftCard_Amount { get; set; }
        public DateTime GiftCard_ExpireDate { get; set; }
        /// <summary>
        /// An int set from outside; nothing here derives it from GiftCard_ExpireDate.
        /// </summary>
        public int GiftCard_RemainDate { get; set; }
        public string GiftCard_Type { get; set; }
        public int? GiftCard_CustomerID { get; set; }
        public string GiftCard_CustomerName { get; set; }
        public decimal? GiftCard_AmountUse { get; set; }
        public decimal? GiftCard_RemainCredit { get; set; }
        /// <summary>
        /// Row is a nullable long here, unlike the int Row found in several other models.
        /// </summary>
        public long? Row { get; set; }
        public int GiftCard_usid { get; set; }
        public int GiftCard_DocumentId { get; set; }
        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue until assigned, while the usage amounts
        /// beside it can be null.
        /// </summary>
        public DateTime GiftCard_DateUse { get; set; }
        public decimal? GiftCard_DocNumber { get; set; }
        public decimal? GiftCard_TotalAmountUse { get; set; }
        public int? GiftCard_recievePaymentId { get; set; }
        public decimal? GiftCard_recievePaymentFishNum { get; set; }
        public long? GiftCard_CustomerCoding { get; set; }
    }
}
