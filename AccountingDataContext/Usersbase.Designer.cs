namespace AccountingDataContext {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StorageSalon")]
	public partial class StorageSalon : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _StorageSalon_ID;
		
		private System.Nullable<int> _StorageSalon_StorageID;
		
		private System.Nullable<int> _StorageSalon_InsuranceID;
		
		private string _StorageSalon_SalonManager;
		
		private System.Nullable<double> _StorageSalon_Area;
		
		private string _StorageSalon_Tell;
		
		private string _StorageSalon_Address;
		
		private EntitySet<StorageSalonRent> _StorageSalonRents;
		
		private EntityRef<Insurance> _Insurance;
		
		private EntityRef<Storage> _Storage;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnStorageSalon_IDChanging(int value);
    partial void OnStorageSalon_IDChanged();
    partial void OnStorageSalon_StorageIDChanging(System.Nullable<int> value);
    partial void OnStorageSalon_StorageIDChanged();
    partial void OnStorageSalon_InsuranceIDChanging(System.Nullable<int> value);
    partial void OnStorageSalon_InsuranceIDChanged();
    partial void OnStorageSalon_SalonManagerChanging(string value);
    partial void OnStorageSalon_SalonManagerChanged();
    partial void OnStorageSalon_AreaChanging(System.Nullable<double> value);
    partial void OnStorageSalon_AreaChanged();
    partial void OnStorageSalon_TellChanging(string value);
    partial void OnStorageSalon_TellChanged();
    partial void OnStorageSalon_AddressChanging(string value);
    partial void OnStorageSalon_AddressChanged();
    #endregion
		
		public StorageSalon()
		{
			this._StorageSalonRents = new EntitySet<StorageSalonRent>(new Action<StorageSalonRent>(this.attach_StorageSalonRents), new Action<StorageSalonRent>(this.detach_StorageSalonRents));
			this._Insurance = default(EntityRef<Insurance>);
			this._Storage = default(EntityRef<Storage>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalon_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int StorageSalon_ID
		{
			get
			{
				return this._StorageSalon_ID;
			}
			set
			{
				if ((this._StorageSalon_ID != value))
				{
					this.OnStorageSalon_IDChanging(value);
					this.SendPropertyChanging();
					this._StorageSalon_ID = value;
					this.SendPropertyChanged("StorageSalon_ID");
					this.OnStorageSalon_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalon_StorageID", DbType="Int")]
		public System.Nullable<int> StorageSalon_StorageID
		{
			get
			{
				return this._StorageSalon_StorageID;
			}
			set
			{
				if ((this._StorageSalon_StorageID != value))
				{
					if (this._Storage.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnStorageSalon_StorageIDChanging(value);
					this.SendPropertyChanging();
					this._StorageSalon_StorageID = value;
					this.SendPropertyChanged("StorageSalon_StorageID");
					this.OnStorageSalon_StorageIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalon_InsuranceID", DbType="Int")]
		public System.Nullable<int> StorageSalon_InsuranceID
		{
			get
			{
				return this._StorageSalon_InsuranceID;
			}
			set
			{
				if ((this._StorageSalon_InsuranceID != value))
				{
					if (this._Insurance.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnStorageSalon_InsuranceIDChanging(value);
					this.SendPropertyChanging();
					this._StorageSalon_InsuranceID = value;
					this.SendPropertyChanged("StorageSalon_InsuranceID");
					this.OnStorageSalon_InsuranceIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalon_SalonManager", DbType="NVarChar(MAX)")]
		public string StorageSalon_SalonManager
		{
			get
			{
				return this._StorageSalon_SalonManager;
			}
			set
			{
				if ((this._StorageSalon_SalonManager != value))
				{
					this.OnStorageSalon_SalonManagerChanging(value);
					this.SendPropertyChanging();
					this._StorageSalon_SalonManager = value;
					this.SendPropertyChanged("StorageSalon_SalonManager");
					this.OnStorageSalon_SalonManagerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalon_Area", DbType="Float")]
		public System.Nullable<double> StorageSalon_Area
		{
			get
			{
				return this._StorageSalon_Area;
			}
			set
			{
				if ((this._StorageSalon_Area != value))
				{
					this.OnStorageSalon_AreaChanging(value);
					this.SendPropertyChanging();
					this._StorageSalon_Area = value;
					this.SendPropertyChanged("StorageSalon_Area");
					this.OnStorageSalon_AreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalon_Tell", DbType="NVarChar(MAX)")]
		public string StorageSalon_Tell
		{
			get
			{
				return this._StorageSalon_Tell;
			}
			set
			{
				if ((this._StorageSalon_Tell != value))
				{
					this.OnStorageSalon_TellChanging(value);
					this.SendPropertyChanging();
					this._StorageSalon_Tell = value;
					this.SendPropertyChanged("StorageSalon_Tell");
					this.OnStorageSalon_TellChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalon_Address", DbType="NVarChar(MAX)")]
		public string StorageSalon_Address
		{
			get
			{
				return this._StorageSalon_Address;
			}
			set
			{
				if ((this._StorageSalon_Address != value))
				{
					this.OnStorageSalon_AddressChanging(value);
					this.SendPropertyChanging();
					this._StorageSalon_Address = value;
					this.SendPropertyChanged("StorageSalon_Address");
					this.OnStorageSalon_AddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="StorageSalon_StorageSalonRent", Storage="_StorageSalonRents", ThisKey="StorageSalon_ID", OtherKey="StorageSalonRent_SalonID")]
		public EntitySet<StorageSalonRent> StorageSalonRents
		{
			get
			{
				return this._StorageSalonRents;
			}
			set
			{
				this._StorageSalonRents.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Insurance_StorageSalon", Storage="_Insurance", ThisKey="StorageSalon_InsuranceID", OtherKey="Insurance_ID", IsForeignKey=true)]
		public Insurance Insurance
		{
			get
			{
				return this._Insurance.Entity;
			}
			set
			{
				Insurance previousValue = this._Insurance.Entity;
				if (((previousValue != value) 
							|| (this._Insurance.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Insurance.Entity = null;
						previousValue.StorageSalons.Remove(this);
					}
					this._Insurance.Entity = value;
					if ((value != null))
					{
						value.StorageSalons.Add(this);
						this._StorageSalon_InsuranceID = value.Insurance_ID;
					}
					else
					{
						this._StorageSalon_InsuranceID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Insurance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Storage_StorageSalon", Storage="_Storage", ThisKey="StorageSalon_StorageID", OtherKey="Storage_ID", IsForeignKey=true)]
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
						previousValue.StorageSalons.Remove(this);
					}
					this._Storage.Entity = value;
					if ((value != null))
					{
						value.StorageSalons.Add(this);
						this._StorageSalon_StorageID = value.Storage_ID;
					}
					else
					{
						this._StorageSalon_StorageID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Storage");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_StorageSalonRents(StorageSalonRent entity)
		{
			this.SendPropertyChanging();
			entity.StorageSalon = this;
		}
		
		private void detach_StorageSalonRents(StorageSalonRent entity)
		{
			this.SendPropertyChanging();
			entity.StorageSalon = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StorageSalonRent")]
	public partial class StorageSalonRent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _StorageSalonRent_ID;
		
		private System.Nullable<int> _StorageSalonRent_SalonID;
		
		private string _StorageSalonRent_DeliverName;
		
		private System.Nullable<System.DateTime> _StorageSalonRent_TransferDateStart;
		
		private System.Nullable<int> _StorageSalonRent_RentDuration;
		
		private System.Nullable<System.DateTime> _StorageSalonRent_TransferDateEnd;
		
		private string _StorageSalonRent_RentType;
		
		private System.Nullable<decimal> _StorageSalonRent_MortgageAmount;
		
		private System.Nullable<decimal> _StorageSalonRent_RentAmount;
		
		private EntityRef<StorageSalon> _StorageSalon;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnStorageSalonRent_IDChanging(int value);
    partial void OnStorageSalonRent_IDChanged();
    partial void OnStorageSalonRent_SalonIDChanging(System.Nullable<int> value);
    partial void OnStorageSalonRent_SalonIDChanged();
    partial void OnStorageSalonRent_DeliverNameChanging(string value);
    partial void OnStorageSalonRent_DeliverNameChanged();
    partial void OnStorageSalonRent_TransferDateStartChanging(System.Nullable<System.DateTime> value);
    partial void OnStorageSalonRent_TransferDateStartChanged();
    partial void OnStorageSalonRent_RentDurationChanging(System.Nullable<int> value);
    partial void OnStorageSalonRent_RentDurationChanged();
    partial void OnStorageSalonRent_TransferDateEndChanging(System.Nullable<System.DateTime> value);
    partial void OnStorageSalonRent_TransferDateEndChanged();
    partial void OnStorageSalonRent_RentTypeChanging(string value);
    partial void OnStorageSalonRent_RentTypeChanged();
    partial void OnStorageSalonRent_MortgageAmountChanging(System.Nullable<decimal> value);
    partial void OnStorageSalonRent_MortgageAmountChanged();
    partial void OnStorageSalonRent_RentAmountChanging(System.Nullable<decimal> value);
    partial void OnStorageSalonRent_RentAmountChanged();
    #endregion
		
		public StorageSalonRent()
		{
			this._StorageSalon = default(EntityRef<StorageSalon>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalonRent_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int StorageSalonRent_ID
		{
			get
			{
				return this._StorageSalonRent_ID;
			}
			set
			{
				if ((this._StorageSalonRent_ID != value))
				{
					this.OnStorageSalonRent_IDChanging(value);
					this.SendPropertyChanging();
					this._StorageSalonRent_ID = value;
					this.SendPropertyChanged("StorageSalonRent_ID");
					this.OnStorageSalonRent_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalonRent_SalonID", DbType="Int")]
		public System.Nullable<int> StorageSalonRent_SalonID
		{
			get
			{
				return this._StorageSalonRent_SalonID;
			}
			set
			{
				if ((this._StorageSalonRent_SalonID != value))
				{
					if (this._StorageSalon.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnStorageSalonRent_SalonIDChanging(value);
					this.SendPropertyChanging();
					this._StorageSalonRent_SalonID = value;
					this.SendPropertyChanged("StorageSalonRent_SalonID");
					this.OnStorageSalonRent_SalonIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalonRent_DeliverName", DbType="NVarChar(MAX)")]
		public string StorageSalonRent_DeliverName
		{
			get
			{
				return this._StorageSalonRent_DeliverName;
			}
			set
			{
				if ((this._StorageSalonRent_DeliverName != value))
				{
					this.OnStorageSalonRent_DeliverNameChanging(value);
					this.SendPropertyChanging();
					this._StorageSalonRent_DeliverName = value;
					this.SendPropertyChanged("StorageSalonRent_DeliverName");
					this.OnStorageSalonRent_DeliverNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalonRent_TransferDateStart", DbType="Date")]
		public System.Nullable<System.DateTime> StorageSalonRent_TransferDateStart
		{
			get
			{
				return this._StorageSalonRent_TransferDateStart;
			}
			set
			{
				if ((this._StorageSalonRent_TransferDateStart != value))
				{
					this.OnStorageSalonRent_TransferDateStartChanging(value);
					this.SendPropertyChanging();
					this._StorageSalonRent_TransferDateStart = value;
					this.SendPropertyChanged("StorageSalonRent_TransferDateStart");
					this.OnStorageSalonRent_TransferDateStartChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalonRent_RentDuration", DbType="Int")]
		public System.Nullable<int> StorageSalonRent_RentDuration
		{
			get
			{
				return this._StorageSalonRent_RentDuration;
			}
			set
			{
				if ((this._StorageSalonRent_RentDuration != value))
				{
					this.OnStorageSalonRent_RentDurationChanging(value);
					this.SendPropertyChanging();
					this._StorageSalonRent_RentDuration = value;
					this.SendPropertyChanged("StorageSalonRent_RentDuration");
					this.OnStorageSalonRent_RentDurationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalonRent_TransferDateEnd", DbType="Date")]
		public System.Nullable<System.DateTime> StorageSalonRent_TransferDateEnd
		{
			get
			{
				return this._StorageSalonRent_TransferDateEnd;
			}
			set
			{
				if ((this._StorageSalonRent_TransferDateEnd != value))
				{
					this.OnStorageSalonRent_TransferDateEndChanging(value);
					this.SendPropertyChanging();
					this._StorageSalonRent_TransferDateEnd = value;
					this.SendPropertyChanged("StorageSalonRent_TransferDateEnd");
					this.OnStorageSalonRent_TransferDateEndChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalonRent_RentType", DbType="NVarChar(MAX)")]
		public string StorageSalonRent_RentType
		{
			get
			{
				return this._StorageSalonRent_RentType;
			}
			set
			{
				if ((this._StorageSalonRent_RentType != value))
				{
					this.OnStorageSalonRent_RentTypeChanging(value);
					this.SendPropertyChanging();
					this._StorageSalonRent_RentType = value;
					this.SendPropertyChanged("StorageSalonRent_RentType");
					this.OnStorageSalonRent_RentTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalonRent_MortgageAmount", DbType="Money")]
		public System.Nullable<decimal> StorageSalonRent_MortgageAmount
		{
			get
			{
				return this._StorageSalonRent_MortgageAmount;
			}
			set
			{
				if ((this._StorageSalonRent_MortgageAmount != value))
				{
					this.OnStorageSalonRent_MortgageAmountChanging(value);
					this.SendPropertyChanging();
					this._StorageSalonRent_MortgageAmount = value;
					this.SendPropertyChanged("StorageSalonRent_MortgageAmount");
					this.OnStorageSalonRent_MortgageAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageSalonRent_RentAmount", DbType="Money")]
		public System.Nullable<decimal> StorageSalonRent_RentAmount
		{
			get
			{
				return this._StorageSalonRent_RentAmount;
			}
			set
			{
				if ((this._StorageSalonRent_RentAmount != value))
				{
					this.OnStorageSalonRent_RentAmountChanging(value);
					this.SendPropertyChanging();
					this._StorageSalonRent_RentAmount = value;
					this.SendPropertyChanged("StorageSalonRent_RentAmount");
					this.OnStorageSalonRent_RentAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="StorageSalon_StorageSalonRent", Storage="_StorageSalon", ThisKey="StorageSalonRent_SalonID", OtherKey="StorageSalon_ID", IsForeignKey=true)]
		public StorageSalon StorageSalon
		{
			get
			{
				return this._StorageSalon.Entity;
			}
			set
			{
				StorageSalon previousValue = this._StorageSalon.Entity;
				if (((previousValue != value) 
							|| (this._StorageSalon.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._StorageSalon.Entity = null;
						previousValue.StorageSalonRents.Remove(this);
					}
					this._StorageSalon.Entity = value;
					if ((value != null))
					{
						value.StorageSalonRents.Add(this);
						this._StorageSalonRent_SalonID = value.StorageSalon_ID;
					}
					else
					{
						this._StorageSalonRent_SalonID = default(Nullable<int>);
					}
					this.SendPropertyChanged("StorageSalon");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StoreProduct")]
	public partial class StoreProduct : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _StoreProduct_ID;
		
		private System.Nullable<int> _StoreProduct_ProductID;
		
		private System.Nullable<int> _StoreProduct_StorageID;
		
		private System.Nullable<decimal> _StoreProduct_Count;
		
		private System.Nullable<int> _StoreProduct_USID;
		
		private System.Nullable<System.DateTime> _StoreProduct_DateSet;
		
		private EntityRef<Storage> _Storage;
		
		private EntityRef<Product> _Product;
		
    #region Extensibility Method Definitions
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
    #endregion
		
		public StoreProduct()
		{
			this._Storage = default(EntityRef<Storage>);
			this._Product = default(EntityRef<Product>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProduct_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int StoreProduct_ID
		{
			get
			{
				return this._StoreProduct_ID;
			}
			set
			{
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
					if (this._Product.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProduct_Count", DbType="Money")]
		public System.Nullable<decimal> StoreProduct_Count
		{
			get
			{
				return this._StoreProduct_Count;
			}
			set
			{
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
				if (((previousValue != value) 
							|| (this._Storage.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Storage.Entity = null;
						previousValue.StoreProducts.Remove(this);
					}
					this._Storage.Entity = value;
					if ((value != null))
					{
						value.StoreProducts.Add(this);
						this._StoreProduct_StorageID = value.Storage_ID;
					}
					else
					{
						this._StoreProduct_StorageID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Storage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_StoreProduct", Storage="_Product", ThisKey="StoreProduct_ProductID", OtherKey="Product_ID", IsForeignKey=true)]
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
						previousValue.StoreProducts.Remove(this);
					}
					this._Product.Entity = value;
					if ((value != null))
					{
						value.StoreProducts.Add(this);
						this._StoreProduct_ProductID = value.Product_ID;
					}
					else
					{
						this._StoreProduct_ProductID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Product");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
