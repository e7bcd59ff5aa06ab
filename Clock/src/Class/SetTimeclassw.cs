/*
 * Carries one row of time data for a person: an id, a person id, a date, two pairs of enter and
 * exit times held as strings, a shift number, and nullable in and out date-times.
 */
using System;

namespace Clock.Class
{
    public class SetTimeclassw
    {
       
        public int id { get; set; }

        public int personalid { get; set; }

        public DateTime datetimee { get; set; }

        public string timeenter1 { get; set; }

        public string timeexit1 { get; set; }

        public string timeenter2 { get; set; }

        public string timeexit2 { get; set; }

        public int shift { get; set; }


        public Nullable<DateTime> InDateTime { get; set; }

        public Nullable<DateTime> OutDatetime { get; set; }

        /// <summary>
        /// Leaves every property at its default: zero ids and shift, DateTime.MinValue for
        /// datetimee, and null strings and date-times.
        /// </summary>
        public SetTimeclassw() { }

        public SetTimeclassw(int _id, int _personalid, DateTime _datetimee, string _timeenter1, string _timeexit1, string _timeenter2, string _timeexit2, int _shift, Nullable<DateTime> _InDateTime, Nullable<DateTime> _OutDatetime)
        {
            this.id = _id;
            this.personalid = _personalid;
            this.datetimee = _datetimee;
            this.timeenter1 = _timeenter1;
            this.timeexit1 = _timeexit1;
            this.timeenter2 = _timeenter2;
            this.timeexit2 = _timeexit2;
            this.shift = _shift;
            this.InDateTime = _InDateTime;
            this.OutDatetime = _OutDatetime;
        }



    }
}
