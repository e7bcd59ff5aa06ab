namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Whether a production line names a product or a person (ProduceDocDetail_TypeContent); a person
    /// line is kind 2, as in ProduceDocDetailType.
    /// </summary>
    public enum ProductAndCustomerType
    {
        customer = 2
    }
}
