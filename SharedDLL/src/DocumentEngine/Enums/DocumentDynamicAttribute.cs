namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Codes of the dynamic product attributes.
    /// </summary>
    public class DocumentDynamicAttribute
    {
        /// <summary>
        /// Which stock slot an attribute fills (Attribute_StoreProductAttributeOrder): 1, 2 or 3, as
        /// the product form hands them out.
        /// </summary>
        public enum StoreProductAttributeOrder
        {
            AttributeValue1 = 1,
            AttributeValue2 = 2,
            AttributeValue3 = 3
        }
    }
}
