#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Row shape for the production list result, with one property per returned column. Because no
	/// ColumnAttribute sets a Name, each result column must be named exactly like its property,
	/// such as RowNum or sumCount, or that property stays at its default.
	/// </summary>
	public class sp_SeePishProduceListResult
	{
		
		/// <summary>
		/// BigInt maps to long, wrapped in Nullable so a NULL from the database arrives as null
		/// instead of 0.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// NVarChar(MAX) has no fixed length, so this string can be as long as the database value.
		/// </summary>
		private string _CustomerNameFamily;
		
		private string _title;
		
		private System.Nullable<System.DateTime> _PishProduce_FactorDate;
		
		/// <summary>
		/// Money columns map to decimal, so this number can carry up to four fractional digits even
		/// though it sits beside identifier-like columns.
		/// </summary>
		private System.Nullable<decimal> _PishProduce_FactorNum;
		
		/// <summary>
		/// Plain int because the column is declared NOT NULL; until a row is assigned it holds 0.
		/// </summary>
		private int _PishProduce_ID;
		
		private System.Nullable<System.DateTime> _PishProduce_DateSet;
		
		private System.Nullable<decimal> _PishProduce_TotalAmount;
		
		private string _CurrencyUnit_Title;
		
		private System.Nullable<int> _PishProduce_ReferID;
		
		private System.Nullable<decimal> _Coding_Remained;
		
		private System.Nullable<int> _PishProduce_Recycle;
		
		private System.Nullable<int> _PishProduce_Status;
		
		private System.Nullable<bool> _PishProduce_isPrintAttribute;
		
		private System.Nullable<bool> _PishProduce_isPrintNumerator;
		
		private System.Nullable<bool> _PishProduce_isPrintPishBiniTolid;
		
		private System.Nullable<decimal> _sumRequestCount;
		
		private System.Nullable<decimal> _sumCount;
		
		/// <summary>
		/// Parameterless constructor so the LINQ to SQL materializer can create an empty instance
		/// before it writes the column values into the fields.
		/// </summary>
		public sp_SeePishProduceListResult()
		{
		}
		
		/// <summary>
		/// Storage points the mapping at the private field, so LINQ to SQL writes the value
		/// straight into _RowNum, and DbType records the SQL type it expects.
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
				// The comparison on Nullable<long> is lifted. For null against null it yields
				// false and the assignment is skipped. For null against 5 it yields true and the
				// field takes 5.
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
				// String inequality compares contents, not references, so two separate "abc"
				// instances count as equal. A null and an empty string count as different, so null
				// replaces "".
				if ((this._CustomerNameFamily != value))
				{
					this._CustomerNameFamily = value;
				}
			}
		}
		
		/// <summary>
		/// The only string column in this class with a declared length. NVarChar(50) holds at most
		/// 50 characters, while the C# string itself has no such limit.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PishProduce_FactorDate
		{
			get
			{
				return this._PishProduce_FactorDate;
			}
			set
			{
				if ((this._PishProduce_FactorDate != value))
				{
					this._PishProduce_FactorDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_FactorNum", DbType="Money")]
		public System.Nullable<decimal> PishProduce_FactorNum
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
		
		/// <summary>
		/// The single NOT NULL column in this row and the only non-nullable property, so it is the
		/// one value callers can read without a null check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_ID", DbType="Int NOT NULL")]
		public int PishProduce_ID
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
		
		/// <summary>
		/// Money in SQL Server keeps four decimal places, so a value such as 1250.5 arrives as
		/// 1250.5000 in this decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> PishProduce_TotalAmount
		{
			get
			{
				return this._PishProduce_TotalAmount;
			}
			set
			{
				if ((this._PishProduce_TotalAmount != value))
				{
					this._PishProduce_TotalAmount = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_ReferID", DbType="Int")]
		public System.Nullable<int> PishProduce_ReferID
		{
			get
			{
				return this._PishProduce_ReferID;
			}
			set
			{
				if ((this._PishProduce_ReferID != value))
				{
					this._PishProduce_ReferID = value;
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
		
		/// <summary>
		/// Int-typed, so this field can hold any integer code rather than just true or false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_Recycle", DbType="Int")]
		public System.Nullable<int> PishProduce_Recycle
		{
			get
			{
				return this._PishProduce_Recycle;
			}
			set
			{
				if ((this._PishProduce_Recycle != value))
				{
					this._PishProduce_Recycle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_Status", DbType="Int")]
		public System.Nullable<int> PishProduce_Status
		{
			get
			{
				return this._PishProduce_Status;
			}
			set
			{
				if ((this._PishProduce_Status != value))
				{
					this._PishProduce_Status = value;
				}
			}
		}
		
		/// <summary>
		/// Bit maps to bool?, which gives three states: true, false and null when the column was
		/// NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_isPrintAttribute", DbType="Bit")]
		public System.Nullable<bool> PishProduce_isPrintAttribute
		{
			get
			{
				return this._PishProduce_isPrintAttribute;
			}
			set
			{
				if ((this._PishProduce_isPrintAttribute != value))
				{
					this._PishProduce_isPrintAttribute = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_isPrintNumerator", DbType="Bit")]
		public System.Nullable<bool> PishProduce_isPrintNumerator
		{
			get
			{
				return this._PishProduce_isPrintNumerator;
			}
			set
			{
				if ((this._PishProduce_isPrintNumerator != value))
				{
					this._PishProduce_isPrintNumerator = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_isPrintPishBiniTolid", DbType="Bit")]
		public System.Nullable<bool> PishProduce_isPrintPishBiniTolid
		{
			get
			{
				return this._PishProduce_isPrintPishBiniTolid;
			}
			set
			{
				if ((this._PishProduce_isPrintPishBiniTolid != value))
				{
					this._PishProduce_isPrintPishBiniTolid = value;
				}
			}
		}
		
		/// <summary>
		/// Mapped as Money although the name suggests a count, so the sum can carry fractional
		/// parts down to four decimal places.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumRequestCount", DbType="Money")]
		public System.Nullable<decimal> sumRequestCount
		{
			get
			{
				return this._sumRequestCount;
			}
			set
			{
				if ((this._sumRequestCount != value))
				{
					this._sumRequestCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumCount", DbType="Money")]
		public System.Nullable<decimal> sumCount
		{
			get
			{
				return this._sumCount;
			}
			set
			{
				if ((this._sumCount != value))
				{
					this._sumCount = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Single-column result for a count over the production list. Only RowCountAll is read, and a
	/// NULL total becomes null rather than 0.
	/// </summary>
	public class sp_SeePishProduceListRowCountResult
	{
		
		private System.Nullable<int> _RowCountAll;
		
		public sp_SeePishProduceListRowCountResult()
		{
		}
		
		/// <summary>
		/// Matched to the result column by the property name RowCountAll, so the query must alias
		/// its count to exactly that name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowCountAll", DbType="Int")]
		public System.Nullable<int> RowCountAll
		{
			get
			{
				return this._RowCountAll;
			}
			set
			{
				if ((this._RowCountAll != value))
				{
					this._RowCountAll = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Another single-count result, but its column must be named CountAllRow, not RowCountAll, so
	/// the two count types cannot read each other's result sets.
	/// </summary>
	public class sp_SeePishProduceRowCountResult
	{
		
		private System.Nullable<int> _CountAllRow;
		
		public sp_SeePishProduceRowCountResult()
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
	}
	
	/// <summary>
	/// Row shape for the receive/payment operation list. It combines operation fields with
	/// customer, visitor, currency, document type and other-customer contact columns, each filled
	/// only when the result set has a column of the same name.
	/// </summary>
	public class sp_SeeRecivePaymentOperationResult
	{
		
		/// <summary>
		/// Nullable long from a BigInt column, matching the RowNum mapping in the production row
		/// type.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		private string _RecivePayment_Description;
		
		private System.Nullable<System.DateTime> _RecivePayment_DateSet;
		
		private System.Nullable<int> _RecivePayment_AccountDoc_ID;
		
		private System.Nullable<decimal> _RecivePayment_FishID;
		
		private System.Nullable<System.DateTime> _RecivePayment_Date;
		
		private System.Nullable<int> _RecivePayment_ReferID;
		
		/// <summary>
		/// Plain int matching Int NOT NULL, and the only property in this class that cannot be
		/// null.
		/// </summary>
		private int _RecivePayment_ID;
		
		/// <summary>
		/// Mapped from Bit to bool?, unlike the Int-typed PishProduce_Recycle in the first class,
		/// so comparing the two needs a conversion between int? and bool?.
		/// </summary>
		private System.Nullable<bool> _RecivePayment_Recycle;
		
		private string _CustomerNameFamily;
		
		private string _Visitor_Name;
		
		private string _CurrencyUnit_Title;
		
		private System.Nullable<decimal> _AmountRecivePay;
		
		private System.Nullable<decimal> _Coding_Remained;
		
		private string _DocumentType_Title;
		
		private System.Nullable<decimal> _RecivePayment_RequestNumber;
		
		private string _OtherCustomer_CustomerName;
		
		private string _OtherCustomer_CustomerTell;
		
		private string _OtherCustomer_CustomerMobile;
		
		private string _OtherCustomer_CustomerAddress;
		
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		public sp_SeeRecivePaymentOperationResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_Description", DbType="NVarChar(MAX)")]
		public string RecivePayment_Description
		{
			get
			{
				return this._RecivePayment_Description;
			}
			set
			{
				if ((this._RecivePayment_Description != value))
				{
					this._RecivePayment_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> RecivePayment_DateSet
		{
			get
			{
				return this._RecivePayment_DateSet;
			}
			set
			{
				if ((this._RecivePayment_DateSet != value))
				{
					this._RecivePayment_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_AccountDoc_ID", DbType="Int")]
		public System.Nullable<int> RecivePayment_AccountDoc_ID
		{
			get
			{
				return this._RecivePayment_AccountDoc_ID;
			}
			set
			{
				if ((this._RecivePayment_AccountDoc_ID != value))
				{
					this._RecivePayment_AccountDoc_ID = value;
				}
			}
		}
		
		/// <summary>
		/// Mapped as Money, so the value is a decimal with up to four fractional digits rather than
		/// an integer type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_FishID", DbType="Money")]
		public System.Nullable<decimal> RecivePayment_FishID
		{
			get
			{
				return this._RecivePayment_FishID;
			}
			set
			{
				if ((this._RecivePayment_FishID != value))
				{
					this._RecivePayment_FishID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> RecivePayment_Date
		{
			get
			{
				return this._RecivePayment_Date;
			}
			set
			{
				if ((this._RecivePayment_Date != value))
				{
					this._RecivePayment_Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_ReferID", DbType="Int")]
		public System.Nullable<int> RecivePayment_ReferID
		{
			get
			{
				return this._RecivePayment_ReferID;
			}
			set
			{
				if ((this._RecivePayment_ReferID != value))
				{
					this._RecivePayment_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_ID", DbType="Int NOT NULL")]
		public int RecivePayment_ID
		{
			get
			{
				return this._RecivePayment_ID;
			}
			set
			{
				if ((this._RecivePayment_ID != value))
				{
					this._RecivePayment_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_Recycle", DbType="Bit")]
		public System.Nullable<bool> RecivePayment_Recycle
		{
			get
			{
				return this._RecivePayment_Recycle;
			}
			set
			{
				if ((this._RecivePayment_Recycle != value))
				{
					this._RecivePayment_Recycle = value;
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
		
		/// <summary>
		/// Money amount as nullable decimal, so a row with no amount yields null rather than 0 and
		/// sums over rows must handle that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountRecivePay", DbType="Money")]
		public System.Nullable<decimal> AmountRecivePay
		{
			get
			{
				return this._AmountRecivePay;
			}
			set
			{
				if ((this._AmountRecivePay != value))
				{
					this._AmountRecivePay = value;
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
		/// Decimal(18,0) allows whole numbers of up to 18 digits and no fraction. For example,
		/// 123456789012345678 fits, while 1.5 would be stored by the database as a whole number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecivePayment_RequestNumber", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> RecivePayment_RequestNumber
		{
			get
			{
				return this._RecivePayment_RequestNumber;
			}
			set
			{
				if ((this._RecivePayment_RequestNumber != value))
				{
					this._RecivePayment_RequestNumber = value;
				}
			}
		}
		
		/// <summary>
		/// These four contact columns are NVarChar(MAX) strings that may each be null independently
		/// of CustomerNameFamily.
		/// </summary>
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
		
		/// <summary>
		/// Also typed Money, so this code is read as a decimal and not as an int like
		/// RecivePayment_AccountDoc_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_IDCode", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_IDCode
		{
			get
			{
				return this._AccountingDocument_IDCode;
			}
			set
			{
				if ((this._AccountingDocument_IDCode != value))
				{
					this._AccountingDocument_IDCode = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Single-count result for the receive/payment list, with the same RowCountAll column name as
	/// the production list count type.
	/// </summary>
	public class sp_SeeRecivePaymentOperationRowCountResult
	{
		
		private System.Nullable<int> _RowCountAll;
		
		/// <summary>
		/// Parameterless constructor required so the materializer can instantiate the row before
		/// assigning _RowCountAll.
		/// </summary>
		public sp_SeeRecivePaymentOperationRowCountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowCountAll", DbType="Int")]
		public System.Nullable<int> RowCountAll
		{
			get
			{
				return this._RowCountAll;
			}
			set
			{
				// A NULL count arrives as null, and the lifted comparison then skips the write
				// only when the field is already null.
				if ((this._RowCountAll != value))
				{
					this._RowCountAll = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
