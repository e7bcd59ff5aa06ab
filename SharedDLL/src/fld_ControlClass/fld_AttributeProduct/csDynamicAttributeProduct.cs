/*
 * Plain id, title and parent-id record; entries can form a tree through the parent id.
 */
namespace SharedDLL.fld_ControlClass.fld_AttributeProduct
{
    public class csDynamicAttributeProduct
    {
        public int DynamicAttributeProduct_ID { get; set; }
        public string DynamicAttributeProduct_Title { get; set; }
        public int DynamicAttributeProduct_Parent { get; set; }
    }
}
