namespace Report.SQLReport.Classess
{
    /// <summary>
    /// One invoice line under a ledger card row: the product, its unit, the store it left or
    /// entered and the sales agent.
    /// </summary>
    public class csFactorDetailMasterDetailCardex
    {
        public long row { get; set; }
        public int FactorDetailID { get; set; }
        public int? ProductID { get; set; }
        public long? ProductCode { get; set; }
        public string ProductName { get; set; }
        public string Unit { get; set; }
        public string Store { get; set; }
        public string VisitorName { get; set; }
        public decimal? Count { get; set; }
        public decimal? Fee { get; set; }
        public decimal? TotalAmount { get; set; }
    }
}
