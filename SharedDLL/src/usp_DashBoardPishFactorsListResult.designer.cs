namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public partial class usp_DashBoardPishFactorsListResult
	{

		private long? _RowNum;

		private string _CustomerNameFamily;

		private int? _Customer_ID;

		private string _visitor;

		private System.Nullable<System.DateTime> _PishFactor_FactorDate;

		private System.Nullable<decimal> _PishFactor_FactorNum;

		private int _PishFactor_ID;

		private System.Nullable<System.DateTime> _PishFactor_DateSet;

		private System.Nullable<decimal> _PishFactor_TotalAmount;

		private string _CurrencyUnit_Title;

		private System.Nullable<int> _PishFactor_ReferID;

		private System.Nullable<decimal> _Coding_Remained;

		private System.Nullable<int> _PishFactor_Recycle;

		private System.Nullable<int> _PishFactor_Status;

		private System.Nullable<decimal> _PishFactor_RequestNumber;

		private System.Nullable<int> _PishFactor_USID;

		public usp_DashBoardPishFactorsListResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowNum", DbType = "BigInt")]
		public long? RowNum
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerNameFamily", DbType = "NVarChar(MAX)")]
		public string CustomerNameFamily
		{
			get
			{
				return this._CustomerNameFamily;
			}
			set
			{
				if ((this._CustomerNameFamily != value))
				{
					this._CustomerNameFamily = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_ID", DbType = "Int")]
		public int? Customer_ID
		{
			get
			{
				return this._Customer_ID;
			}
			set
			{
				if ((this._Customer_ID != value))
				{
					this._Customer_ID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_visitor", DbType = "NVarChar(MAX)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PishFactor_FactorDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> PishFactor_FactorDate
		{
			get
			{
				return this._PishFactor_FactorDate;
			}
			set
			{
				if ((this._PishFactor_FactorDate != value))
				{
					this._PishFactor_FactorDate = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PishFactor_FactorNum", DbType = "Money")]
		public System.Nullable<decimal> PishFactor_FactorNum
		{
			get
			{
				return this._PishFactor_FactorNum;
			}
			set
			{
				if ((this._PishFactor_FactorNum != value))
				{
					this._PishFactor_FactorNum = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PishFactor_ID", DbType = "Int NOT NULL")]
		public int PishFactor_ID
		{
			get
			{
				return this._PishFactor_ID;
			}
			set
			{
				if ((this._PishFactor_ID != value))
				{
					this._PishFactor_ID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PishFactor_DateSet", DbType = "DateTime")]
		public System.Nullable<System.DateTime> PishFactor_DateSet
		{
			get
			{
				return this._PishFactor_DateSet;
			}
			set
			{
				if ((this._PishFactor_DateSet != value))
				{
					this._PishFactor_DateSet = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PishFactor_TotalAmount", DbType = "Money")]
		public System.Nullable<decimal> PishFactor_TotalAmount
		{
			get
			{
				return this._PishFactor_TotalAmount;
			}
			set
			{
				if ((this._PishFactor_TotalAmount != value))
				{
					this._PishFactor_TotalAmount = value;
				}
			}
		}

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PishFactor_ReferID", DbType = "Int")]
		public System.Nullable<int> PishFactor_ReferID
		{
			get
			{
				return this._PishFactor_ReferID;
			}
			set
			{
				if ((this._PishFactor_ReferID != value))
				{
					this._PishFactor_ReferID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Coding_Remained", DbType = "Money")]
		public System.Nullable<decimal> Coding_Remained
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PishFactor_Recycle", DbType = "Int")]
		public System.Nullable<int> PishFactor_Recycle
		{
			get
			{
				return this._PishFactor_Recycle;
			}
			set
			{
				if ((this._PishFactor_Recycle != value))
				{
					this._PishFactor_Recycle = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PishFactor_Status", DbType = "Int")]
		public System.Nullable<int> PishFactor_Status
		{
			get
			{
				return this._PishFactor_Status;
			}
			set
			{
				if ((this._PishFactor_Status != value))
				{
					this._PishFactor_Status = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PishFactor_RequestNumber", DbType = "Decimal(18,0)")]
		public System.Nullable<decimal> PishFactor_RequestNumber
		{
			get
			{
				return this._PishFactor_RequestNumber;
			}
			set
			{
				if ((this._PishFactor_RequestNumber != value))
				{
					this._PishFactor_RequestNumber = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PishFactor_USID", DbType = "Int")]
		public System.Nullable<int> PishFactor_USID
		{
			get
			{
				return this._PishFactor_USID;
			}
			set
			{
				if ((this._PishFactor_USID != value))
				{
					this._PishFactor_USID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
