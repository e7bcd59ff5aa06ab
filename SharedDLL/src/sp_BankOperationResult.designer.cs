namespace SharedDLL {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;
    
    
    public class sp_BankOperationResult {
        
        private System.Nullable<long> _RowNum;
        
        private System.Nullable<int> _BankOperationDetail_BankOperationID;
        
        private string _NemeFamily;
        
        private System.Nullable<int> _BankOperationDetail_ReferID;
        
        private string _BankOperationDetail_TransactionNumber;
        
        private System.Nullable<int> _BankOperationDetail_CustomerID;
        
        private System.Nullable<int> _BankOperation_AccDocumentID;
        
        private string _BankOperationDetail_Description;
        
        private System.Nullable<int> _BankOperationDetail_AccountDocDetail_ID;
        
        private System.Nullable<int> _BankOperationDetail_CurrencyID;
        
        private System.Nullable<decimal> _BankOperationDetail_CurrencyPrice;
        
        private string _CurrencyUnit_Title;
        
        private System.Nullable<decimal> _DebtorAmountCu;
        
        private System.Nullable<decimal> _CreditorAmountCu;
        
        private System.Nullable<decimal> _DebtorAmount;
        
        private System.Nullable<decimal> _CreditorAmount;
        
        private System.Nullable<System.DateTime> _DateOperation;
        
        private System.Nullable<decimal> _AccountingDocument_IDCode;
        
        private System.Nullable<System.DateTime> _BankOperation_DateSet;
        
        private string _markID2;
        
        private System.Nullable<decimal> _RemainRunningTotal;
        
        public sp_BankOperationResult() {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt")]
        public System.Nullable<long> RowNum {
            get {
                return this._RowNum;
            }
            set {
                if ((this._RowNum != value)) {
                    this._RowNum = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_BankOperationID", DbType="Int")]
        public System.Nullable<int> BankOperationDetail_BankOperationID {
            get {
                return this._BankOperationDetail_BankOperationID;
            }
            set {
                if ((this._BankOperationDetail_BankOperationID != value)) {
                    this._BankOperationDetail_BankOperationID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NemeFamily", DbType="NVarChar(MAX)")]
        public string NemeFamily {
            get {
                return this._NemeFamily;
            }
            set {
                if ((this._NemeFamily != value)) {
                    this._NemeFamily = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_ReferID", DbType="Int")]
        public System.Nullable<int> BankOperationDetail_ReferID {
            get {
                return this._BankOperationDetail_ReferID;
            }
            set {
                if ((this._BankOperationDetail_ReferID != value)) {
                    this._BankOperationDetail_ReferID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_TransactionNumber", DbType="NVarChar(MAX)")]
        public string BankOperationDetail_TransactionNumber {
            get {
                return this._BankOperationDetail_TransactionNumber;
            }
            set {
                if ((this._BankOperationDetail_TransactionNumber != value)) {
                    this._BankOperationDetail_TransactionNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_CustomerID", DbType="Int")]
        public System.Nullable<int> BankOperationDetail_CustomerID {
            get {
                return this._BankOperationDetail_CustomerID;
            }
            set {
                if ((this._BankOperationDetail_CustomerID != value)) {
                    this._BankOperationDetail_CustomerID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_AccDocumentID", DbType="Int")]
        public System.Nullable<int> BankOperation_AccDocumentID {
            get {
                return this._BankOperation_AccDocumentID;
            }
            set {
                if ((this._BankOperation_AccDocumentID != value)) {
                    this._BankOperation_AccDocumentID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_Description", DbType="NVarChar(MAX)")]
        public string BankOperationDetail_Description {
            get {
                return this._BankOperationDetail_Description;
            }
            set {
                if ((this._BankOperationDetail_Description != value)) {
                    this._BankOperationDetail_Description = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_AccountDocDetail_ID", DbType="Int")]
        public System.Nullable<int> BankOperationDetail_AccountDocDetail_ID {
            get {
                return this._BankOperationDetail_AccountDocDetail_ID;
            }
            set {
                if ((this._BankOperationDetail_AccountDocDetail_ID != value)) {
                    this._BankOperationDetail_AccountDocDetail_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_CurrencyID", DbType="Int")]
        public System.Nullable<int> BankOperationDetail_CurrencyID {
            get {
                return this._BankOperationDetail_CurrencyID;
            }
            set {
                if ((this._BankOperationDetail_CurrencyID != value)) {
                    this._BankOperationDetail_CurrencyID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_CurrencyPrice", DbType="Money")]
        public System.Nullable<decimal> BankOperationDetail_CurrencyPrice {
            get {
                return this._BankOperationDetail_CurrencyPrice;
            }
            set {
                if ((this._BankOperationDetail_CurrencyPrice != value)) {
                    this._BankOperationDetail_CurrencyPrice = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyUnit_Title", DbType="NVarChar(MAX)")]
        public string CurrencyUnit_Title {
            get {
                return this._CurrencyUnit_Title;
            }
            set {
                if ((this._CurrencyUnit_Title != value)) {
                    this._CurrencyUnit_Title = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtorAmountCu", DbType="Money")]
        public System.Nullable<decimal> DebtorAmountCu {
            get {
                return this._DebtorAmountCu;
            }
            set {
                if ((this._DebtorAmountCu != value)) {
                    this._DebtorAmountCu = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditorAmountCu", DbType="Money")]
        public System.Nullable<decimal> CreditorAmountCu {
            get {
                return this._CreditorAmountCu;
            }
            set {
                if ((this._CreditorAmountCu != value)) {
                    this._CreditorAmountCu = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtorAmount", DbType="Money")]
        public System.Nullable<decimal> DebtorAmount {
            get {
                return this._DebtorAmount;
            }
            set {
                if ((this._DebtorAmount != value)) {
                    this._DebtorAmount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditorAmount", DbType="Money")]
        public System.Nullable<decimal> CreditorAmount {
            get {
                return this._CreditorAmount;
            }
            set {
                if ((this._CreditorAmount != value)) {
                    this._CreditorAmount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOperation", DbType="DateTime")]
        public System.Nullable<System.DateTime> DateOperation {
            get {
                return this._DateOperation;
            }
            set {
                if ((this._DateOperation != value)) {
                    this._DateOperation = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_IDCode", DbType="Money")]
        public System.Nullable<decimal> AccountingDocument_IDCode {
            get {
                return this._AccountingDocument_IDCode;
            }
            set {
                if ((this._AccountingDocument_IDCode != value)) {
                    this._AccountingDocument_IDCode = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_DateSet", DbType="DateTime")]
        public System.Nullable<System.DateTime> BankOperation_DateSet {
            get {
                return this._BankOperation_DateSet;
            }
            set {
                if ((this._BankOperation_DateSet != value)) {
                    this._BankOperation_DateSet = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_markID2", DbType="VarChar(32)")]
        public string markID2 {
            get {
                return this._markID2;
            }
            set {
                if ((this._markID2 != value)) {
                    this._markID2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainRunningTotal", DbType="Money")]
        public System.Nullable<decimal> RemainRunningTotal {
            get {
                return this._RemainRunningTotal;
            }
            set {
                if ((this._RemainRunningTotal != value)) {
                    this._RemainRunningTotal = value;
                }
            }
        }
    }
}
