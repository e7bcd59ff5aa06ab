namespace Report.fld_Report
{
    /// <summary>
    /// One row of a customer ledger card as handed to the print templates. The amounts are
    /// nullable so a row can leave a column blank; Date is already formatted for printing.
    /// </summary>
    public class CardexPrint
    {
        public int MasterID { get; set; }
        public string Description { get; set; }
        public string Date { get; set; }
        public decimal? Count { get; set; }
        public decimal? Bedehkar { get; set; }
        public decimal? Bestankar { get; set; }
        public decimal? Remain { get; set; }
        /// <summary>
        /// The accounting document the ledger row comes from.
        /// </summary>
        public decimal? DocID { get; set; }
    }
}
