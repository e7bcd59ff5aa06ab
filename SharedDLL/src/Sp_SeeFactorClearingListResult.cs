/*
 * Holds one row of a stored-procedure result as a flat LINQ to SQL record. Each public property
 * carries a Column attribute: its Storage names the private field behind it, and its DbType gives
 * the column's SQL type. When LINQ to SQL fills a row it writes into those named fields, so
 * renaming a field without changing its Storage string breaks the mapping. The properties share no
 * state and need no call order. Setters store a value only when it differs from the current one,
 * and they raise no change notifications.
 */
namespace SharedDLL
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Offers only a parameterless constructor and read-write properties, so LINQ to SQL can create
    /// an instance and fill each mapped column of a result row.
    /// </summary>
    public class sp_SeeFactorClearingListResult
    {
        /// <summary>
        /// Nullable to match the BigInt column without NOT NULL, so a SQL NULL arrives as null.
        /// </summary>
        private long? _RowNum;

        /// <summary>
        /// String columns mapped as NVarChar(MAX) keep SQL NULL as a null reference.
        /// </summary>
        private string _CustomerNameFamily;

        private string _visitor;

        private DateTime? _Factor_FactorDate;

        /// <summary>
        /// Decimal mapped to Money, although the name suggests a number rather than an amount.
        /// </summary>
        private decimal? _Factor_FactorNum;

        /// <summary>
        /// The only non-nullable field, matching the "Int NOT NULL" DbType; an instance built by
        /// the constructor alone reads 0 here.
        /// </summary>
        private int _Factor_ID;

        private DateTime? _Factor_DateSet;

        private decimal? _Factor_TotalAmount;

        private string _CurrencyUnit_Title;

        private int? _Factor_ReferID;

        private decimal? _Coding_Remained;

        private int? _Factor_Recycle;

        private string _DocumentType_Title;

        /// <summary>
        /// Decimal(18,0) holds whole numbers of up to 18 digits, kept in a C# decimal.
        /// </summary>
        private decimal? _Factor_RequestNumber;

        private decimal? _Customer_Remained;

        private DateTime? _Factor_ClearingDate;

        private int? _Factor_ClearStatus;

        /// <summary>
        /// Does no work, so every field starts at null, or 0 for Factor_ID, until it is set.
        /// </summary>
        public sp_SeeFactorClearingListResult()
        {
        }

        /// <summary>
        /// Storage lets LINQ to SQL write the field directly when filling a row, so the setter
        /// below runs only for code that assigns the property.
        /// </summary>
        [Column(Storage = "_RowNum", DbType = "BigInt")]
        public long? RowNum
        {
            get
            {
                return this._RowNum;
            }
            set
            {
                // Lifted nullable comparison: if 5 is stored, setting null gives 5 != null, which
                // is true, so null is stored; setting null again gives null != null, which is
                // false, so the assignment is skipped.
                if ((this._RowNum != value))
                {
                    this._RowNum = value;
                }
            }
        }

        [Column(Storage = "_CustomerNameFamily", DbType = "NVarChar(MAX)")]
        public string CustomerNameFamily
        {
            get
            {
                return this._CustomerNameFamily;
            }
            set
            {
                // String != compares contents, not references, so assigning an equal string built
                // elsewhere keeps the existing instance.
                if ((this._CustomerNameFamily != value))
                {
                    this._CustomerNameFamily = value;
                }
            }
        }

        [Column(Storage = "_visitor", DbType = "NVarChar(MAX)")]
        public string visitor
        {
            get
            {
                return this._visitor;
            }
            set
            {
                if ((this._visitor != value))
                {
                    this._visitor = value;
                }
            }
        }

        [Column(Storage = "_Factor_FactorDate", DbType = "DateTime")]
        public DateTime? Factor_FactorDate
        {
            get
            {
                return this._Factor_FactorDate;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // instant with a different Kind keeps the old value and its Kind.
                if ((this._Factor_FactorDate != value))
                {
                    this._Factor_FactorDate = value;
                }
            }
        }

        [Column(Storage = "_Factor_FactorNum", DbType = "Money")]
        public decimal? Factor_FactorNum
        {
            get
            {
                return this._Factor_FactorNum;
            }
            set
            {
                // Decimal equality is numeric, so with 1.0 stored, assigning 1.00 compares equal
                // and the stored scale stays 1.0.
                if ((this._Factor_FactorNum != value))
                {
                    this._Factor_FactorNum = value;
                }
            }
        }

        [Column(Storage = "_Factor_ID", DbType = "Int NOT NULL")]
        public int Factor_ID
        {
            get
            {
                return this._Factor_ID;
            }
            set
            {
                // Plain int comparison; assigning 0 to a new instance is skipped because the field
                // already holds 0.
                if ((this._Factor_ID != value))
                {
                    this._Factor_ID = value;
                }
            }
        }

        [Column(Storage = "_Factor_DateSet", DbType = "DateTime")]
        public DateTime? Factor_DateSet
        {
            get
            {
                return this._Factor_DateSet;
            }
            set
            {
                if ((this._Factor_DateSet != value))
                {
                    this._Factor_DateSet = value;
                }
            }
        }

        [Column(Storage = "_Factor_TotalAmount", DbType = "Money")]
        public decimal? Factor_TotalAmount
        {
            get
            {
                return this._Factor_TotalAmount;
            }
            set
            {
                if ((this._Factor_TotalAmount != value))
                {
                    this._Factor_TotalAmount = value;
                }
            }
        }

        [Column(Storage = "_CurrencyUnit_Title", DbType = "NVarChar(MAX)")]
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

        [Column(Storage = "_Factor_ReferID", DbType = "Int")]
        public int? Factor_ReferID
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

        [Column(Storage = "_Coding_Remained", DbType = "Money")]
        public decimal? Coding_Remained
        {
            get
            {
                return this._Coding_Remained;
            }
            set
            {
                if ((this._Coding_Remained != value))
                {
                    this._Coding_Remained = value;
                }
            }
        }

        [Column(Storage = "_Factor_Recycle", DbType = "Int")]
        public int? Factor_Recycle
        {
            get
            {
                return this._Factor_Recycle;
            }
            set
            {
                if ((this._Factor_Recycle != value))
                {
                    this._Factor_Recycle = value;
                }
            }
        }

        [Column(Storage = "_DocumentType_Title", DbType = "NVarChar(MAX)")]
        public string DocumentType_Title
        {
            get
            {
                return this._DocumentType_Title;
            }
            set
            {
                if ((this._DocumentType_Title != value))
                {
                    this._DocumentType_Title = value;
                }
            }
        }

        [Column(Storage = "_Factor_RequestNumber", DbType = "Decimal(18,0)")]
        public decimal? Factor_RequestNumber
        {
            get
            {
                return this._Factor_RequestNumber;
            }
            set
            {
                // As with the Money fields, a value equal in number but different in scale does
                // not replace the stored one.
                if ((this._Factor_RequestNumber != value))
                {
                    this._Factor_RequestNumber = value;
                }
            }
        }

        [Column(Storage = "_Customer_Remained", DbType = "Money")]
        public decimal? Customer_Remained
        {
            get
            {
                return this._Customer_Remained;
            }
            set
            {
                if ((this._Customer_Remained != value))
                {
                    this._Customer_Remained = value;
                }
            }
        }

        [Column(Storage = "_Factor_ClearingDate", DbType = "DateTime")]
        public DateTime? Factor_ClearingDate
        {
            get
            {
                return this._Factor_ClearingDate;
            }
            set
            {
                // The same tick-only comparison as Factor_FactorDate applies, so Kind is not part
                // of the change check.
                if ((this._Factor_ClearingDate != value))
                {
                    this._Factor_ClearingDate = value;
                }
            }
        }

        [Column(Storage = "_Factor_ClearStatus", DbType = "Int")]
        public int? Factor_ClearStatus
        {
            get
            {
                return this._Factor_ClearStatus;
            }
            set
            {
                // No range check is made; any int or null is stored when it differs from the
                // current value.
                if ((this._Factor_ClearStatus != value))
                {
                    this._Factor_ClearStatus = value;
                }
            }
        }
    }
}
