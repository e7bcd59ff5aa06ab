/*
 * Maps each row of the dbo.BorrowCheque table to an object that LINQ to SQL can query, track and
 * save, and links it to its BorrowChequePerformance rows. Every column setter follows the same
 * path: skip if the value is unchanged, call the matching Changing hook, raise PropertyChanging,
 * write the field, raise PropertyChanged, then call the Changed hook. The child rows live in an
 * EntitySet built in the constructor with attach and detach callbacks. Those callbacks set the
 * back reference on each child, so a child's foreign key follows whichever cheque holds it. The
 * key column is an identity value filled in by the database on insert.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BorrowCheque")]
	public partial class BorrowCheque : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed for every PropertyChanging
		/// event, so a listener learns that this object is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity key; a new object holds 0 here until the database assigns
		/// a value on insert and AutoSync.OnInsert copies it back.
		/// </summary>
		private int _BorrowCheque_ID;
		
		private System.Nullable<int> _BorrowCheque_BankId;
		
		private System.Nullable<int> _BorrowCheque_CustomerID;
		
		private System.Nullable<int> _BorrowCheque_ReferId;
		
		private System.Nullable<int> _BorrowCheque_USID;
		
		private System.Nullable<System.DateTime> _BorrowCheque_CalenderDate;
		
		private System.Nullable<System.DateTime> _BorrowCheque_DateSet;
		
		private string _BorrowCheque_SerialId;
		
		private System.Nullable<decimal> _BorrowCheque_Amount;
		
		private string _BorrowCheque_BranchName;
		
		private string _BorrowCheque_RowID;
		
		private string _BorrowCheque_Checking;
		
		private System.Nullable<bool> _BorrowCheque_Recycle;
		
		private System.Nullable<int> _BorrowCheque_RecycleUSID;
		
		private System.Nullable<System.DateTime> _BorrowCheque_RecycleDate;
		
		private string _BorrowCheque_Description;
		
		/// <summary>
		/// Holds the performance rows whose BorrowChequePerformance_BorrowChequeID matches this
		/// cheque's BorrowCheque_ID, as declared by the association attribute further down.
		/// </summary>
		private EntitySet<BorrowChequePerformance> _BorrowChequePerformances;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// A partial method with no implementing declaration is removed together with every call to it,
    /// so these hooks cost nothing unless they are implemented.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    /// <summary>
    /// Each Changing hook receives the incoming value while the field still holds the old one; the
    /// matching Changed hook runs after the field is written and PropertyChanged has been raised.
    /// </summary>
    partial void OnBorrowCheque_IDChanging(int value);
    partial void OnBorrowCheque_IDChanged();
    partial void OnBorrowCheque_BankIdChanging(System.Nullable<int> value);
    partial void OnBorrowCheque_BankIdChanged();
    partial void OnBorrowCheque_CustomerIDChanging(System.Nullable<int> value);
    partial void OnBorrowCheque_CustomerIDChanged();
    partial void OnBorrowCheque_ReferIdChanging(System.Nullable<int> value);
    partial void OnBorrowCheque_ReferIdChanged();
    partial void OnBorrowCheque_USIDChanging(System.Nullable<int> value);
    partial void OnBorrowCheque_USIDChanged();
    partial void OnBorrowCheque_CalenderDateChanging(System.Nullable<System.DateTime> value);
    partial void OnBorrowCheque_CalenderDateChanged();
    partial void OnBorrowCheque_DateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnBorrowCheque_DateSetChanged();
    partial void OnBorrowCheque_SerialIdChanging(string value);
    partial void OnBorrowCheque_SerialIdChanged();
    partial void OnBorrowCheque_AmountChanging(System.Nullable<decimal> value);
    partial void OnBorrowCheque_AmountChanged();
    partial void OnBorrowCheque_BranchNameChanging(string value);
    partial void OnBorrowCheque_BranchNameChanged();
    partial void OnBorrowCheque_RowIDChanging(string value);
    partial void OnBorrowCheque_RowIDChanged();
    partial void OnBorrowCheque_CheckingChanging(string value);
    partial void OnBorrowCheque_CheckingChanged();
    partial void OnBorrowCheque_RecycleChanging(System.Nullable<bool> value);
    partial void OnBorrowCheque_RecycleChanged();
    partial void OnBorrowCheque_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnBorrowCheque_RecycleUSIDChanged();
    partial void OnBorrowCheque_RecycleDateChanging(System.Nullable<System.DateTime> value);
    partial void OnBorrowCheque_RecycleDateChanged();
    partial void OnBorrowCheque_DescriptionChanging(string value);
    partial void OnBorrowCheque_DescriptionChanged();
    #endregion
		
		/// <summary>
		/// The set must exist before OnCreated runs, because a hook body may touch
		/// BorrowChequePerformances; the two callbacks let the set update each child's back
		/// reference whenever a child is added or removed.
		/// </summary>
		public BorrowCheque()
		{
			this._BorrowChequePerformances = new EntitySet<BorrowChequePerformance>(new Action<BorrowChequePerformance>(this.attach_BorrowChequePerformances), new Action<BorrowChequePerformance>(this.detach_BorrowChequePerformances));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int BorrowCheque_ID
		{
			get
			{
				return this._BorrowCheque_ID;
			}
			set
			{
				// Assigning the value already held raises no events and calls no hooks, so a
				// listener such as the change tracker never sees a no-op write as an edit.
				if ((this._BorrowCheque_ID != value))
				{
					this.OnBorrowCheque_IDChanging(value);
					// PropertyChanging is raised before the field is written so that a listener
					// can capture the state as it was before the change.
					this.SendPropertyChanging();
					this._BorrowCheque_ID = value;
					this.SendPropertyChanged("BorrowCheque_ID");
					this.OnBorrowCheque_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_BankId", DbType="Int")]
		public System.Nullable<int> BorrowCheque_BankId
		{
			get
			{
				return this._BorrowCheque_BankId;
			}
			set
			{
				// The lifted != on int? treats two nulls as equal and null against any number as
				// unequal, so going from null to 0 counts as a change.
				if ((this._BorrowCheque_BankId != value))
				{
					this.OnBorrowCheque_BankIdChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_BankId = value;
					this.SendPropertyChanged("BorrowCheque_BankId");
					this.OnBorrowCheque_BankIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_CustomerID", DbType="Int")]
		public System.Nullable<int> BorrowCheque_CustomerID
		{
			get
			{
				return this._BorrowCheque_CustomerID;
			}
			set
			{
				if ((this._BorrowCheque_CustomerID != value))
				{
					this.OnBorrowCheque_CustomerIDChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_CustomerID = value;
					this.SendPropertyChanged("BorrowCheque_CustomerID");
					this.OnBorrowCheque_CustomerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_ReferId", DbType="Int")]
		public System.Nullable<int> BorrowCheque_ReferId
		{
			get
			{
				return this._BorrowCheque_ReferId;
			}
			set
			{
				if ((this._BorrowCheque_ReferId != value))
				{
					this.OnBorrowCheque_ReferIdChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_ReferId = value;
					this.SendPropertyChanged("BorrowCheque_ReferId");
					this.OnBorrowCheque_ReferIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_USID", DbType="Int")]
		public System.Nullable<int> BorrowCheque_USID
		{
			get
			{
				return this._BorrowCheque_USID;
			}
			set
			{
				if ((this._BorrowCheque_USID != value))
				{
					this.OnBorrowCheque_USIDChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_USID = value;
					this.SendPropertyChanged("BorrowCheque_USID");
					this.OnBorrowCheque_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_CalenderDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> BorrowCheque_CalenderDate
		{
			get
			{
				return this._BorrowCheque_CalenderDate;
			}
			set
			{
				// Nullable DateTime comparison checks Ticks only, so two values with the same
				// ticks but a different Kind count as equal and raise nothing.
				if ((this._BorrowCheque_CalenderDate != value))
				{
					this.OnBorrowCheque_CalenderDateChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_CalenderDate = value;
					this.SendPropertyChanged("BorrowCheque_CalenderDate");
					this.OnBorrowCheque_CalenderDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> BorrowCheque_DateSet
		{
			get
			{
				return this._BorrowCheque_DateSet;
			}
			set
			{
				if ((this._BorrowCheque_DateSet != value))
				{
					this.OnBorrowCheque_DateSetChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_DateSet = value;
					this.SendPropertyChanged("BorrowCheque_DateSet");
					this.OnBorrowCheque_DateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_SerialId", DbType="NVarChar(MAX)")]
		public string BorrowCheque_SerialId
		{
			get
			{
				return this._BorrowCheque_SerialId;
			}
			set
			{
				// String != compares contents, so assigning a different string instance holding
				// the same text does not fire the events.
				if ((this._BorrowCheque_SerialId != value))
				{
					this.OnBorrowCheque_SerialIdChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_SerialId = value;
					this.SendPropertyChanged("BorrowCheque_SerialId");
					this.OnBorrowCheque_SerialIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_Amount", DbType="Money")]
		public System.Nullable<decimal> BorrowCheque_Amount
		{
			get
			{
				return this._BorrowCheque_Amount;
			}
			set
			{
				// Decimal equality ignores scale: changing 1.0m to 1.00m compares equal, so
				// nothing is raised and no change is recorded.
				if ((this._BorrowCheque_Amount != value))
				{
					this.OnBorrowCheque_AmountChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_Amount = value;
					this.SendPropertyChanged("BorrowCheque_Amount");
					this.OnBorrowCheque_AmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_BranchName", DbType="NVarChar(MAX)")]
		public string BorrowCheque_BranchName
		{
			get
			{
				return this._BorrowCheque_BranchName;
			}
			set
			{
				if ((this._BorrowCheque_BranchName != value))
				{
					this.OnBorrowCheque_BranchNameChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_BranchName = value;
					this.SendPropertyChanged("BorrowCheque_BranchName");
					this.OnBorrowCheque_BranchNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_RowID", DbType="NVarChar(MAX)")]
		public string BorrowCheque_RowID
		{
			get
			{
				return this._BorrowCheque_RowID;
			}
			set
			{
				if ((this._BorrowCheque_RowID != value))
				{
					this.OnBorrowCheque_RowIDChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_RowID = value;
					this.SendPropertyChanged("BorrowCheque_RowID");
					this.OnBorrowCheque_RowIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_Checking", DbType="NVarChar(MAX)")]
		public string BorrowCheque_Checking
		{
			get
			{
				return this._BorrowCheque_Checking;
			}
			set
			{
				if ((this._BorrowCheque_Checking != value))
				{
					this.OnBorrowCheque_CheckingChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_Checking = value;
					this.SendPropertyChanged("BorrowCheque_Checking");
					this.OnBorrowCheque_CheckingChanged();
				}
			}
		}
		
		/// <summary>
		/// Three states are possible here: null, false and true, and a move from null to false
		/// counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_Recycle", DbType="Bit")]
		public System.Nullable<bool> BorrowCheque_Recycle
		{
			get
			{
				return this._BorrowCheque_Recycle;
			}
			set
			{
				if ((this._BorrowCheque_Recycle != value))
				{
					this.OnBorrowCheque_RecycleChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_Recycle = value;
					this.SendPropertyChanged("BorrowCheque_Recycle");
					this.OnBorrowCheque_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_RecycleUSID", DbType="Int")]
		public System.Nullable<int> BorrowCheque_RecycleUSID
		{
			get
			{
				return this._BorrowCheque_RecycleUSID;
			}
			set
			{
				if ((this._BorrowCheque_RecycleUSID != value))
				{
					this.OnBorrowCheque_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_RecycleUSID = value;
					this.SendPropertyChanged("BorrowCheque_RecycleUSID");
					this.OnBorrowCheque_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> BorrowCheque_RecycleDate
		{
			get
			{
				return this._BorrowCheque_RecycleDate;
			}
			set
			{
				if ((this._BorrowCheque_RecycleDate != value))
				{
					this.OnBorrowCheque_RecycleDateChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_RecycleDate = value;
					this.SendPropertyChanged("BorrowCheque_RecycleDate");
					this.OnBorrowCheque_RecycleDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowCheque_Description", DbType="NVarChar(MAX)")]
		public string BorrowCheque_Description
		{
			get
			{
				return this._BorrowCheque_Description;
			}
			set
			{
				if ((this._BorrowCheque_Description != value))
				{
					this.OnBorrowCheque_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._BorrowCheque_Description = value;
					this.SendPropertyChanged("BorrowCheque_Description");
					this.OnBorrowCheque_DescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// Links this cheque's BorrowCheque_ID to BorrowChequePerformance_BorrowChequeID on each
		/// child row; this side of the link is not the foreign key side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BorrowCheque_BorrowChequePerformance", Storage="_BorrowChequePerformances", ThisKey="BorrowCheque_ID", OtherKey="BorrowChequePerformance_BorrowChequeID")]
		public EntitySet<BorrowChequePerformance> BorrowChequePerformances
		{
			get
			{
				return this._BorrowChequePerformances;
			}
			set
			{
				// Replaces the contents of the existing set rather than the field itself, so the
				// set built in the constructor, with its callbacks, stays in place.
				this._BorrowChequePerformances.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber the event field is null, and the check avoids invoking a null
			// delegate.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike PropertyChanging, a new argument object is built for each call so that it
				// can carry the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a child is added to BorrowChequePerformances; setting the child's BorrowCheque
		/// makes that child's setter copy this cheque's current BorrowCheque_ID into its foreign
		/// key field.
		/// </summary>
		private void attach_BorrowChequePerformances(BorrowChequePerformance entity)
		{
			// The parent reports a change here even though none of its own columns is written,
			// because its collection has changed.
			this.SendPropertyChanging();
			entity.BorrowCheque = this;
		}
		
		/// <summary>
		/// Runs when a child is removed from the set; setting the child's reference to null makes
		/// the child's setter reset its foreign key field to null.
		/// </summary>
		private void detach_BorrowChequePerformances(BorrowChequePerformance entity)
		{
			this.SendPropertyChanging();
			entity.BorrowCheque = null;
		}
	}
}
#pragma warning restore 1591
