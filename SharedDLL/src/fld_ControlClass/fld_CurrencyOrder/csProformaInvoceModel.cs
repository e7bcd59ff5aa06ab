/*
 * Plain data model with no logic for one proforma invoice record, holding buyer, seller, bank,
 * shipping and origin fields along with amounts and dates. Apart from importPorductId, every
 * value-type property is nullable, so an unset amount, weight, date or Allowed flag stays null
 * instead of reading as 0, false or DateTime.MinValue.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csProformaInvoceModel
    {
        /// <summary>
        /// This is the only non-nullable value property, so it reads 0 when never set.
        /// </summary>
        public int importPorductId { get; set; }
        /// <summary>
        /// As a nullable bool it has three states: true, false, and null when it is never set.
        /// </summary>
        public bool? Allowed { get; set; }
        public string ByerPo { get; set; }
        public string AddressBuer { get; set; }
        public string FaxBuyerd { get; set; }
        public decimal? CommerceNumber { get; set; }
        public string AddressHamlNaghl { get; set; }
        public string CountryZinaf { get; set; }
        public string CountryOrigin { get; set; }
        public string CountryDestination { get; set; }
        public string Location { get; set; }
        public string TermsPyment { get; set; }
        public string PortAirPort { get; set; }
        public string FinalDelivery { get; set; }
        public string KindOfPackings { get; set; }
        public string Commodity { get; set; }
        /// <summary>
        /// TotalAmount, FreightCharge and TotalAmountFOB are independent properties; nothing in
        /// this class derives one from the others.
        /// </summary>
        public decimal? TotalAmount { get; set; }
        public decimal? FreightCharge { get; set; }
        public string KindOfStandard { get; set; }
        public string BeneficiaryAddress { get; set; }
        public string BenesAddress { get; set; }
        public string BankDetails { get; set; }
        public string Fax { get; set; }
        public string Swift { get; set; }
        public string WireTransfer { get; set; }
        public string NameOfSignatur { get; set; }
        public string BenesCny { get; set; }
        public string BenesBank { get; set; }
        public string Cklbnbcredit { get; set; }
        public string TelBuyer { get; set; }
        public string SellerRefrnece { get; set; }
        public string PartHamlNaghl { get; set; }
        public string PlaceDelivery { get; set; }
        public string PorductHamlNaghl { get; set; }
        public string PortAirPortHamlNaghl { get; set; }
        public string TypeCurrncy { get; set; }
        public decimal? Weight { get; set; }
        public string Address { get; set; }
        public string Beneficiary { get; set; }
        public DateTime? TarikhSodur { get; set; }
        public DateTime? ProformaInvoiceDate { get; set; }
        public decimal? TotalAmountFOB { get; set; }
    }
}
