namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// Refers of the production documents. A production document's voucher is refer 48 (the voucher
    /// repair tools match ProduceDocHeaders to vouchers of refer 48). A production writes two store
    /// slips (Havale_ReferID): the consumed goods go out on an exit slip (35) and the finished goods
    /// come in on an entry slip (34), the numbers SaveHavale and the store readers use for those
    /// slips. ProduceDocDetail is handed to the attribute save, which stores no refer; the code names
    /// no number for it, so it has its own (47), used for no other refer.
    /// </summary>
    public enum SearchReferIDType
    {
        HavaleProduce = 35,
        HavalehProduce = 34,
        ProduceDocDetail = 47,
        ProduceDoc = 48
    }
}
