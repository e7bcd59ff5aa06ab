/*
 * Maps eleven columns of the PersonalTableNew entity for LINQ to SQL, each able to hold null, as
 * one part of a partial class. Each property wraps a private field named in its Storage setting.
 * LINQ to SQL reads and writes that field directly when it loads a row, while application code
 * goes through the getters and setters. Every setter writes only when the new value differs from
 * the stored one, and none raises change events here.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Setting.Class
{
    public partial class PersonalTableNew
    {
        #region _EMPLOYMENT_DOINTERVIEW
        /// <summary>
        /// DbType Date maps to a SQL date column, which keeps no time of day. The nullable DateTime
        /// lets a missing value round-trip as null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EMPLOYMENT_DOINTERVIEW", DbType = "Date")]
        public System.Nullable<System.DateTime> EMPLOYMENT_DOINTERVIEW
        {
            get
            {
                return this._EMPLOYMENT_DOINTERVIEW;
            }
            set
            {
                // The lifted != on Nullable<DateTime> treats two nulls as equal and null against
                // any date as different. Setting null over null skips the write, while setting
                // null over a stored date clears it.
                if ((this._EMPLOYMENT_DOINTERVIEW != value))
                {
                    this._EMPLOYMENT_DOINTERVIEW = value;
                }
            }
        }
        #endregion

        #region _EMPLOYMENT_WOWTIME
        /// <summary>
        /// The 20 in NVarChar(20) describes the column only. The property itself accepts a string
        /// of any length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EMPLOYMENT_WOWTIME", DbType = "NVarChar(20)")]
        public string EMPLOYMENT_WOWTIME
        {
            get
            {
                return this._EMPLOYMENT_WOWTIME;
            }
            set
            {
                // String != compares by content, not by reference, so assigning an equal copy of
                // the current text leaves the field untouched. Null and the empty string count as
                // different.
                if ((this._EMPLOYMENT_WOWTIME != value))
                {
                    this._EMPLOYMENT_WOWTIME = value;
                }
            }
        } 
        #endregion

        #region _EMPLOYMENT_TRECORDS
        /// <summary>
        /// Storage names the field LINQ to SQL fills directly when it reads a row, so values loaded
        /// from the database never pass through this setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EMPLOYMENT_TRECORDS", DbType = "NVarChar(300)")]
        public string EMPLOYMENT_TRECORDS
        {
            get
            {
                return this._EMPLOYMENT_TRECORDS;
            }
            set
            {
                if ((this._EMPLOYMENT_TRECORDS != value))
                {
                    this._EMPLOYMENT_TRECORDS = value;
                }
            }
        } 
        #endregion

        #region _EMPLOYMENT_ERECORDS
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EMPLOYMENT_ERECORDS", DbType = "NVarChar(300)")]
        public string EMPLOYMENT_ERECORDS
        {
            get
            {
                return this._EMPLOYMENT_ERECORDS;
            }
            set
            {
                if ((this._EMPLOYMENT_ERECORDS != value))
                {
                    this._EMPLOYMENT_ERECORDS = value;
                }
            }
        } 
        #endregion

        #region _EMPLOYMENT_ASAID
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EMPLOYMENT_ASAID", DbType = "NVarChar(300)")]
        public string EMPLOYMENT_ASAID
        {
            get
            {
                return this._EMPLOYMENT_ASAID;
            }
            set
            {
                if ((this._EMPLOYMENT_ASAID != value))
                {
                    this._EMPLOYMENT_ASAID = value;
                }
            }
        } 
        #endregion

        #region _EMPLOYMENT_RSALARY
        /// <summary>
        /// DbType Int pairs with int?, so a NULL column value reads back as null rather than 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EMPLOYMENT_RSALARY", DbType = "Int")]
        public System.Nullable<int> EMPLOYMENT_RSALARY
        {
            get
            {
                return this._EMPLOYMENT_RSALARY;
            }
            set
            {
                // For int?, null versus 0 counts as a change: setting 0 when the field holds null
                // writes 0.
                if ((this._EMPLOYMENT_RSALARY != value))
                {
                    this._EMPLOYMENT_RSALARY = value;
                }
            }
        } 
        #endregion

        #region _EMPLOYMENT_STAPPEAL
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EMPLOYMENT_STAPPEAL", DbType = "NVarChar(50)")]
        public string EMPLOYMENT_STAPPEAL
        {
            get
            {
                return this._EMPLOYMENT_STAPPEAL;
            }
            set
            {
                if ((this._EMPLOYMENT_STAPPEAL != value))
                {
                    this._EMPLOYMENT_STAPPEAL = value;
                }
            }
        } 
        #endregion

        #region _EMPLOYMENT_HINTRODUCTION
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EMPLOYMENT_HINTRODUCTION", DbType = "NVarChar(20)")]
        public string EMPLOYMENT_HINTRODUCTION
        {
            get
            {
                return this._EMPLOYMENT_HINTRODUCTION;
            }
            set
            {
                if ((this._EMPLOYMENT_HINTRODUCTION != value))
                {
                    this._EMPLOYMENT_HINTRODUCTION = value;
                }
            }
        } 
        #endregion

        #region _FEE_DATESET
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FEE_DATESET", DbType = "Date")]
        public System.Nullable<System.DateTime> FEE_DATESET
        {
            get
            {
                return this._FEE_DATESET;
            }
            set
            {
                if ((this._FEE_DATESET != value))
                {
                    this._FEE_DATESET = value;
                }
            }
        } 
        #endregion

        #region _FEE_FAMOUNT
        /// <summary>
        /// SQL Float is an 8-byte floating type, matching double? here. A value such as 0.1 is
        /// therefore held only approximately.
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
                // NaN != NaN is true, so assigning double.NaN always rewrites the field even when
                // it already holds NaN. Any other equal value skips the write.
                if ((this._FEE_FAMOUNT != value))
                {
                    this._FEE_FAMOUNT = value;
                }
            }
        } 
        #endregion

        #region _FEE_FDATE
        /// <summary>
        /// Like the other Date columns, this one drops any time of day on a database round trip;
        /// only the date part comes back.
        /// </summary>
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
        #endregion
    }
}
