/*
 * Defines plain row classes that LINQ to SQL fills from stored procedure result sets, each class
 * describing the columns of one result set. Every property's ColumnAttribute names a private field
 * as Storage, so the mapper writes that field directly while materializing a row, and application
 * code reads the values through the getters. The DbType on each column fixes the CLR type: Money
 * becomes decimal, Float double, BigInt long, Int int, Bit bool, NVarChar(MAX) string, and only
 * columns marked NOT NULL use non-nullable value types. The classes share no state, raise no
 * change events, and need no call order beyond construction followed by property access.
 */
namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public partial class sp_StoreInOutProductResult
	{
		
		/// <summary>
		/// Backing store for RowNum; nullable because its BigInt column has no NOT NULL, so a row
		/// may carry no value and callers must handle null before using it as a number.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		/// <summary>
		/// A plain int because its column is declared Int NOT NULL; an instance built in code with
		/// the parameterless constructor holds 0 here until something assigns it.
		/// </summary>
		private int _Factor_ID;
		
		private System.Nullable<int> _Factor_ReferID;
		
		private string _Factor_Description;
		
		private System.Nullable<System.DateTime> _Factor_DateSet;
		
		private string _NameFamily;
		
		private System.Nullable<decimal> _countF;
		
		private System.Nullable<bool> _Factor_Recycle;
		
		/// <summary>
		/// The mapper needs a parameterless constructor to create each row before filling fields,
		/// so this stays empty; fresh instances start with nullables and strings null and Factor_ID
		/// at 0.
		/// </summary>
		public sp_StoreInOutProductResult()
		{
		}

		/// <summary>
		/// Storage makes the mapper fill _RowNum itself, so loading a row never runs this setter;
		/// only code that assigns the property goes through it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt")]
		public System.Nullable<long> RowNum
		{
			get
			{
				return this._RowNum;
			}
			set
			{
				// The lifted != treats two nulls as equal and null against a value as different,
				// so writing null over null or repeating the current value leaves the field alone;
				// with no notification raised either way, the check only skips a redundant write.
				if ((this._RowNum != value))
				{
					this._RowNum = value;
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
		
		/// <summary>
		/// Money columns map to decimal, which keeps the column's four fixed decimal places
		/// exactly, unlike double.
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
		
		/// <summary>
		/// Matches the NOT NULL column, so unlike the other Factor_ members this one never reads as
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ID", DbType="Int NOT NULL")]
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
		
		/// <summary>
		/// NVarChar(MAX) maps to string; the setter's != on strings compares contents, so an equal
		/// string held in a different instance does not replace the stored reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_Description", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_DateSet", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_countF", DbType="Money")]
		public System.Nullable<decimal> countF
		{
			get
			{
				return this._countF;
			}
			set
			{
				if ((this._countF != value))
				{
					this._countF = value;
				}
			}
		}
		
		/// <summary>
		/// Bit maps to a three-state bool?: true, false or null. Comparing it with == true yields
		/// false for null, so null and false fall into the same branch unless HasValue is checked
		/// first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_Recycle", DbType="Bit")]
		public System.Nullable<bool> Factor_Recycle
		{
			get
			{
				return this._Factor_Recycle;
			}
			set
			{
				if ((this._Factor_Recycle != value))
				{
					this._Factor_Recycle = value;
				}
			}
		}
	}
	
	public partial class usp_GetPackingListMojodi_by_ProductResult
	{
		
		/// <summary>
		/// Nullable because the Int column may be null, whereas metrazh and storeid below are
		/// declared NOT NULL.
		/// </summary>
		private System.Nullable<int> _tedad;
		
		/// <summary>
		/// A non-nullable double from a Float NOT NULL column, so it defaults to 0.0 on an instance
		/// created in code.
		/// </summary>
		private double _metrazh;
		
		private int _storeid;
		
		/// <summary>
		/// Parameterless constructor used by the mapper when it creates each row.
		/// </summary>
		public usp_GetPackingListMojodi_by_ProductResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tedad", DbType="Int")]
		public System.Nullable<int> tedad
		{
			get
			{
				return this._tedad;
			}
			set
			{
				if ((this._tedad != value))
				{
					this._tedad = value;
				}
			}
		}
		
		/// <summary>
		/// Float columns map to double, so metrazh may show binary rounding, such as 0.1 + 0.2 not
		/// equalling 0.3 exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_metrazh", DbType="Float NOT NULL")]
		public double metrazh
		{
			get
			{
				return this._metrazh;
			}
			set
			{
				// Double != treats NaN as unequal to itself, so assigning NaN always reaches the
				// assignment; the field ends up the same either way.
				if ((this._metrazh != value))
				{
					this._metrazh = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_storeid", DbType="Int NOT NULL")]
		public int storeid
		{
			get
			{
				return this._storeid;
			}
			set
			{
				if ((this._storeid != value))
				{
					this._storeid = value;
				}
			}
		}
	}
	
	public partial class sp_StoreInOutProductHavaleRowCountResult
	{
		
		/// <summary>
		/// The only column of this result set, so each row carries a single nullable count.
		/// </summary>
		private System.Nullable<int> _AllRowCount;
		
		public sp_StoreInOutProductHavaleRowCountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllRowCount", DbType="Int")]
		public System.Nullable<int> AllRowCount
		{
			get
			{
				return this._AllRowCount;
			}
			set
			{
				if ((this._AllRowCount != value))
				{
					this._AllRowCount = value;
				}
			}
		}
	}
	
	public partial class sp_StoreInOutProductRowCountResult
	{
		
		/// <summary>
		/// Same single column as sp_StoreInOutProductHavaleRowCountResult, but the two are distinct
		/// types, so a value of one cannot be passed where the other is expected without copying
		/// AllRowCount across.
		/// </summary>
		private System.Nullable<int> _AllRowCount;
		
		public sp_StoreInOutProductRowCountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllRowCount", DbType="Int")]
		public System.Nullable<int> AllRowCount
		{
			get
			{
				return this._AllRowCount;
			}
			set
			{
				if ((this._AllRowCount != value))
				{
					this._AllRowCount = value;
				}
			}
		}
	}
	
	public partial class sp_StoreRemainProductAmountResult
	{
		
		/// <summary>
		/// Non-nullable because its column is Int NOT NULL; the amount and name columns after it
		/// may be null.
		/// </summary>
		private int _StoreID;
		
		private System.Nullable<decimal> _TotalAmount;
		
		/// <summary>
		/// Mapped from a Money column, so despite its name it is a decimal and may carry fractional
		/// digits, unlike the int row counts elsewhere in this file.
		/// </summary>
		private System.Nullable<decimal> _TotalCount;
		
		/// <summary>
		/// NVarChar(MAX) column held as a string; null when the row has no value.
		/// </summary>
		private string _storage_name;
		
		public sp_StoreRemainProductAmountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreID", DbType="Int NOT NULL")]
		public int StoreID
		{
			get
			{
				return this._StoreID;
			}
			set
			{
				if ((this._StoreID != value))
				{
					this._StoreID = value;
				}
			}
		}
		
		/// <summary>
		/// Same name as TotalAmount in the AVG result classes below, but Money here gives decimal,
		/// while their Float column gives double.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalCount", DbType="Money")]
		public System.Nullable<decimal> TotalCount
		{
			get
			{
				return this._TotalCount;
			}
			set
			{
				if ((this._TotalCount != value))
				{
					this._TotalCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_storage_name", DbType="NVarChar(MAX)")]
		public string storage_name
		{
			get
			{
				return this._storage_name;
			}
			set
			{
				if ((this._storage_name != value))
				{
					this._storage_name = value;
				}
			}
		}
	}
	
	public partial class sp_TarazDocumntSummeryResult
	{
		
		/// <summary>
		/// BigInt column held as long?; callers using it as a key must handle the null case.
		/// </summary>
		private System.Nullable<long> _Coding_Coding;
		
		private string _Coding_Title;
		
		/// <summary>
		/// The Own and Child amounts are separate nullable columns. Adding them with + yields null
		/// if either side is null, for example 100 + null gives null, so GetValueOrDefault is
		/// needed to get 100.
		/// </summary>
		private System.Nullable<decimal> _OwnCreditorAmount;
		
		private System.Nullable<decimal> _OwnDebtorAmount;
		
		/// <summary>
		/// Int count column, nullable like the amounts, so a missing count reads as null rather
		/// than 0.
		/// </summary>
		private System.Nullable<int> _OwnDocCount;
		
		/// <summary>
		/// Filled independently of the Own amounts; nothing in this class relates the two groups or
		/// checks that they agree.
		/// </summary>
		private System.Nullable<decimal> _ChildCreditorAmount;
		
		private System.Nullable<decimal> _ChildDebtorAmount;
		
		/// <summary>
		/// Paired with OwnDocCount above; summing the two follows the same null rule as the
		/// amounts.
		/// </summary>
		private System.Nullable<int> _ChildDocCount;
		
		public sp_TarazDocumntSummeryResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Coding", DbType="BigInt")]
		public System.Nullable<long> Coding_Coding
		{
			get
			{
				return this._Coding_Coding;
			}
			set
			{
				if ((this._Coding_Coding != value))
				{
					this._Coding_Coding = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Title", DbType="NVarChar(MAX)")]
		public string Coding_Title
		{
			get
			{
				return this._Coding_Title;
			}
			set
			{
				if ((this._Coding_Title != value))
				{
					this._Coding_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnCreditorAmount", DbType="Money")]
		public System.Nullable<decimal> OwnCreditorAmount
		{
			get
			{
				return this._OwnCreditorAmount;
			}
			set
			{
				if ((this._OwnCreditorAmount != value))
				{
					this._OwnCreditorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnDebtorAmount", DbType="Money")]
		public System.Nullable<decimal> OwnDebtorAmount
		{
			get
			{
				return this._OwnDebtorAmount;
			}
			set
			{
				if ((this._OwnDebtorAmount != value))
				{
					this._OwnDebtorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnDocCount", DbType="Int")]
		public System.Nullable<int> OwnDocCount
		{
			get
			{
				return this._OwnDocCount;
			}
			set
			{
				if ((this._OwnDocCount != value))
				{
					this._OwnDocCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChildCreditorAmount", DbType="Money")]
		public System.Nullable<decimal> ChildCreditorAmount
		{
			get
			{
				return this._ChildCreditorAmount;
			}
			set
			{
				if ((this._ChildCreditorAmount != value))
				{
					this._ChildCreditorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChildDebtorAmount", DbType="Money")]
		public System.Nullable<decimal> ChildDebtorAmount
		{
			get
			{
				return this._ChildDebtorAmount;
			}
			set
			{
				if ((this._ChildDebtorAmount != value))
				{
					this._ChildDebtorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChildDocCount", DbType="Int")]
		public System.Nullable<int> ChildDocCount
		{
			get
			{
				return this._ChildDocCount;
			}
			set
			{
				if ((this._ChildDocCount != value))
				{
					this._ChildDocCount = value;
				}
			}
		}
	}
	
	public partial class sp_TotalProductRemainAmountAVGResult
	{
		
		/// <summary>
		/// Float column, so this TotalAmount is a double? and cannot be mixed with decimal amounts
		/// without an explicit cast.
		/// </summary>
		private System.Nullable<double> _TotalAmount;
		
		public sp_TotalProductRemainAmountAVGResult()
		{
		}
		
		/// <summary>
		/// Storage maps the column straight into _TotalAmount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Float")]
		public System.Nullable<double> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
				}
			}
		}
	}
	
	public partial class sp_TotalProductRemainAmountAVG_withDocumentTypeResult
	{
		
		/// <summary>
		/// Same shape as sp_TotalProductRemainAmountAVGResult, but a separate type with its own
		/// Float column mapping.
		/// </summary>
		private System.Nullable<double> _TotalAmount;
		
		public sp_TotalProductRemainAmountAVG_withDocumentTypeResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Float")]
		public System.Nullable<double> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
				}
			}
		}
	}
	
	public partial class sp_TotalSaleBuyResult
	{
		
		/// <summary>
		/// Nullable row number from a BigInt column; the mapper assigns whatever value the result
		/// set carries.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// BigInt column held as long?, so codes beyond the int range fit.
		/// </summary>
		private System.Nullable<long> _Customer_CustomerCode;
		
		private string _Customer_Name;
		
		private string _Customer_family;
		
		/// <summary>
		/// Each sales total is its own nullable Money column; this class computes none of them.
		/// </summary>
		private System.Nullable<decimal> _totalSale_Product;
		
		private System.Nullable<decimal> _totalSale_discount;
		
		private System.Nullable<decimal> _totalSale_khadamat;
		
		private System.Nullable<decimal> _totalReturnSale;
		
		/// <summary>
		/// NetSale arrives as its own column and nothing here derives it from the totals above, so
		/// code should not assume it equals any sum of them.
		/// </summary>
		private System.Nullable<decimal> _NetSale;
		
		/// <summary>
		/// Parameterless constructor used by the mapper to create each row.
		/// </summary>
		public sp_TotalSaleBuyResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Name", DbType="NVarChar(MAX)")]
		public string Customer_Name
		{
			get
			{
				return this._Customer_Name;
			}
			set
			{
				if ((this._Customer_Name != value))
				{
					this._Customer_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_family", DbType="NVarChar(MAX)")]
		public string Customer_family
		{
			get
			{
				return this._Customer_family;
			}
			set
			{
				if ((this._Customer_family != value))
				{
					this._Customer_family = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalSale_Product", DbType="Money")]
		public System.Nullable<decimal> totalSale_Product
		{
			get
			{
				return this._totalSale_Product;
			}
			set
			{
				if ((this._totalSale_Product != value))
				{
					this._totalSale_Product = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalSale_discount", DbType="Money")]
		public System.Nullable<decimal> totalSale_discount
		{
			get
			{
				return this._totalSale_discount;
			}
			set
			{
				if ((this._totalSale_discount != value))
				{
					this._totalSale_discount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalSale_khadamat", DbType="Money")]
		public System.Nullable<decimal> totalSale_khadamat
		{
			get
			{
				return this._totalSale_khadamat;
			}
			set
			{
				if ((this._totalSale_khadamat != value))
				{
					this._totalSale_khadamat = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalReturnSale", DbType="Money")]
		public System.Nullable<decimal> totalReturnSale
		{
			get
			{
				return this._totalReturnSale;
			}
			set
			{
				if ((this._totalReturnSale != value))
				{
					this._totalReturnSale = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NetSale", DbType="Money")]
		public System.Nullable<decimal> NetSale
		{
			get
			{
				return this._NetSale;
			}
			set
			{
				if ((this._NetSale != value))
				{
					this._NetSale = value;
				}
			}
		}
	}
	
	public partial class sp_UpdateProductLastFeeResult
	{
		
		/// <summary>
		/// Nullable int because the column is not declared NOT NULL.
		/// </summary>
		private System.Nullable<int> _ProductID;
		
		public sp_UpdateProductLastFeeResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductID", DbType="Int")]
		public System.Nullable<int> ProductID
		{
			get
			{
				return this._ProductID;
			}
			set
			{
				if ((this._ProductID != value))
				{
					this._ProductID = value;
				}
			}
		}
	}
	
	public partial class sp_UpdateProductLastFeeAllProductResult
	{
		
		/// <summary>
		/// Same single column as sp_UpdateProductLastFeeResult, but a distinct type, so rows of one
		/// are not assignable to the other.
		/// </summary>
		private System.Nullable<int> _ProductID;
		
		public sp_UpdateProductLastFeeAllProductResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductID", DbType="Int")]
		public System.Nullable<int> ProductID
		{
			get
			{
				return this._ProductID;
			}
			set
			{
				if ((this._ProductID != value))
				{
					this._ProductID = value;
				}
			}
		}
	}
	
	public partial class sp_VisitorPercentCustomerByCustomerResult
	{
		
		/// <summary>
		/// Nullable even though it names an ID, because the column is declared as plain Int.
		/// </summary>
		private System.Nullable<int> _Factor_CustomerID;
		
		private System.Nullable<decimal> _FactorTotalAmount;
		
		private System.Nullable<decimal> _VisitorTotalAmount;
		
		/// <summary>
		/// Int column held as int?; a missing count reads as null, not 0.
		/// </summary>
		private System.Nullable<int> _countCustomerFactor;
		
		/// <summary>
		/// Single NVarChar(MAX) column holding whatever text the result set supplies.
		/// </summary>
		private string _CustomerNameFamily;
		
		public sp_VisitorPercentCustomerByCustomerResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorTotalAmount", DbType="Money")]
		public System.Nullable<decimal> FactorTotalAmount
		{
			get
			{
				return this._FactorTotalAmount;
			}
			set
			{
				if ((this._FactorTotalAmount != value))
				{
					this._FactorTotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VisitorTotalAmount", DbType="Money")]
		public System.Nullable<decimal> VisitorTotalAmount
		{
			get
			{
				return this._VisitorTotalAmount;
			}
			set
			{
				if ((this._VisitorTotalAmount != value))
				{
					this._VisitorTotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_countCustomerFactor", DbType="Int")]
		public System.Nullable<int> countCustomerFactor
		{
			get
			{
				return this._countCustomerFactor;
			}
			set
			{
				if ((this._countCustomerFactor != value))
				{
					this._countCustomerFactor = value;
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
	}
	
	public partial class sp_VisitorPercentFactorByFactorResult
	{
		
		private System.Nullable<long> _RowNum;
		
		private string _CustomerNameFamily;
		
		private string _visitorNameFamily;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		/// <summary>
		/// The only non-nullable member of this class, matching its Int NOT NULL column.
		/// </summary>
		private int _Factor_ID;
		
		private System.Nullable<System.DateTime> _Factor_DateSet;
		
		private System.Nullable<decimal> _Factor_TotalAmount;
		
		/// <summary>
		/// Float column held as double?, while the amounts around it are decimal?; multiplying one
		/// by the other needs an explicit cast, for example (decimal)0.05 times 200m gives 10.00m.
		/// </summary>
		private System.Nullable<double> _Factor_VisitorPercent;
		
		/// <summary>
		/// Money column held as decimal?, filled straight from the result set with no calculation
		/// in this class.
		/// </summary>
		private System.Nullable<decimal> _Factor_VisitorAmount;
		
		/// <summary>
		/// Separate Money column from Factor_VisitorAmount; nothing here keeps the two in
		/// agreement.
		/// </summary>
		private System.Nullable<decimal> _factorDetail_visitorAmount;
		
		/// <summary>
		/// NVarChar(MAX) column held as a string that may be null.
		/// </summary>
		private string _Refer_Name;
		
		public sp_VisitorPercentFactorByFactorResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_visitorNameFamily", DbType="NVarChar(MAX)")]
		public string visitorNameFamily
		{
			get
			{
				return this._visitorNameFamily;
			}
			set
			{
				if ((this._visitorNameFamily != value))
				{
					this._visitorNameFamily = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ID", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_DateSet", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_VisitorPercent", DbType="Float")]
		public System.Nullable<double> Factor_VisitorPercent
		{
			get
			{
				return this._Factor_VisitorPercent;
			}
			set
			{
				if ((this._Factor_VisitorPercent != value))
				{
					this._Factor_VisitorPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_VisitorAmount", DbType="Money")]
		public System.Nullable<decimal> Factor_VisitorAmount
		{
			get
			{
				return this._Factor_VisitorAmount;
			}
			set
			{
				if ((this._Factor_VisitorAmount != value))
				{
					this._Factor_VisitorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_factorDetail_visitorAmount", DbType="Money")]
		public System.Nullable<decimal> factorDetail_visitorAmount
		{
			get
			{
				return this._factorDetail_visitorAmount;
			}
			set
			{
				if ((this._factorDetail_visitorAmount != value))
				{
					this._factorDetail_visitorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Refer_Name", DbType="NVarChar(MAX)")]
		public string Refer_Name
		{
			get
			{
				return this._Refer_Name;
			}
			set
			{
				if ((this._Refer_Name != value))
				{
					this._Refer_Name = value;
				}
			}
		}
	}
	
	public partial class sp_VisitorPercentFactorByFactorRowCountResult
	{
		
		/// <summary>
		/// Nullable count from an Int column; use GetValueOrDefault or check HasValue before paging
		/// arithmetic on it.
		/// </summary>
		private System.Nullable<int> _TotalRowCount;
		
		/// <summary>
		/// Money totals map to decimal?; each may be null independently of TotalRowCount.
		/// </summary>
		private System.Nullable<decimal> _TotalSellAmount;
		
		private System.Nullable<decimal> _TotalVisitorAmount;
		
		public sp_VisitorPercentFactorByFactorRowCountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalRowCount", DbType="Int")]
		public System.Nullable<int> TotalRowCount
		{
			get
			{
				return this._TotalRowCount;
			}
			set
			{
				if ((this._TotalRowCount != value))
				{
					this._TotalRowCount = value;
				}
			}
		}
		
		/// <summary>
		/// Storage points at _TotalSellAmount, so loading rows fills the field without running this
		/// setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalSellAmount", DbType="Money")]
		public System.Nullable<decimal> TotalSellAmount
		{
			get
			{
				return this._TotalSellAmount;
			}
			set
			{
				if ((this._TotalSellAmount != value))
				{
					this._TotalSellAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalVisitorAmount", DbType="Money")]
		public System.Nullable<decimal> TotalVisitorAmount
		{
			get
			{
				return this._TotalVisitorAmount;
			}
			set
			{
				// The same equality guard as every other setter: repeating the stored value does
				// nothing, and no change notification exists in this class.
				if ((this._TotalVisitorAmount != value))
				{
					this._TotalVisitorAmount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
