/*
 * Holds one row of a LINQ to SQL query result: each public property has a ColumnAttribute whose
 * Storage names its private field, so the mapper writes query values straight into the fields. The
 * setters are then left for other code that fills or edits an instance. No setter raises change
 * notifications, and the class has no key or associations. Every column except Factor_ID allows
 * null, which is why those properties are Nullable value types or strings.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace DataBase
{
    public class KardexProductResult
    {
        /// <summary>
        /// Mapped as "Int NOT NULL", so it is a plain int rather than a Nullable, and it reads as 0
        /// on an instance built with new.
        /// </summary>
        private int _Factor_ID;

        /// <summary>
        /// Mapped to a SQL Date column, so it holds the calendar date, and it is null when the row
        /// has no value.
        /// </summary>
        private System.Nullable<System.DateTime> _Factor_FactorDate;

        /// <summary>
        /// Declared as Money in the mapping and held as decimal, like the two detail amounts below.
        /// </summary>
        private System.Nullable<decimal> _Factor_FactorNum;

        private System.Nullable<decimal> _FactorDetail_Count;

        private System.Nullable<decimal> _FactorDetail_FeeAmount;

        private System.Nullable<int> _Factor_ReferID;

        private string _Store;

        private string _CustomerName;

        private string _CustomerFamily;

        /// <summary>
        /// The mapper creates each result object through this parameterless constructor and then
        /// fills the backing fields.
        /// </summary>
        public KardexProductResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_ID", DbType = "Int NOT NULL")]
        public int Factor_ID
        {
            get
            {
                return this._Factor_ID;
            }
            set
            {
                // Assigns only when the value differs; since nothing else happens in the setter,
                // skipping an equal value just avoids a redundant write.
                if ((this._Factor_ID != value))
                {
                    this._Factor_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_FactorDate", DbType = "Date")]
        public System.Nullable<System.DateTime> Factor_FactorDate
        {
            get
            {
                return this._Factor_FactorDate;
            }
            set
            {
                // The lifted != on Nullable treats two nulls as equal, so null to null does
                // nothing, while null to a date, or the reverse, assigns.
                if ((this._Factor_FactorDate != value))
                {
                    this._Factor_FactorDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_FactorNum", DbType = "Money")]
        public System.Nullable<decimal> Factor_FactorNum
        {
            get
            {
                return this._Factor_FactorNum;
            }
            set
            {
                if ((this._Factor_FactorNum != value))
                {
                    this._Factor_FactorNum = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FactorDetail_Count", DbType = "Money")]
        public System.Nullable<decimal> FactorDetail_Count
        {
            get
            {
                return this._FactorDetail_Count;
            }
            set
            {
                if ((this._FactorDetail_Count != value))
                {
                    this._FactorDetail_Count = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FactorDetail_FeeAmount", DbType = "Money")]
        public System.Nullable<decimal> FactorDetail_FeeAmount
        {
            get
            {
                return this._FactorDetail_FeeAmount;
            }
            set
            {
                if ((this._FactorDetail_FeeAmount != value))
                {
                    this._FactorDetail_FeeAmount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_ReferID", DbType = "Int")]
        public System.Nullable<int> Factor_ReferID
        {
            get
            {
                return this._Factor_ReferID;
            }
            set
            {
                if ((this._Factor_ReferID != value))
                {
                    this._Factor_ReferID = value;
                }
            }
        }

        /// <summary>
        /// The three NVarChar(MAX) columns map to strings, and each can be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Store", DbType = "NVarChar(MAX)")]
        public string Store
        {
            get
            {
                return this._Store;
            }
            set
            {
                // String != compares contents with ordinal rules, so an equal string held by a
                // different instance is not assigned.
                if ((this._Store != value))
                {
                    this._Store = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerName", DbType = "NVarChar(MAX)")]
        public string CustomerName
        {
            get
            {
                return this._CustomerName;
            }
            set
            {
                if ((this._CustomerName != value))
                {
                    this._CustomerName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerFamily", DbType = "NVarChar(MAX)")]
        public string CustomerFamily
        {
            get
            {
                return this._CustomerFamily;
            }
            set
            {
                if ((this._CustomerFamily != value))
                {
                    this._CustomerFamily = value;
                }
            }
        }
    }
}
