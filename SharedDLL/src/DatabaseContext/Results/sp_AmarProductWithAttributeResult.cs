/*
 * Holds one product row much like sp_AmarProduct2Result, with one added Unicode column,
 * AllAttributeTitle. It has no LastSeleDate, SumProduct_Count2, MojodiKol_toDate or
 * avgFee_until_ToDate column. Product_ID is the only NOT NULL column. LINQ to SQL creates the row
 * with the empty constructor and matches columns to properties by name, whatever their declaration
 * order. It writes each value into the private Storage field rather than through the setter.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_AmarProductWithAttributeResult
	{
		
		/// <summary>
		/// The fields are declared in a different order from the properties. Each is tied to its
		/// property only through the Storage name, so the order has no effect.
		/// </summary>
		private string _AllAttributeTitle;
		
		private System.Nullable<decimal> _Product_PrimeryFiSale;
		
		private string _Product_LatinName;
		
		private System.Nullable<double> _Product_MaxOrderPoint;
		
		private System.Nullable<double> _Product_MinOrderPoint;
		
		private System.Nullable<decimal> _SumProduct_Count;
		
		private System.Nullable<int> _Product_AvgFeeBuy;
		
		private string _GroupHeaderName;
		
		private System.Nullable<long> _Product_ParentCode;
		
		private string _Product_UnitFirstNme;
		
		private string _Product_UnitSecondName;
		
		private string _Product_UnitThirdName;
		
		private System.Nullable<int> _Product_LastFeeBuy;
		
		private string _Product_PrimerySerial;
		
		private string _Product_Name;
		
		private int _Product_ID;
		
		private System.Nullable<long> _Product_Code;
		
		private System.Nullable<int> _Product_Visit;
		
		private string _Product_ShortName;
		
		private System.Nullable<System.DateTime> _LastBuyDate;
		
		private System.Nullable<int> _Product_GroupID;
		
		private string _ProductGroup_Group;
		
		private System.Nullable<double> _Product_RatioThirdToSecond;
		
		private System.Nullable<double> _Product_RatioSecondTofirst;
		
		public sp_AmarProductWithAttributeResult()
		{
		}
		
		/// <summary>
		/// AllAttributeTitle is NVarChar(MAX), so it takes Unicode text of any length, and it is
		/// null when the row has no value.
		/// </summary>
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
		
		/// <summary>
		/// Money maps to decimal?, and a NULL price stays null rather than becoming 0. Code that
		/// sums prices has to handle HasValue false.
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
		
		/// <summary>
		/// Float maps to double?, so an order point is held as the nearest binary double to the
		/// stored value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MaxOrderPoint", DbType="Float")]
		public System.Nullable<double> Product_MaxOrderPoint
		{
			get
			{
				return this._Product_MaxOrderPoint;
			}
			// For double?, the != test treats null over 5.0 as a change and 5.0 over 5.0 as none.
			// NaN over NaN also counts as a change, since NaN never equals itself.
			set
			{
				if ((this._Product_MaxOrderPoint != value))
				{
					this._Product_MaxOrderPoint = value;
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
		
		/// <summary>
		/// Decimal(18,2) allows at most 16 integer digits and two fractional ones, all within
		/// System.Decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumProduct_Count", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> SumProduct_Count
		{
			get
			{
				return this._SumProduct_Count;
			}
			set
			{
				if ((this._SumProduct_Count != value))
				{
					this._SumProduct_Count = value;
				}
			}
		}
		
		/// <summary>
		/// Int maps to int?, so a fee above 2,147,483,647 cannot be held here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_AvgFeeBuy", DbType="Int")]
		public System.Nullable<int> Product_AvgFeeBuy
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_LastFeeBuy", DbType="Int")]
		public System.Nullable<int> Product_LastFeeBuy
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
		/// Int NOT NULL makes this the one plain int of the row. It reads 0 on an instance built in
		/// code until set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ID", DbType="Int NOT NULL")]
		public int Product_ID
		{
			get
			{
				return this._Product_ID;
			}
			// For a plain int the comparison is an ordinary value check: 7 over 7 is skipped, and
			// 7 over 0 is stored.
			set
			{
				if ((this._Product_ID != value))
				{
					this._Product_ID = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long?, which holds codes up to about 9.2e18 and is null when the code is
		/// absent.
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
		/// A NULL date reads as HasValue false, not as DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastBuyDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastBuyDate
		{
			get
			{
				return this._LastBuyDate;
			}
			set
			{
				if ((this._LastBuyDate != value))
				{
					this._LastBuyDate = value;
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
		/// Float maps to double?: a ratio of 0.5 is exact in binary, while a ratio of 0.1 is held
		/// only approximately.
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
	}
}
#pragma warning restore 1591
