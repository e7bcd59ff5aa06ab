namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Side of a production line (ProduceDocDetail_TypeBedBes): 1 debit, 2 credit.
    /// </summary>
    public enum GeneralEnumType
    {
        ProducBed = 1,
        ProducBes = 2
    }
}
