/*
 * Defines the row type for a LINQ to SQL result that holds the Check_ columns alongside text
 * columns such as CheckState_Title, bankName, OwnerName, RecipientName and CurrencyUnit_Title,
 * plus a RowNum column. Each ColumnAttribute points LINQ to SQL at a private field through
 * Storage, so loading writes those fields directly and skips the setters. Check_ID is the only
 * column declared Int NOT NULL and the only plain int. Every other member is a Nullable value type
 * or a string and may hold null. The class has no TableAttribute, so instances are plain data that
 * the DataContext does not track.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SharedDLL
{
    public class sp_CheckListResult
    {
        /// <summary>
        /// The field is long? because the column is BigInt. Code that passes this value where an
        /// int is expected needs an explicit cast and a null check.
        /// </summary>
        private System.Nullable<long> _RowNum;

        private string _CheckState_Title;

        private string _bankName;

        private string _OwnerName;

        private string _RecipientName;

        /// <summary>
        /// This field is a plain int, so it reads 0 before loading rather than null. A 0 therefore
        /// cannot tell an unfilled object apart from a row whose Check_ID is 0.
        /// </summary>
        private int _Check_ID;

        private System.Nullable<int> _Check_AllBankID;

        private System.Nullable<int> _Check_ReferID;

        private System.Nullable<int> _Check_CustomerID;

        private string _Check_RowID;

        private string _Check_SerialID;

        private System.Nullable<int> _Check_Recipient;

        private string _Check_checking;

        private string _Check_BranchName;

        private string _Check_Description;

        private System.Nullable<decimal> _Check_Amount;

        private System.Nullable<System.DateTime> _Check_DeliveryDate;

        private System.Nullable<System.DateTime> _Check_CalendarDate;

        private System.Nullable<System.DateTime> _Check_RecoveryDate;

        private System.Nullable<System.DateTime> _Check_ReturnsDate;

        private System.Nullable<System.DateTime> _Check_TransferDate;

        private System.Nullable<int> _Check_USID;

        private System.Nullable<System.DateTime> _Check_DateSet;

        /// <summary>
        /// This field has three states: true, false, and null from a NULL Bit column. A test such
        /// as row.Check_Recycle == true treats null the same as false.
        /// </summary>
        private System.Nullable<bool> _Check_Recycle;

        private System.Nullable<int> _Check_EditID;

        private System.Nullable<int> _Check_RecycleUSID;

        private System.Nullable<System.DateTime> _Check_RecycleDateSet;

        private System.Nullable<int> _Check_CurrencyID;

        private System.Nullable<decimal> _Check_CurrencyPrice;

        /// <summary>
        /// This field is long? (BigInt) while _Check_CustomerID is int?, so values cannot be
        /// assigned between the two without a cast.
        /// </summary>
        private System.Nullable<long> _Check_CustomerCode;

        private System.Nullable<int> _Check_OldID;

        private System.Nullable<int> _Check_Status;

        private System.Nullable<int> _Check_UserOwner;

        private string _CurrencyUnit_Title;

        /// <summary>
        /// LINQ to SQL calls this public parameterless constructor for each row before writing the
        /// mapped fields. It leaves Check_ID at 0 and every other member null.
        /// </summary>
        public sp_CheckListResult()
        {
        }

        /// <summary>
        /// The setter compares before assigning, and the long? comparison is lifted: setting null
        /// over null or 7 over 7 changes nothing, while null over 7 replaces the value. Loading
        /// bypasses this setter because Storage names the field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowNum", DbType = "BigInt")]
        public System.Nullable<long> RowNum
        {
            get
            {
                return this._RowNum;
            }
            set
            {
                if ((this._RowNum != value))
                {
                    this._RowNum = value;
                }
            }
        }

        /// <summary>
        /// This is the only string declared with a length, NVarChar(250); the other strings are
        /// NVarChar(MAX). The 250 limit belongs to the SQL type, and this setter does not enforce
        /// it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CheckState_Title", DbType = "NVarChar(250)")]
        public string CheckState_Title
        {
            get
            {
                return this._CheckState_Title;
            }
            set
            {
                if ((this._CheckState_Title != value))
                {
                    this._CheckState_Title = value;
                }
            }
        }

        /// <summary>
        /// bankName, OwnerName and RecipientName are text columns. A NULL in the result arrives as
        /// a null string, so code that formats them has to handle null as well as empty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_bankName", DbType = "NVarChar(MAX)")]
        public string bankName
        {
            get
            {
                return this._bankName;
            }
            set
            {
                if ((this._bankName != value))
                {
                    this._bankName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OwnerName", DbType = "NVarChar(MAX)")]
        public string OwnerName
        {
            get
            {
                return this._OwnerName;
            }
            set
            {
                if ((this._OwnerName != value))
                {
                    this._OwnerName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecipientName", DbType = "NVarChar(MAX)")]
        public string RecipientName
        {
            get
            {
                return this._RecipientName;
            }
            set
            {
                if ((this._RecipientName != value))
                {
                    this._RecipientName = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL maps to int, not int?. LINQ to SQL cannot load a row whose Check_ID is NULL
        /// into this field, so the result has to supply a value for every row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_ID", DbType = "Int NOT NULL")]
        public int Check_ID
        {
            get
            {
                return this._Check_ID;
            }
            set
            {
                if ((this._Check_ID != value))
                {
                    this._Check_ID = value;
                }
            }
        }

        /// <summary>
        /// This is int?, so a row may carry no value here. Check HasValue before reading .Value,
        /// because .Value on a null Nullable throws InvalidOperationException.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_AllBankID", DbType = "Int")]
        public System.Nullable<int> Check_AllBankID
        {
            get
            {
                return this._Check_AllBankID;
            }
            set
            {
                if ((this._Check_AllBankID != value))
                {
                    this._Check_AllBankID = value;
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

        /// <summary>
        /// sp_CheckGroupOwnerResult maps Check_CustomerID with the same Int type and int? property,
        /// so values taken from either result compare directly.
        /// </summary>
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
        /// Check_RowID is text (NVarChar(MAX)), not a number. The setter's != is an ordinal string
        /// comparison, so "07" and "7" count as different values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_RowID", DbType = "NVarChar(MAX)")]
        public string Check_RowID
        {
            get
            {
                return this._Check_RowID;
            }
            set
            {
                if ((this._Check_RowID != value))
                {
                    this._Check_RowID = value;
                }
            }
        }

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

        /// <summary>
        /// Check_Recipient is an Int column held as int?. RecipientName is a separate text column,
        /// and setting one never touches the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_Recipient", DbType = "Int")]
        public System.Nullable<int> Check_Recipient
        {
            get
            {
                return this._Check_Recipient;
            }
            set
            {
                if ((this._Check_Recipient != value))
                {
                    this._Check_Recipient = value;
                }
            }
        }

        /// <summary>
        /// Like every string here, this setter skips the assignment when the new string has the
        /// same characters as the stored one, including when both are null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_checking", DbType = "NVarChar(MAX)")]
        public string Check_checking
        {
            get
            {
                return this._Check_checking;
            }
            set
            {
                if ((this._Check_checking != value))
                {
                    this._Check_checking = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_BranchName", DbType = "NVarChar(MAX)")]
        public string Check_BranchName
        {
            get
            {
                return this._Check_BranchName;
            }
            set
            {
                if ((this._Check_BranchName != value))
                {
                    this._Check_BranchName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_Description", DbType = "NVarChar(MAX)")]
        public string Check_Description
        {
            get
            {
                return this._Check_Description;
            }
            set
            {
                if ((this._Check_Description != value))
                {
                    this._Check_Description = value;
                }
            }
        }

        /// <summary>
        /// Money maps to decimal?. Values read from SQL Server money have at most four decimal
        /// places, but a value assigned through the setter keeps whatever precision the caller
        /// gives.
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
        /// This column and the other Date columns (CalendarDate, RecoveryDate, ReturnsDate,
        /// TransferDate) hold no time of day, so loaded values sit at midnight.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_DeliveryDate", DbType = "Date")]
        public System.Nullable<System.DateTime> Check_DeliveryDate
        {
            get
            {
                return this._Check_DeliveryDate;
            }
            set
            {
                if ((this._Check_DeliveryDate != value))
                {
                    this._Check_DeliveryDate = value;
                }
            }
        }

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

        /// <summary>
        /// sp_CheckGroupOwnerResult maps Check_TransferDate with the same Date type and DateTime?
        /// property, so values move between the two row types without conversion.
        /// </summary>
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

        /// <summary>
        /// Check_USID and Check_RecycleUSID are separate Int columns of the same type. Nothing in
        /// this class links one to the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_USID", DbType = "Int")]
        public System.Nullable<int> Check_USID
        {
            get
            {
                return this._Check_USID;
            }
            set
            {
                if ((this._Check_USID != value))
                {
                    this._Check_USID = value;
                }
            }
        }

        /// <summary>
        /// Unlike the Date columns, Check_DateSet is DateTime and keeps the time of day. Comparing
        /// it with a Date value needs .Date on this side.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_DateSet", DbType = "DateTime")]
        public System.Nullable<System.DateTime> Check_DateSet
        {
            get
            {
                return this._Check_DateSet;
            }
            set
            {
                if ((this._Check_DateSet != value))
                {
                    this._Check_DateSet = value;
                }
            }
        }

        /// <summary>
        /// Bit maps to bool?. The setter's lifted != treats null and false as different, so
        /// changing null to false does assign.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_Recycle", DbType = "Bit")]
        public System.Nullable<bool> Check_Recycle
        {
            get
            {
                return this._Check_Recycle;
            }
            set
            {
                if ((this._Check_Recycle != value))
                {
                    this._Check_Recycle = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_EditID", DbType = "Int")]
        public System.Nullable<int> Check_EditID
        {
            get
            {
                return this._Check_EditID;
            }
            set
            {
                if ((this._Check_EditID != value))
                {
                    this._Check_EditID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_RecycleUSID", DbType = "Int")]
        public System.Nullable<int> Check_RecycleUSID
        {
            get
            {
                return this._Check_RecycleUSID;
            }
            set
            {
                if ((this._Check_RecycleUSID != value))
                {
                    this._Check_RecycleUSID = value;
                }
            }
        }

        /// <summary>
        /// Like Check_DateSet, this is a DateTime column, so it keeps the time of day rather than
        /// sitting at midnight.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_RecycleDateSet", DbType = "DateTime")]
        public System.Nullable<System.DateTime> Check_RecycleDateSet
        {
            get
            {
                return this._Check_RecycleDateSet;
            }
            set
            {
                if ((this._Check_RecycleDateSet != value))
                {
                    this._Check_RecycleDateSet = value;
                }
            }
        }

        /// <summary>
        /// Check_CurrencyID is int?, and CurrencyUnit_Title is a separate text column. This class
        /// does not derive either value from the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_CurrencyID", DbType = "Int")]
        public System.Nullable<int> Check_CurrencyID
        {
            get
            {
                return this._Check_CurrencyID;
            }
            set
            {
                if ((this._Check_CurrencyID != value))
                {
                    this._Check_CurrencyID = value;
                }
            }
        }

        /// <summary>
        /// This is a Money column held as decimal?, like Check_Amount. Arithmetic that mixes the
        /// two stays in decimal, and the lifted operators give null if either side is null: 100m *
        /// null yields null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_CurrencyPrice", DbType = "Money")]
        public System.Nullable<decimal> Check_CurrencyPrice
        {
            get
            {
                return this._Check_CurrencyPrice;
            }
            set
            {
                if ((this._Check_CurrencyPrice != value))
                {
                    this._Check_CurrencyPrice = value;
                }
            }
        }

        /// <summary>
        /// BigInt maps to long?, so a value such as 3000000000 fits here, whereas it would overflow
        /// the Int columns held as int?.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_CustomerCode", DbType = "BigInt")]
        public System.Nullable<long> Check_CustomerCode
        {
            get
            {
                return this._Check_CustomerCode;
            }
            set
            {
                if ((this._Check_CustomerCode != value))
                {
                    this._Check_CustomerCode = value;
                }
            }
        }

        /// <summary>
        /// Check_OldID is an Int column held as int?, like Check_EditID. This class neither checks
        /// nor fills in either one.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_OldID", DbType = "Int")]
        public System.Nullable<int> Check_OldID
        {
            get
            {
                return this._Check_OldID;
            }
            set
            {
                if ((this._Check_OldID != value))
                {
                    this._Check_OldID = value;
                }
            }
        }

        /// <summary>
        /// Check_Status is a plain int? with no range or enum check here. Any integer the column
        /// holds, or null, is stored as it is.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_Status", DbType = "Int")]
        public System.Nullable<int> Check_Status
        {
            get
            {
                return this._Check_Status;
            }
            set
            {
                if ((this._Check_Status != value))
                {
                    this._Check_Status = value;
                }
            }
        }

        /// <summary>
        /// Check_UserOwner is an Int column held as int?. The class keeps no link between it and
        /// the OwnerName text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Check_UserOwner", DbType = "Int")]
        public System.Nullable<int> Check_UserOwner
        {
            get
            {
                return this._Check_UserOwner;
            }
            set
            {
                if ((this._Check_UserOwner != value))
                {
                    this._Check_UserOwner = value;
                }
            }
        }

        /// <summary>
        /// The mapper matches columns to members by name, so the order of properties in this class
        /// has no effect on loading.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyUnit_Title", DbType = "NVarChar(MAX)")]
        public string CurrencyUnit_Title
        {
            get
            {
                return this._CurrencyUnit_Title;
            }
            set
            {
                if ((this._CurrencyUnit_Title != value))
                {
                    this._CurrencyUnit_Title = value;
                }
            }
        }
    }
}
