/*
 * Holds one raw punch record from a clock device: card id, date, two record type codes, the raw
 * text, mission and leave flags, a sequence string and a status flag. It has the same first nine
 * properties as ClassFillDevicePersonal, but no employee fields and no separate time of day.
 */
using System;

namespace Clock.Class
{
    public class ClassGetDeviceContent
    {
        public long CardId { get; set; }

        public DateTime DatetimeIO { get; set; }

        public string TypeRecType1 { get; set; }

        public string IORecType2 { get; set; }

        public string RawData { get; set; }

        public bool IsMission { get; set; }

        public bool IsLeaveOfAbsence { get; set; }

        public string Sequence { get; set; }
        /// <summary>
        /// وضعیت ردیف
        /// </summary>
        public bool stutus { get; set; }
        #region Constructors
        public ClassGetDeviceContent()
        {
        }
        public ClassGetDeviceContent(long _CardId, DateTime _DatetimeIO, string _TypeRecType1, string _IORecType2, string _RawData, bool _IsMission, bool _IsLeaveOfAbsence, string _Sequence, bool _stutus)
        {
            this.CardId = _CardId;
            this.DatetimeIO = _DatetimeIO;
            this.TypeRecType1 = _TypeRecType1;
            this.IORecType2 = _IORecType2;
            this.RawData = _RawData;
            this.IsMission = _IsMission;
            this.IsLeaveOfAbsence = _IsLeaveOfAbsence;
            this.Sequence = _Sequence;
            this.stutus = _stutus;
        }
        #endregion
    }
}
