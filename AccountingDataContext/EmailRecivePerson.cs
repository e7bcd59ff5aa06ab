/*
 * Maps one row of dbo.EmailRecivePerson for LINQ to SQL and links it one-to-one with an EmailSend
 * through the EmailSend property, which uses this row's own identity column as its key. Each
 * column setter follows one order: skip an unchanged value, run the Changing hook, raise
 * PropertyChanging, store, raise PropertyChanged, then run the Changed hook. The EmailSend setter
 * and EmailSend.EmailRecivePerson call each other to keep both ends matched. Each one clears or
 * sets its own side first, so the call that comes back finds nothing left to do.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EmailRecivePerson")]
	public partial class EmailRecivePerson : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared argument object serves every PropertyChanging event; its empty name means
		/// only that something on the entity is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _EmailRecivePerson_Id;
		
		private System.Nullable<int> _EmailRecivePerson_CustomerId;
		
		private System.Nullable<int> _EmailRecivePerson_EmailSendID;
		
		private System.Nullable<bool> _EmailRecivePerson_Recyle;
		
		/// <summary>
		/// Deferred holder for the related EmailSend; HasLoadedOrAssignedValue turns true once the
		/// reference is loaded or assigned, even when it is assigned null.
		/// </summary>
		private EntityRef<EmailSend> _EmailSend;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Optional hooks for another part of this partial class; if no part implements them, the calls
    /// to them are removed.
    /// </summary>
    partial void OnCreated();
    partial void OnEmailRecivePerson_IdChanging(int value);
    partial void OnEmailRecivePerson_IdChanged();
    partial void OnEmailRecivePerson_CustomerIdChanging(System.Nullable<int> value);
    partial void OnEmailRecivePerson_CustomerIdChanged();
    partial void OnEmailRecivePerson_EmailSendIDChanging(System.Nullable<int> value);
    partial void OnEmailRecivePerson_EmailSendIDChanged();
    partial void OnEmailRecivePerson_RecyleChanging(System.Nullable<bool> value);
    partial void OnEmailRecivePerson_RecyleChanged();
    #endregion
		
		public EmailRecivePerson()
		{
			// Starts the reference unloaded, so the first EmailSend assignment always passes the
			// setter's check, even when the value is null.
			this._EmailSend = default(EntityRef<EmailSend>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailRecivePerson_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int EmailRecivePerson_Id
		{
			get
			{
				return this._EmailRecivePerson_Id;
			}
			set
			{
				if ((this._EmailRecivePerson_Id != value))
				{
					// The identity is also the key of the EmailSend association, so once that
					// reference is loaded or assigned, the key can only change through the
					// EmailSend property; changing it here throws.
					if (this._EmailSend.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnEmailRecivePerson_IdChanging(value);
					this.SendPropertyChanging();
					this._EmailRecivePerson_Id = value;
					this.SendPropertyChanged("EmailRecivePerson_Id");
					this.OnEmailRecivePerson_IdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailRecivePerson_CustomerId", DbType="Int")]
		public System.Nullable<int> EmailRecivePerson_CustomerId
		{
			get
			{
				return this._EmailRecivePerson_CustomerId;
			}
			set
			{
				if ((this._EmailRecivePerson_CustomerId != value))
				{
					this.OnEmailRecivePerson_CustomerIdChanging(value);
					this.SendPropertyChanging();
					this._EmailRecivePerson_CustomerId = value;
					this.SendPropertyChanged("EmailRecivePerson_CustomerId");
					this.OnEmailRecivePerson_CustomerIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailRecivePerson_EmailSendID", DbType="Int")]
		public System.Nullable<int> EmailRecivePerson_EmailSendID
		{
			get
			{
				return this._EmailRecivePerson_EmailSendID;
			}
			set
			{
				if ((this._EmailRecivePerson_EmailSendID != value))
				{
					this.OnEmailRecivePerson_EmailSendIDChanging(value);
					this.SendPropertyChanging();
					this._EmailRecivePerson_EmailSendID = value;
					this.SendPropertyChanged("EmailRecivePerson_EmailSendID");
					this.OnEmailRecivePerson_EmailSendIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailRecivePerson_Recyle", DbType="Bit")]
		public System.Nullable<bool> EmailRecivePerson_Recyle
		{
			get
			{
				return this._EmailRecivePerson_Recyle;
			}
			set
			{
				if ((this._EmailRecivePerson_Recyle != value))
				{
					this.OnEmailRecivePerson_RecyleChanging(value);
					this.SendPropertyChanging();
					this._EmailRecivePerson_Recyle = value;
					this.SendPropertyChanged("EmailRecivePerson_Recyle");
					this.OnEmailRecivePerson_RecyleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EmailSend_EmailRecivePerson", Storage="_EmailSend", ThisKey="EmailRecivePerson_Id", OtherKey="EmailSend_Id", IsForeignKey=true)]
		public EmailSend EmailSend
		{
			get
			{
				return this._EmailSend.Entity;
			}
			set
			{
				EmailSend previousValue = this._EmailSend.Entity;
				// Runs on a real change or on the first assignment, so assigning null to a
				// reference that was never loaded still marks it as assigned.
				if (((previousValue != value) 
							|| (this._EmailSend.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the old EmailSend is told, so when its
						// setter calls back here, both the old and the new value are null and the
						// check above stops it.
						this._EmailSend.Entity = null;
						previousValue.EmailRecivePerson = null;
					}
					// Stored before the new EmailSend is told, so when that setter assigns this
					// row back here, it finds the same entity and does nothing.
					this._EmailSend.Entity = value;
					if ((value != null))
					{
						value.EmailRecivePerson = this;
						// Copies the key straight into the field, skipping the Id setter's hooks
						// and its exception; an EmailSend with EmailSend_Id 42 makes this row's Id
						// 42.
						this._EmailRecivePerson_Id = value.EmailSend_Id;
					}
					else
					{
						// Detaching resets the key to 0.
						this._EmailRecivePerson_Id = default(int);
					}
					this.SendPropertyChanged("EmailSend");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each change, so listeners such as the DataContext change tracker see the
		/// entity before the old value is overwritten.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new argument carrying the changed property's name on every call.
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
