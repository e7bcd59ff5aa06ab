/*
 * Holds two plain data shapes: a product count per store with the store's name, and a count paired
 * with a fee.
 */
namespace SharedDLL.fld_ControlClass.fld_ListClass
{
    public class CountProduct
    {
        public int MasterID { get; set; }
        public int StoreID { get; set; }
        public decimal Count { get; set; }
        public string StoreName { get; set; }
    }
    public class ClassAvrageProduct
    {
        public decimal Count { get; set; }
        public decimal Fee { get; set; }
    }
}
