/*
 * Describes one row of a LINQ to SQL result. Each public property carries a ColumnAttribute whose
 * Storage names the private field that holds the value and whose DbType gives the SQL column type.
 * When rows are read, LINQ to SQL matches result columns to these members by name and writes
 * straight into the named fields, so loading does not go through the setters. The class has no
 * TableAttribute, so instances are plain result objects that the DataContext does not track or
 * submit. Every member is either a Nullable value type or a string, so any of them may hold null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SharedDLL
{
    public class sp_CheckGroupOwnerResult
    {
        private System.Nullable<int> _radif;

        private string _Check_SerialID;

        private System.Nullable<int> _Check_ReferID;

        private System.Nullable<int> _Check_CustomerID;

        private System.Nullable<decimal> _Check_Amount;

        private System.Nullable<System.DateTime> _Check_CalendarDate;

        private System.Nullable<System.DateTime> _Check_TransferDate;

        private System.Nullable<System.DateTime> _Check_ReturnsDate;

        private System.Nullable<System.DateTime> _Check_RecoveryDate;

        private string _customerName;

        /// <summary>
        /// LINQ to SQL needs this public parameterless constructor to create each row object before
        /// it fills the fields. The constructor sets nothing, so every member starts out null.
        /// </summary>
        public sp_CheckGroupOwnerResult()
        {
        }

        /// <summary>
        /// Storage = "_radif" makes the mapper assign the field directly. The setter assigns only
        /// when the value differs. The int? comparison is lifted: null over null is no change,
        /// while null over 5 or 5 over null counts as different.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_radif", DbType = "Int")]
        public System.Nullable<int> radif
        {
            get
            {
                return this._radif;
            }
            set
            {
                if ((this._radif != value))
                {
                    this._radif = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) maps to a string with no length limit on the .NET side. String != compares
        /// contents, so assigning an equal string held in another instance leaves the field
        /// untouched.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_SerialID", DbType = "NVarChar(MAX)")]
        public string Check_SerialID
        {
            get
            {
                return this._Check_SerialID;
            }
            set
            {
                if ((this._Check_SerialID != value))
                {
                    this._Check_SerialID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_ReferID", DbType = "Int")]
        public System.Nullable<int> Check_ReferID
        {
            get
            {
                return this._Check_ReferID;
            }
            set
            {
                if ((this._Check_ReferID != value))
                {
                    this._Check_ReferID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_CustomerID", DbType = "Int")]
        public System.Nullable<int> Check_CustomerID
        {
            get
            {
                return this._Check_CustomerID;
            }
            set
            {
                if ((this._Check_CustomerID != value))
                {
                    this._Check_CustomerID = value;
                }
            }
        }

        /// <summary>
        /// Money maps to decimal. SQL Server money keeps four decimal places, so a value read from
        /// this column has at most four digits after the point, while a value assigned through the
        /// setter is stored exactly as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_Amount", DbType = "Money")]
        public System.Nullable<decimal> Check_Amount
        {
            get
            {
                return this._Check_Amount;
            }
            set
            {
                if ((this._Check_Amount != value))
                {
                    this._Check_Amount = value;
                }
            }
        }

        /// <summary>
        /// Date columns carry no time of day, so a loaded value sits at midnight. Use .Value.Date
        /// on the other side when comparing it with DateTime values that include a time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_CalendarDate", DbType = "Date")]
        public System.Nullable<System.DateTime> Check_CalendarDate
        {
            get
            {
                return this._Check_CalendarDate;
            }
            set
            {
                if ((this._Check_CalendarDate != value))
                {
                    this._Check_CalendarDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_TransferDate", DbType = "Date")]
        public System.Nullable<System.DateTime> Check_TransferDate
        {
            get
            {
                return this._Check_TransferDate;
            }
            set
            {
                if ((this._Check_TransferDate != value))
                {
                    this._Check_TransferDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_ReturnsDate", DbType = "Date")]
        public System.Nullable<System.DateTime> Check_ReturnsDate
        {
            get
            {
                return this._Check_ReturnsDate;
            }
            set
            {
                if ((this._Check_ReturnsDate != value))
                {
                    this._Check_ReturnsDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_RecoveryDate", DbType = "Date")]
        public System.Nullable<System.DateTime> Check_RecoveryDate
        {
            get
            {
                return this._Check_RecoveryDate;
            }
            set
            {
                if ((this._Check_RecoveryDate != value))
                {
                    this._Check_RecoveryDate = value;
                }
            }
        }

        /// <summary>
        /// Mapped as NVarChar(MAX), like Check_SerialID. A null here means the column was NULL,
        /// which is distinct from an empty string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_customerName", DbType = "NVarChar(MAX)")]
        public string customerName
        {
            get
            {
                return this._customerName;
            }
            set
            {
                if ((this._customerName != value))
                {
                    this._customerName = value;
                }
            }
        }
    }
}
