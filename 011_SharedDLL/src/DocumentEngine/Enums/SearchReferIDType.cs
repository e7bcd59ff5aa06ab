namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Refers of the production documents. A production document's voucher is refer 48 (the voucher
    /// repair tools match ProduceDocHeaders to vouchers of refer 48). For HavaleProduce, HavalehProduce
    /// and ProduceDocDetail no value is written down anywhere; they are declared first, in order of
    /// first use, and take the C# default numbering.
    /// </summary>
    public enum SearchReferIDType
    {
        HavaleProduce,
        HavalehProduce,
        ProduceDocDetail,
        ProduceDoc = 48
    }
}
