/*
 * Holds one line of a query result as a mapped object. Each public property carries a LINQ to SQL
 * ColumnAttribute: Storage names the private field the mapper fills directly, and DbType gives the
 * SQL column type. The columns cover product and store identifiers, counts and dimensions, and
 * pairs of percent and amount values for discount, a second discount, tax, dues and visitor. Apart
 * from the plain-int GrossAmount, every value-type column is nullable, and each setter stores a
 * value only when it differs from the current one.
 */
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
using System;

namespace SharedDLL
{
	/// <summary>
	/// Percent columns are double (Float) and amount columns are decimal (Money), so any
	/// calculation mixing them needs an explicit conversion. For example, 10 percent of a
	/// FactorDetail_TotalAmount of 250000 is 250000m * (decimal)10.0 / 100, which gives 25000. The
	/// class itself computes nothing and only carries the values as stored.
	/// </summary>
	public class usp_PreviewFactorResult
	{
		
		/// <summary>
		/// A long? filled from a BigInt column; it is null when the row has no value for it.
		/// </summary>
		private System.Nullable<long> _row;
		
		private System.Nullable<long> _FactorDetail_ProductCode;
		
		private string _FactorDetail_ProductName;
		
		/// <summary>
		/// DisplayCount and FactorDetail_DisplayCount are separate fields mapped from separate
		/// columns. Both are decimal from Money, so a fractional count such as 2.5 is kept exactly
		/// rather than rounded as a double might be.
		/// </summary>
		private System.Nullable<decimal> _DisplayCount;
		
		/// <summary>
		/// ProductUnit is text, while FactorDetail_ProductUnit is an int? column. The two are
		/// mapped independently, and nothing here ties one to the other.
		/// </summary>
		private string _ProductUnit;
		
		private string _FactorDetail_StoreName;
		
		private System.Nullable<int> _FactorDetail_ProductID;
		
		private System.Nullable<int> _FactorDetail_StoreID;
		
		private System.Nullable<decimal> _FactorDetail_Count;
		
		private System.Nullable<decimal> _FactorDetail_TotalCurrencyAmount;
		
		private System.Nullable<decimal> _FactorDetail_FeeAmount;
		
		private System.Nullable<double> _Factor_VisitorPercent;
		
		private System.Nullable<decimal> _Factor_VisitorAmount;
		
		private System.Nullable<int> _Factor_FinalStoreID;
		
		private System.Nullable<int> _FactorDetail_VisitorID;
		
		private System.Nullable<int> _FactorDetail_CurrencyID;
		
		private System.Nullable<decimal> _FactorDetail_CurrencyPrice;
		
		private System.Nullable<int> _FactorDetail_HavaleDetailID;
		
		private System.Nullable<int> _FactorDetail_EditID;
		
		private System.Nullable<int> _FactorDetail_ProductUnit;
		
		private System.Nullable<decimal> _FactorDetail_DisplayCount;
		
		/// <summary>
		/// Both store strings are declared NVarChar(50), unlike the NVarChar(MAX) text columns. The
		/// DbType only records the column type, and the C# string itself has no length limit.
		/// </summary>
		private string _FactorDetail_RowStore;
		
		private string _FactorDetail_HavaleStore;
		
		/// <summary>
		/// Height, width and length are decimal Money columns like the counts. The field keeps the
		/// spelling Heigth, and the Storage string refers to it by that exact name, so both must
		/// change together.
		/// </summary>
		private System.Nullable<decimal> _FactorDetail_Heigth;
		
		private System.Nullable<decimal> _FactorDetail_Width;
		
		private System.Nullable<decimal> _FactorDetail_Length;
		
		private System.Nullable<decimal> _FactorDetail_DetailCount;
		
		private System.Nullable<decimal> _FactorDetail_Fee;
		
		private System.Nullable<decimal> _FactorDetail_TotalAmount;
		
		/// <summary>
		/// Each Percent field is double? and each matching Amount field is decimal?, and each is
		/// its own column. Setting one leaves the other as it was; the pairs for the second
		/// discount, tax and dues follow the same layout.
		/// </summary>
		private System.Nullable<double> _FactorDetail_DiscountPercent;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount;
		
		private System.Nullable<double> _FactorDetail_DiscountPercent2;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount2;
		
		private System.Nullable<double> _FactorDetail_TaxPercent;
		
		private System.Nullable<decimal> _FactorDetail_TaxAmount;

		private System.Nullable<double> _FactorDetail_DuesPercent;

		private System.Nullable<decimal> _FactorDetail_DuesAmount;
		
		/// <summary>
		/// A plain int because its column is declared Int NOT NULL. It cannot hold null, holds
		/// whole numbers only unlike the decimal amounts around it, and starts at 0 on a new
		/// instance.
		/// </summary>
		private int _GrossAmount;
		
		/// <summary>
		/// The Date column type has no time of day, so values read from it carry a midnight time
		/// component.
		/// </summary>
		private System.Nullable<System.DateTime> _ExpireDate;
		
		private System.Nullable<double> _FactorDetail_ClearingDuration;
		
		private string _FactorDetail_Description;
		
		private System.Nullable<int> _FactorDetail_ReferFactoDetailID;
		
		private string _AttributesTitle;

		/// <summary>
		/// Parameterless and empty so the LINQ to SQL mapper can create the instance before filling
		/// its columns. Every field starts null, except _GrossAmount, which starts at 0.
		/// </summary>
		public usp_PreviewFactorResult()
		{
		}
		
		/// <summary>
		/// Storage names the backing field, so the mapper writes _row directly without calling this
		/// setter. Renaming the field without updating the Storage string breaks the mapping of
		/// this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_row", DbType="BigInt")]
		public System.Nullable<long> row
		{
			get
			{
				return this._row;
			}
			// For Nullable<long>, != is false when both sides are null or both hold the same
			// number. Setting null on a row that already holds null therefore changes nothing.
			set
			{
				if ((this._row != value))
				{
					this._row = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ProductCode", DbType="BigInt")]
		public System.Nullable<long> FactorDetail_ProductCode
		{
			get
			{
				return this._FactorDetail_ProductCode;
			}
			set
			{
				if ((this._FactorDetail_ProductCode != value))
				{
					this._FactorDetail_ProductCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ProductName", DbType="NVarChar(MAX)")]
		public string FactorDetail_ProductName
		{
			get
			{
				return this._FactorDetail_ProductName;
			}
			set
			{
				if ((this._FactorDetail_ProductName != value))
				{
					this._FactorDetail_ProductName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayCount", DbType="Money")]
		public System.Nullable<decimal> DisplayCount
		{
			get
			{
				return this._DisplayCount;
			}
			set
			{
				if ((this._DisplayCount != value))
				{
					this._DisplayCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductUnit", DbType="NVarChar(MAX)")]
		public string ProductUnit
		{
			get
			{
				return this._ProductUnit;
			}
			set
			{
				if ((this._ProductUnit != value))
				{
					this._ProductUnit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_StoreName", DbType="NVarChar(MAX)")]
		public string FactorDetail_StoreName
		{
			get
			{
				return this._FactorDetail_StoreName;
			}
			set
			{
				if ((this._FactorDetail_StoreName != value))
				{
					this._FactorDetail_StoreName = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TotalCurrencyAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_TotalCurrencyAmount
		{
			get
			{
				return this._FactorDetail_TotalCurrencyAmount;
			}
			set
			{
				if ((this._FactorDetail_TotalCurrencyAmount != value))
				{
					this._FactorDetail_TotalCurrencyAmount = value;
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
		
		/// <summary>
		/// The visitor percent is a double from Float, while the visitor amount just below is a
		/// decimal from Money. Like the other percent and amount pairs, each is set independently.
		/// </summary>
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
		
		/// <summary>
		/// Factor_FinalStoreID and FactorDetail_StoreID are both int? and come from different
		/// columns, so either one may be null while the other is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FinalStoreID", DbType="Int")]
		public System.Nullable<int> Factor_FinalStoreID
		{
			get
			{
				return this._Factor_FinalStoreID;
			}
			set
			{
				if ((this._Factor_FinalStoreID != value))
				{
					this._Factor_FinalStoreID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_VisitorID", DbType="Int")]
		public System.Nullable<int> FactorDetail_VisitorID
		{
			get
			{
				return this._FactorDetail_VisitorID;
			}
			set
			{
				if ((this._FactorDetail_VisitorID != value))
				{
					this._FactorDetail_VisitorID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_CurrencyID", DbType="Int")]
		public System.Nullable<int> FactorDetail_CurrencyID
		{
			get
			{
				return this._FactorDetail_CurrencyID;
			}
			set
			{
				if ((this._FactorDetail_CurrencyID != value))
				{
					this._FactorDetail_CurrencyID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_HavaleDetailID", DbType="Int")]
		public System.Nullable<int> FactorDetail_HavaleDetailID
		{
			get
			{
				return this._FactorDetail_HavaleDetailID;
			}
			set
			{
				if ((this._FactorDetail_HavaleDetailID != value))
				{
					this._FactorDetail_HavaleDetailID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_EditID", DbType="Int")]
		public System.Nullable<int> FactorDetail_EditID
		{
			get
			{
				return this._FactorDetail_EditID;
			}
			set
			{
				if ((this._FactorDetail_EditID != value))
				{
					this._FactorDetail_EditID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ProductUnit", DbType="Int")]
		public System.Nullable<int> FactorDetail_ProductUnit
		{
			get
			{
				return this._FactorDetail_ProductUnit;
			}
			set
			{
				if ((this._FactorDetail_ProductUnit != value))
				{
					this._FactorDetail_ProductUnit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DisplayCount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DisplayCount
		{
			get
			{
				return this._FactorDetail_DisplayCount;
			}
			set
			{
				if ((this._FactorDetail_DisplayCount != value))
				{
					this._FactorDetail_DisplayCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_RowStore", DbType="NVarChar(50)")]
		public string FactorDetail_RowStore
		{
			get
			{
				return this._FactorDetail_RowStore;
			}
			set
			{
				if ((this._FactorDetail_RowStore != value))
				{
					this._FactorDetail_RowStore = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_HavaleStore", DbType="NVarChar(50)")]
		public string FactorDetail_HavaleStore
		{
			get
			{
				return this._FactorDetail_HavaleStore;
			}
			set
			{
				if ((this._FactorDetail_HavaleStore != value))
				{
					this._FactorDetail_HavaleStore = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Heigth", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Heigth
		{
			get
			{
				return this._FactorDetail_Heigth;
			}
			set
			{
				if ((this._FactorDetail_Heigth != value))
				{
					this._FactorDetail_Heigth = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Width", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Width
		{
			get
			{
				return this._FactorDetail_Width;
			}
			set
			{
				if ((this._FactorDetail_Width != value))
				{
					this._FactorDetail_Width = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Length", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Length
		{
			get
			{
				return this._FactorDetail_Length;
			}
			set
			{
				if ((this._FactorDetail_Length != value))
				{
					this._FactorDetail_Length = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DetailCount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DetailCount
		{
			get
			{
				return this._FactorDetail_DetailCount;
			}
			set
			{
				if ((this._FactorDetail_DetailCount != value))
				{
					this._FactorDetail_DetailCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Fee", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Fee
		{
			get
			{
				return this._FactorDetail_Fee;
			}
			set
			{
				if ((this._FactorDetail_Fee != value))
				{
					this._FactorDetail_Fee = value;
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
		
		/// <summary>
		/// The first discount pair; FactorDetail_DiscountPercent2 and FactorDetail_DiscountAmount2
		/// further down are separate columns with the same double and decimal types.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountPercent", DbType="Float")]
		public System.Nullable<double> FactorDetail_DiscountPercent
		{
			get
			{
				return this._FactorDetail_DiscountPercent;
			}
			set
			{
				if ((this._FactorDetail_DiscountPercent != value))
				{
					this._FactorDetail_DiscountPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DiscountAmount
		{
			get
			{
				return this._FactorDetail_DiscountAmount;
			}
			set
			{
				if ((this._FactorDetail_DiscountAmount != value))
				{
					this._FactorDetail_DiscountAmount = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountPercent2", DbType="Float")]
		public System.Nullable<double> FactorDetail_DiscountPercent2
		{
			get
			{
				return this._FactorDetail_DiscountPercent2;
			}
			set
			{
				if ((this._FactorDetail_DiscountPercent2 != value))
				{
					this._FactorDetail_DiscountPercent2 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountAmount2", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DiscountAmount2
		{
			get
			{
				return this._FactorDetail_DiscountAmount2;
			}
			set
			{
				if ((this._FactorDetail_DiscountAmount2 != value))
				{
					this._FactorDetail_DiscountAmount2 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TaxPercent", DbType="Float")]
		public System.Nullable<double> FactorDetail_TaxPercent
		{
			get
			{
				return this._FactorDetail_TaxPercent;
			}
			set
			{
				if ((this._FactorDetail_TaxPercent != value))
				{
					this._FactorDetail_TaxPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TaxAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_TaxAmount
		{
			get
			{
				return this._FactorDetail_TaxAmount;
			}
			set
			{
				if ((this._FactorDetail_TaxAmount != value))
				{
					this._FactorDetail_TaxAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DuesPercent", DbType="Float")]
		public System.Nullable<double> FactorDetail_DuesPercent
		{
			get
			{
				return this._FactorDetail_DuesPercent;
			}
			set
			{
				if ((this._FactorDetail_DuesPercent != value))
				{
					this._FactorDetail_DuesPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DuesAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DuesAmount
		{
			get
			{
				return this._FactorDetail_DuesAmount;
			}
			set
			{
				if ((this._FactorDetail_DuesAmount != value))
				{
					this._FactorDetail_DuesAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrossAmount", DbType="Int NOT NULL")]
		public int GrossAmount
		{
			get
			{
				return this._GrossAmount;
			}
			// A plain int comparison with no null case. Assigning 0 to a fresh instance leaves the
			// field untouched, since it already holds 0.
			set
			{
				if ((this._GrossAmount != value))
				{
					this._GrossAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpireDate", DbType="Date")]
		public System.Nullable<System.DateTime> ExpireDate
		{
			get
			{
				return this._ExpireDate;
			}
			// DateTime? inequality compares both presence and the full tick value. Null against a
			// date counts as different, and so do two values on the same day with different times.
			set
			{
				if ((this._ExpireDate != value))
				{
					this._ExpireDate = value;
				}
			}
		}
		
		/// <summary>
		/// A double? from a Float column; fractional values pass through unchanged and NULL becomes
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ClearingDuration", DbType="Float")]
		public System.Nullable<double> FactorDetail_ClearingDuration
		{
			get
			{
				return this._FactorDetail_ClearingDuration;
			}
			set
			{
				if ((this._FactorDetail_ClearingDuration != value))
				{
					this._FactorDetail_ClearingDuration = value;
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
		
		/// <summary>
		/// The field, the Storage string and the property all spell ReferFactoDetailID the same
		/// way. Changing one spelling without the others breaks the mapping of this column.
		/// </summary>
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
		
		/// <summary>
		/// The last mapped column. As with every string here, null stands for a NULL column value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttributesTitle", DbType="NVarChar(MAX)")]
		public string AttributesTitle
		{
			get
			{
				return this._AttributesTitle;
			}
			// String inequality compares contents, not references, so an equal string from another
			// instance is not stored.
			set
			{
				if ((this._AttributesTitle != value))
				{
					this._AttributesTitle = value;
				}
			}
		}
	}
}
