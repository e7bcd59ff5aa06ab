/*
 * Holds one row of a stored-procedure result read through LINQ to SQL. Each public property
 * carries a ColumnAttribute whose Storage names the private field that the column value is written
 * into, and whose DbType records the SQL type of that column. No Name is given, so each property's
 * own name must equal a column name in the result set. The class only holds values: nothing in it
 * validates, converts or raises change notifications, and callers read the properties once rows
 * have been materialized.
 */
namespace SharedDLL
{
	using System.Data.Linq;
	using System;


	public class usp_PreviewFactor_headerResult
	{
		
		/// <summary>
		/// Nullable because the Int column may be NULL; HasValue is false when the row carried
		/// NULL, which is not the same as zero.
		/// </summary>
		private System.Nullable<int> _AccountingDocDetail_Customer_ID;
		
		/// <summary>
		/// A separate column from the one above despite the shared stem; each is filled from its
		/// own result column, so swapping the two properties would swap their values.
		/// </summary>
		private System.Nullable<int> _AccountingDocDetail_Customer_ID1;
		
		private string _CustomerFullName;
		
		private string _VisitorFullName;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		private System.Nullable<decimal> _Factor_RequestNumber;
		
		private System.Nullable<decimal> _Factor_TotalAmount;
		
		private System.Nullable<decimal> _Factor_TotalDiscount;
		
		private System.Nullable<decimal> _Factor_TotalDues;
		
		private string _Factor_Description;
		
		private System.Nullable<decimal> _Factor_TotalTax;
		
		private System.Nullable<int> _Factor_USID;
		
		private string _PrimayFloatCodingTitle;
		
		private System.Nullable<System.DateTime> _Factor_DateSet;
		
		private System.Nullable<int> _AccountingDocDetail_floatCodeID;
		
		private string _CostCenterCodingTitle;
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create one instance per returned
		/// row; every field starts as null until the row values are written.
		/// </summary>
		public usp_PreviewFactor_headerResult()
		{
		}
		
		/// <summary>
		/// Storage must stay equal to the field name, because it tells LINQ to SQL which field to
		/// write; renaming the field alone breaks the mapping at run time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Customer_ID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_Customer_ID
		{
			get
			{
				return this._AccountingDocDetail_Customer_ID;
			}
			set
			{
				// The comparison is lifted over Nullable<int>: null against 5 differs and assigns,
				// while null against null is equal and skips. Skipping an equal value changes
				// nothing visible because no event or flag is raised.
				if ((this._AccountingDocDetail_Customer_ID != value))
				{
					this._AccountingDocDetail_Customer_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Customer_ID1", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_Customer_ID1
		{
			get
			{
				return this._AccountingDocDetail_Customer_ID1;
			}
			set
			{
				if ((this._AccountingDocDetail_Customer_ID1 != value))
				{
					this._AccountingDocDetail_Customer_ID1 = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) maps to string; a NULL column gives a null reference, not an empty string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerFullName", DbType="NVarChar(MAX)")]
		public string CustomerFullName
		{
			get
			{
				return this._CustomerFullName;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in a different
				// object leaves the existing reference in place.
				if ((this._CustomerFullName != value))
				{
					this._CustomerFullName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VisitorFullName", DbType="NVarChar(MAX)")]
		public string VisitorFullName
		{
			get
			{
				return this._VisitorFullName;
			}
			set
			{
				if ((this._VisitorFullName != value))
				{
					this._VisitorFullName = value;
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
		/// Money columns map to decimal, which keeps the column's four decimal places exactly:
		/// 1234.5678 reads back as 1234.5678m with no floating-point rounding.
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
		/// Decimal(18,0) has scale zero, so the value carries no fractional part: a column value of
		/// 1005 arrives as 1005m.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_RequestNumber", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> Factor_RequestNumber
		{
			get
			{
				return this._Factor_RequestNumber;
			}
			set
			{
				if ((this._Factor_RequestNumber != value))
				{
					this._Factor_RequestNumber = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_TotalDiscount", DbType="Money")]
		public System.Nullable<decimal> Factor_TotalDiscount
		{
			get
			{
				return this._Factor_TotalDiscount;
			}
			set
			{
				if ((this._Factor_TotalDiscount != value))
				{
					this._Factor_TotalDiscount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_TotalDues", DbType="Money")]
		public System.Nullable<decimal> Factor_TotalDues
		{
			get
			{
				return this._Factor_TotalDues;
			}
			set
			{
				if ((this._Factor_TotalDues != value))
				{
					this._Factor_TotalDues = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_TotalTax", DbType="Money")]
		public System.Nullable<decimal> Factor_TotalTax
		{
			get
			{
				return this._Factor_TotalTax;
			}
			set
			{
				if ((this._Factor_TotalTax != value))
				{
					this._Factor_TotalTax = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimayFloatCodingTitle", DbType="NVarChar(MAX)")]
		public string PrimayFloatCodingTitle
		{
			get
			{
				return this._PrimayFloatCodingTitle;
			}
			set
			{
				if ((this._PrimayFloatCodingTitle != value))
				{
					this._PrimayFloatCodingTitle = value;
				}
			}
		}
		
		/// <summary>
		/// A second nullable DateTime kept apart from Factor_FactorDate; each maps to its own
		/// column and either may be null independently.
		/// </summary>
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
		
		/// <summary>
		/// Int column kept separate from the two customer columns; null means the row carried no
		/// value for it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_floatCodeID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_floatCodeID
		{
			get
			{
				return this._AccountingDocDetail_floatCodeID;
			}
			set
			{
				if ((this._AccountingDocDetail_floatCodeID != value))
				{
					this._AccountingDocDetail_floatCodeID = value;
				}
			}
		}
		
		/// <summary>
		/// To add a column to the result, add a private field and a property in the same pattern,
		/// with Storage pointing at the new field and the property named exactly as the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCenterCodingTitle", DbType="NVarChar(MAX)")]
		public string CostCenterCodingTitle
		{
			get
			{
				return this._CostCenterCodingTitle;
			}
			set
			{
				if ((this._CostCenterCodingTitle != value))
				{
					this._CostCenterCodingTitle = value;
				}
			}
		}
	}
}
