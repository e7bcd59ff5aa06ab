namespace Design.DefinitionsWindows.fld_Reports.fld_CardIndex
{
    /// <summary>
    /// One printed line of a person's card: the ledger row and, in detail mode, one of its child
    /// lines (the "d" members).
    /// </summary>
    public class CardexPrint
    {
        public int MasterID { get; set; }
        public decimal Bedehkar { get; set; }
        public decimal Bestankar { get; set; }
        public decimal? Count { get; set; }
        public string Date { get; set; }
        public string Description { get; set; }
        public decimal Remain { get; set; }
        public decimal? Countd { get; set; }
        public decimal? fee { get; set; }
        public string Descriptiond { get; set; }
        public decimal? DiscountAmount { get; set; }
        public double? DiscountPer { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? Bedehkard { get; set; }
        public decimal? Bestankard { get; set; }
    }
}
