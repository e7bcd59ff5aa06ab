namespace DataBase
{
    /// <summary>
    /// Enums the gadget reports name through ClsEnums.
    /// </summary>
    public static class ClsEnums
    {
        /// <summary>
        /// Product_Type codes of products the sales gadgets leave out (service parents and
        /// children, sample products). No code, comment or seed data ties these names to the
        /// stored codes, so the members are declared in order of first use with the default
        /// values.
        /// </summary>
        public enum enmProductType
        {
            enmService_ProductParent,
            enmService_ProductChild,
            enmSampleProduct
        }
    }
}
