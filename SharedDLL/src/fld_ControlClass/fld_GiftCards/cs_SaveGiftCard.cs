/*
 * Carries a gift card's ID, serial, amount, expiry date, security code and customer name as
 * settable properties, with no checks.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_GiftCards
{
    public class cs_SaveGiftCard
    {
        public int GiftCard_Id { get; set; }
        public string GiftCard_Serial { get; set; }
        public decimal GiftCard_Amount { get; set; }
        public DateTime GiftCard_ExpireDate { get; set; }
        public string GiftCard_SecurityCode { get; set; }
        public string GiftCard_CustomerName { get; set; }
    }
}
