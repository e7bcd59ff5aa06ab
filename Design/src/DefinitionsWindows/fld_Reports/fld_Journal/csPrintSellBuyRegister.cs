/*
 * Plain data row holding a row index, an optional date, a note number, a count, and debtor and
 * creditor amounts.
 */
namespace Design.DefinitionsWindows.fld_Reports.fld_Journal
{
    public class csPrintSellBuyRegister
    {
        public int Row { get; set; }
        public decimal? Date { get; set; }
        public decimal NoteNumber { get; set; }
        public decimal Count { get; set; }
        public decimal Debtor { get; set; }
        public decimal Creditor { get; set; }
    }
}
