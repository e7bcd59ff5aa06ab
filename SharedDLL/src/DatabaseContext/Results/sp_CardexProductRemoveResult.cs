/*
 * Carries one row of a stored-procedure result through LINQ to SQL: fifteen columns, each stored
 * in a private field that its property's ColumnAttribute names as Storage. FactorDetail_ID is the
 * only non-nullable column, typed Int NOT NULL IDENTITY. The rest are nullable ints, decimals, a
 * DateTime, a long RowNum or NVarChar(MAX) strings. Every setter assigns only when the incoming
 * value differs, and the class performs no arithmetic, so Remain and the in and out quantities are
 * exactly what the procedure returned.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_CardexProductRemoveResult
	{
		
		/// <summary>
		/// A plain int, not nullable, because the column is declared NOT NULL; an instance built in
		/// code starts at 0 until set.
		/// </summary>
		private int _FactorDetail_ID;
		
		private string _CustomerNameFamily;
		
		private string _AllAttributeTitle;
		
		private System.Nullable<int> _Factor_ReferID;
		
		private string _FactorDetail_Description;
		
		/// <summary>
		/// Factor_FactorNum comes from a Money column, so it is a decimal? rather than an integer
		/// type.
		/// </summary>
		private System.Nullable<decimal> _Factor_FactorNum;
		
		/// <summary>
		/// FeeAmount is an Int column, so fees arrive as whole numbers, unlike the Money and
		/// decimal amounts in this row.
		/// </summary>
		private System.Nullable<int> _FactorDetail_FeeAmount;
		
		/// <summary>
		/// OutProduct and inProduct are Decimal(18,2), so quantities may be fractional to two
		/// places, for example 2.50.
		/// </summary>
		private System.Nullable<decimal> _OutProduct;
		
		private System.Nullable<decimal> _inProduct;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private string _Storage_Name;
		
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// Remain is Money, so it can carry four decimal places, although the quantities beside it
		/// carry two.
		/// </summary>
		private System.Nullable<decimal> _Remain;
		
		private System.Nullable<decimal> _FactorDetail_CurrencyPrice;
		
		private string _CurrencyUnit_Title;
		
		public sp_CardexProductRemoveResult()
		{
		}
		
		/// <summary>
		/// Storage points at _FactorDetail_ID, so materialization writes the field directly and
		/// does not pass through the setter below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ID", DbType="Int NOT NULL IDENTITY")]
		public int FactorDetail_ID
		{
			get
			{
				return this._FactorDetail_ID;
			}
			set
			{
				// For a non-nullable int this is plain value equality; setting 0 on a fresh
				// instance is a no-op because the field already holds 0.
				if ((this._FactorDetail_ID != value))
				{
					this._FactorDetail_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNameFamily", DbType="NVarChar(MAX)")]
		public string CustomerNameFamily
		{
			get
			{
				return this._CustomerNameFamily;
			}
			set
			{
				// Null and the empty string compare as different, so setting "" over null stores
				// the empty string.
				if ((this._CustomerNameFamily != value))
				{
					this._CustomerNameFamily = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllAttributeTitle", DbType="NVarChar(MAX)")]
		public string AllAttributeTitle
		{
			get
			{
				return this._AllAttributeTitle;
			}
			set
			{
				if ((this._AllAttributeTitle != value))
				{
					this._AllAttributeTitle = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_FeeAmount", DbType="Int")]
		public System.Nullable<int> FactorDetail_FeeAmount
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutProduct", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> OutProduct
		{
			get
			{
				return this._OutProduct;
			}
			set
			{
				if ((this._OutProduct != value))
				{
					this._OutProduct = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inProduct", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> inProduct
		{
			get
			{
				return this._inProduct;
			}
			set
			{
				if ((this._inProduct != value))
				{
					this._inProduct = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_FactorDate
		{
			get
			{
				return this._Factor_FactorDate;
			}
			set
			{
				// A NULL Factor_FactorDate stays null instead of becoming DateTime.MinValue.
				if ((this._Factor_FactorDate != value))
				{
					this._Factor_FactorDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_Name", DbType="NVarChar(MAX)")]
		public string Storage_Name
		{
			get
			{
				return this._Storage_Name;
			}
			set
			{
				if ((this._Storage_Name != value))
				{
					this._Storage_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remain", DbType="Money")]
		public System.Nullable<decimal> Remain
		{
			get
			{
				return this._Remain;
			}
			set
			{
				if ((this._Remain != value))
				{
					this._Remain = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_CurrencyPrice
		{
			get
			{
				return this._FactorDetail_CurrencyPrice;
			}
			set
			{
				if ((this._FactorDetail_CurrencyPrice != value))
				{
					this._FactorDetail_CurrencyPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyUnit_Title", DbType="NVarChar(MAX)")]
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
#pragma warning restore 1591
