namespace DataBase
{
    /// <summary>
    /// Product_Type codes of service products. 55 is the service type (the factor forms label
    /// Product_Type 55 "خدمات"). Nothing fixes the numbers of ServiceBuy and ServiceSale, so they
    /// keep the default values, declared before Service so that they do not take 56, the
    /// counted-service code.
    /// </summary>
    public enum Enum_Product_Type
    {
        ServiceBuy,
        ServiceSale,
        Service = 55
    }
}
