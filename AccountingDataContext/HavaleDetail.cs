/*
 * Maps one row of dbo.HavaleDetail to an object that LINQ to SQL can track for changes. Each
 * column has a private backing field and a property whose setter raises PropertyChanging before a
 * real change and PropertyChanged after it, so a DataContext can detect edits. Three foreign keys
 * (HavaleDetail_HavaleID, HavaleDetail_StoreID, HavaleDetail_ProductID) are each paired with an
 * EntityRef navigation property. The setters of each pair keep the raw key and the loaded object
 * in step, and the navigation side also updates the parent's HavaleDetails collection.
 * ProductSerials is the reverse side of a one-to-many link, and its attach and detach callbacks
 * point each added or removed serial back at this row or clear it.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.HavaleDetail")]
	public partial class HavaleDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every setter. The empty property name means
		/// PropertyChanging listeners learn only that this object is about to change, not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key, filled in by the database on insert (see the mapping on HavaleDetail_ID). A
		/// new, unsaved object holds 0 here because the field is never initialised.
		/// </summary>
		private int _HavaleDetail_ID;
		
		/// <summary>
		/// Raw foreign key to the Havale row. The Havale property setter overwrites it with the
		/// parent's id whenever a Havale is assigned.
		/// </summary>
		private System.Nullable<int> _HavaleDetail_HavaleID;
		
		private System.Nullable<int> _HavaleDetail_ReferIDDetail;
		
		/// <summary>
		/// Works like _HavaleDetail_HavaleID, but for Product. The Storage pair uses
		/// _HavaleDetail_StoreID in the same way.
		/// </summary>
		private System.Nullable<int> _HavaleDetail_ProductID;
		
		private System.Nullable<int> _HavaleDetail_StoreID;
		
		private System.Nullable<decimal> _HavaleDetail_Count;
		
		private string _HavaleDetail_Description;
		
		private System.Nullable<System.DateTime> _HavaleDetail_ExpireDate;
		
		private System.Nullable<decimal> _HavaleDetail_Fee;
		
		private System.Nullable<decimal> _HavaleDetail_TotalAmount;
		
		/// <summary>
		/// This field and the three ID fields below are plain integer columns with no navigation
		/// property in this class. Their setters change only the number and never check or touch a
		/// related object.
		/// </summary>
		private System.Nullable<int> _HavaleDetail_FactorDetailID;
		
		private System.Nullable<int> _HavaleDetail_EditID;
		
		private System.Nullable<int> _HavaleDetail_FinalStoreID;
		
		private System.Nullable<int> _HavaleDetail_ProduceID;

		/// <summary>
		/// Child rows whose StorageSerial_StorageDetailID equals this HavaleDetail_ID. The set is
		/// created in the constructor with attach and detach callbacks so each serial's back
		/// reference follows the set's contents.
		/// </summary>
		private EntitySet<ProductSerial> _ProductSerials;

		/// <summary>
		/// Holder for the parent Havale. HasLoadedOrAssignedValue becomes true once the parent is
		/// loaded or assigned, and from then on the raw key setter refuses changes.
		/// </summary>
		private EntityRef<Havale> _Havale;
		
		private EntityRef<Storage> _Storage;
		
		private EntityRef<Product> _Product;
		
	#region Extensibility Method Definitions
	/// <summary>
	/// Hooks that another part of this partial class may implement; if none does, the calls below
	/// have no effect. Each Changing hook runs before the field is written and receives the new
	/// value, and each Changed hook runs after PropertyChanged.
	/// </summary>
	partial void OnCreated();
	partial void OnHavaleDetail_IDChanging(int value);
	partial void OnHavaleDetail_IDChanged();
	partial void OnHavaleDetail_HavaleIDChanging(System.Nullable<int> value);
	partial void OnHavaleDetail_HavaleIDChanged();
	partial void OnHavaleDetail_ReferIDDetailChanging(System.Nullable<int> value);
	partial void OnHavaleDetail_ReferIDDetailChanged();
	partial void OnHavaleDetail_ProductIDChanging(System.Nullable<int> value);
	partial void OnHavaleDetail_ProductIDChanged();
	partial void OnHavaleDetail_StoreIDChanging(System.Nullable<int> value);
	partial void OnHavaleDetail_StoreIDChanged();
	partial void OnHavaleDetail_CountChanging(System.Nullable<decimal> value);
	partial void OnHavaleDetail_CountChanged();
	partial void OnHavaleDetail_DescriptionChanging(string value);
	partial void OnHavaleDetail_DescriptionChanged();
	partial void OnHavaleDetail_ExpireDateChanging(System.Nullable<System.DateTime> value);
	partial void OnHavaleDetail_ExpireDateChanged();
	partial void OnHavaleDetail_FeeChanging(System.Nullable<decimal> value);
	partial void OnHavaleDetail_FeeChanged();
	partial void OnHavaleDetail_TotalAmountChanging(System.Nullable<decimal> value);
	partial void OnHavaleDetail_TotalAmountChanged();
	partial void OnHavaleDetail_FactorDetailIDChanging(System.Nullable<int> value);
	partial void OnHavaleDetail_FactorDetailIDChanged();
	partial void OnHavaleDetail_EditIDChanging(System.Nullable<int> value);
	partial void OnHavaleDetail_EditIDChanged();
	partial void OnHavaleDetail_FinalStoreIDChanging(System.Nullable<int> value);
	partial void OnHavaleDetail_FinalStoreIDChanged();
	partial void OnHavaleDetail_ProduceIDChanging(System.Nullable<int> value);
	partial void OnHavaleDetail_ProduceIDChanged();
	#endregion
		
		/// <summary>
		/// Sets up the relationship holders before calling OnCreated, so an OnCreated
		/// implementation can already use ProductSerials and the navigation properties.
		/// </summary>
		public HavaleDetail()
		{
			// Without these callbacks, adding a ProductSerial to the set would leave that serial's
			// HavaleDetail reference unchanged.
			this._ProductSerials = new EntitySet<ProductSerial>(new Action<ProductSerial>(this.attach_ProductSerials), new Action<ProductSerial>(this.detach_ProductSerials));
			this._Havale = default(EntityRef<Havale>);
			this._Storage = default(EntityRef<Storage>);
			this._Product = default(EntityRef<Product>);
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns the identity value and
		/// LINQ to SQL reads it back into this property after the insert, so callers normally leave
		/// it alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int HavaleDetail_ID
		{
			get
			{
				return this._HavaleDetail_ID;
			}
			set
			{
				// Equal values skip the block, so reassigning the current value raises no events
				// and calls no hooks.
				if ((this._HavaleDetail_ID != value))
				{
					// The order matters: the hook gets the new value, PropertyChanging fires while
					// the old value is still stored, then comes the write, then PropertyChanged
					// and the Changed hook.
					this.OnHavaleDetail_IDChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_ID = value;
					this.SendPropertyChanged("HavaleDetail_ID");
					this.OnHavaleDetail_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_HavaleID", DbType="Int")]
		public System.Nullable<int> HavaleDetail_HavaleID
		{
			get
			{
				return this._HavaleDetail_HavaleID;
			}
			set
			{
				if ((this._HavaleDetail_HavaleID != value))
				{
					// Once the Havale object is loaded or assigned, the key may only change
					// through the Havale property, so the number and the object cannot name
					// different rows. Example: after a detail's Havale with id 5 is loaded,
					// setting this to 6 throws rather than leaving Havale pointing at row 5.
					if (this._Havale.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnHavaleDetail_HavaleIDChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_HavaleID = value;
					this.SendPropertyChanged("HavaleDetail_HavaleID");
					this.OnHavaleDetail_HavaleIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_ReferIDDetail", DbType="Int")]
		public System.Nullable<int> HavaleDetail_ReferIDDetail
		{
			get
			{
				return this._HavaleDetail_ReferIDDetail;
			}
			set
			{
				if ((this._HavaleDetail_ReferIDDetail != value))
				{
					this.OnHavaleDetail_ReferIDDetailChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_ReferIDDetail = value;
					this.SendPropertyChanged("HavaleDetail_ReferIDDetail");
					this.OnHavaleDetail_ReferIDDetailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_ProductID", DbType="Int")]
		public System.Nullable<int> HavaleDetail_ProductID
		{
			get
			{
				return this._HavaleDetail_ProductID;
			}
			set
			{
				if ((this._HavaleDetail_ProductID != value))
				{
					// Same rule as for HavaleDetail_HavaleID, guarded by the Product reference.
					if (this._Product.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnHavaleDetail_ProductIDChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_ProductID = value;
					this.SendPropertyChanged("HavaleDetail_ProductID");
					this.OnHavaleDetail_ProductIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_StoreID", DbType="Int")]
		public System.Nullable<int> HavaleDetail_StoreID
		{
			get
			{
				return this._HavaleDetail_StoreID;
			}
			set
			{
				if ((this._HavaleDetail_StoreID != value))
				{
					// Same rule, guarded by the Storage reference. HavaleDetail_FinalStoreID has
					// no such guard and can change freely.
					if (this._Storage.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnHavaleDetail_StoreIDChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_StoreID = value;
					this.SendPropertyChanged("HavaleDetail_StoreID");
					this.OnHavaleDetail_StoreIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_Count", DbType="Money")]
		public System.Nullable<decimal> HavaleDetail_Count
		{
			get
			{
				return this._HavaleDetail_Count;
			}
			set
			{
				if ((this._HavaleDetail_Count != value))
				{
					this.OnHavaleDetail_CountChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_Count = value;
					this.SendPropertyChanged("HavaleDetail_Count");
					this.OnHavaleDetail_CountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_Description", DbType="NVarChar(MAX)")]
		public string HavaleDetail_Description
		{
			get
			{
				return this._HavaleDetail_Description;
			}
			set
			{
				// String != compares by value, so assigning an equal string, or null over null, is
				// a no-op.
				if ((this._HavaleDetail_Description != value))
				{
					this.OnHavaleDetail_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_Description = value;
					this.SendPropertyChanged("HavaleDetail_Description");
					this.OnHavaleDetail_DescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped to a SQL date column, which stores no time of day, so any time part is lost when
		/// the row is saved and read back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_ExpireDate", DbType="Date")]
		public System.Nullable<System.DateTime> HavaleDetail_ExpireDate
		{
			get
			{
				return this._HavaleDetail_ExpireDate;
			}
			set
			{
				// Nullable comparison treats null and null as equal, and null and any date as
				// different.
				if ((this._HavaleDetail_ExpireDate != value))
				{
					this.OnHavaleDetail_ExpireDateChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_ExpireDate = value;
					this.SendPropertyChanged("HavaleDetail_ExpireDate");
					this.OnHavaleDetail_ExpireDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_Fee", DbType="Money")]
		public System.Nullable<decimal> HavaleDetail_Fee
		{
			get
			{
				return this._HavaleDetail_Fee;
			}
			set
			{
				if ((this._HavaleDetail_Fee != value))
				{
					this.OnHavaleDetail_FeeChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_Fee = value;
					this.SendPropertyChanged("HavaleDetail_Fee");
					this.OnHavaleDetail_FeeChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored exactly as given; nothing in this class keeps it in step with HavaleDetail_Count
		/// or HavaleDetail_Fee.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> HavaleDetail_TotalAmount
		{
			get
			{
				return this._HavaleDetail_TotalAmount;
			}
			set
			{
				if ((this._HavaleDetail_TotalAmount != value))
				{
					this.OnHavaleDetail_TotalAmountChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_TotalAmount = value;
					this.SendPropertyChanged("HavaleDetail_TotalAmount");
					this.OnHavaleDetail_TotalAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_FactorDetailID", DbType="Int")]
		public System.Nullable<int> HavaleDetail_FactorDetailID
		{
			get
			{
				return this._HavaleDetail_FactorDetailID;
			}
			set
			{
				if ((this._HavaleDetail_FactorDetailID != value))
				{
					this.OnHavaleDetail_FactorDetailIDChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_FactorDetailID = value;
					this.SendPropertyChanged("HavaleDetail_FactorDetailID");
					this.OnHavaleDetail_FactorDetailIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_EditID", DbType="Int")]
		public System.Nullable<int> HavaleDetail_EditID
		{
			get
			{
				return this._HavaleDetail_EditID;
			}
			set
			{
				if ((this._HavaleDetail_EditID != value))
				{
					this.OnHavaleDetail_EditIDChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_EditID = value;
					this.SendPropertyChanged("HavaleDetail_EditID");
					this.OnHavaleDetail_EditIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_FinalStoreID", DbType="Int")]
		public System.Nullable<int> HavaleDetail_FinalStoreID
		{
			get
			{
				return this._HavaleDetail_FinalStoreID;
			}
			set
			{
				if ((this._HavaleDetail_FinalStoreID != value))
				{
					this.OnHavaleDetail_FinalStoreIDChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_FinalStoreID = value;
					this.SendPropertyChanged("HavaleDetail_FinalStoreID");
					this.OnHavaleDetail_FinalStoreIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_ProduceID", DbType="Int")]
		public System.Nullable<int> HavaleDetail_ProduceID
		{
			get
			{
				return this._HavaleDetail_ProduceID;
			}
			set
			{
				if ((this._HavaleDetail_ProduceID != value))
				{
					this.OnHavaleDetail_ProduceIDChanging(value);
					this.SendPropertyChanging();
					this._HavaleDetail_ProduceID = value;
					this.SendPropertyChanged("HavaleDetail_ProduceID");
					this.OnHavaleDetail_ProduceIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Reverse side of the link, with no foreign key on this table. Serial rows are matched by
		/// this row's HavaleDetail_ID against their StorageSerial_StorageDetailID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HavaleDetail_ProductSerial", Storage="_ProductSerials", ThisKey="HavaleDetail_ID", OtherKey="StorageSerial_StorageDetailID")]
		public EntitySet<ProductSerial> ProductSerials
		{
			get
			{
				return this._ProductSerials;
			}
			set
			{
				// Assign replaces the set's contents with the given sequence but keeps the same
				// EntitySet instance, so the callbacks wired in the constructor stay in force.
				this._ProductSerials.Assign(value);
			}
		}
		
		/// <summary>
		/// Navigation side of HavaleDetail_HavaleID. Assigning here moves this row between parents'
		/// HavaleDetails collections and rewrites the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Havale_HavaleDetail", Storage="_Havale", ThisKey="HavaleDetail_HavaleID", OtherKey="Havale_ID", IsForeignKey=true)]
		public Havale Havale
		{
			get
			{
				return this._Havale.Entity;
			}
			set
			{
				Havale previousValue = this._Havale.Entity;
				// Runs when the object differs, or when nothing has been loaded or assigned yet. A
				// first assignment of null therefore still marks the reference as assigned and
				// resets the key.
				if (((previousValue != value) 
							|| (this._Havale.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that this object no longer points at the old
						// parent while that parent's collection is being changed.
						this._Havale.Entity = null;
						previousValue.HavaleDetails.Remove(this);
					}
					this._Havale.Entity = value;
					if ((value != null))
					{
						// Added to the new parent's collection so both sides agree without a
						// second call from the caller.
						value.HavaleDetails.Add(this);
						// Writes the backing field directly, because the HavaleDetail_HavaleID
						// setter would throw now that _Havale has an assigned value. Example:
						// assigning a Havale whose Havale_ID is 12 sets the key to 12. Only
						// PropertyChanged for "Havale" is raised, not one for
						// HavaleDetail_HavaleID.
						this._HavaleDetail_HavaleID = value.Havale_ID;
					}
					else
					{
						// Detaching sets the key to null, so the row would be saved with no
						// Havale.
						this._HavaleDetail_HavaleID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Havale");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as Havale, for the Storage row named by HavaleDetail_StoreID and that
		/// storage's HavaleDetails collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Storage_HavaleDetail", Storage="_Storage", ThisKey="HavaleDetail_StoreID", OtherKey="Storage_ID", IsForeignKey=true)]
		public Storage Storage
		{
			get
			{
				return this._Storage.Entity;
			}
			set
			{
				Storage previousValue = this._Storage.Entity;
				if (((previousValue != value) 
							|| (this._Storage.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Storage.Entity = null;
						previousValue.HavaleDetails.Remove(this);
					}
					this._Storage.Entity = value;
					if ((value != null))
					{
						value.HavaleDetails.Add(this);
						this._HavaleDetail_StoreID = value.Storage_ID;
					}
					else
					{
						this._HavaleDetail_StoreID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Storage");
				}
			}
		}
		
		/// <summary>
		/// Same pattern again for the Product row named by HavaleDetail_ProductID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_HavaleDetail", Storage="_Product", ThisKey="HavaleDetail_ProductID", OtherKey="Product_ID", IsForeignKey=true)]
		public Product Product
		{
			get
			{
				return this._Product.Entity;
			}
			set
			{
				Product previousValue = this._Product.Entity;
				if (((previousValue != value) 
							|| (this._Product.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Product.Entity = null;
						previousValue.HavaleDetails.Remove(this);
					}
					this._Product.Entity = value;
					if ((value != null))
					{
						value.HavaleDetails.Add(this);
						this._HavaleDetail_ProductID = value.Product_ID;
					}
					else
					{
						this._HavaleDetail_ProductID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Product");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before the write, using the shared args with an empty property
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Raised after the write with the property's name; each call allocates a new args object.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a ProductSerial is added to ProductSerials. It raises PropertyChanging on this
		/// row, because its set of children is changing, and then points the serial's HavaleDetail
		/// at this row.
		/// </summary>
		private void attach_ProductSerials(ProductSerial entity)
		{
			this.SendPropertyChanging();
			entity.HavaleDetail = this;
		}
		
		/// <summary>
		/// Runs when a serial is removed from ProductSerials, and clears that serial's
		/// HavaleDetail.
		/// </summary>
		private void detach_ProductSerials(ProductSerial entity)
		{
			this.SendPropertyChanging();
			entity.HavaleDetail = null;
		}
	}
}
