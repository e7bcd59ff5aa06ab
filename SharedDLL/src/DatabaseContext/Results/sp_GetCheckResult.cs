/*
 * Holds one row of a LINQ to SQL result set describing a check. Each row carries an amount, a
 * currency and its price, serial and row identifiers, owner, recipient, bank and branch names,
 * several dates and a description. LINQ to SQL fills the private fields named by each Storage
 * setting; setters store only changed values and raise no notification. Every column is nullable,
 * so a row may arrive with any field missing.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_GetCheckResult
	{
		
		private string _CurrencyUnit_Title;
		
		/// <summary>
		/// A Money column, so the price can carry up to four fractional digits from the SQL Server
		/// money type.
		/// </summary>
		private System.Nullable<decimal> _Check_CurrencyPrice;
		
		private System.Nullable<int> _Check_CurrencyID;
		
		/// <summary>
		/// The check identifier is nullable here, so code using it as a key must check HasValue.
		/// </summary>
		private System.Nullable<int> _Check_ID;
		
		private string _OwnerName;
		
		/// <summary>
		/// A Date column carries no time of day, so a DateTime read from it always has time 00:00.
		/// </summary>
		private System.Nullable<System.DateTime> _Check_TransferDate;
		
		/// <summary>
		/// Serial and row identifiers are text, so leading zeros survive and comparisons are string
		/// comparisons.
		/// </summary>
		private string _Check_SerialID;
		
		private string _Check_RowID;
		
		/// <summary>
		/// Like the transfer, recovery, delivery and calendar dates, this is a Date column at
		/// midnight. Compared with a DateTime that has a time part, it is earlier on the same day.
		/// </summary>
		private System.Nullable<System.DateTime> _Check_ReturnsDate;
		
		private System.Nullable<System.DateTime> _Check_RecoveryDate;
		
		private string _RecipientName;
		
		private System.Nullable<int> _Check_ReferID;
		
		private string _Check_Description;
		
		private System.Nullable<System.DateTime> _Check_DeliveryDate;
		
		/// <summary>
		/// A free string column, compared by content in its setter.
		/// </summary>
		private string _Check_checking;
		
		private System.Nullable<System.DateTime> _Check_CalendarDate;
		
		private string _Check_BranchName;
		
		private string _bankName;
		
		/// <summary>
		/// Nullable Money amount. LINQ Sum over decimal? skips null values, so a total over rows
		/// with missing amounts is lower than the row count might suggest.
		/// </summary>
		private System.Nullable<decimal> _Check_Amount;
		
		public sp_GetCheckResult()
		{
		}
		
		/// <summary>
		/// Storage must name an existing field. Renaming _CurrencyUnit_Title without updating this
		/// string makes the LINQ to SQL mapping fail.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> Check_CurrencyPrice
		{
			get
			{
				return this._Check_CurrencyPrice;
			}
			set
			{
				// Nullable decimal comparison: null to 0 counts as a change, while 0 to 0.0000
				// does not.
				if ((this._Check_CurrencyPrice != value))
				{
					this._Check_CurrencyPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_CurrencyID", DbType="Int")]
		public System.Nullable<int> Check_CurrencyID
		{
			get
			{
				return this._Check_CurrencyID;
			}
			set
			{
				if ((this._Check_CurrencyID != value))
				{
					this._Check_CurrencyID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_ID", DbType="Int")]
		public System.Nullable<int> Check_ID
		{
			get
			{
				return this._Check_ID;
			}
			set
			{
				if ((this._Check_ID != value))
				{
					this._Check_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnerName", DbType="NVarChar(MAX)")]
		public string OwnerName
		{
			get
			{
				return this._OwnerName;
			}
			set
			{
				if ((this._OwnerName != value))
				{
					this._OwnerName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_TransferDate", DbType="Date")]
		public System.Nullable<System.DateTime> Check_TransferDate
		{
			get
			{
				return this._Check_TransferDate;
			}
			set
			{
				if ((this._Check_TransferDate != value))
				{
					this._Check_TransferDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_SerialID", DbType="NVarChar(MAX)")]
		public string Check_SerialID
		{
			get
			{
				return this._Check_SerialID;
			}
			set
			{
				if ((this._Check_SerialID != value))
				{
					this._Check_SerialID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_RowID", DbType="NVarChar(MAX)")]
		public string Check_RowID
		{
			get
			{
				return this._Check_RowID;
			}
			set
			{
				if ((this._Check_RowID != value))
				{
					this._Check_RowID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_ReturnsDate", DbType="Date")]
		public System.Nullable<System.DateTime> Check_ReturnsDate
		{
			get
			{
				return this._Check_ReturnsDate;
			}
			set
			{
				if ((this._Check_ReturnsDate != value))
				{
					this._Check_ReturnsDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_RecoveryDate", DbType="Date")]
		public System.Nullable<System.DateTime> Check_RecoveryDate
		{
			get
			{
				return this._Check_RecoveryDate;
			}
			set
			{
				if ((this._Check_RecoveryDate != value))
				{
					this._Check_RecoveryDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecipientName", DbType="NVarChar(MAX)")]
		public string RecipientName
		{
			get
			{
				return this._RecipientName;
			}
			set
			{
				if ((this._RecipientName != value))
				{
					this._RecipientName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_ReferID", DbType="Int")]
		public System.Nullable<int> Check_ReferID
		{
			get
			{
				return this._Check_ReferID;
			}
			set
			{
				if ((this._Check_ReferID != value))
				{
					this._Check_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_Description", DbType="NVarChar(MAX)")]
		public string Check_Description
		{
			get
			{
				return this._Check_Description;
			}
			set
			{
				if ((this._Check_Description != value))
				{
					this._Check_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_DeliveryDate", DbType="Date")]
		public System.Nullable<System.DateTime> Check_DeliveryDate
		{
			get
			{
				return this._Check_DeliveryDate;
			}
			set
			{
				if ((this._Check_DeliveryDate != value))
				{
					this._Check_DeliveryDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_checking", DbType="NVarChar(MAX)")]
		public string Check_checking
		{
			get
			{
				return this._Check_checking;
			}
			set
			{
				if ((this._Check_checking != value))
				{
					this._Check_checking = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_CalendarDate", DbType="Date")]
		public System.Nullable<System.DateTime> Check_CalendarDate
		{
			get
			{
				return this._Check_CalendarDate;
			}
			set
			{
				if ((this._Check_CalendarDate != value))
				{
					this._Check_CalendarDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_BranchName", DbType="NVarChar(MAX)")]
		public string Check_BranchName
		{
			get
			{
				return this._Check_BranchName;
			}
			set
			{
				if ((this._Check_BranchName != value))
				{
					this._Check_BranchName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bankName", DbType="NVarChar(MAX)")]
		public string bankName
		{
			get
			{
				return this._bankName;
			}
			set
			{
				if ((this._bankName != value))
				{
					this._bankName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_Amount", DbType="Money")]
		public System.Nullable<decimal> Check_Amount
		{
			get
			{
				return this._Check_Amount;
			}
			set
			{
				if ((this._Check_Amount != value))
				{
					this._Check_Amount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
