/*
 * Describes one result row with twelve nullable columns: a unit label, a storage name and id, a
 * product id, name and code, a number and a date, a store id, a description, a name text and a
 * count. None of the values is derived here. LINQ to SQL constructs the row with the empty
 * constructor and writes each value into the private field named by Storage.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_StoreInOutDetailProductResult
	{
		
		private string _Unit_Unit;
		
		private string _Storage_Name;
		
		/// <summary>
		/// FactorDetail_ProductID is an int? id column separate from Product_Code; both arrive
		/// independently and neither is computed from the other.
		/// </summary>
		private System.Nullable<int> _FactorDetail_ProductID;
		
		private string _Product_Name;
		
		/// <summary>
		/// Product_Code is Int here, so it reads as int?, unlike the BigInt Product_Code in the
		/// cardex result types, which reads as long?. Passing values between them needs a
		/// conversion.
		/// </summary>
		private System.Nullable<int> _Product_Code;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		/// <summary>
		/// Storage_ID and FactorDetail_StoreID are separate columns. Nothing here ties one to the
		/// other, so both may be set and they may differ.
		/// </summary>
		private System.Nullable<int> _Storage_ID;
		
		private System.Nullable<int> _FactorDetail_StoreID;
		
		private string _FactorDetail_Description;
		
		private string _NameFamily;
		
		private System.Nullable<decimal> _FactorDetail_Count;
		
		public sp_StoreInOutDetailProductResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit_Unit", DbType="NVarChar(MAX)")]
		public string Unit_Unit
		{
			get
			{
				return this._Unit_Unit;
			}
			set
			{
				if ((this._Unit_Unit != value))
				{
					this._Unit_Unit = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ProductID", DbType="Int")]
		public System.Nullable<int> FactorDetail_ProductID
		{
			get
			{
				return this._FactorDetail_ProductID;
			}
			set
			{
				if ((this._FactorDetail_ProductID != value))
				{
					this._FactorDetail_ProductID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Name", DbType="NVarChar(MAX)")]
		public string Product_Name
		{
			get
			{
				return this._Product_Name;
			}
			set
			{
				if ((this._Product_Name != value))
				{
					this._Product_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Code", DbType="Int")]
		public System.Nullable<int> Product_Code
		{
			get
			{
				return this._Product_Code;
			}
			set
			{
				// The lifted != on int? treats null and 0 as different, so clearing a code to
				// null, or setting 0 over null, is written.
				if ((this._Product_Code != value))
				{
					this._Product_Code = value;
				}
			}
		}
		
		/// <summary>
		/// Factor_FactorNum is Money, so it surfaces as decimal?, not as an integer type.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorDate", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_ID", DbType="Int")]
		public System.Nullable<int> Storage_ID
		{
			get
			{
				return this._Storage_ID;
			}
			set
			{
				if ((this._Storage_ID != value))
				{
					this._Storage_ID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NameFamily", DbType="NVarChar(MAX)")]
		public string NameFamily
		{
			get
			{
				return this._NameFamily;
			}
			set
			{
				if ((this._NameFamily != value))
				{
					this._NameFamily = value;
				}
			}
		}
		
		/// <summary>
		/// FactorDetail_Count uses Money, so a count reaches code as decimal? with up to four
		/// fractional digits, such as 1.5, rather than as an integer.
		/// </summary>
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
	}
}
#pragma warning restore 1591
