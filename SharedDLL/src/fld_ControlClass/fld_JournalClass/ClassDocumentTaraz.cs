/*
 * Carries one row of coded amounts and counts as settable properties. Coding is the only
 * non-nullable value, so it reads as zero when never assigned.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    public class ClassDocumentTaraz
    {
        public Int64? row { get; set; }
        public String Description { get; set; }
        public Int64 Coding { get; set; }
        public decimal? RemainedOwner { get; set; }
        public decimal? RemainedChild { get; set; }
        public decimal? CountOwner { get; set; }
        public decimal? CountChild { get; set; }
    }
}
