/*
 * Receives one row of a result set through LINQ to SQL, with one property per column and a private
 * field named by each ColumnAttribute's Storage. The mapper fills those fields directly and
 * bypasses the setters, so logic added to a setter will not run for rows read from the database.
 * Only ID is required; every other column is nullable and reaches the caller unchanged, with no
 * defaults or validation applied here.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace SharedDLL
{
	public class sp_ReminderForUserResult
	{
		private int _ID;
		
		/// <summary>
		/// Neither date is checked against the other, so a row may carry a FromDate later than its
		/// ToDate, or either date may be null.
		/// </summary>
		private System.Nullable<System.DateTime> _ReminderHeader_FromDate;
		
		private System.Nullable<System.DateTime> _ReminderHeader_ToDate;
		
		private System.Nullable<int> _ReminderHeader_TypeSend;
		
		/// <summary>
		/// NVarChar(MAX) puts no length limit on the text, and a null column leaves the field null
		/// rather than an empty string.
		/// </summary>
		private string _ReminderHeader_Description;
		
		private string _ReminderHeader_Customer;
		
		private System.Nullable<int> _USID;
		
		private System.Nullable<int> _ReminderHeader_GroupUser;
		
		private System.Nullable<int> _ReminderHeader_User;
		
		private System.Nullable<int> _ReminderHeader_LoopNumOfDay;
		
		/// <summary>
		/// This int is a separate column from the string ReminderHeader_Customer, and nothing here
		/// keeps the two consistent.
		/// </summary>
		private System.Nullable<int> _ReminderHeader_CustomerID;

    public sp_ReminderForUserResult()
    {
    }
		
		/// <summary>
		/// ID is the only column declared Int NOT NULL, so it is the one member that always holds a
		/// value after a successful read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_FromDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReminderHeader_FromDate
		{
			get
			{
				return this._ReminderHeader_FromDate;
			}
			set
			{
				if ((this._ReminderHeader_FromDate != value))
				{
					this._ReminderHeader_FromDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_ToDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReminderHeader_ToDate
		{
			get
			{
				return this._ReminderHeader_ToDate;
			}
			set
			{
				if ((this._ReminderHeader_ToDate != value))
				{
					this._ReminderHeader_ToDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_TypeSend", DbType="Int")]
		public System.Nullable<int> ReminderHeader_TypeSend
		{
			get
			{
				return this._ReminderHeader_TypeSend;
			}
			set
			{
				if ((this._ReminderHeader_TypeSend != value))
				{
					this._ReminderHeader_TypeSend = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_Description", DbType="NVarChar(MAX)")]
		public string ReminderHeader_Description
		{
			get
			{
				return this._ReminderHeader_Description;
			}
			set
			{
				if ((this._ReminderHeader_Description != value))
				{
					this._ReminderHeader_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_Customer", DbType="NVarChar(MAX)")]
		public string ReminderHeader_Customer
		{
			get
			{
				return this._ReminderHeader_Customer;
			}
			set
			{
				if ((this._ReminderHeader_Customer != value))
				{
					this._ReminderHeader_Customer = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="Int")]
		public System.Nullable<int> USID
		{
			get
			{
				return this._USID;
			}
			set
			{
				// For Nullable<int>, the lifted != treats null and a value as different and two
				// nulls as equal, so assigning null to a field that is already null does nothing.
				if ((this._USID != value))
				{
					this._USID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_GroupUser", DbType="Int")]
		public System.Nullable<int> ReminderHeader_GroupUser
		{
			get
			{
				return this._ReminderHeader_GroupUser;
			}
			set
			{
				if ((this._ReminderHeader_GroupUser != value))
				{
					this._ReminderHeader_GroupUser = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_User", DbType="Int")]
		public System.Nullable<int> ReminderHeader_User
		{
			get
			{
				return this._ReminderHeader_User;
			}
			set
			{
				if ((this._ReminderHeader_User != value))
				{
					this._ReminderHeader_User = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_LoopNumOfDay", DbType="Int")]
		public System.Nullable<int> ReminderHeader_LoopNumOfDay
		{
			get
			{
				return this._ReminderHeader_LoopNumOfDay;
			}
			set
			{
				// Any int is accepted, including zero or negative values; no range is enforced.
				if ((this._ReminderHeader_LoopNumOfDay != value))
				{
					this._ReminderHeader_LoopNumOfDay = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_CustomerID", DbType="Int")]
		public System.Nullable<int> ReminderHeader_CustomerID
		{
			get
			{
				return this._ReminderHeader_CustomerID;
			}
			set
			{
				if ((this._ReminderHeader_CustomerID != value))
				{
					this._ReminderHeader_CustomerID = value;
				}
			}
		}
	}
}
