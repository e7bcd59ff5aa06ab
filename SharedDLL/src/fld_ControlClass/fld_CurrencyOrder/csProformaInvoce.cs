/*
 * Proforma invoice header holding seller and consignee contact details, numbers, dates, the
 * commercial card and the order total.
 */
using System;
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csProformaInvoce
    {
        public int ProformId { get; set; }
        public string SellerFullName { get; set; }
        public string SellerAddress { get; set; }
        public string SellerTell { get; set; }
        public string SellerFax { get; set; }
        public string ProformNumber { get; set; }
        public Nullable<DateTime> proformdate { get; set; }
        public Nullable<DateTime> VlidateProform { get; set; }
        public string CommerceCardeName { get; set; }
        /// <summary>
        /// Stored as decimal? rather than text, so any leading zeros are not kept.
        /// </summary>
        public Nullable<decimal> CommerceCrdeNumber { get; set; }
        public string ConsigneeAddress { get; set; }
        public string ConsigneeTell { get; set; }
        public string ConsigneeFax { get; set; }
        /// <summary>
        /// Nullable, so an invoice with no total reads null rather than 0.
        /// </summary>
        public Nullable<decimal> TotallAmontOrder { get; set; }
        public string SellerAddressInvoce { get; set; }
        public string CoOperate { get; set; }
    }
}
