/*
 * Carries one record keyed by a person id, with a timestamp, a from/to date range, two type
 * strings, a row id and a description text. All eight properties are plain settable values. The
 * second constructor assigns them in parameter order and checks nothing, so it does not require
 * dateto to fall after datefrom.
 */
using System;

namespace Clock.Class
{
    public class ClassCheckMissionLeave
    {
        public int personalid { get; set; }
        public DateTime datetimeallp { get; set; }
        public DateTime datefrom { get; set; }
        public DateTime dateto { get; set; }
        public string Typelm { get; set; }
        public int RowDeleteID { get; set; }
        public string Typeleavem { get; set; }
        public string definetion { get; set; }


        #region Constructors
        public ClassCheckMissionLeave()
        {
        }
        public ClassCheckMissionLeave(int _personalid, DateTime _datetimeallp, DateTime _datefrom, DateTime _dateto, string _Typelm, int _RowDeleteID, string _Typeleavem, string _definetion)
        {
            this.personalid = _personalid;
            this.datetimeallp = _datetimeallp;
            this.datefrom = _datefrom;
            this.dateto = _dateto;
            this.Typelm = _Typelm;
            this.RowDeleteID = _RowDeleteID;
            this.Typeleavem = _Typeleavem;
            this.definetion = _definetion;
        }
        #endregion
    }
}
