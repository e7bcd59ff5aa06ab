/*
 * Maps each row of dbo.Storage to an object that LINQ to SQL can track and data binding can watch.
 * Every column setter follows the same steps: it compares the new value with its backing field and
 * returns early when they match. Otherwise it raises PropertyChanging, writes the field, and then
 * raises PropertyChanged with the property's name. The five EntitySet fields hold the child rows.
 * The constructor wires each set to a private attach and detach pair, so that adding or removing a
 * child goes back through this object's change notification. None of the members reads or writes
 * the database directly; the DataContext does that through the mapping attributes.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Maps table dbo.Storage. It is the parent of five child sets, each linked through this row's
	/// Storage_ID.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Storage")]
	public partial class Storage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// The field is static, so one instance serves every Storage object and every property. Its
		/// empty name means a PropertyChanging handler learns only that this row is about to
		/// change, not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// A new Storage keeps the int default of 0 here until an insert is submitted and the
		/// identity value is synced back.
		/// </summary>
		private int _Storage_ID;
		
		private System.Nullable<int> _Storage_USID;
		
		private string _Storage_Name;
		
		private string _Storage_Fax;
		
		private string _Storage_Response;
		
		private string _Storage_Tell;
		
		private string _Storage_Address;
		
		private string _Storage_Description;
		
		private System.Nullable<System.DateTime> _Storage_DateSet;
		
		private System.Nullable<bool> _Storage_Receyle;
		
		private System.Nullable<System.DateTime> _Storage_RceyleDate;
		
		private System.Nullable<int> _Storage_ReceyleUserId;
		
		private System.Nullable<bool> _Storage_IncreaseNumberRealocationWithHavaleOut;
		
		private System.Nullable<int> _Storage_GroupNumber;
		
		private EntitySet<StorageSalon> _StorageSalons;
		
		private EntitySet<StoreProduct> _StoreProducts;
		
		private EntitySet<StoreProductAnbardari> _StoreProductAnbardaris;
		
		private EntitySet<HavaleDetail> _HavaleDetails;
		
		private EntitySet<FactorDetail> _FactorDetails;

		/// <summary>
		/// Every set gets callbacks that set or clear the child's Storage reference, so adding or
		/// removing an item keeps both sides consistent.
		/// </summary>
		public Storage()
		{
			// Each set is created here with its callbacks, so the five collection properties are
			// never null, whether the object was built with new or materialized by the
			// DataContext.
			this._StorageSalons = new EntitySet<StorageSalon>(new Action<StorageSalon>(this.attach_StorageSalons), new Action<StorageSalon>(this.detach_StorageSalons));
			this._StoreProducts = new EntitySet<StoreProduct>(new Action<StoreProduct>(this.attach_StoreProducts), new Action<StoreProduct>(this.detach_StoreProducts));
			this._StoreProductAnbardaris = new EntitySet<StoreProductAnbardari>(new Action<StoreProductAnbardari>(this.attach_StoreProductAnbardaris), new Action<StoreProductAnbardari>(this.detach_StoreProductAnbardaris));
			this._HavaleDetails = new EntitySet<HavaleDetail>(new Action<HavaleDetail>(this.attach_HavaleDetails), new Action<HavaleDetail>(this.detach_HavaleDetails));
			this._FactorDetails = new EntitySet<FactorDetail>(new Action<FactorDetail>(this.attach_FactorDetails), new Action<FactorDetail>(this.detach_FactorDetails));
		}
		
		/// <summary>
		/// The key is assigned by the database on insert. Children linked through the associations
		/// take their foreign key from it once it is synced back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Storage_ID
		{
			get
			{
				return this._Storage_ID;
			}
			set
			{
				// Assigning the key it already holds returns without raising any events, so the
				// change tracker records nothing.
				if ((this._Storage_ID != value))
				{
					// PropertyChanging is raised before the write so that a tracking DataContext
					// can capture the row's original values before the field is overwritten.
					this.SendPropertyChanging();
					this._Storage_ID = value;
					this.SendPropertyChanged("Storage_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_USID", DbType="Int")]
		public System.Nullable<int> Storage_USID
		{
			get
			{
				return this._Storage_USID;
			}
			set
			{
				// For nullable types, != is lifted: null against null counts as equal, and null
				// against a number counts as different. Setting null twice therefore raises no
				// events.
				if ((this._Storage_USID != value))
				{
					this.SendPropertyChanging();
					this._Storage_USID = value;
					this.SendPropertyChanged("Storage_USID");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) gives this column no fixed length, so a long name is stored without being
		/// cut to a small limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_Name", DbType="NVarChar(MAX)")]
		public string Storage_Name
		{
			get
			{
				return this._Storage_Name;
			}
			set
			{
				// String inequality compares contents, so an equal string raises nothing. Null and
				// the empty string count as different values, so switching between them raises
				// both events.
				if ((this._Storage_Name != value))
				{
					this.SendPropertyChanging();
					this._Storage_Name = value;
					this.SendPropertyChanged("Storage_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_Fax", DbType="NVarChar(MAX)")]
		public string Storage_Fax
		{
			get
			{
				return this._Storage_Fax;
			}
			set
			{
				if ((this._Storage_Fax != value))
				{
					this.SendPropertyChanging();
					this._Storage_Fax = value;
					this.SendPropertyChanged("Storage_Fax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_Response", DbType="NVarChar(MAX)")]
		public string Storage_Response
		{
			get
			{
				return this._Storage_Response;
			}
			set
			{
				if ((this._Storage_Response != value))
				{
					this.SendPropertyChanging();
					this._Storage_Response = value;
					this.SendPropertyChanged("Storage_Response");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_Tell", DbType="NVarChar(MAX)")]
		public string Storage_Tell
		{
			get
			{
				return this._Storage_Tell;
			}
			set
			{
				if ((this._Storage_Tell != value))
				{
					this.SendPropertyChanging();
					this._Storage_Tell = value;
					this.SendPropertyChanged("Storage_Tell");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_Address", DbType="NVarChar(MAX)")]
		public string Storage_Address
		{
			get
			{
				return this._Storage_Address;
			}
			set
			{
				if ((this._Storage_Address != value))
				{
					this.SendPropertyChanging();
					this._Storage_Address = value;
					this.SendPropertyChanged("Storage_Address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_Description", DbType="NVarChar(MAX)")]
		public string Storage_Description
		{
			get
			{
				return this._Storage_Description;
			}
			set
			{
				if ((this._Storage_Description != value))
				{
					this.SendPropertyChanging();
					this._Storage_Description = value;
					this.SendPropertyChanged("Storage_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Storage_DateSet
		{
			get
			{
				return this._Storage_DateSet;
			}
			set
			{
				// DateTime equality compares ticks only. A value with the same ticks but a
				// different Kind therefore counts as unchanged and is not written.
				if ((this._Storage_DateSet != value))
				{
					this.SendPropertyChanging();
					this._Storage_DateSet = value;
					this.SendPropertyChanged("Storage_DateSet");
				}
			}
		}
		
		/// <summary>
		/// This flag has three states. Null is neither true nor false, so callers must decide how
		/// to treat a missing value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_Receyle", DbType="Bit")]
		public System.Nullable<bool> Storage_Receyle
		{
			get
			{
				return this._Storage_Receyle;
			}
			set
			{
				if ((this._Storage_Receyle != value))
				{
					this.SendPropertyChanging();
					this._Storage_Receyle = value;
					this.SendPropertyChanged("Storage_Receyle");
				}
			}
		}
		
		/// <summary>
		/// The property name is also the column name, because no Name is given. Its spelling must
		/// match the table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_RceyleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Storage_RceyleDate
		{
			get
			{
				return this._Storage_RceyleDate;
			}
			set
			{
				if ((this._Storage_RceyleDate != value))
				{
					this.SendPropertyChanging();
					this._Storage_RceyleDate = value;
					this.SendPropertyChanged("Storage_RceyleDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_ReceyleUserId", DbType="Int")]
		public System.Nullable<int> Storage_ReceyleUserId
		{
			get
			{
				return this._Storage_ReceyleUserId;
			}
			set
			{
				if ((this._Storage_ReceyleUserId != value))
				{
					this.SendPropertyChanging();
					this._Storage_ReceyleUserId = value;
					this.SendPropertyChanged("Storage_ReceyleUserId");
				}
			}
		}
		
		/// <summary>
		/// This is nullable like the other flags, so null must be handled separately from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_IncreaseNumberRealocationWithHavaleOut", DbType="Bit")]
		public System.Nullable<bool> Storage_IncreaseNumberRealocationWithHavaleOut
		{
			get
			{
				return this._Storage_IncreaseNumberRealocationWithHavaleOut;
			}
			set
			{
				if ((this._Storage_IncreaseNumberRealocationWithHavaleOut != value))
				{
					this.SendPropertyChanging();
					this._Storage_IncreaseNumberRealocationWithHavaleOut = value;
					this.SendPropertyChanged("Storage_IncreaseNumberRealocationWithHavaleOut");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_GroupNumber", DbType="Int")]
		public System.Nullable<int> Storage_GroupNumber
		{
			get
			{
				return this._Storage_GroupNumber;
			}
			set
			{
				if ((this._Storage_GroupNumber != value))
				{
					this.SendPropertyChanging();
					this._Storage_GroupNumber = value;
					this.SendPropertyChanged("Storage_GroupNumber");
				}
			}
		}

		/// <summary>
		/// ThisKey names this row's Storage_ID and OtherKey names the column on StorageSalon. When
		/// deferred loading is on, the first enumeration of the set loads every salon whose
		/// StorageSalon_StorageID equals that ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Storage_StorageSalon", Storage="_StorageSalons", ThisKey="Storage_ID", OtherKey="StorageSalon_StorageID")]
		public EntitySet<StorageSalon> StorageSalons
		{
			get
			{
				return this._StorageSalons;
			}
			set
			{
				// The existing set instance is kept. Assign clears it, which runs
				// detach_StorageSalons for each old item, and then adds the new items, which runs
				// attach_StorageSalons for each one.
				this._StorageSalons.Assign(value);
			}
		}

		/// <summary>
		/// The StoreProduct rows are joined on StoreProduct_StorageID, which must hold this row's
		/// Storage_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Storage_StoreProduct", Storage="_StoreProducts", ThisKey="Storage_ID", OtherKey="StoreProduct_StorageID")]
		public EntitySet<StoreProduct> StoreProducts
		{
			get
			{
				return this._StoreProducts;
			}
			set
			{
				this._StoreProducts.Assign(value);
			}
		}

		/// <summary>
		/// The other key is StoreProduct_StorageID, the same name used by the StoreProducts
		/// association but declared on StoreProductAnbardari.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Storage_StoreProductAnbardari", Storage="_StoreProductAnbardaris", ThisKey="Storage_ID", OtherKey="StoreProduct_StorageID")]
		public EntitySet<StoreProductAnbardari> StoreProductAnbardaris
		{
			get
			{
				return this._StoreProductAnbardaris;
			}
			set
			{
				this._StoreProductAnbardaris.Assign(value);
			}
		}

		/// <summary>
		/// This set links HavaleDetail rows through HavaleDetail_StoreID rather than a column named
		/// after Storage.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Storage_HavaleDetail", Storage="_HavaleDetails", ThisKey="Storage_ID", OtherKey="HavaleDetail_StoreID")]
		public EntitySet<HavaleDetail> HavaleDetails
		{
			get
			{
				return this._HavaleDetails;
			}
			set
			{
				this._HavaleDetails.Assign(value);
			}
		}

		/// <summary>
		/// FactorDetail rows link through FactorDetail_StoreID, and that column is compared against
		/// Storage_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Storage_FactorDetail", Storage="_FactorDetails", ThisKey="Storage_ID", OtherKey="FactorDetail_StoreID")]
		public EntitySet<FactorDetail> FactorDetails
		{
			get
			{
				return this._FactorDetails;
			}
			set
			{
				// Assign swaps the contents, not the instance, so the callbacks set up in the
				// constructor remain attached.
				this._FactorDetails.Assign(value);
			}
		}

		/// <summary>
		/// Both events stay null until something subscribes. A DataContext that tracks this object
		/// listens to PropertyChanging, and binding code usually listens to PropertyChanged.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The method is virtual, so a subclass can change how the changing notification is raised.
		/// The null check means that with no subscriber a setter just writes its field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the shared changing arguments, a new PropertyChangedEventArgs is built on each
		/// call and carries the exact property name the setter passes in.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// The attach and detach pairs share one pattern. Each reports this entity as changing
		/// first, then sets the child's Storage reference to this entity or to null.
		/// </summary>
		private void attach_StorageSalons(StorageSalon entity)
		{
			// This storage is reported as changing before the child is touched, so the tracker
			// sees this side of the link as modified too.
			this.SendPropertyChanging();
			// The child now points back at this storage. This callback runs for any entry into
			// StorageSalons, whether by Add or through Assign in the property setter.
			entity.Storage = this;
		}
		
		private void detach_StorageSalons(StorageSalon entity)
		{
			this.SendPropertyChanging();
			// Removal only clears the child's reference. The child object itself stays in memory,
			// and this method does not delete its row.
			entity.Storage = null;
		}

		private void attach_StoreProducts(StoreProduct entity)
		{
			this.SendPropertyChanging();
			// This sets the back reference for a StoreProduct that enters StoreProducts, the same
			// way the salon callback does.
			entity.Storage = this;
		}
		
		private void detach_StoreProducts(StoreProduct entity)
		{
			this.SendPropertyChanging();
			entity.Storage = null;
		}

		private void attach_StoreProductAnbardaris(StoreProductAnbardari entity)
		{
			this.SendPropertyChanging();
			// StoreProductAnbardari children get their Storage reference set here when they enter
			// StoreProductAnbardaris.
			entity.Storage = this;
		}
		
		private void detach_StoreProductAnbardaris(StoreProductAnbardari entity)
		{
			this.SendPropertyChanging();
			entity.Storage = null;
		}

		private void attach_HavaleDetails(HavaleDetail entity)
		{
			this.SendPropertyChanging();
			// A HavaleDetail joined to this set gets its Storage reference set to this object.
			entity.Storage = this;
		}
		
		private void detach_HavaleDetails(HavaleDetail entity)
		{
			this.SendPropertyChanging();
			entity.Storage = null;
		}

		private void attach_FactorDetails(FactorDetail entity)
		{
			this.SendPropertyChanging();
			// A FactorDetail joined to this set gets its Storage reference set to this object. A
			// later Assign or Remove reverses this through detach_FactorDetails.
			entity.Storage = this;
		}
		
		private void detach_FactorDetails(FactorDetail entity)
		{
			this.SendPropertyChanging();
			// The reference is cleared here, and that is all this callback does to the
			// FactorDetail.
			entity.Storage = null;
		}
	}
}
