#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Flat row shape combining customer, visitor and factor columns, each group marked by its name
	/// prefix. Every column except Factor_ID is nullable, so a NULL coming back in any of them is
	/// held as null rather than failing to fit a value type.
	/// </summary>
	public class sp_ReportEditFactorResult
	{
		/// <summary>
		/// These fields are what the mapper writes, found through the Storage strings in the
		/// attributes below. Renaming a field without updating its Storage string breaks the
		/// mapping for that column.
		/// </summary>
		private System.Nullable<long> _RowNum;

		private string _Customer_Name;

		private string _Customer_family;

		private System.Nullable<long> _Customer_CustomerCode;

		private System.Nullable<long> _Customer_Coding;

		private System.Nullable<decimal> _Customer_Remained;

		/// <summary>
		/// The visitor id and the two visitor name fields sit together here; their properties
		/// follow the same Storage and setter pattern as the rest.
		/// </summary>
		private System.Nullable<int> _Factor_VisitorID;
		private string _Visitor_Name;
		private string _Visitor_Family;

		/// <summary>
		/// The only non-nullable field in this class. A new instance holds 0 here until a row is
		/// read, matching the Int NOT NULL mapping of Factor_ID.
		/// </summary>
		private int _Factor_ID;

		private System.Nullable<int> _Factor_ReferID;

		private System.Nullable<int> _Factor_CustomerID;

		private System.Nullable<int> _Factor_USID;
		/// <summary>
		/// Held as double to match the Float column, while the amount beside it is decimal. Mixing
		/// the two in C# arithmetic needs an explicit cast, for example (decimal)percent * amount,
		/// because double and decimal do not combine implicitly.
		/// </summary>
		private System.Nullable<double> _Factor_VisitorPercent;
		private System.Nullable<decimal> _Factor_VisitorAmount;

		/// <summary>
		/// DateTime columns map to DateTime?, so a missing date reads as null rather than
		/// DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _Factor_FactorDate;

		private string _Factor_Description;

		private System.Nullable<int> _Factor_AccountDocID;

		private System.Nullable<decimal> _Factor_FactorNum;

		private System.Nullable<int> _Factor_EditID;
		/// <summary>
		/// Money columns such as this one map to decimal?, keeping exact base-ten values with up to
		/// four decimal places.
		/// </summary>
		private System.Nullable<decimal> _Factor_TotalAmount;

		/// <summary>
		/// Decimal(18,0) has scale zero, so this decimal always holds a whole number of at most 18
		/// digits.
		/// </summary>
		private System.Nullable<decimal> _Factor_RequestNumber;

		private System.Nullable<System.DateTime> _Factor_DateSet;

		private System.Nullable<System.DateTime> _Factor_RecycleDateSet;

		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create result objects. Nothing
		/// is set here, so every field starts at its default: null, or 0 for Factor_ID.
		/// </summary>
		public sp_ReportEditFactorResult()
		{
		}

		/// <summary>
		/// Storage directs the mapper to write _RowNum directly, so filling a row skips the setter
		/// below. BigInt maps to long.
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
				// Lifted comparison on long?: null against null counts as equal and skips the
				// write, while null against 5 counts as different and stores 5. No event or flag
				// is raised either way, so the check only avoids a redundant write.
				if ((this._RowNum != value))
				{
					this._RowNum = value;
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
				// String != compares contents, not references. Assigning an equal string built
				// elsewhere therefore keeps the existing instance.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Coding", DbType="BigInt")]
		public System.Nullable<long> Customer_Coding
		{
			get
			{
				return this._Customer_Coding;
			}
			set
			{
				if ((this._Customer_Coding != value))
				{
					this._Customer_Coding = value;
				}
			}
		}

		/// <summary>
		/// Money maps to decimal, so balances keep four decimal places without binary
		/// floating-point rounding.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_VisitorID", DbType="Int")]
		public System.Nullable<int> Factor_VisitorID
		{
			get
			{
				return this._Factor_VisitorID;
			}
			set
			{
				if ((this._Factor_VisitorID != value))
				{
					this._Factor_VisitorID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Name", DbType="NVarChar(MAX)")]
		public string Visitor_Name
		{
			get
			{
				return this._Visitor_Name;
			}
			set
			{
				if ((this._Visitor_Name != value))
				{
					this._Visitor_Name = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Family", DbType="NVarChar(MAX)")]
		public string Visitor_Family
		{
			get
			{
				return this._Visitor_Family;
			}
			set
			{
				if ((this._Visitor_Family != value))
				{
					this._Visitor_Family = value;
				}
			}
		}

		/// <summary>
		/// Factor_ID is the one property here that cannot hold null. Assigning 0 to a fresh
		/// instance changes nothing, because 0 is already the default and the check skips it.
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

		/// <summary>
		/// For double? the comparison follows IEEE rules, so NaN is never equal to itself and a NaN
		/// value is stored again on every assignment.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_AccountDocID", DbType="Int")]
		public System.Nullable<int> Factor_AccountDocID
		{
			get
			{
				return this._Factor_AccountDocID;
			}
			set
			{
				if ((this._Factor_AccountDocID != value))
				{
					this._Factor_AccountDocID = value;
				}
			}
		}

		/// <summary>
		/// Mapped as Money, so this value is read as a decimal with up to four places, like the
		/// amount columns.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_EditID", DbType="Int")]
		public System.Nullable<int> Factor_EditID
		{
			get
			{
				return this._Factor_EditID;
			}
			set
			{
				if ((this._Factor_EditID != value))
				{
					this._Factor_EditID = value;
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

		/// <summary>
		/// Same Decimal(18,0) mapping as in the class above, so the value is whole-numbered.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_RecycleDateSet
		{
			get
			{
				return this._Factor_RecycleDateSet;
			}
			set
			{
				if ((this._Factor_RecycleDateSet != value))
				{
					this._Factor_RecycleDateSet = value;
				}
			}
		}
	}

	/// <summary>
	/// Count shape with two nullable columns, kept as its own class so a result carrying only these
	/// columns maps without the row fields. A NULL in either column stays null, so callers must not
	/// treat a missing value as 0.
	/// </summary>
	public class sp_ReportEditFactorRowCountResult
	{
		private System.Nullable<int> _CountAllRow;
		/// <summary>
		/// Money mapping again, so this total is decimal and exact to four places.
		/// </summary>
		private System.Nullable<decimal> _TotalAmountAll;

		public sp_ReportEditFactorRowCountResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountAllRow", DbType="Int")]
		public System.Nullable<int> CountAllRow
		{
			get
			{
				return this._CountAllRow;
			}
			set
			{
				if ((this._CountAllRow != value))
				{
					this._CountAllRow = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmountAll", DbType="Money")]
		public System.Nullable<decimal> TotalAmountAll
		{
			get
			{
				return this._TotalAmountAll;
			}
			set
			{
				if ((this._TotalAmountAll != value))
				{
					this._TotalAmountAll = value;
				}
			}
		}
	}

	/// <summary>
	/// Holds the same factor columns, with the same types and mappings, as
	/// sp_ReportEditFactorResult. It drops the customer columns and the visitor-related ones
	/// (Factor_VisitorID, Factor_VisitorPercent, Factor_VisitorAmount and the visitor names), and
	/// adds Factor_RecycleUSID and totalCount. The two classes share no base type, so a change to a
	/// common column has to be made in each.
	/// </summary>
	public class sp_ReportEditHavaleResult
	{
		private System.Nullable<long> _RowNum;

		private int _Factor_ID;

		private System.Nullable<int> _Factor_ReferID;

		private System.Nullable<int> _Factor_CustomerID;

		private System.Nullable<int> _Factor_USID;

		private System.Nullable<System.DateTime> _Factor_FactorDate;

		private string _Factor_Description;

		private System.Nullable<int> _Factor_AccountDocID;

		private System.Nullable<decimal> _Factor_FactorNum;

		private System.Nullable<int> _Factor_EditID;
		private System.Nullable<decimal> _Factor_TotalAmount;

		private System.Nullable<decimal> _Factor_RequestNumber;

		private System.Nullable<System.DateTime> _Factor_DateSet;

		private System.Nullable<System.DateTime> _Factor_RecycleDateSet;

		/// <summary>
		/// Nullable int like the other id fields; it appears only in this row shape.
		/// </summary>
		private System.Nullable<int> _Factor_RecycleUSID;

		/// <summary>
		/// Read as decimal because its column is mapped as Money, so it can carry fractional
		/// values.
		/// </summary>
		private System.Nullable<decimal> _totalCount;

		public sp_ReportEditHavaleResult()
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

		/// <summary>
		/// As in the other row class, this is the only non-nullable column and starts at 0 on a new
		/// instance.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_AccountDocID", DbType="Int")]
		public System.Nullable<int> Factor_AccountDocID
		{
			get
			{
				return this._Factor_AccountDocID;
			}
			set
			{
				if ((this._Factor_AccountDocID != value))
				{
					this._Factor_AccountDocID = value;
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_EditID", DbType="Int")]
		public System.Nullable<int> Factor_EditID
		{
			get
			{
				return this._Factor_EditID;
			}
			set
			{
				if ((this._Factor_EditID != value))
				{
					this._Factor_EditID = value;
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_RecycleDateSet
		{
			get
			{
				return this._Factor_RecycleDateSet;
			}
			set
			{
				if ((this._Factor_RecycleDateSet != value))
				{
					this._Factor_RecycleDateSet = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Factor_RecycleUSID
		{
			get
			{
				return this._Factor_RecycleUSID;
			}
			set
			{
				if ((this._Factor_RecycleUSID != value))
				{
					this._Factor_RecycleUSID = value;
				}
			}
		}

		/// <summary>
		/// No Name is given in the attribute, so the mapper matches this property's name exactly as
		/// written against the result column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalCount", DbType="Money")]
		public System.Nullable<decimal> totalCount
		{
			get
			{
				return this._totalCount;
			}
			set
			{
				if ((this._totalCount != value))
				{
					this._totalCount = value;
				}
			}
		}
	}

	/// <summary>
	/// Count shape holding only CountAllRow; unlike sp_ReportEditFactorRowCountResult it has no
	/// total column.
	/// </summary>
	public class sp_ReportEditHavaleRowCountResult
	{

		/// <summary>
		/// Nullable, so a count arriving as NULL stays null instead of becoming 0.
		/// </summary>
		private System.Nullable<int> _CountAllRow;

		/// <summary>
		/// Same empty constructor the mapper needs to build instances before filling the field.
		/// </summary>
		public sp_ReportEditHavaleRowCountResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountAllRow", DbType="Int")]
		public System.Nullable<int> CountAllRow
		{
			get
			{
				return this._CountAllRow;
			}
			set
			{
				// As everywhere in the file, only a differing value is stored: assigning null to a
				// fresh instance does nothing, while assigning 3 stores it.
				if ((this._CountAllRow != value))
				{
					this._CountAllRow = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
