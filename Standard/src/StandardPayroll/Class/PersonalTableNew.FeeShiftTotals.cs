/*
 * Maps shift times, attendance totals and fee amounts of a LINQ to SQL row onto nullable
 * properties of PersonalTableNew. Each mapped property names its backing field through Storage, so
 * LINQ to SQL reads and writes that field directly when loading and saving rather than going
 * through the setter. Setters assign only when the new value differs, and none of them raises a
 * change notification.
 */
using System;
using System.Data.Linq.Mapping;

namespace StandardPayroll.Class
{
    public partial class PersonalTableNew
    {
        /// <summary>
        /// SQL Date keeps no time of day, so any time part set here is lost on a round trip through
        /// the database.
        /// </summary>
        [Column(Storage = "_FEE_FDATE", DbType = "Date")]
        public DateTime? FEE_FDATE
        {
            get { return _FEE_FDATE; }
            set
            {
                // The lifted != treats two nulls as equal and null against a value as different,
                // so setting null over null leaves the field untouched; every setter below follows
                // this pattern.
                if (_FEE_FDATE != value)
                {
                    _FEE_FDATE = value;
                }
            }
        }

        /// <summary>
        /// Time columns map to TimeSpan?; a SQL Server time value runs from zero up to just under
        /// 24 hours.
        /// </summary>
        [Column(Storage = "_SETSHIFT_IN1", DbType = "Time")]
        public TimeSpan? SETSHIFT_IN1
        {
            get { return _SETSHIFT_IN1; }
            set
            {
                if (_SETSHIFT_IN1 != value)
                {
                    _SETSHIFT_IN1 = value;
                }
            }
        }

        /// <summary>
        /// Each string total is stored as text in NVarChar(MAX) beside its TimeSpan counterpart
        /// below; nothing here keeps the two in step.
        /// </summary>
        [Column(Storage = "_SumWorkingTimeString", DbType = "NVarChar(MAX)")]
        public string SumWorkingTimeString
        {
            get { return _SumWorkingTimeString; }
            set
            {
                // String inequality compares contents, not references, so assigning an equal copy
                // changes nothing.
                if (_SumWorkingTimeString != value)
                {
                    _SumWorkingTimeString = value;
                }
            }
        }

        [Column(Storage = "_SumLeaveString", DbType = "NVarChar(MAX)")]
        public string SumLeaveString
        {
            get { return _SumLeaveString; }
            set
            {
                if (_SumLeaveString != value)
                {
                    _SumLeaveString = value;
                }
            }
        }

        [Column(Storage = "_SumMissionString", DbType = "NVarChar(MAX)")]
        public string SumMissionString
        {
            get { return _SumMissionString; }
            set
            {
                if (_SumMissionString != value)
                {
                    _SumMissionString = value;
                }
            }
        }

        /// <summary>
        /// This total uses the same Time type, so a sum of 24 hours or more does not fit the
        /// column; the string form above has no such range.
        /// </summary>
        [Column(Storage = "_SumWorkingTime", DbType = "Time")]
        public TimeSpan? SumWorkingTime
        {
            get { return _SumWorkingTime; }
            set
            {
                if (_SumWorkingTime != value)
                {
                    _SumWorkingTime = value;
                }
            }
        }

        [Column(Storage = "_SumLeave", DbType = "Time")]
        public TimeSpan? SumLeave
        {
            get { return _SumLeave; }
            set
            {
                if (_SumLeave != value)
                {
                    _SumLeave = value;
                }
            }
        }

        [Column(Storage = "_SumMission", DbType = "Time")]
        public TimeSpan? SumMission
        {
            get { return _SumMission; }
            set
            {
                if (_SumMission != value)
                {
                    _SumMission = value;
                }
            }
        }

        [Column(Storage = "_SETSHIFT_IN2", DbType = "Time")]
        public TimeSpan? SETSHIFT_IN2
        {
            get { return _SETSHIFT_IN2; }
            set
            {
                if (_SETSHIFT_IN2 != value)
                {
                    _SETSHIFT_IN2 = value;
                }
            }
        }

        [Column(Storage = "_SETSHIFT_OUT1", DbType = "Time")]
        public TimeSpan? SETSHIFT_OUT1
        {
            get { return _SETSHIFT_OUT1; }
            set
            {
                if (_SETSHIFT_OUT1 != value)
                {
                    _SETSHIFT_OUT1 = value;
                }
            }
        }

        [Column(Storage = "_SETSHIFT_OUT2", DbType = "Time")]
        public TimeSpan? SETSHIFT_OUT2
        {
            get { return _SETSHIFT_OUT2; }
            set
            {
                if (_SETSHIFT_OUT2 != value)
                {
                    _SETSHIFT_OUT2 = value;
                }
            }
        }

        /// <summary>
        /// Float columns map to double?; SQL float defaults to 64 bits, matching double.
        /// </summary>
        [Column(Storage = "_NumOfDayWork", DbType = "Float")]
        public double? NumOfDayWork
        {
            get { return _NumOfDayWork; }
            set
            {
                // NaN compares unequal to itself, so assigning NaN always reassigns the field,
                // with the same result.
                if (_NumOfDayWork != value)
                {
                    _NumOfDayWork = value;
                }
            }
        }

        [Column(Storage = "_DailyFee", DbType = "Float")]
        public double? DailyFee
        {
            get { return _DailyFee; }
            set
            {
                if (_DailyFee != value)
                {
                    _DailyFee = value;
                }
            }
        }

        [Column(Storage = "_MonthlyFee", DbType = "Float")]
        public double? MonthlyFee
        {
            get { return _MonthlyFee; }
            set
            {
                if (_MonthlyFee != value)
                {
                    _MonthlyFee = value;
                }
            }
        }

        /// <summary>
        /// Amounts are plain doubles with no rounding, so money values can carry binary
        /// floating-point error.
        /// </summary>
        [Column(Storage = "_MonthlyMazaya", DbType = "Float")]
        public double? MonthlyMazaya
        {
            get { return _MonthlyMazaya; }
            set
            {
                if (_MonthlyMazaya != value)
                {
                    _MonthlyMazaya = value;
                }
            }
        }

        [Column(Storage = "_MonthlyMashmol", DbType = "Float")]
        public double? MonthlyMashmol
        {
            get { return _MonthlyMashmol; }
            set
            {
                if (_MonthlyMashmol != value)
                {
                    _MonthlyMashmol = value;
                }
            }
        }

        /// <summary>
        /// With no Name in the attribute, the column name comes from the property,
        /// MonthlyMashAndOtherazaya, while the value lives in _MonthlyMashAndOther.
        /// </summary>
        [Column(Storage = "_MonthlyMashAndOther", DbType = "Float")]
        public double? MonthlyMashAndOtherazaya
        {
            get { return _MonthlyMashAndOther; }
            set
            {
                if (_MonthlyMashAndOther != value)
                {
                    _MonthlyMashAndOther = value;
                }
            }
        }

        [Column(Storage = "_SahmehBime", DbType = "Float")]
        public double? SahmehBime
        {
            get { return _SahmehBime; }
            set
            {
                if (_SahmehBime != value)
                {
                    _SahmehBime = value;
                }
            }
        }

        /// <summary>
        /// Having no Column attribute, this auto-property is not mapped: LINQ to SQL neither loads
        /// nor saves it, so it holds only what code sets on the instance.
        /// </summary>
        public string MISSION_TYPEString { get; set; }

        [Column(Storage = "_FEE_FAMOUNT", DbType = "Float")]
        public double? FEE_FAMOUNT
        {
            get { return _FEE_FAMOUNT; }
            set
            {
                if (_FEE_FAMOUNT != value)
                {
                    _FEE_FAMOUNT = value;
                }
            }
        }

        /// <summary>
        /// Nullable Int column; null means the row has no value, which is distinct from zero.
        /// </summary>
        [Column(Storage = "_BILL_ID", DbType = "Int")]
        public int? BILL_ID
        {
            get { return _BILL_ID; }
            set
            {
                if (_BILL_ID != value)
                {
                    _BILL_ID = value;
                }
            }
        }
    }
}
