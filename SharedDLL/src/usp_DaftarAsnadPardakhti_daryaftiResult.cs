/*
 * Holds one row of a stored procedure result set as a plain LINQ to SQL result object. The columns
 * are a BigInt radif, three text columns and a run of Check_ prefixed columns. Each private field
 * stores one column, and each property's ColumnAttribute names that field, so LINQ to SQL writes
 * the fields directly when it reads rows and binds columns by property name. Check_ID is the only
 * value-type column that cannot be null. The class raises no change events and validates nothing,
 * so values are exactly what the query returned or what caller code last assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace SharedDLL
{
	public partial class usp_DaftarAsnadPardakhti_daryaftiResult
	{
		
		/// <summary>
		/// Nullable long because the column type has no NOT NULL, so code that sorts or numbers
		/// rows by radif must handle null.
		/// </summary>
		private System.Nullable<long> _radif;
		
		private string _customerName;
		
		private string _AllBank_Name;
		
		private string _CheckState_Title;
		
		/// <summary>
		/// The only value-type field that is not nullable, matching DbType Int NOT NULL. A new
		/// instance holds 0 rather than null, so on a hand-built object 0 cannot be told apart from
		/// an unset value. If the result column ever came back null, materializing into int would
		/// fail.
		/// </summary>
		private int _Check_ID;
		
		private System.Nullable<int> _Check_AllBankID;
		
		private System.Nullable<int> _Check_ReferID;
		
		private System.Nullable<int> _Check_CustomerID;
		
		/// <summary>
		/// Stored as text, so ordering and comparison are string-based: "10" sorts before "9".
		/// </summary>
		private string _Check_RowID;
		
		private string _Check_SerialID;
		
		private System.Nullable<int> _Check_Recipient;
		
		private string _Check_checking;
		
		private string _Check_BranchName;
		
		private string _Check_Description;
		
		/// <summary>
		/// Money maps to decimal, keeping exact base-10 amounts. Null here is distinct from a zero
		/// amount.
		/// </summary>
		private System.Nullable<decimal> _Check_Amount;
		
		/// <summary>
		/// Date columns carry no time of day, so these values arrive at midnight. Check_DateSet and
		/// Check_RecycleDateSet use DateTime and keep the time.
		/// </summary>
		private System.Nullable<System.DateTime> _Check_DeliveryDate;
		
		private System.Nullable<System.DateTime> _Check_CalendarDate;
		
		private System.Nullable<System.DateTime> _Check_RecoveryDate;
		
		private System.Nullable<System.DateTime> _Check_ReturnsDate;
		
		private System.Nullable<System.DateTime> _Check_TransferDate;
		
		private System.Nullable<int> _Check_USID;
		
		private System.Nullable<System.DateTime> _Check_DateSet;
		
		/// <summary>
		/// Bit maps to bool?, which has three states. Code that tests it must treat null apart from
		/// false, for example by writing == true.
		/// </summary>
		private System.Nullable<bool> _Check_Recycle;
		
		private System.Nullable<int> _Check_EditID;
		
		private System.Nullable<int> _Check_RecycleUSID;
		
		private System.Nullable<System.DateTime> _Check_RecycleDateSet;
		
		private System.Nullable<int> _Check_CurrencyID;
		
		/// <summary>
		/// A separate Money column from _Check_Amount. Nothing in this class converts one into the
		/// other.
		/// </summary>
		private System.Nullable<decimal> _Check_CurrencyPrice;
		
		private System.Nullable<long> _Check_CustomerCode;
		
		private System.Nullable<int> _Check_OldID;
		
		private System.Nullable<int> _Check_Status;
		
		private System.Nullable<int> _Check_UserOwner;
		
		/// <summary>
		/// Leaves Check_ID at 0 and every other field null until LINQ to SQL or caller code fills
		/// them.
		/// </summary>
		public usp_DaftarAsnadPardakhti_daryaftiResult()
		{
		}
		
		/// <summary>
		/// With no Name in the attribute, the property name radif is the column name that LINQ to
		/// SQL looks for, so renaming it breaks binding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_radif", DbType="BigInt")]
		public System.Nullable<long> radif
		{
			get
			{
				return this._radif;
			}
			set
			{
				// The comparison is lifted to long?: assigning null when null is stored, or the
				// same number again, is skipped. Any real change is stored, and no event is
				// raised.
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerName", DbType="NVarChar(MAX)")]
		public string customerName
		{
			get
			{
				return this._customerName;
			}
			set
			{
				if ((this._customerName != value))
				{
					this._customerName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllBank_Name", DbType="NVarChar(MAX)")]
		public string AllBank_Name
		{
			get
			{
				return this._AllBank_Name;
			}
			set
			{
				if ((this._AllBank_Name != value))
				{
					this._AllBank_Name = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(250) is the only sized text column in this class. The attribute records the
		/// size, but the setter neither truncates nor rejects longer strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckState_Title", DbType="NVarChar(250)")]
		public string CheckState_Title
		{
			get
			{
				return this._CheckState_Title;
			}
			set
			{
				if ((this._CheckState_Title != value))
				{
					this._CheckState_Title = value;
				}
			}
		}
		
		/// <summary>
		/// No IsPrimaryKey flag is set, so nothing here makes two rows with equal Check_ID share
		/// one object. Each row becomes its own instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_ID", DbType="Int NOT NULL")]
		public int Check_ID
		{
			get
			{
				return this._Check_ID;
			}
			set
			{
				// A plain int comparison with no null case, so assigning 0 over a fresh instance's
				// 0 is skipped.
				if ((this._Check_ID != value))
				{
					this._Check_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_AllBankID", DbType="Int")]
		public System.Nullable<int> Check_AllBankID
		{
			get
			{
				return this._Check_AllBankID;
			}
			set
			{
				if ((this._Check_AllBankID != value))
				{
					this._Check_AllBankID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_CustomerID", DbType="Int")]
		public System.Nullable<int> Check_CustomerID
		{
			get
			{
				return this._Check_CustomerID;
			}
			set
			{
				if ((this._Check_CustomerID != value))
				{
					this._Check_CustomerID = value;
				}
			}
		}
		
		/// <summary>
		/// Text column, so any leading zeros or letters in the value are kept as returned.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_Recipient", DbType="Int")]
		public System.Nullable<int> Check_Recipient
		{
			get
			{
				return this._Check_Recipient;
			}
			set
			{
				if ((this._Check_Recipient != value))
				{
					this._Check_Recipient = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_DeliveryDate", DbType="Date")]
		public System.Nullable<System.DateTime> Check_DeliveryDate
		{
			get
			{
				return this._Check_DeliveryDate;
			}
			set
			{
				// DateTime? comparison looks at ticks and ignores Kind, so the same clock time
				// marked Local and then Utc counts as equal and the assignment is skipped.
				if ((this._Check_DeliveryDate != value))
				{
					this._Check_DeliveryDate = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_USID", DbType="Int")]
		public System.Nullable<int> Check_USID
		{
			get
			{
				return this._Check_USID;
			}
			set
			{
				if ((this._Check_USID != value))
				{
					this._Check_USID = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime rather than Date, so the time part is kept. Comparing this value with the Date
		/// columns above mixes midnight values with timed ones.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Check_DateSet
		{
			get
			{
				return this._Check_DateSet;
			}
			set
			{
				if ((this._Check_DateSet != value))
				{
					this._Check_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_Recycle", DbType="Bit")]
		public System.Nullable<bool> Check_Recycle
		{
			get
			{
				return this._Check_Recycle;
			}
			set
			{
				// Lifted bool? comparison: null != false is true, so assigning false over null is
				// stored, while assigning false again is skipped.
				if ((this._Check_Recycle != value))
				{
					this._Check_Recycle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_EditID", DbType="Int")]
		public System.Nullable<int> Check_EditID
		{
			get
			{
				return this._Check_EditID;
			}
			set
			{
				if ((this._Check_EditID != value))
				{
					this._Check_EditID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Check_RecycleUSID
		{
			get
			{
				return this._Check_RecycleUSID;
			}
			set
			{
				if ((this._Check_RecycleUSID != value))
				{
					this._Check_RecycleUSID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Check_RecycleDateSet
		{
			get
			{
				return this._Check_RecycleDateSet;
			}
			set
			{
				if ((this._Check_RecycleDateSet != value))
				{
					this._Check_RecycleDateSet = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> Check_CurrencyPrice
		{
			get
			{
				return this._Check_CurrencyPrice;
			}
			set
			{
				// Decimal equality ignores scale, so changing 2.5 to 2.50 is skipped and the
				// stored value keeps its original scale.
				if ((this._Check_CurrencyPrice != value))
				{
					this._Check_CurrencyPrice = value;
				}
			}
		}
		
		/// <summary>
		/// Check_CustomerCode is a BigInt, while Check_CustomerID is an Int. The two are separate
		/// columns, and this class does not relate them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> Check_CustomerCode
		{
			get
			{
				return this._Check_CustomerCode;
			}
			set
			{
				if ((this._Check_CustomerCode != value))
				{
					this._Check_CustomerCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_OldID", DbType="Int")]
		public System.Nullable<int> Check_OldID
		{
			get
			{
				return this._Check_OldID;
			}
			set
			{
				if ((this._Check_OldID != value))
				{
					this._Check_OldID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_Status", DbType="Int")]
		public System.Nullable<int> Check_Status
		{
			get
			{
				return this._Check_Status;
			}
			set
			{
				if ((this._Check_Status != value))
				{
					this._Check_Status = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_UserOwner", DbType="Int")]
		public System.Nullable<int> Check_UserOwner
		{
			get
			{
				return this._Check_UserOwner;
			}
			set
			{
				// Like the other setters, this one is only an equality guard. It does no
				// validation and sends no notification.
				if ((this._Check_UserOwner != value))
				{
					this._Check_UserOwner = value;
				}
			}
		}
	}
}
