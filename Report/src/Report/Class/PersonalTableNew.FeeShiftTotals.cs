/*
 * Declares LINQ to SQL column properties on PersonalTableNew for nullable dates, floats, times and
 * text, each backed by the private field named in its Storage argument. When rows are
 * materialized, LINQ to SQL writes those fields directly through Storage, so the setters here run
 * only when code assigns a property. Every setter compares the incoming value with the field and
 * writes only when they differ, raising no change notification. The last two properties have no
 * ColumnAttribute, so attribute mapping leaves them out and they hold only what code assigns.
 */
using System;

namespace Report.Class
{
    public partial class PersonalTableNew
    {























        /// <summary>
        /// No Name is given, so the column name defaults to the property name FEE_DATESET; DbType
        /// Date carries a calendar date that arrives as DateTime? with midnight as its time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FEE_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> FEE_DATESET
        {
            get
            {
                return this._FEE_DATESET;
            }
            set
            {
                // Nullable != is lifted, so null against null counts as equal and skips the write,
                // while null against any date counts as unequal and assigns.
                if ((this._FEE_DATESET != value))
                {
                    this._FEE_DATESET = value;
 
                }
            }
        }

        /// <summary>
        /// SQL Float is double precision and maps to double?; null stays distinct from 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FEE_FAMOUNT", DbType = "Float")]
        public System.Nullable<double> FEE_FAMOUNT
        {
            get
            {
                return this._FEE_FAMOUNT;
            }
            set
            {
                // Doubles compare exactly here, so 0.1 + 0.2 against a stored 0.3 counts as
                // different and is written.
                if ((this._FEE_FAMOUNT != value))
                {
                    this._FEE_FAMOUNT = value;
  
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FEE_FDATE", DbType = "Date")]
        public System.Nullable<System.DateTime> FEE_FDATE
        {
            get
            {
                return this._FEE_FDATE;
            }
            set
            {
                if ((this._FEE_FDATE != value))
                {
                    this._FEE_FDATE = value;
  
                }
            }
        }

        /// <summary>
        /// DbType Time maps to TimeSpan?; the row holds two in/out pairs, IN1/OUT1 and IN2/OUT2,
        /// and nothing here requires an in time to fall before its out time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFT_IN1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFT_IN1
        {
            get
            {
                return this._SETSHIFT_IN1;
            }
            set
            {
                if ((this._SETSHIFT_IN1 != value))
                {
                    this._SETSHIFT_IN1 = value;

                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) sets no length limit on the text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SumWorkingTimeString", DbType = "NVarChar(MAX)")]
        public string SumWorkingTimeString
        {
            get
            {
                return this._SumWorkingTimeString;
            }
            set
            {
                // String != compares contents ordinally, not references, so assigning an equal
                // string built elsewhere skips the write, and changing only letter case writes it.
                if ((this._SumWorkingTimeString != value))
                {
                    this._SumWorkingTimeString = value;

                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SumLeaveString", DbType = "NVarChar(MAX)")]
        public string SumLeaveString
        {
            get
            {
                return this._SumLeaveString;
            }
            set
            {
                if ((this._SumLeaveString != value))
                {
                    this._SumLeaveString = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SumMissionString", DbType = "NVarChar(MAX)")]
        public string SumMissionString
        {
            get
            {
                return this._SumMissionString;
            }
            set
            {
                if ((this._SumMissionString != value))
                {
                    this._SumMissionString = value;
                }
            }
        }

        /// <summary>
        /// SumWorkingTime is stored separately from SumWorkingTimeString, and nothing in this class
        /// keeps the TimeSpan and its text form in agreement.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SumWorkingTime", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SumWorkingTime
        {
            get
            {
                return this._SumWorkingTime;
            }
            set
            {
                // TimeSpan compares by ticks, so 08:00:00 and 08:00:00.0000001 count as different
                // values.
                if ((this._SumWorkingTime != value))
                {
                    this._SumWorkingTime = value;
                }
            }
        }

        /// <summary>
        /// Like SumWorkingTime, this value and SumLeaveString are set independently.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SumLeave", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SumLeave
        {
            get
            {
                return this._SumLeave;
            }
            set
            {
                if ((this._SumLeave != value))
                {
                    this._SumLeave = value;

                }
            }
        }

        /// <summary>
        /// Like SumWorkingTime, this value and SumMissionString are set independently.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SumMission", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SumMission
        {
            get
            {
                return this._SumMission;
            }
            set
            {
                if ((this._SumMission != value))
                {
                    this._SumMission = value;

                }
            }
        }

        /// <summary>
        /// Second check-in time of the shift; it may stay null while IN1 is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFT_IN2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFT_IN2
        {
            get
            {
                return this._SETSHIFT_IN2;
            }
            set
            {
                if ((this._SETSHIFT_IN2 != value))
                {
                    this._SETSHIFT_IN2 = value;
          
                }
            }
        }

        /// <summary>
        /// First check-out time; no ordering against SETSHIFT_IN1 is checked.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFT_OUT1", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFT_OUT1
        {
            get
            {
                return this._SETSHIFT_OUT1;
            }
            set
            {
                if ((this._SETSHIFT_OUT1 != value))
                {
                    this._SETSHIFT_OUT1 = value;

                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SETSHIFT_OUT2", DbType = "Time")]
        public System.Nullable<System.TimeSpan> SETSHIFT_OUT2
        {
            get
            {
                return this._SETSHIFT_OUT2;
            }
            set
            {
                if ((this._SETSHIFT_OUT2 != value))
                {
                    this._SETSHIFT_OUT2 = value;
            
                }
            }
        }


        /// <summary>
        /// As a double it can hold fractional counts, such as 0.5.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NumOfDayWork", DbType = "Float")]
        public System.Nullable<double> NumOfDayWork
        {
            get
            {
                return this._NumOfDayWork;
            }
            set
            {
                if ((this._NumOfDayWork != value))
                {
                    this._NumOfDayWork = value;

                }
            }
        }

        /// <summary>
        /// DailyFee, MonthlyFee and NumOfDayWork are stored independently; no property here
        /// multiplies or derives one from another.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DailyFee", DbType = "Float")]
        public System.Nullable<double> DailyFee
        {
            get
            {
                return this._DailyFee;
            }
            set
            {
                if ((this._DailyFee != value))
                {
                    this._DailyFee = value;

                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MonthlyFee", DbType = "Float")]
        public System.Nullable<double> MonthlyFee
        {
            get
            {
                return this._MonthlyFee;
            }
            set
            {
                if ((this._MonthlyFee != value))
                {
                    this._MonthlyFee = value;

                }
            }
        }

        /// <summary>
        /// MonthlyMazaya, MonthlyMashmol and MonthlyMashAndOtherazaya are separate float columns
        /// that this class never sums.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MonthlyMazaya", DbType = "Float")]
        public System.Nullable<double> MonthlyMazaya
        {
            get
            {
                return this._MonthlyMazaya;
            }
            set
            {
                if ((this._MonthlyMazaya != value))
                {
                    this._MonthlyMazaya = value;
 
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MonthlyMashmol", DbType = "Float")]
        public System.Nullable<double> MonthlyMashmol
        {
            get
            {
                return this._MonthlyMashmol;
            }
            set
            {
                if ((this._MonthlyMashmol != value))
                {
                    this._MonthlyMashmol = value;

                }
            }
        }

        /// <summary>
        /// The column name defaults to the property name MonthlyMashAndOtherazaya, while Storage
        /// points LINQ to SQL at the _MonthlyMashAndOther field, so the two names differ.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MonthlyMashAndOther", DbType = "Float")]
        public System.Nullable<double> MonthlyMashAndOtherazaya
        {
            get
            {
                return this._MonthlyMashAndOther;
            }
            set
            {
                if ((this._MonthlyMashAndOther != value))
                {
                    this._MonthlyMashAndOther = value;

                }
            }
        }

        /// <summary>
        /// Float column mapped to double?, compared exactly in the setter like the other float
        /// columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SahmehBime", DbType = "Float")]
        public System.Nullable<double> SahmehBime
        {
            get
            {
                return this._SahmehBime;
            }
            set
            {
                if ((this._SahmehBime != value))
                {
                    this._SahmehBime = value;

                }
            }
        }

        /// <summary>
        /// An auto-property with no ColumnAttribute, so it is not read from or written to the table
        /// and is null until code sets it.
        /// </summary>
        public string OVERTIME_Description { get; set; }

        /// <summary>
        /// Unmapped like OVERTIME_Description; nothing in this class computes it from
        /// MonthlyMazaya, MonthlyMashmol or MonthlyMashAndOtherazaya.
        /// </summary>
        public double? MonthlyMazayaMashmolAndOther { get; set; }
    }
}
