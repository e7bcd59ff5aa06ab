/*
 * Holds one wide result row for LINQ to SQL that covers product names and codes, group data, unit
 * and size ids and their ratios, packing and serial flags, buy and sale prices, order points,
 * degrees, percentages and two decimal count columns. Each property reads the result column with
 * its own name, and LINQ to SQL fills the private field named in Storage directly, without calling
 * the setter. Product_ID is the only column mapped as non-nullable. Each setter writes its field
 * only when the new value differs from the stored one.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ProductSearchWithMojodiResult
	{
		
		/// <summary>
		/// NVarChar(MAX) columns arrive as strings, and a database NULL leaves the field null
		/// rather than empty, so check for null before calling string methods on it.
		/// </summary>
		private string _Product_PackingUnitTwo;
		
		private string _Product_PackingUnitOne;
		
		/// <summary>
		/// Bit columns map to bool?; null is a third state separate from false, and reading .Value
		/// on null throws InvalidOperationException, while GetValueOrDefault() returns false.
		/// </summary>
		private System.Nullable<bool> _Product_PackingThreeUnits;
		
		private System.Nullable<bool> _Product_Packing;
		
		/// <summary>
		/// Decimal(18,2) holds at most 16 integer digits and 2 fractional ones, so the largest
		/// value this column can deliver is 9999999999999999.99.
		/// </summary>
		private System.Nullable<decimal> _Product_MinimumValue;
		
		private string _GroupHeaderName;
		
		private string _Product_PrimerySerial;
		
		private string _Product_MarkTitle;
		
		private string _Product_ShortName;
		
		private string _Product_LatinName;
		
		/// <summary>
		/// BigInt maps to long?, so codes up to 9,223,372,036,854,775,807 fit; an int field would
		/// overflow above 2,147,483,647.
		/// </summary>
		private System.Nullable<long> _Product_Code;
		
		private string _Product_Name;
		
		private System.Nullable<bool> _Product_UseSerialAll;
		
		/// <summary>
		/// The last and the average buy fee are both Decimal(18,2), so a value such as 10/3 written
		/// to either column reads back here as 3.33.
		/// </summary>
		private System.Nullable<decimal> _Product_LastFeeBuy;
		
		private System.Nullable<decimal> _Product_AvgFeeBuy;
		
		/// <summary>
		/// Both count columns are decimals, not integers, so a quantity such as 2.5 comes through
		/// without truncation; casting one to int drops the fraction.
		/// </summary>
		private System.Nullable<decimal> _CountproductAnbardari;
		
		private System.Nullable<decimal> _Countproduct;
		
		/// <summary>
		/// ProductGroup_ID and Product_GroupID are two distinct columns; nothing here ties them
		/// together, so each is filled only from its own result column.
		/// </summary>
		private System.Nullable<int> _ProductGroup_ID;
		
		private string _ProductGroup_Group;
		
		private string _ProductGroup_Description;
		
		private System.Nullable<int> _Product_Visit;
		
		private System.Nullable<int> _Product_USID;
		
		/// <summary>
		/// Each unit id is nullable on its own, so any of the three can be null no matter what the
		/// other two hold.
		/// </summary>
		private System.Nullable<int> _Product_UnitThird;
		
		private System.Nullable<int> _Product_UnitSecond;
		
		private System.Nullable<int> _Product_UnitFirst_ID;
		
		private System.Nullable<int> _Product_Type;
		
		private System.Nullable<decimal> _Product_StockPrice;
		
		/// <summary>
		/// The size ids follow the same rule as the unit ids: three independent int? columns, each
		/// null when its column is NULL.
		/// </summary>
		private System.Nullable<int> _Product_SizeThirdID;
		
		private System.Nullable<int> _Product_SizeSecondID;
		
		private System.Nullable<int> _Product_SizeFirstID;
		
		/// <summary>
		/// Product_Remained is a double, unlike the decimal count columns, so the same quantity
		/// seen in both can differ in its last binary digits; 0.1, for example, is not held
		/// exactly.
		/// </summary>
		private System.Nullable<double> _Product_Remained;
		
		private System.Nullable<bool> _Product_Recycle;
		
		/// <summary>
		/// Both ratios are doubles; multiplying one by a decimal count needs an explicit cast,
		/// because C# has no implicit conversion from double to decimal.
		/// </summary>
		private System.Nullable<double> _Product_RatioThirdToSecond;
		
		private System.Nullable<double> _Product_RatioSecondTofirst;
		
		private string _Product_KeepDescription;
		
		private System.Nullable<int> _Product_GroupID;
		
		private System.Nullable<int> _Product_EditID;
		
		private System.Nullable<int> _Product_DefaultUnitShow;
		
		/// <summary>
		/// SQL datetime maps to DateTime? with about 3 ms precision, so comparing it to a DateTime
		/// taken in .NET can show small differences.
		/// </summary>
		private System.Nullable<System.DateTime> _Product_DateSet;
		
		private System.Nullable<int> _Product_Company_ID;
		
		/// <summary>
		/// The parent code has the same long? type as Product_Code, so the two compare directly,
		/// and a null parent code compares unequal to any code value.
		/// </summary>
		private System.Nullable<long> _Product_ParentCode;
		
		private string _UnitDefault;
		
		/// <summary>
		/// The order points and degrees are independent nullable doubles; this type keeps no
		/// relation between a minimum and its matching maximum.
		/// </summary>
		private System.Nullable<double> _Product_MinOrderPoint;
		
		private System.Nullable<double> _Product_MaxOrderPoint;
		
		private System.Nullable<double> _Product_MinDegree;
		
		private System.Nullable<double> _Product_MaxDegree;
		
		private System.Nullable<int> _Product_GuaranteeDuration;
		
		/// <summary>
		/// Money holds four fractional digits, so a sale price of 99.99999 arrives as 100.0000.
		/// </summary>
		private System.Nullable<decimal> _Product_PrimeryFiSale;
		
		/// <summary>
		/// The three percentage columns arrive as double?; lifted arithmetic on a null one gives
		/// null, for example 100 * null is null, not 0.
		/// </summary>
		private System.Nullable<double> _Product_VisitorPercent;
		
		private System.Nullable<double> _Product_TaxPercent;
		
		private System.Nullable<double> _Product_DuesPercent;
		
		private string _Product_Description;
		
		/// <summary>
		/// The only field of a non-nullable type; it holds 0 until a row is loaded.
		/// </summary>
		private int _Product_ID;
		
		private System.Nullable<decimal> _Product_Profit;
		
		public sp_ProductSearchWithMojodiResult()
		{
		}
		
		/// <summary>
		/// Storage names the private field, so LINQ to SQL writes _Product_PackingUnitTwo directly
		/// and the setter below is never involved in loading.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PackingUnitTwo", DbType="NVarChar(MAX)")]
		public string Product_PackingUnitTwo
		{
			get
			{
				return this._Product_PackingUnitTwo;
			}
			set
			{
				// String != compares contents ordinally and is case-sensitive; "box" over "Box" is
				// written, and null over null is skipped.
				if ((this._Product_PackingUnitTwo != value))
				{
					this._Product_PackingUnitTwo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PackingUnitOne", DbType="NVarChar(MAX)")]
		public string Product_PackingUnitOne
		{
			get
			{
				return this._Product_PackingUnitOne;
			}
			set
			{
				if ((this._Product_PackingUnitOne != value))
				{
					this._Product_PackingUnitOne = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PackingThreeUnits", DbType="Bit")]
		public System.Nullable<bool> Product_PackingThreeUnits
		{
			get
			{
				return this._Product_PackingThreeUnits;
			}
			set
			{
				// Lifted bool comparison treats null and false as different, so setting false over
				// null stores false.
				if ((this._Product_PackingThreeUnits != value))
				{
					this._Product_PackingThreeUnits = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Packing", DbType="Bit")]
		public System.Nullable<bool> Product_Packing
		{
			get
			{
				return this._Product_Packing;
			}
			set
			{
				if ((this._Product_Packing != value))
				{
					this._Product_Packing = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MinimumValue", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Product_MinimumValue
		{
			get
			{
				return this._Product_MinimumValue;
			}
			set
			{
				if ((this._Product_MinimumValue != value))
				{
					this._Product_MinimumValue = value;
				}
			}
		}
		
		/// <summary>
		/// GroupHeaderName has no Product_ prefix, and the result column must still carry exactly
		/// this name for the field to be filled.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupHeaderName", DbType="NVarChar(MAX)")]
		public string GroupHeaderName
		{
			get
			{
				return this._GroupHeaderName;
			}
			set
			{
				if ((this._GroupHeaderName != value))
				{
					this._GroupHeaderName = value;
				}
			}
		}
		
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
		/// A NULL in this Bit column leaves the field null, which is not the same as false in a
		/// test such as == false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UseSerialAll", DbType="Bit")]
		public System.Nullable<bool> Product_UseSerialAll
		{
			get
			{
				return this._Product_UseSerialAll;
			}
			set
			{
				if ((this._Product_UseSerialAll != value))
				{
					this._Product_UseSerialAll = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_LastFeeBuy", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Product_LastFeeBuy
		{
			get
			{
				return this._Product_LastFeeBuy;
			}
			set
			{
				if ((this._Product_LastFeeBuy != value))
				{
					this._Product_LastFeeBuy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_AvgFeeBuy", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Product_AvgFeeBuy
		{
			get
			{
				return this._Product_AvgFeeBuy;
			}
			set
			{
				if ((this._Product_AvgFeeBuy != value))
				{
					this._Product_AvgFeeBuy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountproductAnbardari", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> CountproductAnbardari
		{
			get
			{
				return this._CountproductAnbardari;
			}
			set
			{
				if ((this._CountproductAnbardari != value))
				{
					this._CountproductAnbardari = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Countproduct", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Countproduct
		{
			get
			{
				return this._Countproduct;
			}
			set
			{
				if ((this._Countproduct != value))
				{
					this._Countproduct = value;
				}
			}
		}
		
		/// <summary>
		/// Lifted int comparison: setting 0 over null counts as different and is stored, so 0 and
		/// null stay distinguishable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductGroup_ID", DbType="Int")]
		public System.Nullable<int> ProductGroup_ID
		{
			get
			{
				return this._ProductGroup_ID;
			}
			set
			{
				if ((this._ProductGroup_ID != value))
				{
					this._ProductGroup_ID = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductGroup_Description", DbType="NVarChar(MAX)")]
		public string ProductGroup_Description
		{
			get
			{
				return this._ProductGroup_Description;
			}
			set
			{
				if ((this._ProductGroup_Description != value))
				{
					this._ProductGroup_Description = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_USID", DbType="Int")]
		public System.Nullable<int> Product_USID
		{
			get
			{
				return this._Product_USID;
			}
			set
			{
				if ((this._Product_USID != value))
				{
					this._Product_USID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Type", DbType="Int")]
		public System.Nullable<int> Product_Type
		{
			get
			{
				return this._Product_Type;
			}
			set
			{
				if ((this._Product_Type != value))
				{
					this._Product_Type = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) like the buy fees, so stock price and buy fees share a scale and subtract
		/// without rounding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_StockPrice", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Product_StockPrice
		{
			get
			{
				return this._Product_StockPrice;
			}
			set
			{
				if ((this._Product_StockPrice != value))
				{
					this._Product_StockPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_SizeThirdID", DbType="Int")]
		public System.Nullable<int> Product_SizeThirdID
		{
			get
			{
				return this._Product_SizeThirdID;
			}
			set
			{
				if ((this._Product_SizeThirdID != value))
				{
					this._Product_SizeThirdID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_SizeSecondID", DbType="Int")]
		public System.Nullable<int> Product_SizeSecondID
		{
			get
			{
				return this._Product_SizeSecondID;
			}
			set
			{
				if ((this._Product_SizeSecondID != value))
				{
					this._Product_SizeSecondID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_SizeFirstID", DbType="Int")]
		public System.Nullable<int> Product_SizeFirstID
		{
			get
			{
				return this._Product_SizeFirstID;
			}
			set
			{
				if ((this._Product_SizeFirstID != value))
				{
					this._Product_SizeFirstID = value;
				}
			}
		}
		
		/// <summary>
		/// Float maps to double?, so values read from the column keep binary rounding, and equality
		/// tests against decimal counts need a cast and a tolerance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Remained", DbType="Float")]
		public System.Nullable<double> Product_Remained
		{
			get
			{
				return this._Product_Remained;
			}
			set
			{
				// For doubles, NaN != NaN is true, so assigning NaN always writes the field; the
				// field still ends up equal to the value passed in.
				if ((this._Product_Remained != value))
				{
					this._Product_Remained = value;
				}
			}
		}
		
		/// <summary>
		/// Like every Bit column here, Product_Recycle has three states: true, false and null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Recycle", DbType="Bit")]
		public System.Nullable<bool> Product_Recycle
		{
			get
			{
				return this._Product_Recycle;
			}
			set
			{
				if ((this._Product_Recycle != value))
				{
					this._Product_Recycle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_RatioThirdToSecond", DbType="Float")]
		public System.Nullable<double> Product_RatioThirdToSecond
		{
			get
			{
				return this._Product_RatioThirdToSecond;
			}
			set
			{
				if ((this._Product_RatioThirdToSecond != value))
				{
					this._Product_RatioThirdToSecond = value;
				}
			}
		}
		
		/// <summary>
		/// The property name, including its lowercase "first", is the column name LINQ to SQL looks
		/// for, so the two must match exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_RatioSecondTofirst", DbType="Float")]
		public System.Nullable<double> Product_RatioSecondTofirst
		{
			get
			{
				return this._Product_RatioSecondTofirst;
			}
			set
			{
				if ((this._Product_RatioSecondTofirst != value))
				{
					this._Product_RatioSecondTofirst = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_EditID", DbType="Int")]
		public System.Nullable<int> Product_EditID
		{
			get
			{
				return this._Product_EditID;
			}
			set
			{
				if ((this._Product_EditID != value))
				{
					this._Product_EditID = value;
				}
			}
		}
		
		/// <summary>
		/// A plain int? with no mapping to the unit ids in this type; any link between it and a
		/// unit id lives outside these properties.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_DefaultUnitShow", DbType="Int")]
		public System.Nullable<int> Product_DefaultUnitShow
		{
			get
			{
				return this._Product_DefaultUnitShow;
			}
			set
			{
				if ((this._Product_DefaultUnitShow != value))
				{
					this._Product_DefaultUnitShow = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Product_DateSet
		{
			get
			{
				return this._Product_DateSet;
			}
			set
			{
				if ((this._Product_DateSet != value))
				{
					this._Product_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Company_ID", DbType="Int")]
		public System.Nullable<int> Product_Company_ID
		{
			get
			{
				return this._Product_Company_ID;
			}
			set
			{
				if ((this._Product_Company_ID != value))
				{
					this._Product_Company_ID = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// UnitDefault is a string column and is filled separately from the numeric unit ids above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitDefault", DbType="NVarChar(MAX)")]
		public string UnitDefault
		{
			get
			{
				return this._UnitDefault;
			}
			set
			{
				if ((this._UnitDefault != value))
				{
					this._UnitDefault = value;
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
		
		/// <summary>
		/// Int maps to int?, so a NULL duration stays null instead of becoming 0.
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
		
		/// <summary>
		/// Money range is about ±922,337,203,685,477.5808, far beyond the Decimal(18,2) limit of
		/// the other price columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PrimeryFiSale", DbType="Money")]
		public System.Nullable<decimal> Product_PrimeryFiSale
		{
			get
			{
				return this._Product_PrimeryFiSale;
			}
			set
			{
				if ((this._Product_PrimeryFiSale != value))
				{
					this._Product_PrimeryFiSale = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_VisitorPercent", DbType="Float")]
		public System.Nullable<double> Product_VisitorPercent
		{
			get
			{
				return this._Product_VisitorPercent;
			}
			set
			{
				if ((this._Product_VisitorPercent != value))
				{
					this._Product_VisitorPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_TaxPercent", DbType="Float")]
		public System.Nullable<double> Product_TaxPercent
		{
			get
			{
				return this._Product_TaxPercent;
			}
			set
			{
				if ((this._Product_TaxPercent != value))
				{
					this._Product_TaxPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_DuesPercent", DbType="Float")]
		public System.Nullable<double> Product_DuesPercent
		{
			get
			{
				return this._Product_DuesPercent;
			}
			set
			{
				if ((this._Product_DuesPercent != value))
				{
					this._Product_DuesPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Description", DbType="NVarChar(MAX)")]
		public string Product_Description
		{
			get
			{
				return this._Product_Description;
			}
			set
			{
				if ((this._Product_Description != value))
				{
					this._Product_Description = value;
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL maps to a plain int: a NULL Product_ID in the result makes LINQ to SQL
		/// throw InvalidOperationException while loading the row.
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
				// Plain int comparison with no null involved; assigning 0 over the default 0 is
				// skipped.
				if ((this._Product_ID != value))
				{
					this._Product_ID = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2), the same scale as the price columns, so a profit of 12.345 stored in that
		/// column reads back as 12.35.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Profit", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Product_Profit
		{
			get
			{
				return this._Product_Profit;
			}
			set
			{
				if ((this._Product_Profit != value))
				{
					this._Product_Profit = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
