/*
 * Maps each row of the dbo.BorrowChequePerformance table to an object tracked by LINQ to SQL, as
 * the many side of a link to a single BorrowCheque. Column setters raise the same Changing and
 * Changed hooks and PropertyChanging and PropertyChanged events, in the same order, whenever a
 * value differs. The parent is held in two forms: the raw foreign key column and an EntityRef to
 * the BorrowCheque object. The BorrowCheque setter keeps three things in step: the reference, the
 * parent's BorrowChequePerformances collection, and the key field. Once a reference has been
 * loaded or assigned, the key setter refuses direct edits, so moving a row to another cheque has
 * to go through the BorrowCheque property.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BorrowChequePerformance")]
	public partial class BorrowChequePerformance : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty name serves every PropertyChanging event, so listeners
		/// are not told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _BorrowChequePerformance_ID;
		
		/// <summary>
		/// The foreign key field is written directly by the BorrowCheque setter, which bypasses the
		/// hooks and change events of the BorrowChequePerformance_BorrowChequeID property.
		/// </summary>
		private System.Nullable<int> _BorrowChequePerformance_BorrowChequeID;
		
		private System.Nullable<int> _BorrowChequePerformance_ReferId;
		
		private System.Nullable<int> _BorrowChequePerformance_USID;
		
		private System.Nullable<int> _BorrowChequePerformance_BankID;
		
		private System.Nullable<int> _BorrowChequePerformance_CustomerID;
		
		private System.Nullable<int> _BorrowChequePerformance_AccDocID;
		
		private System.Nullable<System.DateTime> _BorrowChequePerformance_DateSet;
		
		private System.Nullable<bool> _BorrowChequePerformance_Recycle;
		
		private System.Nullable<int> _BorrowChequePerformance_RecycleUSID;
		
		private System.Nullable<System.DateTime> _BorrowChequePerformance_RecycleDate;
		
		/// <summary>
		/// Holds the parent object, either loaded from the database or assigned in code;
		/// HasLoadedOrAssignedValue shows whether either has happened.
		/// </summary>
		private EntityRef<BorrowCheque> _BorrowCheque;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// A partial method with no implementing declaration is removed along with every call to it, so
    /// each hook costs nothing unless it is implemented.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnBorrowChequePerformance_IDChanging(int value);
    partial void OnBorrowChequePerformance_IDChanged();
    partial void OnBorrowChequePerformance_BorrowChequeIDChanging(System.Nullable<int> value);
    partial void OnBorrowChequePerformance_BorrowChequeIDChanged();
    partial void OnBorrowChequePerformance_ReferIdChanging(System.Nullable<int> value);
    partial void OnBorrowChequePerformance_ReferIdChanged();
    partial void OnBorrowChequePerformance_USIDChanging(System.Nullable<int> value);
    partial void OnBorrowChequePerformance_USIDChanged();
    partial void OnBorrowChequePerformance_BankIDChanging(System.Nullable<int> value);
    partial void OnBorrowChequePerformance_BankIDChanged();
    partial void OnBorrowChequePerformance_CustomerIDChanging(System.Nullable<int> value);
    partial void OnBorrowChequePerformance_CustomerIDChanged();
    partial void OnBorrowChequePerformance_AccDocIDChanging(System.Nullable<int> value);
    partial void OnBorrowChequePerformance_AccDocIDChanged();
    partial void OnBorrowChequePerformance_DateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnBorrowChequePerformance_DateSetChanged();
    partial void OnBorrowChequePerformance_RecycleChanging(System.Nullable<bool> value);
    partial void OnBorrowChequePerformance_RecycleChanged();
    partial void OnBorrowChequePerformance_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnBorrowChequePerformance_RecycleUSIDChanged();
    partial void OnBorrowChequePerformance_RecycleDateChanging(System.Nullable<System.DateTime> value);
    partial void OnBorrowChequePerformance_RecycleDateChanged();
    #endregion
		
		public BorrowChequePerformance()
		{
			// Starting from the default EntityRef means nothing is loaded or assigned, so the
			// foreign key setter may still be written directly on a fresh object.
			this._BorrowCheque = default(EntityRef<BorrowCheque>);
			OnCreated();
		}
		
		/// <summary>
		/// The identity key is set by the database; a new object carries 0 until its insert, when
		/// AutoSync.OnInsert writes the generated value back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowChequePerformance_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int BorrowChequePerformance_ID
		{
			get
			{
				return this._BorrowChequePerformance_ID;
			}
			set
			{
				// Writing the value already held does nothing, not even the reference check below.
				if ((this._BorrowChequePerformance_ID != value))
				{
					this.OnBorrowChequePerformance_IDChanging(value);
					this.SendPropertyChanging();
					this._BorrowChequePerformance_ID = value;
					this.SendPropertyChanged("BorrowChequePerformance_ID");
					this.OnBorrowChequePerformance_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowChequePerformance_BorrowChequeID", DbType="Int")]
		public System.Nullable<int> BorrowChequePerformance_BorrowChequeID
		{
			get
			{
				return this._BorrowChequePerformance_BorrowChequeID;
			}
			set
			{
				if ((this._BorrowChequePerformance_BorrowChequeID != value))
				{
					// If the parent reference is already loaded or assigned, changing the raw ID
					// would leave it disagreeing with the referenced object, so the setter throws.
					// For example, after BorrowCheque is set to a cheque with ID 7, writing 9 here
					// throws, while writing 7 passes the equality guard and does nothing.
					if (this._BorrowCheque.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The hook and the events run only after the reference check has passed, so a
					// rejected write leaves no trace in listeners.
					this.OnBorrowChequePerformance_BorrowChequeIDChanging(value);
					this.SendPropertyChanging();
					this._BorrowChequePerformance_BorrowChequeID = value;
					this.SendPropertyChanged("BorrowChequePerformance_BorrowChequeID");
					this.OnBorrowChequePerformance_BorrowChequeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowChequePerformance_ReferId", DbType="Int")]
		public System.Nullable<int> BorrowChequePerformance_ReferId
		{
			get
			{
				return this._BorrowChequePerformance_ReferId;
			}
			set
			{
				if ((this._BorrowChequePerformance_ReferId != value))
				{
					this.OnBorrowChequePerformance_ReferIdChanging(value);
					this.SendPropertyChanging();
					this._BorrowChequePerformance_ReferId = value;
					this.SendPropertyChanged("BorrowChequePerformance_ReferId");
					this.OnBorrowChequePerformance_ReferIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowChequePerformance_USID", DbType="Int")]
		public System.Nullable<int> BorrowChequePerformance_USID
		{
			get
			{
				return this._BorrowChequePerformance_USID;
			}
			set
			{
				if ((this._BorrowChequePerformance_USID != value))
				{
					this.OnBorrowChequePerformance_USIDChanging(value);
					this.SendPropertyChanging();
					this._BorrowChequePerformance_USID = value;
					this.SendPropertyChanged("BorrowChequePerformance_USID");
					this.OnBorrowChequePerformance_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowChequePerformance_BankID", DbType="Int")]
		public System.Nullable<int> BorrowChequePerformance_BankID
		{
			get
			{
				return this._BorrowChequePerformance_BankID;
			}
			set
			{
				if ((this._BorrowChequePerformance_BankID != value))
				{
					this.OnBorrowChequePerformance_BankIDChanging(value);
					this.SendPropertyChanging();
					this._BorrowChequePerformance_BankID = value;
					this.SendPropertyChanged("BorrowChequePerformance_BankID");
					this.OnBorrowChequePerformance_BankIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowChequePerformance_CustomerID", DbType="Int")]
		public System.Nullable<int> BorrowChequePerformance_CustomerID
		{
			get
			{
				return this._BorrowChequePerformance_CustomerID;
			}
			set
			{
				if ((this._BorrowChequePerformance_CustomerID != value))
				{
					this.OnBorrowChequePerformance_CustomerIDChanging(value);
					this.SendPropertyChanging();
					this._BorrowChequePerformance_CustomerID = value;
					this.SendPropertyChanged("BorrowChequePerformance_CustomerID");
					this.OnBorrowChequePerformance_CustomerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowChequePerformance_AccDocID", DbType="Int")]
		public System.Nullable<int> BorrowChequePerformance_AccDocID
		{
			get
			{
				return this._BorrowChequePerformance_AccDocID;
			}
			set
			{
				if ((this._BorrowChequePerformance_AccDocID != value))
				{
					this.OnBorrowChequePerformance_AccDocIDChanging(value);
					this.SendPropertyChanging();
					this._BorrowChequePerformance_AccDocID = value;
					this.SendPropertyChanged("BorrowChequePerformance_AccDocID");
					this.OnBorrowChequePerformance_AccDocIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowChequePerformance_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> BorrowChequePerformance_DateSet
		{
			get
			{
				return this._BorrowChequePerformance_DateSet;
			}
			set
			{
				if ((this._BorrowChequePerformance_DateSet != value))
				{
					this.OnBorrowChequePerformance_DateSetChanging(value);
					this.SendPropertyChanging();
					this._BorrowChequePerformance_DateSet = value;
					this.SendPropertyChanged("BorrowChequePerformance_DateSet");
					this.OnBorrowChequePerformance_DateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowChequePerformance_Recycle", DbType="Bit")]
		public System.Nullable<bool> BorrowChequePerformance_Recycle
		{
			get
			{
				return this._BorrowChequePerformance_Recycle;
			}
			set
			{
				if ((this._BorrowChequePerformance_Recycle != value))
				{
					this.OnBorrowChequePerformance_RecycleChanging(value);
					this.SendPropertyChanging();
					this._BorrowChequePerformance_Recycle = value;
					this.SendPropertyChanged("BorrowChequePerformance_Recycle");
					this.OnBorrowChequePerformance_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowChequePerformance_RecycleUSID", DbType="Int")]
		public System.Nullable<int> BorrowChequePerformance_RecycleUSID
		{
			get
			{
				return this._BorrowChequePerformance_RecycleUSID;
			}
			set
			{
				if ((this._BorrowChequePerformance_RecycleUSID != value))
				{
					this.OnBorrowChequePerformance_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._BorrowChequePerformance_RecycleUSID = value;
					this.SendPropertyChanged("BorrowChequePerformance_RecycleUSID");
					this.OnBorrowChequePerformance_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BorrowChequePerformance_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> BorrowChequePerformance_RecycleDate
		{
			get
			{
				return this._BorrowChequePerformance_RecycleDate;
			}
			set
			{
				if ((this._BorrowChequePerformance_RecycleDate != value))
				{
					this.OnBorrowChequePerformance_RecycleDateChanging(value);
					this.SendPropertyChanging();
					this._BorrowChequePerformance_RecycleDate = value;
					this.SendPropertyChanged("BorrowChequePerformance_RecycleDate");
					this.OnBorrowChequePerformance_RecycleDateChanged();
				}
			}
		}
		
		/// <summary>
		/// The foreign key side of the link: BorrowChequePerformance_BorrowChequeID on this row
		/// matches BorrowCheque_ID on the parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BorrowCheque_BorrowChequePerformance", Storage="_BorrowCheque", ThisKey="BorrowChequePerformance_BorrowChequeID", OtherKey="BorrowCheque_ID", IsForeignKey=true)]
		public BorrowCheque BorrowCheque
		{
			get
			{
				return this._BorrowCheque.Entity;
			}
			set
			{
				// The previous parent is captured first, because the steps below overwrite the
				// reference before the old collection is updated.
				BorrowCheque previousValue = this._BorrowCheque.Entity;
				// The setter proceeds if the parent differs, or if no parent was ever loaded or
				// assigned; this means assigning null to a fresh object still runs and sets the
				// key field to null.
				if (((previousValue != value) 
							|| (this._BorrowCheque.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so a re-entrant call from the
						// old parent's detach callback finds no previous parent and does not call
						// Remove a second time.
						this._BorrowCheque.Entity = null;
						previousValue.BorrowChequePerformances.Remove(this);
					}
					// The new parent is stored before Add, so the parent's attach callback, which
					// sets this property again, finds the same parent already in place.
					this._BorrowCheque.Entity = value;
					if ((value != null))
					{
						value.BorrowChequePerformances.Add(this);
						// The key field is written directly, because going through the property
						// would throw now that a reference is assigned; for a parent not yet
						// inserted this copies 0.
						this._BorrowChequePerformance_BorrowChequeID = value.BorrowCheque_ID;
					}
					else
					{
						// With no parent, the foreign key becomes null instead of keeping the old
						// cheque's ID.
						this._BorrowChequePerformance_BorrowChequeID = default(Nullable<int>);
					}
					// Only "BorrowCheque" is announced, although the foreign key field may also
					// have changed without its own event.
					this.SendPropertyChanged("BorrowCheque");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber the event field is null, and the check skips the call.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new argument object is built for each call so that it can carry the name of
				// the changed property.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
