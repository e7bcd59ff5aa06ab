/*
 * Holds one container's data for an import as a flat object with settable properties. The nullable
 * numbers and date let a record exist before those values are known. PriceDemurrage and
 * PriceDemurrageString are separate properties, and nothing here keeps them in step.
 */
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csContianer
    {
        public int Row { get; set; }
        public int importId { get; set; }
        public int ContainerId { get; set; }
        public string ProducatName { get; set; }
        public string ContainerName { get; set; }
        public int? ContainerSize { get; set; }
        public string StatusHurt { get; set; }
        public decimal? PriceHurt { get; set; }
        public System.DateTime? DateComback { get; set; }
        public int? Dilay { get; set; }
        public decimal? PriceDemurrage { get; set; }
        public string PriceDemurrageString { get; set; }
        public int? ProductId { get; set; }
    }
}
