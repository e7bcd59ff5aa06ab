/*
 * Holds one row of a VoIP call report: call ids, customer and contact, start, end and duration,
 * caller and callee, the user linked to the call, and a note.
 */
using System;

namespace Report.SQLReport.Controls.Voip
{
    public class ReportVoipCalls
    {
        public long? row { get; set; }

        public int VoipID { get; set; }

        public string UniqeID { get; set; }

        public string CustomerName { get; set; }

        public int? ContactID { get; set; }

        public TimeSpan? Duration { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string Caller { get; set; }

        public string Callee { get; set; }

        public int? USID { get; set; }

        public string UserName { get; set; }

        public string Note { get; set; }
    }
}
