/*
 * Holds the filter ranges and title for a check report header: six optional start/end date pairs
 * and a report name. Only the full constructor stamps the generation time; the parameterless one
 * leaves every range null and the time at its default value.
 */
using System;

namespace Report
{
    namespace fld_Report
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
            /// <summary>
            /// Set to local time by the full constructor; with the parameterless constructor it
            /// stays DateTime.MinValue unless a caller sets it.
            /// </summary>
            public DateTime TarikheGozaresh { get; set; }
            public string NameGozaresh { get; set; }

            public csCheckHeader() { }

            /// <summary>
            /// Copies the twelve bounds exactly as given, with no check that a start precedes its
            /// end. It then records the current clock time, so two headers built from the same
            /// arguments still differ in TarikheGozaresh.
            /// </summary>
            public csCheckHeader(DateTime? _ReceivedDateStart, DateTime? _ReceivedDateEnd, DateTime? _ClanderDateStart, DateTime? _ClanderDateEnd,
                DateTime? _PayDateStart, DateTime? _PayDateEnd, DateTime? _ReturnDateStart, DateTime? _ReturnDateEnd, DateTime? _PassDateStart,
                DateTime? _PassDateEnd, DateTime? _VosolDateStart, DateTime? _VosolDateEnd, string _HeaderReport)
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

                // عنوان و تاریخ گزارش
                TarikheGozaresh = DateTime.Now;
                NameGozaresh = _HeaderReport;
            }
        }
    }
}
