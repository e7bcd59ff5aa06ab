namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Side of a production line (ProduceDocDetail_TypeBedBes): 1 debit, 2 credit (the reports read
    /// the debit amount for 1 and the credit amount for 2).
    /// </summary>
    public enum BedOrBs
    {
        bed = 1
    }
}
