/*
 * Holds one journal row as plain settable properties with no logic. Most values are nullable so
 * they can stay unset, but Documentid, DocumentNumber and selectrow1 always carry a value.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    public class ClassAllDocument
    {
        public long? row { get; set; }
        public DateTime? Date { get; set; }
        public decimal? Debtor { get; set; }
        public decimal? Creditor { get; set; }
        public String Description { get; set; }
        public Int32? Refer { get; set; }
        public decimal? Remained { get; set; }
        public Int32 Documentid { get; set; }
        public Int64? Coding_coding { get; set; }
        public string AccountName { get; set; }
        public decimal DocumentNumber { get; set; }
        public bool selectrow1 { get; set; }

        public string Float_Title { get; set; }
        public Int32? Float_ID { get; set; }
    }

    /// <summary>
    /// Declares no members and has no access modifier, so it is internal to its assembly.
    /// </summary>
    class ClassAllDocumentReports
    { 
    }
}
