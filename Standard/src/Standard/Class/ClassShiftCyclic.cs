/*
 * Holds the data for one cyclic shift entry of a person, identified by idShiftCycle and
 * PERSONALID. Shift numbers are nullable, and entry and exit times are kept both as strings and as
 * nullable DateTime values.
 */
using System;

namespace Standard.Class
{
    public class ClassShiftCyclic
    {
        public int idShiftCycle { get; set; }
        public int PERSONALID { get; set; }
        public Nullable<int> NubmerOfShift { get; set; }
        public Nullable<int> NOBAT { get; set; }
        public string NOBATName { get; set; }
        public string DESCRIPTION { get; set; }
        public string stDateTimeIn { get; set; }
        public string stDateTimeExit { get; set; }
        public string DayName { get; set; }
        public Nullable<DateTime> DateTimeIn { get; set; }
        public Nullable<DateTime> DateTimeExit { get; set; }
        /// <summary>
        /// The parameterless constructor leaves every property at its default, so an object
        /// initializer can fill them.
        /// </summary>
        public ClassShiftCyclic() { }
        /// <summary>
        /// Copies each argument into the property of the same name. The argument order puts
        /// _DayName before _DESCRIPTION, unlike the property order.
        /// </summary>
        public ClassShiftCyclic(int _idShiftCycle, int _PERSONALID, Nullable<int> _NubmerOfShift,
            Nullable<int> _NOBAT, string _NOBATName, string _DayName, string _DESCRIPTION, string _stDateTimeIn,
            string _stDateTimeExit, Nullable<DateTime> _DateTimeIn, Nullable<DateTime> _DateTimeExit)
        {
            this.idShiftCycle = _idShiftCycle;
            this.PERSONALID = _PERSONALID;
            this.NubmerOfShift = _NubmerOfShift;
            this.NOBAT = _NOBAT;
            this.NOBATName = _NOBATName;
            this.DayName = _DayName;
            this.DESCRIPTION = _DESCRIPTION;
            this.stDateTimeIn = _stDateTimeIn;
            this.stDateTimeExit = _stDateTimeExit;
            this.DateTimeIn = _DateTimeIn;
            this.DateTimeExit = _DateTimeExit;
        }
    }
}
