namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public partial class usp_FactorHaveNotTechnicalSerialResult
	{

		private System.Nullable<int> _FactorID;

		private string _CustomerName;

		private System.Nullable<decimal> _Factor_FactorNum;

		private System.Nullable<System.DateTime> _Factor_FactorDate;

		private System.Nullable<System.DateTime> _Factor_DateSet;

		private string _Factor_Description;

		private System.Nullable<decimal> _Factor_TotalAmount;

		private int _Factor_ID;

		public usp_FactorHaveNotTechnicalSerialResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FactorID", DbType = "Int")]
		public System.Nullable<int> FactorID
		{
			get
			{
				return this._FactorID;
			}
			set
			{
				if ((this._FactorID != value))
				{
					this._FactorID = value;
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_FactorDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> Factor_FactorDate
		{
			get
			{
				return this._Factor_FactorDate;
			}
			set
			{
				if ((this._Factor_FactorDate != value))
				{
					this._Factor_FactorDate = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_DateSet", DbType = "DateTime")]
		public System.Nullable<System.DateTime> Factor_DateSet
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_Description", DbType = "NVarChar(MAX)")]
		public string Factor_Description
		{
			get
			{
				return this._Factor_Description;
			}
			set
			{
				if ((this._Factor_Description != value))
				{
					this._Factor_Description = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_TotalAmount", DbType = "Money")]
		public System.Nullable<decimal> Factor_TotalAmount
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Factor_ID", DbType = "Int NOT NULL")]
		public int Factor_ID
		{
			get
			{
				return this._Factor_ID;
			}
			set
			{
				if ((this._Factor_ID != value))
				{
					this._Factor_ID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
