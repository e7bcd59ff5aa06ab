/*
 * Holds one result row as twenty column values, each in a private field behind a public property.
 * LINQ to SQL constructs the object with the parameterless constructor and writes each column
 * straight into the field named by Storage, bypassing the setters. Eighteen members are nullable.
 * PishProduce_FactorDate and RowNum are not, so those two columns must be non-NULL in every row
 * for loading to succeed. The setters assign only when the new value differs from the stored one.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_SeePishProduceDetailResult
	{
		
		/// <summary>
		/// ProducePageNumber2 and PishProduceDetail_ProduceID2 are separate columns from
		/// ProducePageNumber and PishProduceDetail_ProduceID. Each property maps only to the column
		/// with its own name.
		/// </summary>
		private System.Nullable<int> _ProducePageNumber2;
		
		private System.Nullable<int> _PishProduceDetail_ProduceID2;
		
		/// <summary>
		/// This member is an int here, while the same-named member of sp_SeePishProduceResult is a
		/// decimal loaded from a Money column. Moving a value from that type to this one needs an
		/// explicit cast, which drops any fractional part.
		/// </summary>
		private System.Nullable<int> _PishProduce_FactorNum;
		
		private System.Nullable<int> _realocationPageNumber;
		
		private System.Nullable<int> _ProducePageNumber;
		
		private System.Nullable<int> _PishProduceDetail_ProduceID;
		
		private System.Nullable<int> _PishProduceDetail_RelocationID;
		
		private System.Nullable<int> _Product_ID;
		
		private System.Nullable<int> _PishProduce_ID;
		
		private System.Nullable<int> _PishProduceDetail_ID;
		
		/// <summary>
		/// Product_Code is BigInt, so codes above int.MaxValue fit.
		/// </summary>
		private System.Nullable<long> _Product_Code;
		
		private string _Unit_Unit;
		
		private string _Product_Name;
		
		/// <summary>
		/// The count is int?, so use GetValueOrDefault() when summing: adding null to a number
		/// yields null.
		/// </summary>
		private System.Nullable<int> _PishProduceDetail_Count;
		
		/// <summary>
		/// The column is declared NVarChar(50), but the setter checks no length, so a longer string
		/// assigned in code is kept whole.
		/// </summary>
		private string _title;
		
		private System.Nullable<System.DateTime> _PishProduce_DateSet;
		
		private System.Nullable<int> _PishProduceDetail_FactorID;
		
		/// <summary>
		/// Non-nullable, so a new instance holds DateTime.MinValue until a value is loaded or
		/// assigned.
		/// </summary>
		private System.DateTime _PishProduce_FactorDate;
		
		private string _CustomerNameFamily;
		
		/// <summary>
		/// Non-nullable long that starts at 0 before loading.
		/// </summary>
		private long _RowNum;
		
		/// <summary>
		/// LINQ to SQL uses this parameterless constructor to create the row before writing its
		/// fields. No member is initialized here.
		/// </summary>
		public sp_SeePishProduceDetailResult()
		{
		}
		
		/// <summary>
		/// Storage lets loading write _ProducePageNumber2 directly. Because no Name is given, the
		/// column is matched by the property name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProducePageNumber2", DbType="Int")]
		public System.Nullable<int> ProducePageNumber2
		{
			get
			{
				return this._ProducePageNumber2;
			}
			set
			{
				// Lifted != on int? treats null versus null as equal and null versus 0 as
				// different, so clearing the value from 0 to null does store null.
				if ((this._ProducePageNumber2 != value))
				{
					this._ProducePageNumber2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_ProduceID2", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_ProduceID2
		{
			get
			{
				return this._PishProduceDetail_ProduceID2;
			}
			set
			{
				if ((this._PishProduceDetail_ProduceID2 != value))
				{
					this._PishProduceDetail_ProduceID2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_FactorNum", DbType="Int")]
		public System.Nullable<int> PishProduce_FactorNum
		{
			get
			{
				return this._PishProduce_FactorNum;
			}
			set
			{
				if ((this._PishProduce_FactorNum != value))
				{
					this._PishProduce_FactorNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_realocationPageNumber", DbType="Int")]
		public System.Nullable<int> realocationPageNumber
		{
			get
			{
				return this._realocationPageNumber;
			}
			set
			{
				if ((this._realocationPageNumber != value))
				{
					this._realocationPageNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProducePageNumber", DbType="Int")]
		public System.Nullable<int> ProducePageNumber
		{
			get
			{
				return this._ProducePageNumber;
			}
			set
			{
				if ((this._ProducePageNumber != value))
				{
					this._ProducePageNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_ProduceID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_ProduceID
		{
			get
			{
				return this._PishProduceDetail_ProduceID;
			}
			set
			{
				if ((this._PishProduceDetail_ProduceID != value))
				{
					this._PishProduceDetail_ProduceID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_RelocationID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_RelocationID
		{
			get
			{
				return this._PishProduceDetail_RelocationID;
			}
			set
			{
				if ((this._PishProduceDetail_RelocationID != value))
				{
					this._PishProduceDetail_RelocationID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ID", DbType="Int")]
		public System.Nullable<int> Product_ID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_ID", DbType="Int")]
		public System.Nullable<int> PishProduce_ID
		{
			get
			{
				return this._PishProduce_ID;
			}
			set
			{
				if ((this._PishProduce_ID != value))
				{
					this._PishProduce_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_ID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_ID
		{
			get
			{
				return this._PishProduceDetail_ID;
			}
			set
			{
				if ((this._PishProduceDetail_ID != value))
				{
					this._PishProduceDetail_ID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_Count", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_Count
		{
			get
			{
				return this._PishProduceDetail_Count;
			}
			set
			{
				if ((this._PishProduceDetail_Count != value))
				{
					this._PishProduceDetail_Count = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_title", DbType="NVarChar(50)")]
		public string title
		{
			get
			{
				return this._title;
			}
			set
			{
				if ((this._title != value))
				{
					this._title = value;
				}
			}
		}
		
		/// <summary>
		/// PishProduce_DateSet is nullable here while PishProduce_FactorDate is not, so only the
		/// latter is certain to hold a loaded value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> PishProduce_DateSet
		{
			get
			{
				return this._PishProduce_DateSet;
			}
			set
			{
				if ((this._PishProduce_DateSet != value))
				{
					this._PishProduce_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduceDetail_FactorID", DbType="Int")]
		public System.Nullable<int> PishProduceDetail_FactorID
		{
			get
			{
				return this._PishProduceDetail_FactorID;
			}
			set
			{
				if ((this._PishProduceDetail_FactorID != value))
				{
					this._PishProduceDetail_FactorID = value;
				}
			}
		}
		
		/// <summary>
		/// NOT NULL marks this column as required. A NULL here makes LINQ to SQL throw while
		/// materializing, because a DateTime cannot hold null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_FactorDate", DbType="DateTime NOT NULL")]
		public System.DateTime PishProduce_FactorDate
		{
			get
			{
				return this._PishProduce_FactorDate;
			}
			set
			{
				// DateTime != compares ticks and ignores Kind. Two values with equal ticks but a
				// different Kind therefore count as equal, and the stored Kind is kept.
				if ((this._PishProduce_FactorDate != value))
				{
					this._PishProduce_FactorDate = value;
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
				if ((this._CustomerNameFamily != value))
				{
					this._CustomerNameFamily = value;
				}
			}
		}
		
		/// <summary>
		/// Same rule as PishProduce_FactorDate: the RowNum column must be non-NULL in every row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt NOT NULL")]
		public long RowNum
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
	}
}
#pragma warning restore 1591
