/*
 * Editable data shape for one import product order, holding identifier links as nullable ints plus
 * descriptive strings, amounts and a few milestone dates. It overlaps heavily with
 * csImportProductGeneral, but several of its members are foreign-key integers where that class
 * holds text, and some names differ. Unset nullable members are null, while the non-nullable ints
 * and ShomareBarge start at 0.
 */
using System;
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csImportProductModel
    {
        /// <summary>
        /// A public field rather than a property, so reflection-based binding that lists only
        /// properties does not include it.
        /// </summary>
        public Nullable<int> codeTarefe;
        public int Row { get; set; }
        public int ImportId { get; set; }
        public string PoroufourmNumber { get; set; }
        public Nullable<int> CurrncyUnitProufourmID { get; set; }
        public Nullable<int> CurrncyUnitSouift { get; set; }
        public string Poroufourmkey { get; set; }
        public Nullable<int> CurrencyOrderId { get; set; }
        public Nullable<int> StatusAmountID { get; set; }
        public string PishPardakht { get; set; }
        public string Clearing { get; set; }
        public string FileNumber { get; set; }
        public string SataCode { get; set; }
        public Nullable<int> CommercialCardsID { get; set; }
        public Nullable<int> BankID { get; set; }
        public string RemittanceNamber { get; set; }
        /// <summary>
        /// int? identifier here versus a TypeCurrency string on csImportProductGeneral; moving the
        /// value across needs a mapping.
        /// </summary>
        public Nullable<int> TypeCurrencyID { get; set; }
        public string BarNumber { get; set; }
        public Nullable<int> ShipLineNameid { get; set; }
        /// <summary>
        /// Non-nullable, so 0 is indistinguishable from not set.
        /// </summary>
        public int productId { get; set; }
        public Nullable<int> RepresentationShipyardID { get; set; }
        public Nullable<int> StatusClearingID { get; set; }
        /// <summary>
        /// Integer reference here, while csImportProductGeneral carries NameTarkhisKar as text in
        /// its place.
        /// </summary>
        public Nullable<int> JobClearanceID { get; set; }
        public string Kutazh { get; set; }
        public string Customsvalue { get; set; }
        public string typeClearance { get; set; }
        public Nullable<int> StorProductsID { get; set; }
        public string YummyNUmber { get; set; }
        public Nullable<int> YummyCompanyID { get; set; }
        public string InspectionNUmber { get; set; }
        public Nullable<int> InspectionCompanyID { get; set; }
        public Nullable<int> ExchangeID { get; set; }
        public Nullable<int> TypeCurrencyBuyID { get; set; }
        public Nullable<decimal> PriceExchange { get; set; }
        public Nullable<int> TypedRequestCurrencyID { get; set; }
        public Nullable<int> customerid { get; set; }
        public string Description { get; set; }
        public Nullable<double> PersentPishPardakht { get; set; }
        public Nullable<double> PersentPardakht { get; set; }
        public Nullable<decimal> ResultRial { get; set; }
        /// <summary>
        /// Named TotalPrace here and TotalAmount on csImportProductGeneral.
        /// </summary>
        public Nullable<decimal> TotalPrace { get; set; }
        public Nullable<byte> TypeTarkhis { get; set; }
        public Nullable<int> StatusTasviehKeshtiRany { get; set; }
        public string PartProduct { get; set; }
        public string TypeTarkhisString { get; set; }
        public string ProductName { get; set; }
        public string StorageName { get; set; }
        public string ShipLineName { get; set; }
        public string Container_Number { get; set; }
        public string ProductLatinName { get; set; }
        public string ProductShortName { get; set; }
        /// <summary>
        /// Non-nullable decimal, defaulting to 0 rather than null.
        /// </summary>
        public decimal ShomareBarge { get; set; }
        public string ShomareSabtSefaresh { get; set; }
        public string CustomerNameFamily { get; set; }
        public string BankName { get; set; }
        public string SwiftCode { get; set; }
        public string ShomareHesab { get; set; }
        public Nullable<DateTime> TarikhPardakht { get; set; }
        public string BankHavaleNumber { get; set; }
        public string StatusFile { get; set; }
        public Nullable<long> ProductCode { get; set; }
        public Nullable<decimal> ClearingNew { get; set; }
        /// <summary>
        /// Of the nullable dates from here to the end, only TakhsisArz shares its name with
        /// csImportProductStatus; the others use different names, so nothing copies them across by
        /// name.
        /// </summary>
        public Nullable<DateTime> ConfirmDateInNimaSys { get; set; }
        public Nullable<DateTime> ExpireTakhsis { get; set; }
        public Nullable<DateTime> TakhsisArz { get; set; }
        public Nullable<DateTime> SaveOrderDate { get; set; }
        public Nullable<DateTime> DarkhastTakhsisArz { get; set; }
        public Nullable<DateTime> ExpireOrder { get; set; }
    }
}
