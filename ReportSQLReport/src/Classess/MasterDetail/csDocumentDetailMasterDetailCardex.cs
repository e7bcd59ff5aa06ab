namespace Report.SQLReport.Classess
{
    /// <summary>
    /// One journal line of an accounting document under a ledger card row.
    /// </summary>
    public class csDocumentDetailMasterDetailCardex
    {
        public long row { get; set; }
        public int OperationID { get; set; }
        public int? DocumentID { get; set; }
        public long? CodingHesab { get; set; }
        public string NameHesab { get; set; }
        public int? Float_ID { get; set; }
        public string Float_Title { get; set; }
        public string Description { get; set; }
        public decimal? Bedehkar { get; set; }
        public decimal? Bestankar { get; set; }
    }
}
