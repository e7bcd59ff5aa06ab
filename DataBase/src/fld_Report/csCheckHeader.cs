/*
 * Carries six optional start/end date pairs and a report title for the header of a check report.
 * Each date is nullable, so any range can be left open on either side. TarikheGozaresh records
 * when the header was created.
 */
using System;

namespace DataBase.fld_Report
{
    public class csCheckHeader
    {
        public DateTime? ReceivedDateStart { get; set; }
        public DateTime? ReceivedDateEnd { get; set; }
        public DateTime? ClanderDateStart { get; set; }
        public DateTime? ClanderDateEnd { get; set; }
        public DateTime? PayDateStart { get; set; }
        public DateTime? PayDateEnd { get; set; }
        public DateTime? ReturnDateStart { get; set; }
        public DateTime? ReturnDateEnd { get; set; }
        public DateTime? PassDateStart { get; set; }
        public DateTime? PassDateEnd { get; set; }
        public DateTime? VosolDateStart { get; set; }
        public DateTime? VosolDateEnd { get; set; }
        public DateTime TarikheGozaresh { get; set; }
        public string NameGozaresh { get; set; }

        /// <summary>
        /// Leaves every date pair null and TarikheGozaresh at its default, DateTime.MinValue,
        /// unlike the full constructor, which stamps the current time.
        /// </summary>
        public csCheckHeader()
        {
        }

        /// <summary>
        /// Arguments map to properties by position in declaration order, and _HeaderReport goes to
        /// NameGozaresh. All twelve date parameters share one type, so swapping two of them still
        /// compiles.
        /// </summary>
        public csCheckHeader(DateTime? _ReceivedDateStart, DateTime? _ReceivedDateEnd, DateTime? _ClanderDateStart, DateTime? _ClanderDateEnd, DateTime? _PayDateStart, DateTime? _PayDateEnd, DateTime? _ReturnDateStart, DateTime? _ReturnDateEnd, DateTime? _PassDateStart, DateTime? _PassDateEnd, DateTime? _VosolDateStart, DateTime? _VosolDateEnd, string _HeaderReport)
        {
            ReceivedDateStart = _ReceivedDateStart;
            ReceivedDateEnd = _ReceivedDateEnd;
            ClanderDateStart = _ClanderDateStart;
            ClanderDateEnd = _ClanderDateEnd;
            PayDateStart = _PayDateStart;
            PayDateEnd = _PayDateEnd;
            ReturnDateStart = _ReturnDateStart;
            ReturnDateEnd = _ReturnDateEnd;
            PassDateStart = _PassDateStart;
            PassDateEnd = _PassDateEnd;
            VosolDateStart = _VosolDateStart;
            VosolDateEnd = _VosolDateEnd;
            // Local current time at construction, not a value passed in.
            TarikheGozaresh = DateTime.Now;
            NameGozaresh = _HeaderReport;
        }
    }
}
