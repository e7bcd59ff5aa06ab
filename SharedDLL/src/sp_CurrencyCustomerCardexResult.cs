/*
 * Holds one row of a stored-procedure result that pairs document columns, prefixed
 * AccountingDocument, with detail-line columns, prefixed AccountingDocDetail, plus a floatCode
 * title and a running total. LINQ to SQL fills each private field directly through the Storage
 * named in its ColumnAttribute, and the setters store only a value that differs from the current
 * one. The class derives nothing itself: RowNum and RemainRunningTotal are read as the query
 * returns them, so their order and sums depend wholly on that query.
 */
namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	public class sp_CurrencyCustomerCardexResult
	{
		
		/// <summary>
		/// BigInt maps to long?, so RowNum can exceed int range, and it is null if the column is
		/// null.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// A null date arrives as a DateTime? without a value, so readers should test HasValue
		/// before using .Value, which would throw.
		/// </summary>
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		/// <summary>
		/// Mapped as Money, so IDCode and BillNumber are held as decimal? rather than as integers,
		/// and comparisons on them use decimal equality.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		private System.Nullable<int> _AccountingDocument_ReferID;
		
		private System.Nullable<decimal> _AccountingDocument_BillNumber;
		
		private System.Nullable<int> _AccountingDocument_Number;
		
		private string _AccountingDocument_Description;
		
		/// <summary>
		/// AccountingDocDetail_ID is the only non-nullable field, matching its Int NOT NULL column;
		/// until set it holds 0.
		/// </summary>
		private int _AccountingDocDetail_ID;
		
		private System.Nullable<int> _AccountingDocDetail_AccDocumentID;
		
		private System.Nullable<long> _AccountingDocDetail_Coding;
		
		private string _AccountingDocDetail_Description;
		
		/// <summary>
		/// Debtor and creditor amounts are separate nullable decimals; the class does not net them,
		/// and a null in either stays null rather than becoming 0.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;
		
		private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;
		
		private System.Nullable<decimal> _AccountingDocDetail_CurrencyPrice;
		
		private System.Nullable<int> _AccountingDocDetail_floatCodeID;
		
		private string _floatCode_Title;
		
		private System.Nullable<decimal> _RemainRunningTotal;
		
		public sp_CurrencyCustomerCardexResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateDoc", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DateDoc
		{
			get
			{
				return this._AccountingDocument_DateDoc;
			}
			set
			{
				// Lifted != on DateTime? compares ticks, ignoring Kind, and treats two nulls as
				// equal, so only a real change in the instant reaches the assignment.
				if ((this._AccountingDocument_DateDoc != value))
				{
					this._AccountingDocument_DateDoc = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ReferID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_ReferID
		{
			get
			{
				return this._AccountingDocument_ReferID;
			}
			set
			{
				if ((this._AccountingDocument_ReferID != value))
				{
					this._AccountingDocument_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_BillNumber", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_BillNumber
		{
			get
			{
				return this._AccountingDocument_BillNumber;
			}
			set
			{
				if ((this._AccountingDocument_BillNumber != value))
				{
					this._AccountingDocument_BillNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Number", DbType="Int")]
		public System.Nullable<int> AccountingDocument_Number
		{
			get
			{
				return this._AccountingDocument_Number;
			}
			set
			{
				if ((this._AccountingDocument_Number != value))
				{
					this._AccountingDocument_Number = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Description", DbType="NVarChar(MAX)")]
		public string AccountingDocument_Description
		{
			get
			{
				return this._AccountingDocument_Description;
			}
			set
			{
				if ((this._AccountingDocument_Description != value))
				{
					this._AccountingDocument_Description = value;
				}
			}
		}
		
		/// <summary>
		/// With int as the property type, a null in this column could not be materialized; the NOT
		/// NULL in DbType states that the column always supplies a value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_ID", DbType="Int NOT NULL")]
		public int AccountingDocDetail_ID
		{
			get
			{
				return this._AccountingDocDetail_ID;
			}
			set
			{
				// Non-nullable comparison, so 0 over 0 does nothing and any other change assigns.
				if ((this._AccountingDocDetail_ID != value))
				{
					this._AccountingDocDetail_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_AccDocumentID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_AccDocumentID
		{
			get
			{
				return this._AccountingDocDetail_AccDocumentID;
			}
			set
			{
				if ((this._AccountingDocDetail_AccDocumentID != value))
				{
					this._AccountingDocDetail_AccDocumentID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Coding", DbType="BigInt")]
		public System.Nullable<long> AccountingDocDetail_Coding
		{
			get
			{
				return this._AccountingDocDetail_Coding;
			}
			set
			{
				if ((this._AccountingDocDetail_Coding != value))
				{
					this._AccountingDocDetail_Coding = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Description", DbType="NVarChar(MAX)")]
		public string AccountingDocDetail_Description
		{
			get
			{
				return this._AccountingDocDetail_Description;
			}
			set
			{
				if ((this._AccountingDocDetail_Description != value))
				{
					this._AccountingDocDetail_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_DebtorAmount", DbType="Money")]
		public System.Nullable<decimal> AccountingDocDetail_DebtorAmount
		{
			get
			{
				return this._AccountingDocDetail_DebtorAmount;
			}
			set
			{
				if ((this._AccountingDocDetail_DebtorAmount != value))
				{
					this._AccountingDocDetail_DebtorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CreditorAmount", DbType="Money")]
		public System.Nullable<decimal> AccountingDocDetail_CreditorAmount
		{
			get
			{
				return this._AccountingDocDetail_CreditorAmount;
			}
			set
			{
				if ((this._AccountingDocDetail_CreditorAmount != value))
				{
					this._AccountingDocDetail_CreditorAmount = value;
				}
			}
		}
		
		/// <summary>
		/// Money maps to decimal?; SQL money holds four decimal places, so a currency price such as
		/// 1.23456 is already rounded to 1.2346 before it reaches this field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> AccountingDocDetail_CurrencyPrice
		{
			get
			{
				return this._AccountingDocDetail_CurrencyPrice;
			}
			set
			{
				if ((this._AccountingDocDetail_CurrencyPrice != value))
				{
					this._AccountingDocDetail_CurrencyPrice = value;
				}
			}
		}
		
		/// <summary>
		/// Int column mapped to int?; floatCode_Title below is a separate text column, and the
		/// class does not link the two.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_floatCode_Title", DbType="NVarChar(MAX)")]
		public string floatCode_Title
		{
			get
			{
				return this._floatCode_Title;
			}
			set
			{
				if ((this._floatCode_Title != value))
				{
					this._floatCode_Title = value;
				}
			}
		}
		
		/// <summary>
		/// RemainRunningTotal is read as one more Money column; if rows are re-sorted in memory
		/// after loading, each row keeps the value the query's order gave it, so the totals no
		/// longer follow the new order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainRunningTotal", DbType="Money")]
		public System.Nullable<decimal> RemainRunningTotal
		{
			get
			{
				return this._RemainRunningTotal;
			}
			set
			{
				// Lifted decimal comparison treats 1.0 and 1.00 as equal, so changing only the
				// scale skips the assignment and the stored value keeps its old scale.
				if ((this._RemainRunningTotal != value))
				{
					this._RemainRunningTotal = value;
				}
			}
		}
	}
}
