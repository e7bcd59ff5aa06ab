/*
 * Maps rows of dbo.StoreProductAnbardari for LINQ to SQL. It has the same columns and the same
 * setter pattern as StoreProduct, and each column setter skips unchanged values. Otherwise it runs
 * the Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged, and then
 * runs the Changed hook. Its foreign-key link to Storage uses the Storage_StoreProductAnbardari
 * association and keeps the Storage.StoreProductAnbardaris collection in step. The
 * StoreProduct_StorageID column is locked once that link is loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StoreProductAnbardari")]
	public partial class StoreProductAnbardari : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with an empty name is used for every PropertyChanging event,
		/// so the changing event never says which property is affected.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _StoreProduct_ID;
		
		private System.Nullable<int> _StoreProduct_ProductID;
		
		private System.Nullable<int> _StoreProduct_StorageID;
		
		private System.Nullable<decimal> _StoreProduct_Count;
		
		private System.Nullable<int> _StoreProduct_USID;
		
		private System.Nullable<System.DateTime> _StoreProduct_DateSet;
		
		/// <summary>
		/// Tracks the linked Storage. While it has a loaded or assigned value, the foreign-key
		/// column below cannot be set directly.
		/// </summary>
		private EntityRef<Storage> _Storage;
		
		/// <summary>
		/// These hooks have no body here; unless another part of the class implements them, they
		/// and their calls are dropped.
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

        public StoreProductAnbardari()
		{
			// Starting with an empty EntityRef leaves StoreProduct_StorageID writable until the
			// Storage property is assigned or the link is loaded.
			this._Storage = default(EntityRef<Storage>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key filled in by the database. AutoSync.OnInsert copies the generated value
		/// back after an insert, so it stays 0 before insert.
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
				// Equal values return early, so repeated assignments raise no events.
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
					// After the reference has a value, this throws
					// ForeignKeyReferenceAlreadyHasValueException rather than let the key drift
					// from the linked Storage; to change the link, assign Storage instead.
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
		/// A Money column held as a nullable decimal, where null means no value was stored.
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
				// Lifted != treats null and 0 as different values, so going from null to 0 counts
				// as a change.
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

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Storage_StoreProductAnbardari", Storage = "_Storage", ThisKey = "StoreProduct_StorageID", OtherKey = "Storage_ID", IsForeignKey = true)]
        public Storage Storage
        {
            get
            {
                return this._Storage.Entity;
            }
            set
            {                
                Storage previousValue = this._Storage.Entity;
                // Reassigning the same Storage is ignored once the link is set. On first use the
                // block still runs, so the reference becomes marked as assigned.
                if (((previousValue != value) 
                            || (this._Storage.HasLoadedOrAssignedValue == false)))
                {
                    // PropertyChanging is raised before either collection or key is touched, so
                    // listeners see the old state.
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The entity is cleared before this row is removed from the old parent's
                        // StoreProductAnbardaris collection, leaving both sides unlinked.
                        this._Storage.Entity = null;
                        previousValue.StoreProductAnbardaris.Remove(this);
                    }

                    this._Storage.Entity = value;
                    if ((value != null))
                    {
                        // This adds the row to the new parent's collection and copies its key
                        // straight into the field. Because the checked setter is skipped, no
                        // StorageID hooks or events fire; for example, a Storage with Storage_ID 7
                        // makes the ID 7.
                        value.StoreProductAnbardaris.Add(this);
                        this._StoreProduct_StorageID = value.Storage_ID;
                    }
                    else
                    {
                        // Assigning null clears the key to null as well.
                        this._StoreProduct_StorageID = default(Nullable<int>);
                    }
                    // Only "Storage" is reported, not the key change made alongside it.
                    this.SendPropertyChanged("Storage");
                }
            }
        }
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is virtual so derived classes can change how the pre-change notice is raised; it
		/// does nothing when no handler is attached.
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
				// Each call builds new args that carry the changed property's name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
