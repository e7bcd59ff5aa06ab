/*
 * Holds one row of a result set that LINQ to SQL reads. Each public property has a Column
 * attribute whose Storage names a private backing field, and the mapper writes that field directly
 * instead of calling the setter. No attribute sets a Name, so each column is matched by the
 * property name, and renaming a property breaks the link to its column. Every member except
 * RecivePayment_ID accepts null, which matches the only Int NOT NULL column. The setters only
 * store a value that differs from the current one, and they raise no events.
 */
namespace SharedDLL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    /// <summary>
    /// No TableAttribute is applied, so the type is not tied to a table. It only gives the shape of
    /// the rows read into it, and when callers edit a row no change is tracked or reported.
    /// </summary>
    public class sp_ReportEditRecievePayResult
    {
        /// <summary>
        /// Each backing field name must match the Storage string in its property's Column
        /// attribute, because LINQ to SQL writes the field directly; if the names don't match, it
        /// rejects the mapping for this type.
        /// </summary>
        private System.Nullable<long> _RowNum;
        
        /// <summary>
        /// This is a Money column mapped to decimal, which keeps all four decimal places the column
        /// stores.
        /// </summary>
        private System.Nullable<decimal> _totalAmount;
        
        private string _Customer_Name;
        
        private string _Customer_family;
        
        /// <summary>
        /// _Customer_CustomerCode and _Customer_Coding both map BigInt to Nullable&lt;long&gt;.
        /// They are separate columns, and nothing here ties one to the other.
        /// </summary>
        private System.Nullable<long> _Customer_CustomerCode;
        
        private System.Nullable<long> _Customer_Coding;
        
        /// <summary>
        /// Ids read from Int columns are Nullable&lt;int&gt;, so a NULL arrives as null. Check
        /// HasValue before reading .Value, because .Value throws when HasValue is false.
        /// </summary>
        private System.Nullable<int> _RecivePayment_VisitorID;
        
        private string _Visitor_Name;
        
        private string _Visitor_Family;
        
        /// <summary>
        /// _RecivePayment_ID is the only non-nullable value field in this class. A NULL in its Int
        /// NOT NULL column makes reading the row fail; it does not give 0.
        /// </summary>
        private int _RecivePayment_ID;
        
        private System.Nullable<int> _RecivePayment_ReferID;
        
        private System.Nullable<int> _RecivePayment_CustomerID;
        
        private System.Nullable<int> _RecivePayment_USID;
        
        /// <summary>
        /// _RecivePayment_Date, _RecivePayment_DateSet and _RecivePayment_RecycleDateSet all map
        /// DateTime columns, which keep a time of day, so two of them on the same day can still
        /// compare as one earlier than the other.
        /// </summary>
        private System.Nullable<System.DateTime> _RecivePayment_Date;
        
        private string _RecivePayment_Description;
        
        private System.Nullable<int> _RecivePayment_AccountDoc_ID;
        
        /// <summary>
        /// This field maps to a Money column, so it is a decimal with up to four places, like
        /// _totalAmount, and not an int like the other id fields.
        /// </summary>
        private System.Nullable<decimal> _RecivePayment_FishID;
        
        private System.Nullable<int> _RecivePayment_EditID;
        
        /// <summary>
        /// Decimal(18,0) stores whole numbers of up to 18 digits, so values read from the column
        /// carry no fractional part.
        /// </summary>
        private System.Nullable<decimal> _RecivePayment_RequestNumber;
        
        private System.Nullable<System.DateTime> _RecivePayment_DateSet;
        
        private System.Nullable<System.DateTime> _RecivePayment_RecycleDateSet;

        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create each row before it writes the
        /// fields. Until then, strings and nullables are null and _RecivePayment_ID is 0.
        /// </summary>
        public sp_ReportEditRecievePayResult()
        {
        }

        /// <summary>
        /// The attribute gives no Name, so the column is matched by the property name; renaming
        /// RowNum breaks the link to its column. BigInt maps to long.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt")]
        public System.Nullable<long> RowNum
        {
            get
            {
                return this._RowNum;
            }
            set
            {
                // Nullable comparison is lifted: null against null is equal and skips the write,
                // null against 7 differs and stores 7, and 7 against 7 leaves the field as it is.
                if ((this._RowNum != value))
                {
                    this._RowNum = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalAmount", DbType="Money")]
        public System.Nullable<decimal> totalAmount
        {
            get
            {
                return this._totalAmount;
            }
            set
            {
                if ((this._totalAmount != value))
                {
                    this._totalAmount = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Name", DbType="NVarChar(MAX)")]
        public string Customer_Name
        {
            get
            {
                return this._Customer_Name;
            }
            set
            {
                // String != compares text, not references, so assigning an equal string skips the
                // write, while null and an empty string count as different.
                if ((this._Customer_Name != value))
                {
                    this._Customer_Name = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_family", DbType="NVarChar(MAX)")]
        public string Customer_family
        {
            get
            {
                return this._Customer_family;
            }
            set
            {
                if ((this._Customer_family != value))
                {
                    this._Customer_family = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
        public System.Nullable<long> Customer_CustomerCode
        {
            get
            {
                return this._Customer_CustomerCode;
            }
            set
            {
                if ((this._Customer_CustomerCode != value))
                {
                    this._Customer_CustomerCode = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Coding", DbType="BigInt")]
        public System.Nullable<long> Customer_Coding
        {
            get
            {
                return this._Customer_Coding;
            }
            set
            {
                if ((this._Customer_Coding != value))
                {
                    this._Customer_Coding = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_VisitorID", DbType="Int")]
        public System.Nullable<int> RecivePayment_VisitorID
        {
            get
            {
                return this._RecivePayment_VisitorID;
            }
            set
            {
                if ((this._RecivePayment_VisitorID != value))
                {
                    this._RecivePayment_VisitorID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Name", DbType="NVarChar(MAX)")]
        public string Visitor_Name
        {
            get
            {
                return this._Visitor_Name;
            }
            set
            {
                if ((this._Visitor_Name != value))
                {
                    this._Visitor_Name = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Family", DbType="NVarChar(MAX)")]
        public string Visitor_Family
        {
            get
            {
                return this._Visitor_Family;
            }
            set
            {
                if ((this._Visitor_Family != value))
                {
                    this._Visitor_Family = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_ID", DbType="Int NOT NULL")]
        public int RecivePayment_ID
        {
            get
            {
                return this._RecivePayment_ID;
            }
            set
            {
                // This is a plain int comparison with no null case. The field keeps its default 0
                // until something writes another value.
                if ((this._RecivePayment_ID != value))
                {
                    this._RecivePayment_ID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_ReferID", DbType="Int")]
        public System.Nullable<int> RecivePayment_ReferID
        {
            get
            {
                return this._RecivePayment_ReferID;
            }
            set
            {
                if ((this._RecivePayment_ReferID != value))
                {
                    this._RecivePayment_ReferID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_CustomerID", DbType="Int")]
        public System.Nullable<int> RecivePayment_CustomerID
        {
            get
            {
                return this._RecivePayment_CustomerID;
            }
            set
            {
                if ((this._RecivePayment_CustomerID != value))
                {
                    this._RecivePayment_CustomerID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_USID", DbType="Int")]
        public System.Nullable<int> RecivePayment_USID
        {
            get
            {
                return this._RecivePayment_USID;
            }
            set
            {
                if ((this._RecivePayment_USID != value))
                {
                    this._RecivePayment_USID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_Date", DbType="DateTime")]
        public System.Nullable<System.DateTime> RecivePayment_Date
        {
            get
            {
                return this._RecivePayment_Date;
            }
            set
            {
                if ((this._RecivePayment_Date != value))
                {
                    this._RecivePayment_Date = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX) maps to string, and no length limit is checked here. An empty description
        /// and a missing one stay distinct, as "" and null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_Description", DbType="NVarChar(MAX)")]
        public string RecivePayment_Description
        {
            get
            {
                return this._RecivePayment_Description;
            }
            set
            {
                if ((this._RecivePayment_Description != value))
                {
                    this._RecivePayment_Description = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_AccountDoc_ID", DbType="Int")]
        public System.Nullable<int> RecivePayment_AccountDoc_ID
        {
            get
            {
                return this._RecivePayment_AccountDoc_ID;
            }
            set
            {
                if ((this._RecivePayment_AccountDoc_ID != value))
                {
                    this._RecivePayment_AccountDoc_ID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_FishID", DbType="Money")]
        public System.Nullable<decimal> RecivePayment_FishID
        {
            get
            {
                return this._RecivePayment_FishID;
            }
            set
            {
                if ((this._RecivePayment_FishID != value))
                {
                    this._RecivePayment_FishID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_EditID", DbType="Int")]
        public System.Nullable<int> RecivePayment_EditID
        {
            get
            {
                return this._RecivePayment_EditID;
            }
            set
            {
                if ((this._RecivePayment_EditID != value))
                {
                    this._RecivePayment_EditID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_RequestNumber", DbType="Decimal(18,0)")]
        public System.Nullable<decimal> RecivePayment_RequestNumber
        {
            get
            {
                return this._RecivePayment_RequestNumber;
            }
            set
            {
                if ((this._RecivePayment_RequestNumber != value))
                {
                    this._RecivePayment_RequestNumber = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_DateSet", DbType="DateTime")]
        public System.Nullable<System.DateTime> RecivePayment_DateSet
        {
            get
            {
                return this._RecivePayment_DateSet;
            }
            set
            {
                if ((this._RecivePayment_DateSet != value))
                {
                    this._RecivePayment_DateSet = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_RecycleDateSet", DbType="DateTime")]
        public System.Nullable<System.DateTime> RecivePayment_RecycleDateSet
        {
            get
            {
                return this._RecivePayment_RecycleDateSet;
            }
            set
            {
                // As in every setter here, the value is only assigned, with no validation, so a
                // recycle date earlier than DateSet is accepted as is.
                if ((this._RecivePayment_RecycleDateSet != value))
                {
                    this._RecivePayment_RecycleDateSet = value;
                }
            }
        }
    }
}
