/*
 * Maps one row of dbo.DashboardRequesHelp for LINQ to SQL. The row holds a request's owner user,
 * type, status and request code, and several steps each recorded as a user ID and a date (group
 * management, confirm, definite, failed verification, recycle). It also holds requested and
 * accepted amounts and leave fields covering type, day count, hours and dates. Properties keep
 * their values in the private fields named by their Storage attributes, so loading from the
 * database writes those fields directly and fires nothing. Application assignments go through
 * setters that skip unchanged values and otherwise raise PropertyChanging, write the field, then
 * raise PropertyChanged, which is what a tracking DataContext needs to detect and submit updates.
 */
using System;
using System.Data.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.Common;

namespace AccountingDataContext
{	
	/// <summary>
	/// Binds the class to dbo.DashboardRequesHelp; queries and SubmitChanges on a DataContext table
	/// of this type use that table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DashboardRequesHelp")]
	public class DashboardRequesHelp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances and all setters. The empty name reports only that some property
		/// is about to change, never which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Stays 0 on a new object until SubmitChanges inserts the row and reads the identity back.
		/// </summary>
		private long _DashboardRequesHelpID;
		
		/// <summary>
		/// The four NOT NULL integer columns use non-nullable types here, so a value never assigned
		/// is written as 0 rather than rejected as NULL.
		/// </summary>
		private int _UserID;
		
		private int _TypeID;
		
		private long _RequestCode;
		
		private int _StatusID;
		
		/// <summary>
		/// Each nullable user ID below pairs by name with a nullable date. The class does not
		/// enforce that both are set together, so code that fills one must fill the other itself.
		/// </summary>
		private System.Nullable<int> _GroupManagementID;
		
		private System.Nullable<System.DateTime> _GroupManagementConfirmDate;
		
		private System.Nullable<int> _ConfirmUserID;
		
		private System.Nullable<System.DateTime> _ConfirmDate;
		
		private System.Nullable<int> _DefiniteUserID;
		
		private System.Nullable<System.DateTime> _DefiniteDate;
		
		private string _Description;
		
		private System.Nullable<decimal> _Amount;
		
		/// <summary>
		/// Three states: null, true or false. Code testing for a recycled row must handle null on
		/// its own, since in C# null == false is false.
		/// </summary>
		private System.Nullable<bool> _Recycle;
		
		private System.Nullable<System.DateTime> _RecycleDate;
		
		private System.Nullable<int> _RecycleUserID;
		
		/// <summary>
		/// The only non-nullable date here. A new object holds DateTime.MinValue, which lies before
		/// the start of SQL Server's datetime range in 1753, so it must be set before insert or
		/// SubmitChanges fails.
		/// </summary>
		private System.DateTime _CreateDate;
		
		private System.Nullable<int> _FailedVerifiedUserID;
		
		private System.Nullable<System.DateTime> _FailedVerifiedDate;
		
		private System.Nullable<decimal> _AcceptAmount;
		
		private System.Nullable<int> _LeaveType;
		
		private System.Nullable<int> _LeaveDayCount;
		
		/// <summary>
		/// A nullable TimeSpan backs a SQL time column, which holds only a time of day from 00:00
		/// to just under 24:00. A span of a day or more, or a negative one, cannot be stored.
		/// </summary>
		private System.Nullable<System.TimeSpan> _LeaveStartHour;
		
		private System.Nullable<System.TimeSpan> _LeaveEndHour;
		
		private System.Nullable<System.DateTime> _LeaveStartDate;
		
		private System.Nullable<System.DateTime> _LeaveEndDate;
		
		private string _LeaveDescription;
		
		public DashboardRequesHelp()
		{
		}
		
		/// <summary>
		/// As an IsDbGenerated identity primary key, the column is skipped in INSERT statements.
		/// AutoSync.OnInsert copies the generated value into the field after SubmitChanges, so the
		/// object learns its key without a new query.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DashboardRequesHelpID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long DashboardRequesHelpID
		{
			get
			{
				return this._DashboardRequesHelpID;
			}
			set
			{
				// The equality check keeps a repeated assignment of the same key from raising
				// events or marking the row as changed.
				if ((this._DashboardRequesHelpID != value))
				{
					// Runs before the write so a change tracker can snapshot the current value;
					// after the write, that value would already be gone.
					this.SendPropertyChanging();
					this._DashboardRequesHelpID = value;
					this.SendPropertyChanged("DashboardRequesHelpID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int NOT NULL")]
		public int UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				// Plain int comparison: setting 0 on a new object raises nothing, since the field
				// already holds 0.
				if ((this._UserID != value))
				{
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeID", DbType="Int NOT NULL")]
		public int TypeID
		{
			get
			{
				return this._TypeID;
			}
			set
			{
				if ((this._TypeID != value))
				{
					this.SendPropertyChanging();
					this._TypeID = value;
					this.SendPropertyChanged("TypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestCode", DbType="BigInt NOT NULL")]
		public long RequestCode
		{
			get
			{
				return this._RequestCode;
			}
			set
			{
				if ((this._RequestCode != value))
				{
					this.SendPropertyChanging();
					this._RequestCode = value;
					this.SendPropertyChanged("RequestCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusID", DbType="Int NOT NULL")]
		public int StatusID
		{
			get
			{
				return this._StatusID;
			}
			set
			{
				if ((this._StatusID != value))
				{
					this.SendPropertyChanging();
					this._StatusID = value;
					this.SendPropertyChanged("StatusID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupManagementID", DbType="Int")]
		public System.Nullable<int> GroupManagementID
		{
			get
			{
				return this._GroupManagementID;
			}
			set
			{
				// Lifted comparison: null to null is equal and fires nothing, while null to any
				// number, or a number back to null, notifies.
				if ((this._GroupManagementID != value))
				{
					this.SendPropertyChanging();
					this._GroupManagementID = value;
					this.SendPropertyChanged("GroupManagementID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupManagementConfirmDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> GroupManagementConfirmDate
		{
			get
			{
				return this._GroupManagementConfirmDate;
			}
			set
			{
				if ((this._GroupManagementConfirmDate != value))
				{
					this.SendPropertyChanging();
					this._GroupManagementConfirmDate = value;
					this.SendPropertyChanged("GroupManagementConfirmDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfirmUserID", DbType="Int")]
		public System.Nullable<int> ConfirmUserID
		{
			get
			{
				return this._ConfirmUserID;
			}
			set
			{
				if ((this._ConfirmUserID != value))
				{
					this.SendPropertyChanging();
					this._ConfirmUserID = value;
					this.SendPropertyChanged("ConfirmUserID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfirmDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ConfirmDate
		{
			get
			{
				return this._ConfirmDate;
			}
			set
			{
				if ((this._ConfirmDate != value))
				{
					this.SendPropertyChanging();
					this._ConfirmDate = value;
					this.SendPropertyChanged("ConfirmDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefiniteUserID", DbType="Int")]
		public System.Nullable<int> DefiniteUserID
		{
			get
			{
				return this._DefiniteUserID;
			}
			set
			{
				if ((this._DefiniteUserID != value))
				{
					this.SendPropertyChanging();
					this._DefiniteUserID = value;
					this.SendPropertyChanged("DefiniteUserID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefiniteDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DefiniteDate
		{
			get
			{
				return this._DefiniteDate;
			}
			set
			{
				if ((this._DefiniteDate != value))
				{
					this.SendPropertyChanging();
					this._DefiniteDate = value;
					this.SendPropertyChanged("DefiniteDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				// String != compares by text, so an equal string held in another instance does not
				// notify. Moving between null and empty string does.
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2): the database keeps two decimal places and up to sixteen integer digits,
		/// so a value with more of either is not stored as given. AcceptAmount maps the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recycle", DbType="Bit")]
		public System.Nullable<bool> Recycle
		{
			get
			{
				return this._Recycle;
			}
			set
			{
				// Moving from null to false counts as a change and notifies, even though callers
				// may read both as not recycled.
				if ((this._Recycle != value))
				{
					this.SendPropertyChanging();
					this._Recycle = value;
					this.SendPropertyChanged("Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RecycleDate
		{
			get
			{
				return this._RecycleDate;
			}
			set
			{
				if ((this._RecycleDate != value))
				{
					this.SendPropertyChanging();
					this._RecycleDate = value;
					this.SendPropertyChanged("RecycleDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecycleUserID", DbType="Int")]
		public System.Nullable<int> RecycleUserID
		{
			get
			{
				return this._RecycleUserID;
			}
			set
			{
				if ((this._RecycleUserID != value))
				{
					this.SendPropertyChanging();
					this._RecycleUserID = value;
					this.SendPropertyChanged("RecycleUserID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="DateTime NOT NULL")]
		public System.DateTime CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
				// DateTime equality compares ticks and ignores Kind, so a UTC and a local value
				// with equal ticks count as the same and raise nothing.
				if ((this._CreateDate != value))
				{
					this.SendPropertyChanging();
					this._CreateDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FailedVerifiedUserID", DbType="Int")]
		public System.Nullable<int> FailedVerifiedUserID
		{
			get
			{
				return this._FailedVerifiedUserID;
			}
			set
			{
				if ((this._FailedVerifiedUserID != value))
				{
					this.SendPropertyChanging();
					this._FailedVerifiedUserID = value;
					this.SendPropertyChanged("FailedVerifiedUserID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FailedVerifiedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> FailedVerifiedDate
		{
			get
			{
				return this._FailedVerifiedDate;
			}
			set
			{
				if ((this._FailedVerifiedDate != value))
				{
					this.SendPropertyChanging();
					this._FailedVerifiedDate = value;
					this.SendPropertyChanged("FailedVerifiedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AcceptAmount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> AcceptAmount
		{
			get
			{
				return this._AcceptAmount;
			}
			set
			{
				if ((this._AcceptAmount != value))
				{
					this.SendPropertyChanging();
					this._AcceptAmount = value;
					this.SendPropertyChanged("AcceptAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeaveType", DbType="Int")]
		public System.Nullable<int> LeaveType
		{
			get
			{
				return this._LeaveType;
			}
			set
			{
				if ((this._LeaveType != value))
				{
					this.SendPropertyChanging();
					this._LeaveType = value;
					this.SendPropertyChanged("LeaveType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeaveDayCount", DbType="Int")]
		public System.Nullable<int> LeaveDayCount
		{
			get
			{
				return this._LeaveDayCount;
			}
			set
			{
				if ((this._LeaveDayCount != value))
				{
					this.SendPropertyChanging();
					this._LeaveDayCount = value;
					this.SendPropertyChanged("LeaveDayCount");
				}
			}
		}
		
		/// <summary>
		/// The Time DbType holds only a time of day; the matching leave dates sit in separate
		/// DateTime columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeaveStartHour", DbType="Time")]
		public System.Nullable<System.TimeSpan> LeaveStartHour
		{
			get
			{
				return this._LeaveStartHour;
			}
			set
			{
				// Nullable TimeSpan comparison: equal durations or two nulls count as unchanged,
				// anything else notifies.
				if ((this._LeaveStartHour != value))
				{
					this.SendPropertyChanging();
					this._LeaveStartHour = value;
					this.SendPropertyChanged("LeaveStartHour");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeaveEndHour", DbType="Time")]
		public System.Nullable<System.TimeSpan> LeaveEndHour
		{
			get
			{
				return this._LeaveEndHour;
			}
			set
			{
				if ((this._LeaveEndHour != value))
				{
					this.SendPropertyChanging();
					this._LeaveEndHour = value;
					this.SendPropertyChanged("LeaveEndHour");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeaveStartDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LeaveStartDate
		{
			get
			{
				return this._LeaveStartDate;
			}
			set
			{
				if ((this._LeaveStartDate != value))
				{
					this.SendPropertyChanging();
					this._LeaveStartDate = value;
					this.SendPropertyChanged("LeaveStartDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeaveEndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LeaveEndDate
		{
			get
			{
				return this._LeaveEndDate;
			}
			set
			{
				if ((this._LeaveEndDate != value))
				{
					this.SendPropertyChanging();
					this._LeaveEndDate = value;
					this.SendPropertyChanged("LeaveEndDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeaveDescription", DbType="NVarChar(MAX)")]
		public string LeaveDescription
		{
			get
			{
				return this._LeaveDescription;
			}
			set
			{
				if ((this._LeaveDescription != value))
				{
					this.SendPropertyChanging();
					this._LeaveDescription = value;
					this.SendPropertyChanged("LeaveDescription");
				}
			}
		}
		
		/// <summary>
		/// A tracking DataContext subscribes to this to take an original-value snapshot before the
		/// first modification.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter calls this before assigning. It does nothing when no handler is attached,
		/// so detached objects change silently.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh arguments per call because each carries the exact property name passed by
		/// the setter. A misspelled name would reach listeners unchecked.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
