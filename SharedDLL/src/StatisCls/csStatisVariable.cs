namespace SharedDLL.StatisCls
{
    /// <summary>
    /// Codes shared by the production screens.
    /// </summary>
    public static class csStatisVariable
    {
        /// <summary>
        /// Kind of a production line (ProduceDetail_ProductAndCustomerType): the screens write 1
        /// for a product taken from stock and 2 for a person line. Other has no value written down
        /// anywhere and follows with the C# default numbering.
        /// </summary>
        public enum enmProductOrCustomerType
        {
            Product = 1,
            Customer = 2,
            Other
        }
    }
}
