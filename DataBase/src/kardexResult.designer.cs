#pragma warning disable 1591

namespace DataBase {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;



	public class kardexResult
	{
		
		private System.Nullable<long> _row1;
		
		private System.Nullable<int> _Factor_CustomerID;
		
		private System.Nullable<int> _Factor_ID;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		private System.Nullable<int> _Factor_ReferID;
		
		private System.Nullable<decimal> _Factor_TotalAmount;
		
		private System.Nullable<int> _Factor_USID;
		
		private System.Nullable<decimal> _FactorDetail_Count;
		
		private string _FactorDetail_Description;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount1;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount12;
		
		private System.Nullable<double> _FactorDetail_DiscountPercent1;
		
		private System.Nullable<double> _FactorDetail_DiscountPercent12;
		
		private System.Nullable<decimal> _FactorDetail_FeeAmount;
		
		private string _ProductName;
		
		private System.Nullable<int> _FactorDetail_ReferFactoDetailID;
		
		private System.Nullable<int> _FactorDetail_StoreID;
		
		private System.Nullable<decimal> _FactorDetail_TotalAmount;
		
		public kardexResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_row1", DbType="BigInt")]
		public System.Nullable<long> row1
		{
			get
			{
				return this._row1;
			}
			set
			{
				if ((this._row1 != value))
				{
					this._row1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_CustomerID", DbType="Int")]
		public System.Nullable<int> Factor_CustomerID
		{
			get
			{
				return this._Factor_CustomerID;
			}
			set
			{
				if ((this._Factor_CustomerID != value))
				{
					this._Factor_CustomerID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ID", DbType="Int")]
		public System.Nullable<int> Factor_ID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorDate", DbType="Date")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorNum", DbType="Money")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ReferID", DbType="Int")]
		public System.Nullable<int> Factor_ReferID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_TotalAmount", DbType="Money")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_USID", DbType="Int")]
		public System.Nullable<int> Factor_USID
		{
			get
			{
				return this._Factor_USID;
			}
			set
			{
				if ((this._Factor_USID != value))
				{
					this._Factor_USID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Count", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Count
		{
			get
			{
				return this._FactorDetail_Count;
			}
			set
			{
				if ((this._FactorDetail_Count != value))
				{
					this._FactorDetail_Count = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Description", DbType="NVarChar(MAX)")]
		public string FactorDetail_Description
		{
			get
			{
				return this._FactorDetail_Description;
			}
			set
			{
				if ((this._FactorDetail_Description != value))
				{
					this._FactorDetail_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountAmount1", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DiscountAmount1
		{
			get
			{
				return this._FactorDetail_DiscountAmount1;
			}
			set
			{
				if ((this._FactorDetail_DiscountAmount1 != value))
				{
					this._FactorDetail_DiscountAmount1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountAmount12", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DiscountAmount12
		{
			get
			{
				return this._FactorDetail_DiscountAmount12;
			}
			set
			{
				if ((this._FactorDetail_DiscountAmount12 != value))
				{
					this._FactorDetail_DiscountAmount12 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountPercent1", DbType="Float")]
		public System.Nullable<double> FactorDetail_DiscountPercent1
		{
			get
			{
				return this._FactorDetail_DiscountPercent1;
			}
			set
			{
				if ((this._FactorDetail_DiscountPercent1 != value))
				{
					this._FactorDetail_DiscountPercent1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountPercent12", DbType="Float")]
		public System.Nullable<double> FactorDetail_DiscountPercent12
		{
			get
			{
				return this._FactorDetail_DiscountPercent12;
			}
			set
			{
				if ((this._FactorDetail_DiscountPercent12 != value))
				{
					this._FactorDetail_DiscountPercent12 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_FeeAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_FeeAmount
		{
			get
			{
				return this._FactorDetail_FeeAmount;
			}
			set
			{
				if ((this._FactorDetail_FeeAmount != value))
				{
					this._FactorDetail_FeeAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductName", DbType="NVarChar(MAX)")]
		public string ProductName
		{
			get
			{
				return this._ProductName;
			}
			set
			{
				if ((this._ProductName != value))
				{
					this._ProductName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ReferFactoDetailID", DbType="Int")]
		public System.Nullable<int> FactorDetail_ReferFactoDetailID
		{
			get
			{
				return this._FactorDetail_ReferFactoDetailID;
			}
			set
			{
				if ((this._FactorDetail_ReferFactoDetailID != value))
				{
					this._FactorDetail_ReferFactoDetailID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_StoreID", DbType="Int")]
		public System.Nullable<int> FactorDetail_StoreID
		{
			get
			{
				return this._FactorDetail_StoreID;
			}
			set
			{
				if ((this._FactorDetail_StoreID != value))
				{
					this._FactorDetail_StoreID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_TotalAmount
		{
			get
			{
				return this._FactorDetail_TotalAmount;
			}
			set
			{
				if ((this._FactorDetail_TotalAmount != value))
				{
					this._FactorDetail_TotalAmount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
