/*
 * Plain property bag describing one stored report, with identifying and descriptive text, flags,
 * the report file's bytes as a LINQ to SQL Binary, and who set it and when; it has no logic of its
 * own.
 */
using System;
using System.Data.Linq;

namespace Design.DefinitionsWindows.fld_Reports.DesignAllReport
{
    public class csAllReport
    {
        public int row { get; set; }
        public int ReportId { get; set; }
        public string FileName { get; set; }
        public string Title { get; set; }
        public bool IsDefault { get; set; }
        public int ReferId { get; set; }
        public string Description { get; set; }
        public Binary ReportFile  { get; set; }
        public int UserId { get; set; }
        public DateTime DateSet { get; set; }
        public bool Active { get; set; }
        public int Pri { get; set; }
        public string AtfName { get; set; }
    }
}
