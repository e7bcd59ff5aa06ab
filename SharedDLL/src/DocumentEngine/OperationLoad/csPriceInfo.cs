namespace SharedDLL.DocumentEngine.OperationLoad
{
    /// <summary>
    /// Purchase and sale price figures of one product, as the product monitor shows them.
    /// </summary>
    public class csPriceInfo
    {
        public decimal MaxFeeBuy { get; set; }
        public decimal MinFeeBuy { get; set; }
        public decimal MaxFeeSale { get; set; }
        public decimal MinFeeSale { get; set; }
        public decimal FeeLastUnit { get; set; }
    }
}
