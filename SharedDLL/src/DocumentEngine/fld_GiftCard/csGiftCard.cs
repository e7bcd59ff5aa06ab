/*
 * Holds one gift-card row for display, combining card fields with the customer's full name and a
 * 1-based Row number filled in by the listing methods.
 */
using System;

namespace SharedDLL.DocumentEngine.fld_GiftCard
{
    public class csGiftCard
    {
        public int Row { get; set; }
        public int GiftCardID { get; set; }
        public string SerialCard { get; set; }
        public string SecurityCode { get; set; }
        public decimal? Amount { get; set; }
        public DateTime? ExpireDate { get; set; }
        public DateTime CreateDate { get; set; }
        public string CustomerName { get; set; }
        public int? userId { get; set; }
        public int customerID { get; set; }
    }
}
