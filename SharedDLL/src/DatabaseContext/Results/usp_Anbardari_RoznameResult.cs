/*
 * Holds one row of a wide LINQ to SQL result: unit IDs, product, document, factor, store, transfer
 * flag, customer data and three Decimal(18,2) quantities. LINQ to SQL makes each object with the
 * empty constructor and writes every column directly into the private field named in Storage. The
 * setters only guard against rewriting an equal value. The class computes nothing, so EnterCount,
 * ExitCount and RunningTotalSELECT hold exactly what the query produced. Only Product_ID is
 * non-nullable. Each property name must match a result column, because no ColumnAttribute sets
 * Name.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_Anbardari_RoznameResult
	{
		
		private System.Nullable<int> _Product_UnitFirst_ID;
		
		private System.Nullable<int> _Product_UnitSecond;
		
		private System.Nullable<int> _Product_UnitThird;
		
		/// <summary>
		/// Decimal(18,2), so an ArchiveNumber such as 1205 comes back as 1205.00 even though the
		/// name suggests a whole number.
		/// </summary>
		private System.Nullable<decimal> _ArchiveNumber;
		
		private string _Product_Name;
		
		/// <summary>
		/// Decimal(18,0) has no fractional digits, so values like 1001 arrive as whole decimals;
		/// keeping it decimal? avoids overflow on values past long range within 18 digits.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocHeader_CodeDocManually;
		
		private System.Nullable<int> _HavaleFactorProduce_ProduceID;
		
		private System.Nullable<int> _HavaleFactorProduce_FactorID;
		
		/// <summary>
		/// Two separate store IDs per row; either or both may be null, and the class makes no check
		/// that they differ.
		/// </summary>
		private System.Nullable<int> _HavaleDetail_StoreID;
		
		private System.Nullable<int> _HavaleDetail_FinalStoreID;
		
		private string _HavaleDetail_Description;
		
		/// <summary>
		/// The class never calculates this value; it is whatever the query produced for the row,
		/// with two decimal places, such as 150.00.
		/// </summary>
		private System.Nullable<decimal> _RunningTotalSELECT;
		
		/// <summary>
		/// ExitCount and EnterCount are both Decimal(18,2) and may each be null, so code that sums
		/// them must handle null (for example 5.00 + null gives null with lifted decimal addition).
		/// </summary>
		private System.Nullable<decimal> _ExitCount;
		
		private System.Nullable<decimal> _EnterCount;
		
		/// <summary>
		/// Typed Money, so a factor number such as 42 is read as 42.0000 in a decimal?.
		/// </summary>
		private System.Nullable<decimal> _Factor_FactorNum;
		
		private System.Nullable<long> _Product_Code;
		
		/// <summary>
		/// The only non-nullable field in this class; it reads 0 until the row is filled.
		/// </summary>
		private int _Product_ID;
		
		private string _Storage_Name;
		
		/// <summary>
		/// Bit maps to bool?, so there are three states: true, false and null. A plain if on it
		/// needs .GetValueOrDefault() or == true.
		/// </summary>
		private System.Nullable<bool> _Havale_isTransfer;
		
		/// <summary>
		/// Unlike the NVarChar(MAX) text columns, this one is VarChar(6): non-Unicode and at most
		/// six characters.
		/// </summary>
		private string _description;
		
		private System.Nullable<int> _Havale_ReferID;
		
		/// <summary>
		/// Money-typed, so this ID-like value is a decimal? with four decimal places, as in the
		/// other result classes that carry it.
		/// </summary>
		private System.Nullable<decimal> _Havale_FishID;
		
		private string _Havale_Description;
		
		/// <summary>
		/// DateTime equality ignores Kind, so the setter below skips a value that differs only in
		/// DateTimeKind.
		/// </summary>
		private System.Nullable<System.DateTime> _Havale_Date;
		
		private System.Nullable<int> _Customer_ID;
		
		private string _customerName;
		
		/// <summary>
		/// BigInt maps to long?, while Customer_ID above is int?; the two are separate columns and
		/// are not linked here.
		/// </summary>
		private System.Nullable<long> _Customer_CustomerCode;
		
		/// <summary>
		/// long? because the column is BigInt; the class does not assign or check row numbers.
		/// </summary>
		private System.Nullable<long> _row1;
		
		/// <summary>
		/// LINQ to SQL requires this parameterless constructor to create each row before writing
		/// the fields.
		/// </summary>
		public usp_Anbardari_RoznameResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitFirst_ID", DbType="Int")]
		public System.Nullable<int> Product_UnitFirst_ID
		{
			get
			{
				return this._Product_UnitFirst_ID;
			}
			set
			{
				if ((this._Product_UnitFirst_ID != value))
				{
					this._Product_UnitFirst_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitSecond", DbType="Int")]
		public System.Nullable<int> Product_UnitSecond
		{
			get
			{
				return this._Product_UnitSecond;
			}
			set
			{
				if ((this._Product_UnitSecond != value))
				{
					this._Product_UnitSecond = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitThird", DbType="Int")]
		public System.Nullable<int> Product_UnitThird
		{
			get
			{
				return this._Product_UnitThird;
			}
			set
			{
				if ((this._Product_UnitThird != value))
				{
					this._Product_UnitThird = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArchiveNumber", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ArchiveNumber
		{
			get
			{
				return this._ArchiveNumber;
			}
			set
			{
				if ((this._ArchiveNumber != value))
				{
					this._ArchiveNumber = value;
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
		
		/// <summary>
		/// Decimal(18,0) means no fractional part can ever arrive here, so a value read back is
		/// always a whole number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_CodeDocManually", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> ProduceDocHeader_CodeDocManually
		{
			get
			{
				return this._ProduceDocHeader_CodeDocManually;
			}
			set
			{
				if ((this._ProduceDocHeader_CodeDocManually != value))
				{
					this._ProduceDocHeader_CodeDocManually = value;
				}
			}
		}
		
		/// <summary>
		/// The produce and factor IDs sit side by side as independent int? values; a row may have
		/// one, both or neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleFactorProduce_ProduceID", DbType="Int")]
		public System.Nullable<int> HavaleFactorProduce_ProduceID
		{
			get
			{
				return this._HavaleFactorProduce_ProduceID;
			}
			set
			{
				if ((this._HavaleFactorProduce_ProduceID != value))
				{
					this._HavaleFactorProduce_ProduceID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleFactorProduce_FactorID", DbType="Int")]
		public System.Nullable<int> HavaleFactorProduce_FactorID
		{
			get
			{
				return this._HavaleFactorProduce_FactorID;
			}
			set
			{
				if ((this._HavaleFactorProduce_FactorID != value))
				{
					this._HavaleFactorProduce_FactorID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_StoreID", DbType="Int")]
		public System.Nullable<int> HavaleDetail_StoreID
		{
			get
			{
				return this._HavaleDetail_StoreID;
			}
			set
			{
				if ((this._HavaleDetail_StoreID != value))
				{
					this._HavaleDetail_StoreID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_FinalStoreID", DbType="Int")]
		public System.Nullable<int> HavaleDetail_FinalStoreID
		{
			get
			{
				return this._HavaleDetail_FinalStoreID;
			}
			set
			{
				if ((this._HavaleDetail_FinalStoreID != value))
				{
					this._HavaleDetail_FinalStoreID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_Description", DbType="NVarChar(MAX)")]
		public string HavaleDetail_Description
		{
			get
			{
				return this._HavaleDetail_Description;
			}
			set
			{
				if ((this._HavaleDetail_Description != value))
				{
					this._HavaleDetail_Description = value;
				}
			}
		}
		
		/// <summary>
		/// The setter compares with lifted !=, so 150.00 over 150 is treated as equal and no write
		/// happens.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RunningTotalSELECT", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> RunningTotalSELECT
		{
			get
			{
				return this._RunningTotalSELECT;
			}
			set
			{
				if ((this._RunningTotalSELECT != value))
				{
					this._RunningTotalSELECT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExitCount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ExitCount
		{
			get
			{
				return this._ExitCount;
			}
			set
			{
				if ((this._ExitCount != value))
				{
					this._ExitCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnterCount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> EnterCount
		{
			get
			{
				return this._EnterCount;
			}
			set
			{
				if ((this._EnterCount != value))
				{
					this._EnterCount = value;
				}
			}
		}
		
		/// <summary>
		/// Money column read into decimal?, with range ±922,337,203,685,477 and four decimal
		/// places.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Code", DbType="BigInt")]
		public System.Nullable<long> Product_Code
		{
			get
			{
				return this._Product_Code;
			}
			set
			{
				if ((this._Product_Code != value))
				{
					this._Product_Code = value;
				}
			}
		}
		
		/// <summary>
		/// The DbType is Int NOT NULL, matching the plain int type; if it were made nullable, the
		/// type would have to become int?.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ID", DbType="Int NOT NULL")]
		public int Product_ID
		{
			get
			{
				return this._Product_ID;
			}
			set
			{
				if ((this._Product_ID != value))
				{
					this._Product_ID = value;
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
		
		/// <summary>
		/// Lifted != on bool? counts null and null as equal, so assigning null over null does
		/// nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_isTransfer", DbType="Bit")]
		public System.Nullable<bool> Havale_isTransfer
		{
			get
			{
				return this._Havale_isTransfer;
			}
			set
			{
				if ((this._Havale_isTransfer != value))
				{
					this._Havale_isTransfer = value;
				}
			}
		}
		
		/// <summary>
		/// Lowercase name is used as the column name because ColumnAttribute sets no Name, so it
		/// must stay spelled exactly as the result column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(6)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this._description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_ReferID", DbType="Int")]
		public System.Nullable<int> Havale_ReferID
		{
			get
			{
				return this._Havale_ReferID;
			}
			set
			{
				if ((this._Havale_ReferID != value))
				{
					this._Havale_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_FishID", DbType="Money")]
		public System.Nullable<decimal> Havale_FishID
		{
			get
			{
				return this._Havale_FishID;
			}
			set
			{
				if ((this._Havale_FishID != value))
				{
					this._Havale_FishID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_Description", DbType="NVarChar(MAX)")]
		public string Havale_Description
		{
			get
			{
				return this._Havale_Description;
			}
			set
			{
				if ((this._Havale_Description != value))
				{
					this._Havale_Description = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime column; a NULL arrives as null, not as DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Havale_Date
		{
			get
			{
				return this._Havale_Date;
			}
			set
			{
				if ((this._Havale_Date != value))
				{
					this._Havale_Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int")]
		public System.Nullable<int> Customer_ID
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
		
		/// <summary>
		/// Lowercase property name maps to a result column of the same spelling; string != compares
		/// text by value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerName", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> Customer_CustomerCode
		{
			get
			{
				return this._Customer_CustomerCode;
			}
			set
			{
				if ((this._Customer_CustomerCode != value))
				{
					this._Customer_CustomerCode = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long?; the value is copied as returned and never computed here.
		/// </summary>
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
	}
}
#pragma warning restore 1591
