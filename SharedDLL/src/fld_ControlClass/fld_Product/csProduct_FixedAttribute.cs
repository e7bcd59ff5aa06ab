/*
 * Holds one product attribute as a title and value pair, together with the product's ID, name and
 * code as strings.
 */
namespace SharedDLL.fld_ControlClass.fld_Product
{
   public  class csProduct_FixedAttribute
    {
        public int Id { get; set; }
        public int Product_ProductId { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public string AttributeTitle { get; set; }
        public string AttributeValue { get; set; }
    }
}
