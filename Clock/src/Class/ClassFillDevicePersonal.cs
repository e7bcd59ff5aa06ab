/*
 * Holds one attendance punch read from a clock device, together with the employee it was matched
 * to. ClassReadTimaxTcpMinolin.SearchPerson fills it: card, date, time and raw text come from the
 * parsed device line, TypeRecType1 and IORecType2 are fixed at "00" and "01", and the employee
 * fields come from the personnel record whose card id matches.
 */
using System;
namespace Clock.Class
{
    public class ClassFillDevicePersonal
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
        /// True when no personnel record matched CardId; the name fields then hold the anonymous
        /// text and PersonalId stays 0.
        /// </summary>
        public bool stutus { get; set; }

        public int PersonalId { get; set; }

        public string personaCode { get; set; }

        public string EmployeeName { get; set; }

        public string EmployeeFamily { get; set; }

        /// <summary>
        /// Time of day of the punch, kept apart from DatetimeIO, which is built from the date part
        /// only.
        /// </summary>
        public TimeSpan Time { get; set; }


        #region Constructors
        public ClassFillDevicePersonal()
        {
        }
        public ClassFillDevicePersonal(long _CardId, DateTime _DatetimeIO, string _TypeRecType1, string _IORecType2, string _RawData, bool _IsMission, bool _IsLeaveOfAbsence, string _Sequence, bool _stutus, int _PersonalId, string _personaCode, string _EmployeeName, string _EmployeeFamily,TimeSpan _Time)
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
            this.PersonalId = _PersonalId;
            this.personaCode = _personaCode;
            this.EmployeeName = _EmployeeName;
            this.EmployeeFamily = _EmployeeFamily;
            this.Time = _Time;
        }
        #endregion
    }
}
