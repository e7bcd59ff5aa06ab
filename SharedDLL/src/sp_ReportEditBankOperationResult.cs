/*
 * Receives one row of a result set through LINQ to SQL, mixing columns prefixed BankOperation,
 * BankOperationDetail and AccountingDocument with a row number, a description and a total. Each
 * ColumnAttribute's Storage names the private field that the mapper writes directly, so rows read
 * from the database never pass through the setters. Only BankOperation_ID is declared NOT NULL;
 * every other member is nullable or a string and keeps whatever the query returned, including
 * null. The class only stores values, so totalAmount and RowNum are whatever the query produced.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace SharedDLL
{
	public class sp_ReportEditBankOperationResult
	{
		
		/// <summary>
		/// RowNum is a nullable long because its column is BigInt, which is wider than the int
		/// identifiers beside it; casting it to int would overflow above 2,147,483,647.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		private string _descrip;
		
		/// <summary>
		/// BankOperation_ID is non-nullable, so a row with a null in that column cannot be
		/// materialized into this class.
		/// </summary>
		private int _BankOperation_ID;
		
		private System.Nullable<int> _BankOperationDetail_ReferID;
		
		private System.Nullable<int> _BankOperationDetail_CustomerID;
		
		private System.Nullable<int> _BankOperation_USID;
		
		/// <summary>
		/// BankOperation_Date, BankOperation_DateSet and BankOperation_RecycleDateSet are separate
		/// nullable values; none is derived from another, and a null arrives as null rather than
		/// DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _BankOperation_Date;
		
		private System.Nullable<int> _BankOperation_AccDocumentID;
		
		/// <summary>
		/// BankOperation_FishID is typed decimal because its column is Money, even though its name
		/// ends in ID; the type can hold fractions, and nothing here ensures a whole number.
		/// </summary>
		private System.Nullable<decimal> _BankOperation_FishID;
		
		private System.Nullable<int> _BankOperation_EditID;
		
		private System.Nullable<System.DateTime> _BankOperation_DateSet;
		
		private System.Nullable<System.DateTime> _BankOperation_RecycleDateSet;
		
		/// <summary>
		/// AccountingDocument_IDCode is likewise a Money column held as decimal, so it can carry up
		/// to four decimal places.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		/// <summary>
		/// totalAmount is taken as returned: this class does not add up detail rows, and a null
		/// total stays null rather than becoming zero.
		/// </summary>
		private System.Nullable<decimal> _totalAmount;
		
		private System.Nullable<int> _BankOperationDetail_checkID;
		
		private System.Nullable<int> _BankOperationDetail_BankID;
		
		/// <summary>
		/// The transaction number is kept as text, so leading zeros and non-digit characters
		/// survive; it is never parsed here.
		/// </summary>
		private string _BankOperationDetail_TransactionNumber;

    public sp_ReportEditBankOperationResult()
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
		/// descrip is unbounded NVarChar(MAX) text and may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrip", DbType="NVarChar(MAX)")]
		public string descrip
		{
			get
			{
				return this._descrip;
			}
			set
			{
				if ((this._descrip != value))
				{
					this._descrip = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_ID", DbType="Int NOT NULL")]
		public int BankOperation_ID
		{
			get
			{
				return this._BankOperation_ID;
			}
			set
			{
				if ((this._BankOperation_ID != value))
				{
					this._BankOperation_ID = value;
				}
			}
		}
		
		/// <summary>
		/// BankOperationDetail_ReferID and BankOperationDetail_CustomerID are nullable ints, and
		/// zero and null are distinct values for both.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_ReferID", DbType="Int")]
		public System.Nullable<int> BankOperationDetail_ReferID
		{
			get
			{
				return this._BankOperationDetail_ReferID;
			}
			set
			{
				if ((this._BankOperationDetail_ReferID != value))
				{
					this._BankOperationDetail_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_CustomerID", DbType="Int")]
		public System.Nullable<int> BankOperationDetail_CustomerID
		{
			get
			{
				return this._BankOperationDetail_CustomerID;
			}
			set
			{
				if ((this._BankOperationDetail_CustomerID != value))
				{
					this._BankOperationDetail_CustomerID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_USID", DbType="Int")]
		public System.Nullable<int> BankOperation_USID
		{
			get
			{
				return this._BankOperation_USID;
			}
			set
			{
				if ((this._BankOperation_USID != value))
				{
					this._BankOperation_USID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> BankOperation_Date
		{
			get
			{
				return this._BankOperation_Date;
			}
			set
			{
				if ((this._BankOperation_Date != value))
				{
					this._BankOperation_Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_AccDocumentID", DbType="Int")]
		public System.Nullable<int> BankOperation_AccDocumentID
		{
			get
			{
				return this._BankOperation_AccDocumentID;
			}
			set
			{
				if ((this._BankOperation_AccDocumentID != value))
				{
					this._BankOperation_AccDocumentID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_FishID", DbType="Money")]
		public System.Nullable<decimal> BankOperation_FishID
		{
			get
			{
				return this._BankOperation_FishID;
			}
			set
			{
				// Decimal equality compares numeric value, so 1.0 and 1.00 count as equal and the
				// scale of the old value is kept.
				if ((this._BankOperation_FishID != value))
				{
					this._BankOperation_FishID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_EditID", DbType="Int")]
		public System.Nullable<int> BankOperation_EditID
		{
			get
			{
				return this._BankOperation_EditID;
			}
			set
			{
				if ((this._BankOperation_EditID != value))
				{
					this._BankOperation_EditID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> BankOperation_DateSet
		{
			get
			{
				return this._BankOperation_DateSet;
			}
			set
			{
				// DateTime equality compares ticks only, so a value that differs only in Kind is
				// treated as unchanged and is not written.
				if ((this._BankOperation_DateSet != value))
				{
					this._BankOperation_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> BankOperation_RecycleDateSet
		{
			get
			{
				return this._BankOperation_RecycleDateSet;
			}
			set
			{
				if ((this._BankOperation_RecycleDateSet != value))
				{
					this._BankOperation_RecycleDateSet = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalAmount", DbType="Money")]
		public System.Nullable<decimal> totalAmount
		{
			get
			{
				return this._totalAmount;
			}
			set
			{
				if ((this._totalAmount != value))
				{
					this._totalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_checkID", DbType="Int")]
		public System.Nullable<int> BankOperationDetail_checkID
		{
			get
			{
				return this._BankOperationDetail_checkID;
			}
			set
			{
				if ((this._BankOperationDetail_checkID != value))
				{
					this._BankOperationDetail_checkID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_BankID", DbType="Int")]
		public System.Nullable<int> BankOperationDetail_BankID
		{
			get
			{
				return this._BankOperationDetail_BankID;
			}
			set
			{
				if ((this._BankOperationDetail_BankID != value))
				{
					this._BankOperationDetail_BankID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_TransactionNumber", DbType="NVarChar(MAX)")]
		public string BankOperationDetail_TransactionNumber
		{
			get
			{
				return this._BankOperationDetail_TransactionNumber;
			}
			set
			{
				if ((this._BankOperationDetail_TransactionNumber != value))
				{
					this._BankOperationDetail_TransactionNumber = value;
				}
			}
		}
	}
}
