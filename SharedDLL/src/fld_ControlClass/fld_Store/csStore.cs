/*
 * Property bag pairing a store name and ID with a count and an amount; every value-type field here
 * is nullable.
 */
namespace SharedDLL.fld_ControlClass.fld_Store
{
    public class csStore
    {
        public int? Row { set; get; }
        public string StoreName { get; set; }
        public int? StoreID { get; set; }
        public decimal? Count { get; set; }
        public decimal? Amount { get; set; }
    }
}
