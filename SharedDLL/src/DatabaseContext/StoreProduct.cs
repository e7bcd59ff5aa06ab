/*
 * Maps rows of dbo.StoreProduct for LINQ to SQL, with one property per column and a foreign-key
 * link to a Storage. A column setter does nothing if the value is unchanged. Otherwise it runs the
 * partial Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged with
 * the property name, and then runs the Changed hook. The Storage property and
 * StoreProduct_StorageID share state. Assigning Storage rewrites the ID field and keeps
 * Storage.StoreProducts in step, and once a Storage is loaded or assigned, setting the ID directly
 * throws.
 */
namespace SharedDLL.DatabaseContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StoreProduct")]
	public partial class StoreProduct : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The same args object, with an empty property name, is sent on every PropertyChanging
		/// event. No object is allocated per change, but listeners are not told which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _StoreProduct_ID;
		
		private System.Nullable<int> _StoreProduct_ProductID;
		
		private System.Nullable<int> _StoreProduct_StorageID;
		
		private System.Nullable<decimal> _StoreProduct_Count;
		
		private System.Nullable<int> _StoreProduct_USID;
		
		private System.Nullable<System.DateTime> _StoreProduct_DateSet;
		
		/// <summary>
		/// Holds the linked Storage. Its HasLoadedOrAssignedValue flag decides whether the
		/// StoreProduct_StorageID setter may run.
		/// </summary>
		private EntityRef<Storage> _Storage;
		
		/// <summary>
		/// Partial methods with no body in any part of the class are dropped along with every call
		/// to them, so the setters then run only the event code.
		/// </summary>
		partial void OnCreated();
		partial void OnStoreProduct_IDChanging(int value);
		partial void OnStoreProduct_IDChanged();
		partial void OnStoreProduct_ProductIDChanging(System.Nullable<int> value);
		partial void OnStoreProduct_ProductIDChanged();
		partial void OnStoreProduct_StorageIDChanging(System.Nullable<int> value);
		partial void OnStoreProduct_StorageIDChanged();
		partial void OnStoreProduct_CountChanging(System.Nullable<decimal> value);
		partial void OnStoreProduct_CountChanged();
		partial void OnStoreProduct_USIDChanging(System.Nullable<int> value);
		partial void OnStoreProduct_USIDChanged();
		partial void OnStoreProduct_DateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnStoreProduct_DateSetChanged();

        public StoreProduct()
		{
			// A default EntityRef means no Storage is loaded or assigned, so StoreProduct_ID's
			// sibling foreign-key column stays freely settable until Storage is touched.
			this._Storage = default(EntityRef<Storage>);
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity key. AutoSync.OnInsert makes LINQ to SQL copy the
		/// new value back into this field after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProduct_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int StoreProduct_ID
		{
			get
			{
				return this._StoreProduct_ID;
			}
			set
			{
				// Assigning the current value raises no events and runs no hooks.
				if ((this._StoreProduct_ID != value))
				{
					this.OnStoreProduct_IDChanging(value);
					this.SendPropertyChanging();
					this._StoreProduct_ID = value;
					this.SendPropertyChanged("StoreProduct_ID");
					this.OnStoreProduct_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProduct_ProductID", DbType="Int")]
		public System.Nullable<int> StoreProduct_ProductID
		{
			get
			{
				return this._StoreProduct_ProductID;
			}
			set
			{
				if ((this._StoreProduct_ProductID != value))
				{
					this.OnStoreProduct_ProductIDChanging(value);
					this.SendPropertyChanging();
					this._StoreProduct_ProductID = value;
					this.SendPropertyChanged("StoreProduct_ProductID");
					this.OnStoreProduct_ProductIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProduct_StorageID", DbType="Int")]
		public System.Nullable<int> StoreProduct_StorageID
		{
			get
			{
				return this._StoreProduct_StorageID;
			}
			set
			{
				if ((this._StoreProduct_StorageID != value))
				{
					// Once the reference is loaded or assigned, it owns the key. Changing the ID
					// here would let the key and the reference disagree, so the setter throws
					// instead.
					if (this._Storage.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnStoreProduct_StorageIDChanging(value);
					this.SendPropertyChanging();
					this._StoreProduct_StorageID = value;
					this.SendPropertyChanged("StoreProduct_StorageID");
					this.OnStoreProduct_StorageIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The Money column maps to a nullable decimal, so a missing count is null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProduct_Count", DbType="Money")]
		public System.Nullable<decimal> StoreProduct_Count
		{
			get
			{
				return this._StoreProduct_Count;
			}
			set
			{
				// Nullable comparison treats null and 0 as different, so changing a null count to
				// 0 raises both events.
				if ((this._StoreProduct_Count != value))
				{
					this.OnStoreProduct_CountChanging(value);
					this.SendPropertyChanging();
					this._StoreProduct_Count = value;
					this.SendPropertyChanged("StoreProduct_Count");
					this.OnStoreProduct_CountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProduct_USID", DbType="Int")]
		public System.Nullable<int> StoreProduct_USID
		{
			get
			{
				return this._StoreProduct_USID;
			}
			set
			{
				if ((this._StoreProduct_USID != value))
				{
					this.OnStoreProduct_USIDChanging(value);
					this.SendPropertyChanging();
					this._StoreProduct_USID = value;
					this.SendPropertyChanged("StoreProduct_USID");
					this.OnStoreProduct_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProduct_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> StoreProduct_DateSet
		{
			get
			{
				return this._StoreProduct_DateSet;
			}
			set
			{
				if ((this._StoreProduct_DateSet != value))
				{
					this.OnStoreProduct_DateSetChanging(value);
					this.SendPropertyChanging();
					this._StoreProduct_DateSet = value;
					this.SendPropertyChanged("StoreProduct_DateSet");
					this.OnStoreProduct_DateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Storage_StoreProduct", Storage="_Storage", ThisKey="StoreProduct_StorageID", OtherKey="Storage_ID", IsForeignKey=true)]
		public Storage Storage
		{
			get
			{
				return this._Storage.Entity;
			}
			set
			{
				Storage previousValue = this._Storage.Entity;
				// This also runs when the same entity is assigned while nothing has been loaded or
				// assigned yet. The first assignment therefore always marks the reference as
				// assigned.
				if (((previousValue != value) 
							|| (this._Storage.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared first, then this row is taken out of the old
						// Storage's collection so the old parent no longer lists it.
						this._Storage.Entity = null;
						previousValue.StoreProducts.Remove(this);
					}
					this._Storage.Entity = value;
					if ((value != null))
					{
						value.StoreProducts.Add(this);
						// This writes the backing field directly and bypasses the
						// StoreProduct_StorageID setter, which would throw now that the reference
						// has a value. As a result, no ID hooks or ID events fire; assigning a
						// Storage with Storage_ID 5 silently makes the ID 5.
						this._StoreProduct_StorageID = value.Storage_ID;
					}
					else
					{
						// Removing the Storage also clears the foreign key to null.
						this._StoreProduct_StorageID = default(Nullable<int>);
					}
					// Only a "Storage" change is announced, even though StoreProduct_StorageID
					// changed as well.
					this.SendPropertyChanged("Storage");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This is virtual so a derived class can change how the pre-change notice is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, each call allocates new args that carry the property
				// name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
