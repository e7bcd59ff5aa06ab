/*
 * Wide, flat record that merges one import product's order, payment, shipping, clearance, product,
 * seller and status-date data into a single object with no logic. Many property names repeat those
 * on csImportProductModel, csProductCurrency, csImportProductSelerInfo and csImportProductStatus,
 * so one instance can carry values from all of them. Where a name matches but the type differs,
 * copying needs a conversion rather than a plain assignment. Nullable members hold null until set,
 * while the non-nullable int, decimal and bool members start at their defaults of 0 or false.
 */
using System;
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csImportProductGeneral
    {
        /// <summary>
        /// codeTarefe and sarafiAmel are public fields, not properties, so tools that reflect only
        /// over properties, such as WinForms data binding, do not see them; TariffCode below is a
        /// separate member.
        /// </summary>
        public Nullable<int> codeTarefe;
        public string sarafiAmel;
        public int Row { get; set; }
        /// <summary>
        /// ImportId here and ImportID further down are distinct properties because C# names are
        /// case-sensitive; setting one leaves the other at 0.
        /// </summary>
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
        /// A string here, while csImportProductModel holds TypeCurrencyID as an int?, so moving
        /// data between the two needs a lookup or conversion.
        /// </summary>
        public string TypeCurrency { get; set; }
        public string BarNumber { get; set; }
        public Nullable<int> ShipLineNameid { get; set; }
        /// <summary>
        /// productId and the later ProductId are two separate int properties, both defaulting to 0;
        /// code must set whichever one the consumer reads.
        /// </summary>
        public int productId { get; set; }
        /// <summary>
        /// A string here, whereas csImportProductModel holds RepresentationShipyardID as an int?.
        /// </summary>
        public string RepresentationShipyard { get; set; }
        public Nullable<int> StatusClearingID { get; set; }
        public string NameTarkhisKar { get; set; }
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
        public Nullable<double> PersentPishPardakht { get; set; }
        public Nullable<double> PersentPardakht { get; set; }
        public Nullable<decimal> ResultRial { get; set; }
        /// <summary>
        /// Named TotalAmount here and TotalPrace on csImportProductModel, so copying by property
        /// name does not carry this value across.
        /// </summary>
        public Nullable<decimal> TotalAmount { get; set; }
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
        /// Non-nullable decimal, so an unset value is 0 rather than null and cannot be told apart
        /// from a real zero.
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
        public string ProductMark { get; set; }
        public string ProductGraid { get; set; }
        public string ProductOregin { get; set; }
        public string CustomerShenase { get; set; }
        public Nullable<long> CustomerCoding { get; set; }
        public string Product_Name { get; set; }
        public Nullable<decimal> Product_StockPrice { get; set; }
        public Nullable<decimal> ProductCount { get; set; }
        public int ProductId { get; set; }
        public Nullable<int> TariffCode { get; set; }
        /// <summary>
        /// double? here but float? on csProductCurrency; float converts to double implicitly, so
        /// assigning from that class compiles without a cast.
        /// </summary>
        public Nullable<double> ExchangeRate { get; set; }
        public Nullable<decimal> PriseUSD { get; set; }
        public string PriseCNY { get; set; }
        public int ImportID { get; set; }
        public string Part { get; set; }
        public Nullable<int> TypeAccessId { get; set; }
        public string GroupProduct { get; set; }
        public string ProductOrgin { get; set; }
        public string EntranceFees { get; set; }
        public int CurrencyOrderDetail_ID { get; set; }
        public int ImportProductDetail_ID { get; set; }
        public string HoghoghVorodi { get; set; }
        /// <summary>
        /// decimal? here but float? on csProductCurrency; float to decimal needs an explicit cast,
        /// and the cast throws OverflowException for values outside the decimal range or NaN.
        /// </summary>
        public Nullable<decimal> NetWtKg { get; set; }
        /// <summary>
        /// Held as a number, so any leading zeros in a code are lost; for example, 0101 is stored
        /// as 101.
        /// </summary>
        public Nullable<decimal> HSCode { get; set; }
        public string HSCodeProductDescription { get; set; }
        public string OrginProduct { get; set; }
        public string Description { get; set; }
        public Nullable<decimal> UnitPricFOB { get; set; }
        public Nullable<decimal> TotalPricFOB { get; set; }
        public string ProductPart { get; set; }
        public string txbFeeTonArz { get; set; }
        /// <summary>
        /// Shares its name with the property on csImportProductSelerInfo, which it can receive
        /// directly.
        /// </summary>
        public string customerCurrncyunit { get; set; }
        public Nullable<decimal> CurrencyPrice { get; set; }
        public string CurrencyFee_Name { get; set; }
        public Nullable<decimal> AmountRial { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public string TypeAccess { get; set; }
        public Nullable<int> Container_Size { get; set; }
        public string CurrencyUnitTitle { get; set; }
        public string PostalRegion { get; set; }
        public string InsuranceCompany { get; set; }
        public Nullable<DateTime> ConfirmSystemNima { get; set; }
        public Nullable<int> ImportProductId { get; set; }
        /// <summary>
        /// Non-nullable, unlike ImportProductId and statuslevel, so an unset instance reports 0.
        /// </summary>
        public int statusID { get; set; }
        public Nullable<int> statuslevel { get; set; }
        /// <summary>
        /// From here to ConfirmDate the nullable dates mirror csImportProductStatus, with null
        /// meaning no date recorded. ElamVoroud and ComebakContainer are spelled differently there
        /// (EalamVoroud, CombakContainer), and CreateFaileDate has no counterpart here, so copying
        /// by name skips those three.
        /// </summary>
        public Nullable<DateTime> ExpirPourouformdate { get; set; }
        public Nullable<DateTime> GetPourouformDate { get; set; }
        public Nullable<DateTime> GetLisenseDate { get; set; }
        public Nullable<DateTime> SeveOrderDate { get; set; }
        public Nullable<DateTime> ValidDateOrder { get; set; }
        public Nullable<DateTime> DarkhastTakhsis { get; set; }
        public Nullable<DateTime> TakhsisArz { get; set; }
        public Nullable<DateTime> EnghezaTakhsis { get; set; }
        public Nullable<DateTime> DaryaftBimeh { get; set; }
        public Nullable<DateTime> BankSendForm { get; set; }
        public Nullable<DateTime> CreateCurrncySystem { get; set; }
        public Nullable<DateTime> PazirshSarafi { get; set; }
        public Nullable<DateTime> Pardakht { get; set; }
        public Nullable<DateTime> Sovift { get; set; }
        public Nullable<DateTime> HamlBar { get; set; }
        public Nullable<DateTime> DaryaftMadarek { get; set; }
        public Nullable<DateTime> Earsalmadarkbank { get; set; }
        public Nullable<DateTime> ElamVoroud { get; set; }
        public Nullable<DateTime> DaryaftBazrasi { get; set; }
        public Nullable<DateTime> TahvilBazrasiBank { get; set; }
        public Nullable<DateTime> SodorTarkhis { get; set; }
        public Nullable<DateTime> TahvilTarkhisKar { get; set; }
        public Nullable<DateTime> BargSabz { get; set; }
        public Nullable<DateTime> VajhTarkhisKar { get; set; }
        public Nullable<DateTime> VarizVajh { get; set; }
        public Nullable<DateTime> Bargiry { get; set; }
        public Nullable<DateTime> ThlihBar { get; set; }
        public Nullable<DateTime> ComebakContainer { get; set; }
        public Nullable<DateTime> TasvihKeshtiRani { get; set; }
        public Nullable<DateTime> DaryftResidContiner { get; set; }
        public Nullable<DateTime> DaryaftBargSabz { get; set; }
        public Nullable<DateTime> ErsalBargSabzBank { get; set; }
        public Nullable<DateTime> AzadSazi { get; set; }
        public Nullable<DateTime> ConfirmDate { get; set; }
        public string RequestType { get; set; }
        public string BenesBank { get; set; }
        public string Country { get; set; }
        public string Container_SizeCount { get; set; }
    }
}
