/*
 * Carries one line of an import product report as plain text. Every property is an
 * auto-implemented string with a public getter and setter, and the class has no constructor or
 * logic, so whatever fills it decides both the content and the format of each value.
 */
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csCommerceReportImportProduct
    {
        /// <summary>
        /// Properties start as null, so a reader must handle any value that was never set.
        /// </summary>
        public string ConfirmOrderDate { get; set; }
        /// <summary>
        /// Values whose names end in Date are stored as text. Any date conversion happens before
        /// assignment, and sorting on these values compares characters, not dates.
        /// </summary>
        public string DryaftPourouformDate { get; set; }
        public string ProductName { get; set; }
        public string ProductGraid { get; set; }
        public string ProductPart { get; set; }
        public string ProductHghoghVorodi { get; set; }
        public string ProductTarafeh { get; set; }
        public string ProductGroup { get; set; }
        public string CountCuntiner { get; set; }
        /// <summary>
        /// Prices, rates and counts are also text, so comparing them orders them character by
        /// character; "10" comes before "9".
        /// </summary>
        public string PriceUnitDollar { get; set; }
        public string RaiteConvert { get; set; }
        public string PriceUnitCurrncySource { get; set; }
        public string CurrncyFee { get; set; }
        /// <summary>
        /// No total here is computed from other properties; each value is stored exactly as
        /// assigned.
        /// </summary>
        public string TotallPriceRial { get; set; }
        public string CostDollarProufoum { get; set; }
        public string ProufourmNumber { get; set; }
        public string ProufourmDate { get; set; }
        public string ExpairPoroufourm { get; set; }
        public string CommerceCard { get; set; }
        public string CreateFileDate { get; set; }
        public string FileNumber { get; set; }
        public string typeAccess { get; set; }
        public string ConfrimAccessDate { get; set; }
        public string NumberSaveOrder { get; set; }
        public string OrderSaveDate { get; set; }
        public string ValidSaveOrder { get; set; }
        /// <summary>
        /// These customer properties are separate strings, and nothing here links one to another.
        /// </summary>
        public string CostumerKey { get; set; }
        public string CustomerName { get; set; }
        public string CustomerCuntry { get; set; }
        public string CustomerOrgin { get; set; }
        public string BankAmel { get; set; }
        public string RequstCurrncyDate { get; set; }
        public string TypeCurrncy { get; set; }
        public string TakhsisCurrncy { get; set; }
        public string ExpairTakhsis { get; set; }
        public string DaryaftBiymehDate { get; set; }
        public string CompanyBiymeh { get; set; }
        public string FormBankNima { get; set; }
        public string ConfirmSystemNimaDate { get; set; }
        public string CreateRequestCurrncySystemNima { get; set; }
        public string TypeRequest { get; set; }
        public string ConfirmDateSarafi { get; set; }
        public string SarafiAmel { get; set; }
        public string PishPardakhtDate { get; set; }
        public string FormBankiPishpardakhtDate { get; set; }
        public string SoviftPishPardakhtDate { get; set; }
        public string TasvihDate { get; set; }
        public string FormBankiTasvihDate { get; set; }
        public string SoviftTasvihDate { get; set; }
        public string HamlBarDate { get; set; }
        public string LineShip { get; set; }
        public string NamayandeheLineShip { get; set; }
        public string DaryaftDate { get; set; }
        public string ErsalBank { get; set; }
        public string KodeRahgiri { get; set; }
        public string EealameVrodeDate { get; set; }
        public string SodourDate { get; set; }
        public string ThvilBankDate { get; set; }
        public string TarkhisKar { get; set; }
        public string SodourTarkhisDate { get; set; }
        public string TypeTarkhis { get; set; }
        public string TahvilMadarkTarkhisKarDate { get; set; }
        public string BargSabzDate { get; set; }
        public string ShomarehCotazh { get; set; }
        public string EealameVaghDate { get; set; }
        public string VarizVajhDate { get; set; }
        public string BargiriDate { get; set; }
        public string EmptyStoreDate { get; set; }
        public string Combackcontiner { get; set; }
        public string DaryaftRsidBargashtContiner { get; set; }
        public string TasvihShip { get; set; }
        public string DaryaftBargSabz { get; set; }
        public string ArzeshGomrokiKala { get; set; }
        public string TahvilBargSabzBankDate { get; set; }
        public string BishBordStatus { get; set; }
        public string KasrTahlihStatus { get; set; }
        public string AzadSaziTahodDate { get; set; }
        public string FinlFileStatus { get; set; }
    }
}
