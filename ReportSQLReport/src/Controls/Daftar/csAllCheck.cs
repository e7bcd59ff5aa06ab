using System;

namespace Report.SQLReport.Controls.Daftar
{
    /// <summary>
    /// One row of the document-number check list: a document found under the searched number,
    /// with its id and the id it replaced, dates, the user who saved and who deleted it.
    /// </summary>
    public class csAllCheck
    {
        public int Row { get; set; }
        public int IDNew { get; set; }
        public int? IDLast { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? DateSet { get; set; }
        public DateTime? RecycleDate { get; set; }
        public int? RecycleUSID { get; set; }
        public int? USID { get; set; }
        public string RecycleUSIDName { get; set; }
        public string USIDName { get; set; }
        public string Recycle { get; set; }
        public decimal FactorNumber { get; set; }
        public decimal? AccountingNumber { get; set; }
        public string TypeDocument { get; set; }
    }
}
