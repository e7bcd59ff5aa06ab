namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
    public partial class sp_CustomerCardexDetailRowCountResult
    {
        private System.Nullable<int> _CountAllRow;
        private System.Nullable<decimal> _DebtorAmount;
        private System.Nullable<decimal> _CreditorAmount;

        public sp_CustomerCardexDetailRowCountResult()
        {
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CountAllRow", DbType = "Int")]
        public System.Nullable<int> CountAllRow
        {
            get
            {
                return this._CountAllRow;
            }
            set
            {
                if ((this._CountAllRow != value))
                {
                    this._CountAllRow = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DebtorAmount", DbType = "Money")]
        public System.Nullable<decimal> DebtorAmount
        {
            get
            {
                return this._DebtorAmount;
            }
            set
            {
                if ((this._DebtorAmount != value))
                {
                    this._DebtorAmount = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditorAmount", DbType = "Money")]
        public System.Nullable<decimal> CreditorAmount
        {
            get
            {
                return this._CreditorAmount;
            }
            set
            {
                if ((this._CreditorAmount != value))
                {
                    this._CreditorAmount = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
