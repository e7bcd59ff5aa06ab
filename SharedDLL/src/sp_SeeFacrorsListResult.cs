/*
 * Holds one row of a tabular query result as plain values, with every public property tied to a
 * database column by a LINQ to SQL ColumnAttribute. Each attribute's Storage names the private
 * field that LINQ to SQL writes directly while building an instance from a row, so loading
 * bypasses the setters, and DbType records the column's SQL type. No property derives its value
 * from another, and the class declares no keys, associations or change notification. The setters
 * serve application code and assign only when the incoming value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace SharedDLL
{
	/// <summary>
	/// Factor_ID is the one property with a non-nullable type, matching its Int NOT NULL column;
	/// every other property is a string or a Nullable type, so a database null in those columns
	/// comes back as null instead of a default value.
	/// </summary>
	public class sp_SeeFacrorsListResult
	{
		
		/// <summary>
		/// LINQ to SQL finds these fields by the exact names given in Storage, so renaming a field
		/// without changing its attribute's Storage string breaks the mapping for that column.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		private string _CustomerNameFamily;
		
		private string _visitor;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		/// <summary>
		/// A plain int, so a freshly constructed instance reports 0 here, while the nullable fields
		/// start as null.
		/// </summary>
		private int _Factor_ID;
		
		private System.Nullable<System.DateTime> _Factor_DateSet;
		
		private System.Nullable<decimal> _Factor_TotalAmount;
		
		private string _CurrencyUnit_Title;
		
		private System.Nullable<int> _Factor_ReferID;
		
		private System.Nullable<decimal> _Coding_Remained;
		
		private System.Nullable<int> _Factor_Recycle;
		
		private string _DocumentType_Title;
		
		private System.Nullable<decimal> _Factor_RequestNumber;
		
		private System.Nullable<decimal> _Customer_Remained;
		
		private System.Nullable<decimal> _TaxDues;
		
		private System.Nullable<decimal> _Factor_TotalDues;
		
		private System.Nullable<decimal> _Factor_TotalTax;
		
		private System.Nullable<int> _Customer_ID;
		
		private string _OtherCustomer_CustomerAddress;
		
		private string _OtherCustomer_CustomerMobile;
		
		private string _OtherCustomer_CustomerName;
		
		private string _OtherCustomer_CustomerTell;

		private System.Nullable<int> _OtherCustomer_FactorID;

		/// <summary>
		/// LINQ to SQL creates result objects through a parameterless constructor and then fills
		/// the fields, so the constructor sets nothing and leaves all fields at their defaults.
		/// </summary>
		public sp_SeeFacrorsListResult()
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
		
				// This setter compares by hand instead of with the lifted != used elsewhere: two
				// values count as equal when their HasValue flags match and their
				// GetValueOrDefault results match.
				System.Nullable<long> _original = this._RowNum;
				System.Nullable<long> _s = value;
			
					// Worked case: stored null and incoming 0 both yield 0 from GetValueOrDefault,
					// but HasValue is false against true, so the test fails and the field is set
					// to 0; null against null passes both tests and nothing is written. The single
					// & evaluates both sides, and the outcome matches the lifted comparison.
					if (((_original.GetValueOrDefault() == _s.GetValueOrDefault()) 
								& (_original.HasValue == _s.HasValue)) == false)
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
				// String != compares the characters ordinally, so an equal string from another
				// instance leaves the field unchanged, while moving between null and an empty
				// string counts as a change.
				if ((this._CustomerNameFamily != value))
				{
					this._CustomerNameFamily = value;
				
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_visitor", DbType="NVarChar(MAX)")]
		public string visitor
		{
			get
			{
				return this._visitor;
			}
			set
			{
				if ((this._visitor != value))
				{
					this._visitor = value;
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
				// Lifted comparison on DateTime?: null against a date is a change, null against
				// null is not, and two dates are compared by their ticks alone, so a difference
				// only in DateTimeKind does not reassign.
				if ((this._Factor_FactorDate != value))
				{
					this._Factor_FactorDate = value;
				
				}
			}
		}
		
		/// <summary>
		/// SQL money keeps four digits after the decimal point, and decimal holds such values
		/// exactly, so amounts read from these Money columns come back without rounding.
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
		/// The setter compares plain ints; there is no null state, so 0 cannot be told apart from a
		/// value never set.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Remained", DbType="Money")]
		public System.Nullable<decimal> Coding_Remained
		{
			get
			{
				return this._Coding_Remained;
			}
			set
			{
				if ((this._Coding_Remained != value))
				{
					this._Coding_Remained = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_Recycle", DbType="Int")]
		public System.Nullable<int> Factor_Recycle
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentType_Title", DbType="NVarChar(MAX)")]
		public string DocumentType_Title
		{
			get
			{
				return this._DocumentType_Title;
			}
			set
			{
				if ((this._DocumentType_Title != value))
				{
					this._DocumentType_Title = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) stores whole numbers of up to 18 digits, so values read into this decimal?
		/// carry no fractional part.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Remained", DbType="Money")]
		public System.Nullable<decimal> Customer_Remained
		{
			get
			{
				return this._Customer_Remained;
			}
			set
			{
				if ((this._Customer_Remained != value))
				{
					this._Customer_Remained = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxDues", DbType="Money")]
		public System.Nullable<decimal> TaxDues
		{
			get
			{
				return this._TaxDues;
			}
			set
			{
				if ((this._TaxDues != value))
				{
					this._TaxDues = value;
				}
			}
		}
		
		/// <summary>
		/// Factor_TotalAmount, TaxDues, Factor_TotalDues and Factor_TotalTax arrive as separate
		/// columns; the class neither computes one from the others nor checks that they agree.
		/// </summary>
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
        /// The four OtherCustomer_ strings and OtherCustomer_FactorID are mapped independently; any
        /// of them may be null while Customer_ID or CustomerNameFamily holds a value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherCustomer_CustomerAddress", DbType="NVarChar(MAX)")]
		public string OtherCustomer_CustomerAddress
		{
			get
			{
				return this._OtherCustomer_CustomerAddress;
			}
			set
			{
				if ((this._OtherCustomer_CustomerAddress != value))
				{
					this._OtherCustomer_CustomerAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherCustomer_CustomerMobile", DbType="NVarChar(MAX)")]
		public string OtherCustomer_CustomerMobile
		{
			get
			{
				return this._OtherCustomer_CustomerMobile;
			}
			set
			{
				if ((this._OtherCustomer_CustomerMobile != value))
				{
					this._OtherCustomer_CustomerMobile = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherCustomer_CustomerName", DbType="NVarChar(MAX)")]
		public string OtherCustomer_CustomerName
		{
			get
			{
				return this._OtherCustomer_CustomerName;
			}
			set
			{
				if ((this._OtherCustomer_CustomerName != value))
				{
					this._OtherCustomer_CustomerName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherCustomer_CustomerTell", DbType="NVarChar(MAX)")]
		public string OtherCustomer_CustomerTell
		{
			get
			{
				return this._OtherCustomer_CustomerTell;
			}
			set
			{
				if ((this._OtherCustomer_CustomerTell != value))
				{
					this._OtherCustomer_CustomerTell = value;
				}
			}
		}
		
		/// <summary>
		/// Separate from Factor_ID: this int? can be null while Factor_ID holds a value, and
		/// nothing here relates the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherCustomer_FactorID", DbType="Int")]
		public System.Nullable<int> OtherCustomer_FactorID
		{
			get
			{
				return this._OtherCustomer_FactorID;
			}
			set
			{
				if ((this._OtherCustomer_FactorID != value))
				{
					this._OtherCustomer_FactorID = value;
				}
			}
		}
	}
}
