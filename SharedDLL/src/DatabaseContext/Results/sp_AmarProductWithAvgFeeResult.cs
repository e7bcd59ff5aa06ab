#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_AmarProductWithAvgFeeResult
	{
		
		/// <summary>
		/// Backing field for Product_PrimeryFiSale. Its name is quoted as text in the Storage
		/// argument below, so renaming it without changing that string breaks the mapping.
		/// </summary>
		private System.Nullable<decimal> _Product_PrimeryFiSale;
		
		private System.Nullable<decimal> _Remain;
		
		private System.Nullable<decimal> _AvgFee;
		
		private System.Nullable<decimal> _LastSellFee;
		
		private System.Nullable<decimal> _LastBuyFee;
		
		private string _Product_PrimerySerial;
		
		private string _Product_Name;
		
		private System.Nullable<int> _Product_ID;
		
		private System.Nullable<long> _Product_Code;
		
		private string _Product_KeepDescription;
		
		private System.Nullable<int> _Product_Visit;
		
		private System.Nullable<double> _Product_MaxDegree;
		
		private System.Nullable<double> _Product_MinDegree;
		
		private System.Nullable<double> _Product_MinOrderPoint;
		
		private System.Nullable<double> _Product_MaxOrderPoint;
		
		private System.Nullable<int> _Product_GuaranteeDuration;
		
		private string _Product_UnitThirdName;
		
		private string _Product_UnitSecondName;
		
		private string _Product_UnitFirstNme;
		
		private string _Product_LatinName;
		
		private string _Product_MarkTitle;
		
		private string _Product_ShortName;
		
		private System.Nullable<long> _Product_ParentCode;
		
		private System.Nullable<int> _Product_GroupID;
		
		private string _ProductGroup_Group;
		
		/// <summary>
		/// LINQ to SQL creates each row object through this parameterless constructor and then
		/// fills the fields, so every field starts as null until a row is read.
		/// </summary>
		public sp_AmarProductWithAvgFeeResult()
		{
		}
		
		/// <summary>
		/// Without a Name argument, the column name is taken from the property name, so
		/// Product_PrimeryFiSale must match the result column exactly. Money is a SQL type with
		/// four decimal places and maps to decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PrimeryFiSale", DbType="Money")]
		public System.Nullable<decimal> Product_PrimeryFiSale
		{
			get
			{
				return this._Product_PrimeryFiSale;
			}
			// The setter only stores the value and raises no change notification, so nothing else
			// is told about the assignment.
			set
			{
				// For Nullable operands, != is lifted. Null against null counts as equal and skips
				// the write, while null against 12.50m counts as unequal, so assigning null over a
				// value does clear it.
				if ((this._Product_PrimeryFiSale != value))
				{
					this._Product_PrimeryFiSale = value;
				}
			}
		}
		
		/// <summary>
		/// Remain is Money with four decimal places, while AvgFee, LastSellFee and LastBuyFee below
		/// are Decimal(18,2). All four arrive in C# as decimal.
		/// </summary>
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
		
		/// <summary>
		/// Decimal(18,2) allows 18 digits with 2 after the point, so at most 16 digits come before
		/// it. For example, 9999999999999999.99 is the largest positive value that fits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgFee", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> AvgFee
		{
			get
			{
				return this._AvgFee;
			}
			set
			{
				if ((this._AvgFee != value))
				{
					this._AvgFee = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastSellFee", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> LastSellFee
		{
			get
			{
				return this._LastSellFee;
			}
			set
			{
				if ((this._LastSellFee != value))
				{
					this._LastSellFee = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastBuyFee", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> LastBuyFee
		{
			get
			{
				return this._LastBuyFee;
			}
			set
			{
				if ((this._LastBuyFee != value))
				{
					this._LastBuyFee = value;
				}
			}
		}
		
		/// <summary>
		/// An NVarChar(MAX) column maps to string, and a NULL arrives as null, not as an empty
		/// string. Code that formats or compares this text must allow for null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PrimerySerial", DbType="NVarChar(MAX)")]
		public string Product_PrimerySerial
		{
			get
			{
				return this._Product_PrimerySerial;
			}
			set
			{
				if ((this._Product_PrimerySerial != value))
				{
					this._Product_PrimerySerial = value;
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
		/// Product_ID is nullable here, so a row without a product id still loads. Reading Value on
		/// a null id throws, so check HasValue first.
		/// </summary>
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
		
		/// <summary>
		/// BigInt maps to long, so Product_Code holds 64-bit values and cannot be assigned to an
		/// int without an explicit cast.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_KeepDescription", DbType="NVarChar(MAX)")]
		public string Product_KeepDescription
		{
			get
			{
				return this._Product_KeepDescription;
			}
			set
			{
				if ((this._Product_KeepDescription != value))
				{
					this._Product_KeepDescription = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Visit", DbType="Int")]
		public System.Nullable<int> Product_Visit
		{
			get
			{
				return this._Product_Visit;
			}
			set
			{
				if ((this._Product_Visit != value))
				{
					this._Product_Visit = value;
				}
			}
		}
		
		/// <summary>
		/// SQL Float maps to double, a binary floating-point type, so a value such as 0.1 is held
		/// only approximately in this and the other Float columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MaxDegree", DbType="Float")]
		public System.Nullable<double> Product_MaxDegree
		{
			get
			{
				return this._Product_MaxDegree;
			}
			set
			{
				if ((this._Product_MaxDegree != value))
				{
					this._Product_MaxDegree = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MinDegree", DbType="Float")]
		public System.Nullable<double> Product_MinDegree
		{
			get
			{
				return this._Product_MinDegree;
			}
			set
			{
				if ((this._Product_MinDegree != value))
				{
					this._Product_MinDegree = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MinOrderPoint", DbType="Float")]
		public System.Nullable<double> Product_MinOrderPoint
		{
			get
			{
				return this._Product_MinOrderPoint;
			}
			set
			{
				if ((this._Product_MinOrderPoint != value))
				{
					this._Product_MinOrderPoint = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MaxOrderPoint", DbType="Float")]
		public System.Nullable<double> Product_MaxOrderPoint
		{
			get
			{
				return this._Product_MaxOrderPoint;
			}
			set
			{
				if ((this._Product_MaxOrderPoint != value))
				{
					this._Product_MaxOrderPoint = value;
				}
			}
		}
		
		/// <summary>
		/// Because Int maps to int?, a duration of 0 and a missing duration stay distinct as 0 and
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_GuaranteeDuration", DbType="Int")]
		public System.Nullable<int> Product_GuaranteeDuration
		{
			get
			{
				return this._Product_GuaranteeDuration;
			}
			set
			{
				if ((this._Product_GuaranteeDuration != value))
				{
					this._Product_GuaranteeDuration = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitThirdName", DbType="NVarChar(MAX)")]
		public string Product_UnitThirdName
		{
			get
			{
				return this._Product_UnitThirdName;
			}
			set
			{
				if ((this._Product_UnitThirdName != value))
				{
					this._Product_UnitThirdName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitSecondName", DbType="NVarChar(MAX)")]
		public string Product_UnitSecondName
		{
			get
			{
				return this._Product_UnitSecondName;
			}
			set
			{
				if ((this._Product_UnitSecondName != value))
				{
					this._Product_UnitSecondName = value;
				}
			}
		}
		
		/// <summary>
		/// The column name is read from the property name Product_UnitFirstNme. Changing its
		/// spelling here alone would stop that column from loading.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitFirstNme", DbType="NVarChar(MAX)")]
		public string Product_UnitFirstNme
		{
			get
			{
				return this._Product_UnitFirstNme;
			}
			set
			{
				if ((this._Product_UnitFirstNme != value))
				{
					this._Product_UnitFirstNme = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_LatinName", DbType="NVarChar(MAX)")]
		public string Product_LatinName
		{
			get
			{
				return this._Product_LatinName;
			}
			set
			{
				if ((this._Product_LatinName != value))
				{
					this._Product_LatinName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MarkTitle", DbType="NVarChar(MAX)")]
		public string Product_MarkTitle
		{
			get
			{
				return this._Product_MarkTitle;
			}
			set
			{
				if ((this._Product_MarkTitle != value))
				{
					this._Product_MarkTitle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ShortName", DbType="NVarChar(MAX)")]
		public string Product_ShortName
		{
			get
			{
				return this._Product_ShortName;
			}
			set
			{
				if ((this._Product_ShortName != value))
				{
					this._Product_ShortName = value;
				}
			}
		}
		
		/// <summary>
		/// Product_ParentCode shares Product_Code's BigInt type, so the two compare directly as
		/// long? values. With lifted ==, null == null is true and null == 5 is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ParentCode", DbType="BigInt")]
		public System.Nullable<long> Product_ParentCode
		{
			get
			{
				return this._Product_ParentCode;
			}
			set
			{
				if ((this._Product_ParentCode != value))
				{
					this._Product_ParentCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_GroupID", DbType="Int")]
		public System.Nullable<int> Product_GroupID
		{
			get
			{
				return this._Product_GroupID;
			}
			set
			{
				if ((this._Product_GroupID != value))
				{
					this._Product_GroupID = value;
				}
			}
		}
		
		/// <summary>
		/// To add a column to the result, add a new field and a new property with its own
		/// ColumnAttribute, because a column with no matching property is not read into this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductGroup_Group", DbType="NVarChar(MAX)")]
		public string ProductGroup_Group
		{
			get
			{
				return this._ProductGroup_Group;
			}
			set
			{
				if ((this._ProductGroup_Group != value))
				{
					this._ProductGroup_Group = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
