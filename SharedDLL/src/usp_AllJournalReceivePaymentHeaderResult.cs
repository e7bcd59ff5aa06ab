/*
 * Holds one row of a journal-style receive/payment result as a plain object for LINQ to SQL, with
 * the same pattern as the customer result: private fields are filled directly through Storage, and
 * guarded setters are used only by other code. Each property binds to the result column of the
 * same name, because no Name is set. RecivePayment_ID is the only NOT NULL column.
 */
namespace SharedDLL {
    
    
    public class usp_AllJournalReceivePaymentHeaderResult {
        
        /// <summary>
        /// radif is a BigInt, so it maps to long?; a NULL in the result leaves HasValue false.
        /// </summary>
        private System.Nullable<long> _radif;
        
        private System.Nullable<int> _RecivePayment_ReferID;
        
        /// <summary>
        /// This is a plain int because the column is Int NOT NULL; a new instance reads 0.
        /// </summary>
        private int _RecivePayment_ID;
        
        private System.Nullable<int> _RecivePayment_AccountDoc_ID;
        
        /// <summary>
        /// Both date fields are DateTime columns, so they keep the time of day. Their setters
        /// compare ticks and ignore Kind.
        /// </summary>
        private System.Nullable<System.DateTime> _RecivePayment_Date;
        
        private System.Nullable<System.DateTime> _RecivePayment_DateSet;
        
        private System.Nullable<long> _Customer_CustomerCode;
        
        private string _FullName;
        
        /// <summary>
        /// description is VarChar(6), a non-Unicode column of at most six characters. The setter
        /// does not enforce that length.
        /// </summary>
        private string _description;
        
        /// <summary>
        /// RecivePayment_FishID is typed Money and so is held as decimal?. Equal numeric values
        /// with a different scale, such as 7.0m and 7.00m, do not trigger assignment.
        /// </summary>
        private System.Nullable<decimal> _RecivePayment_FishID;
        
        /// <summary>
        /// amount is a Money column and maps to decimal?, so sums over many rows stay exact in base
        /// ten.
        /// </summary>
        private System.Nullable<decimal> _amount;
        
        public usp_AllJournalReceivePaymentHeaderResult() {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_radif", DbType="BigInt")]
        public System.Nullable<long> radif {
            get {
                return this._radif;
            }
            set {
                if ((this._radif != value)) {
                    this._radif = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_ReferID", DbType="Int")]
        public System.Nullable<int> RecivePayment_ReferID {
            get {
                return this._RecivePayment_ReferID;
            }
            set {
                if ((this._RecivePayment_ReferID != value)) {
                    this._RecivePayment_ReferID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_ID", DbType="Int NOT NULL")]
        public int RecivePayment_ID {
            get {
                return this._RecivePayment_ID;
            }
            set {
                if ((this._RecivePayment_ID != value)) {
                    this._RecivePayment_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_AccountDoc_ID", DbType="Int")]
        public System.Nullable<int> RecivePayment_AccountDoc_ID {
            get {
                return this._RecivePayment_AccountDoc_ID;
            }
            set {
                if ((this._RecivePayment_AccountDoc_ID != value)) {
                    this._RecivePayment_AccountDoc_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_Date", DbType="DateTime")]
        public System.Nullable<System.DateTime> RecivePayment_Date {
            get {
                return this._RecivePayment_Date;
            }
            set {
                if ((this._RecivePayment_Date != value)) {
                    this._RecivePayment_Date = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_DateSet", DbType="DateTime")]
        public System.Nullable<System.DateTime> RecivePayment_DateSet {
            get {
                return this._RecivePayment_DateSet;
            }
            set {
                if ((this._RecivePayment_DateSet != value)) {
                    this._RecivePayment_DateSet = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
        public System.Nullable<long> Customer_CustomerCode {
            get {
                return this._Customer_CustomerCode;
            }
            set {
                if ((this._Customer_CustomerCode != value)) {
                    this._Customer_CustomerCode = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="NVarChar(MAX)")]
        public string FullName {
            get {
                return this._FullName;
            }
            set {
                if ((this._FullName != value)) {
                    this._FullName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(6)")]
        public string description {
            get {
                return this._description;
            }
            set {
                if ((this._description != value)) {
                    this._description = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_FishID", DbType="Money")]
        public System.Nullable<decimal> RecivePayment_FishID {
            get {
                return this._RecivePayment_FishID;
            }
            set {
                if ((this._RecivePayment_FishID != value)) {
                    this._RecivePayment_FishID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amount", DbType="Money")]
        public System.Nullable<decimal> amount {
            get {
                return this._amount;
            }
            set {
                if ((this._amount != value)) {
                    this._amount = value;
                }
            }
        }
    }
}
