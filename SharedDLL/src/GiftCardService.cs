/*
 * Holds typed rows for two tabular results, each column mapped through System.Data.Linq
 * ColumnAttribute onto a private backing field named in Storage. LINQ to SQL creates an instance
 * with the empty constructor and fills those fields directly. Callers then read the values through
 * public properties. The classes share no state and call nothing else. Column nullability decides
 * the CLR type: columns declared NOT NULL with a value type use a plain type, while the rest use
 * Nullable wrappers, so a missing database value arrives as null rather than a default.
 */
using System;
using System.Data;

namespace SharedDLL
{
    #region payment




    //------------ gift card ------------------------ 

    public class usp_GiftCardReportResult
    {

        /// <summary>
        /// Declared as BigInt without NOT NULL, so it is a nullable long; a NULL in the result
        /// reaches callers as null, not 0.
        /// </summary>
        private System.Nullable<long> _radif;

        /// <summary>
        /// Plain int because the column is Int NOT NULL; if a row ever carried NULL here,
        /// materialization would fail rather than store 0.
        /// </summary>
        private int _GiftCardID;

        private string _Serial;

        private System.Nullable<decimal> _giftCardAmount;

        private System.Nullable<System.DateTime> _ExpireDate;

        private System.Nullable<int> _RecivePayment_ID;

        /// <summary>
        /// Nullable decimal because the column is Money, which SQL Server stores with four decimal
        /// places; a decimal holds that scale without loss.
        /// </summary>
        private System.Nullable<decimal> _RecivePayment_FishID;

        private System.Nullable<int> _remainCreditDays;

        /// <summary>
        /// String fields such as this one start as null until a row fills them.
        /// </summary>
        private string _creditType;

        private System.Nullable<int> _CustomerID;

        private string _customerName;

        private string _Customer_Mobile;

        private System.Nullable<decimal> _amount_estefadeShode;

        private System.Nullable<decimal> _remainCredit;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create the object before it
        /// writes the mapped fields.
        /// </summary>
        public usp_GiftCardReportResult()
        {
        }

        /// <summary>
        /// Storage names the private field, so the framework can assign _radif directly instead of
        /// going through the setter below.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_radif", DbType = "BigInt")]
        public System.Nullable<long> radif
        {
            get
            {
                return this._radif;
            }
            set
            {
                // Nullable != is lifted: null against null counts as equal and skips the write,
                // while null against 5 counts as unequal and stores 5; either way nothing else
                // happens, since no change notification is raised.
                if ((this._radif != value))
                {
                    this._radif = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL maps to a non-nullable int, matching the field type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GiftCardID", DbType = "Int NOT NULL")]
        public int GiftCardID
        {
            get
            {
                return this._GiftCardID;
            }
            set
            {
                if ((this._GiftCardID != value))
                {
                    this._GiftCardID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Serial", DbType = "NVarChar(MAX)")]
        public string Serial
        {
            get
            {
                return this._Serial;
            }
            set
            {
                // For strings, != compares contents ordinally, so assigning an equal but separate
                // string instance leaves the existing reference in place.
                if ((this._Serial != value))
                {
                    this._Serial = value;
                }
            }
        }

        /// <summary>
        /// Decimal(18,2) stays well within the precision of System.Decimal, so any stored value
        /// converts exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_giftCardAmount", DbType = "Decimal(18,2)")]
        public System.Nullable<decimal> giftCardAmount
        {
            get
            {
                return this._giftCardAmount;
            }
            set
            {
                if ((this._giftCardAmount != value))
                {
                    this._giftCardAmount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ExpireDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> ExpireDate
        {
            get
            {
                return this._ExpireDate;
            }
            set
            {
                if ((this._ExpireDate != value))
                {
                    this._ExpireDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecivePayment_ID", DbType = "Int")]
        public System.Nullable<int> RecivePayment_ID
        {
            get
            {
                return this._RecivePayment_ID;
            }
            set
            {
                if ((this._RecivePayment_ID != value))
                {
                    this._RecivePayment_ID = value;
                }
            }
        }

        /// <summary>
        /// Despite the ID-like name, this column is declared Money and surfaces as a nullable
        /// decimal, not an integer.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecivePayment_FishID", DbType = "Money")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_remainCreditDays", DbType = "Int")]
        public System.Nullable<int> remainCreditDays
        {
            get
            {
                return this._remainCreditDays;
            }
            set
            {
                if ((this._remainCreditDays != value))
                {
                    this._remainCreditDays = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false records the NOT NULL constraint in the mapping metadata only; the
        /// setter still accepts null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_creditType", DbType = "NVarChar(5) NOT NULL", CanBeNull = false)]
        public string creditType
        {
            get
            {
                return this._creditType;
            }
            set
            {
                if ((this._creditType != value))
                {
                    this._creditType = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerID", DbType = "Int")]
        public System.Nullable<int> CustomerID
        {
            get
            {
                return this._CustomerID;
            }
            set
            {
                if ((this._CustomerID != value))
                {
                    this._CustomerID = value;
                }
            }
        }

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Mobile", DbType = "NVarChar(MAX)")]
        public string Customer_Mobile
        {
            get
            {
                return this._Customer_Mobile;
            }
            set
            {
                if ((this._Customer_Mobile != value))
                {
                    this._Customer_Mobile = value;
                }
            }
        }

        /// <summary>
        /// Decimal(38,2) allows more digits than System.Decimal's roughly 28 to 29 significant
        /// digits, so only values within decimal's range can be read into this property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_amount_estefadeShode", DbType = "Decimal(38,2)")]
        public System.Nullable<decimal> amount_estefadeShode
        {
            get
            {
                return this._amount_estefadeShode;
            }
            set
            {
                if ((this._amount_estefadeShode != value))
                {
                    this._amount_estefadeShode = value;
                }
            }
        }

        /// <summary>
        /// Same Decimal(38,2) range rule as the column above applies when reading this value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_remainCredit", DbType = "Decimal(38,2)")]
        public System.Nullable<decimal> remainCredit
        {
            get
            {
                return this._remainCredit;
            }
            set
            {
                if ((this._remainCredit != value))
                {
                    this._remainCredit = value;
                }
            }
        }
    }


    #endregion //------------ gift card ------------------------ 
    #region rozname

    /// <summary>
    /// Row type for a grouped result with one text title, a VarChar code and two Money totals,
    /// mapped the same way as the class above. Every column is nullable apart from none declared
    /// NOT NULL, so all value-type properties are Nullable and every string may be null.
    /// </summary>
    public class usp_GroupedRoznameReportResult
    {

        /// <summary>
        /// Nullable long for a BigInt column without NOT NULL; a NULL arrives as null.
        /// </summary>
        private System.Nullable<long> _radif;

        private string _Coding_Title;

        private string _coding;

        /// <summary>
        /// Money column read into a nullable decimal; a NULL stays null rather than becoming zero.
        /// </summary>
        private System.Nullable<decimal> _sumbedtor;

        private System.Nullable<decimal> _sumcreditor;

        /// <summary>
        /// Empty constructor lets the mapper create the row before it fills the Storage fields.
        /// </summary>
        public usp_GroupedRoznameReportResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_radif", DbType = "BigInt")]
        public System.Nullable<long> radif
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Coding_Title", DbType = "NVarChar(MAX)")]
        public string Coding_Title
        {
            get
            {
                return this._Coding_Title;
            }
            set
            {
                if ((this._Coding_Title != value))
                {
                    this._Coding_Title = value;
                }
            }
        }

        /// <summary>
        /// The declared length of 18 is only metadata here; the setter stores a string of any
        /// length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_coding", DbType = "VarChar(18)")]
        public string coding
        {
            get
            {
                return this._coding;
            }
            set
            {
                if ((this._coding != value))
                {
                    this._coding = value;
                }
            }
        }

        /// <summary>
        /// Totals come from the result as given; this class computes nothing and never checks one
        /// sum against the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sumbedtor", DbType = "Money")]
        public System.Nullable<decimal> sumbedtor
        {
            get
            {
                return this._sumbedtor;
            }
            set
            {
                if ((this._sumbedtor != value))
                {
                    this._sumbedtor = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sumcreditor", DbType = "Money")]
        public System.Nullable<decimal> sumcreditor
        {
            get
            {
                return this._sumcreditor;
            }
            set
            {
                // Unequal values, including null against a number, replace the stored total; equal
                // values leave it untouched.
                if ((this._sumcreditor != value))
                {
                    this._sumcreditor = value;
                }
            }
        }
    }
    #endregion //rozname

}
