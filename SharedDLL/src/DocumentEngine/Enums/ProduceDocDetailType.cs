namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Kind of a production-document line (ProduceDetail_ProductAndCustomerType). The screens give the
    /// values: 3 is the item produced (the debit line that goes into stock), 1 a product taken from
    /// stock (the credit line whose stock is checked), 2 a person or cost line.
    /// </summary>
    public enum ProduceDocDetailType
    {
        Consume = 3,
        Finished = 1,
        Producer = 2
    }
}
