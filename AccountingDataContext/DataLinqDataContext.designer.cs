#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StoreProductAnbardari")]
	public class StoreProductAnbardari : INotifyPropertyChanging, INotifyPropertyChanged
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

		public StoreProductAnbardari()
		{
			this._Storage = default(EntityRef<Storage>);
			this._Product = default(EntityRef<Product>);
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
					this.SendPropertyChanging();
					this._StoreProduct_ID = value;
					this.SendPropertyChanged("StoreProduct_ID");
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
					this.SendPropertyChanging();
					this._StoreProduct_ProductID = value;
					this.SendPropertyChanged("StoreProduct_ProductID");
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
					this.SendPropertyChanging();
					this._StoreProduct_StorageID = value;
					this.SendPropertyChanged("StoreProduct_StorageID");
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
					this.SendPropertyChanging();
					this._StoreProduct_Count = value;
					this.SendPropertyChanged("StoreProduct_Count");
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
					this.SendPropertyChanging();
					this._StoreProduct_USID = value;
					this.SendPropertyChanged("StoreProduct_USID");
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
					this.SendPropertyChanging();
					this._StoreProduct_DateSet = value;
					this.SendPropertyChanged("StoreProduct_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Storage_StoreProductAnbardari", Storage="_Storage", ThisKey="StoreProduct_StorageID", OtherKey="Storage_ID", IsForeignKey=true)]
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
						previousValue.StoreProductAnbardaris.Remove(this);
					}
					this._Storage.Entity = value;
					if ((value != null))
					{
						value.StoreProductAnbardaris.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_StoreProductAnbardari", Storage="_Product", ThisKey="StoreProduct_ProductID", OtherKey="Product_ID", IsForeignKey=true)]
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
						previousValue.StoreProductAnbardaris.Remove(this);
					}
					this._Product.Entity = value;
					if ((value != null))
					{
						value.StoreProductAnbardaris.Add(this);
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

		/// <summary>
        /// Fires when a property on this object is about to change.
        /// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Fires when a property on this object has changed.
        /// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
        /// Will be fired when a property on an object is about to change.
        /// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
        /// Will be fired when a property on an object has changed.
        /// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SubProductSerial")]
	public class SubProductSerial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SubProductSerial_ID;
		
		private System.Nullable<int> _SubProductSerial_ProductID;
		
		private string _SubProductSerial_Serial;
		
		private EntityRef<Product> _Product;

		public SubProductSerial()
		{
			this._Product = default(EntityRef<Product>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubProductSerial_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SubProductSerial_ID
		{
			get
			{
				return this._SubProductSerial_ID;
			}
			set
			{
				if ((this._SubProductSerial_ID != value))
				{
					this.SendPropertyChanging();
					this._SubProductSerial_ID = value;
					this.SendPropertyChanged("SubProductSerial_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubProductSerial_ProductID", DbType="Int")]
		public System.Nullable<int> SubProductSerial_ProductID
		{
			get
			{
				return this._SubProductSerial_ProductID;
			}
			set
			{
				if ((this._SubProductSerial_ProductID != value))
				{
					if (this._Product.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SubProductSerial_ProductID = value;
					this.SendPropertyChanged("SubProductSerial_ProductID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubProductSerial_Serial", DbType="NVarChar(MAX)")]
		public string SubProductSerial_Serial
		{
			get
			{
				return this._SubProductSerial_Serial;
			}
			set
			{
				if ((this._SubProductSerial_Serial != value))
				{
					this.SendPropertyChanging();
					this._SubProductSerial_Serial = value;
					this.SendPropertyChanged("SubProductSerial_Serial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_SubProductSerial", Storage="_Product", ThisKey="SubProductSerial_ProductID", OtherKey="Product_ID", IsForeignKey=true)]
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
						previousValue.SubProductSerials.Remove(this);
					}
					this._Product.Entity = value;
					if ((value != null))
					{
						value.SubProductSerials.Add(this);
						this._SubProductSerial_ProductID = value.Product_ID;
					}
					else
					{
						this._SubProductSerial_ProductID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Product");
				}
			}
		}

		/// <summary>
        /// Fires when a property on this object is about to change.
        /// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Fires when a property on this object has changed.
        /// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
        /// Will be fired when a property on an object is about to change.
        /// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
        /// Will be fired when a property on an object has changed.
        /// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SubSaleFiProduct")]
	public class SubSaleFiProduct : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SubSaleFiProduct_ID;
		
		private System.Nullable<int> _SubSaleFiProduct_Product_ID;
		
		private string _SubSaleFiProduct_Title;
		
		private System.Nullable<decimal> _SubSaleFiProduct_SaleFi;
		
		private System.Nullable<int> _SubSaleFiProduct_FeeOrderNumber;
		
		private System.Nullable<int> _SubSaleFiProduct_TitleID;
		
		private EntityRef<Product> _Product;

		public SubSaleFiProduct()
		{
			this._Product = default(EntityRef<Product>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSaleFiProduct_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SubSaleFiProduct_ID
		{
			get
			{
				return this._SubSaleFiProduct_ID;
			}
			set
			{
				if ((this._SubSaleFiProduct_ID != value))
				{
					this.SendPropertyChanging();
					this._SubSaleFiProduct_ID = value;
					this.SendPropertyChanged("SubSaleFiProduct_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSaleFiProduct_Product_ID", DbType="Int")]
		public System.Nullable<int> SubSaleFiProduct_Product_ID
		{
			get
			{
				return this._SubSaleFiProduct_Product_ID;
			}
			set
			{
				if ((this._SubSaleFiProduct_Product_ID != value))
				{
					if (this._Product.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SubSaleFiProduct_Product_ID = value;
					this.SendPropertyChanged("SubSaleFiProduct_Product_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSaleFiProduct_Title", DbType="NVarChar(MAX)")]
		public string SubSaleFiProduct_Title
		{
			get
			{
				return this._SubSaleFiProduct_Title;
			}
			set
			{
				if ((this._SubSaleFiProduct_Title != value))
				{
					this.SendPropertyChanging();
					this._SubSaleFiProduct_Title = value;
					this.SendPropertyChanged("SubSaleFiProduct_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSaleFiProduct_SaleFi", DbType="Money")]
		public System.Nullable<decimal> SubSaleFiProduct_SaleFi
		{
			get
			{
				return this._SubSaleFiProduct_SaleFi;
			}
			set
			{
				if ((this._SubSaleFiProduct_SaleFi != value))
				{
					this.SendPropertyChanging();
					this._SubSaleFiProduct_SaleFi = value;
					this.SendPropertyChanged("SubSaleFiProduct_SaleFi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSaleFiProduct_FeeOrderNumber", DbType="Int")]
		public System.Nullable<int> SubSaleFiProduct_FeeOrderNumber
		{
			get
			{
				return this._SubSaleFiProduct_FeeOrderNumber;
			}
			set
			{
				if ((this._SubSaleFiProduct_FeeOrderNumber != value))
				{
					this.SendPropertyChanging();
					this._SubSaleFiProduct_FeeOrderNumber = value;
					this.SendPropertyChanged("SubSaleFiProduct_FeeOrderNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSaleFiProduct_TitleID", DbType="Int")]
		public System.Nullable<int> SubSaleFiProduct_TitleID
		{
			get
			{
				return this._SubSaleFiProduct_TitleID;
			}
			set
			{
				if ((this._SubSaleFiProduct_TitleID != value))
				{
					this.SendPropertyChanging();
					this._SubSaleFiProduct_TitleID = value;
					this.SendPropertyChanged("SubSaleFiProduct_TitleID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_SubSaleFiProduct", Storage="_Product", ThisKey="SubSaleFiProduct_Product_ID", OtherKey="Product_ID", IsForeignKey=true)]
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
						previousValue.SubSaleFiProducts.Remove(this);
					}
					this._Product.Entity = value;
					if ((value != null))
					{
						value.SubSaleFiProducts.Add(this);
						this._SubSaleFiProduct_Product_ID = value.Product_ID;
					}
					else
					{
						this._SubSaleFiProduct_Product_ID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Product");
				}
			}
		}

		/// <summary>
        /// Fires when a property on this object is about to change.
        /// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Fires when a property on this object has changed.
        /// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
        /// Will be fired when a property on an object is about to change.
        /// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
        /// Will be fired when a property on an object has changed.
        /// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SubSerialBegining")]
	public class SubSerialBegining : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SubSerialBegining_ID;
		
		private System.Nullable<int> _SubSerialBegining_FactorDetailID;
		
		private string _SubSerialBegining_Serial;
		
		private System.Nullable<int> _SubSerialBegining_ReferID;
		
		private System.Nullable<bool> _SubSerialBegining_Recycle;
		
		private System.Nullable<System.DateTime> _SubSerialBegining_RecycleDateSet;
		
		private System.Nullable<int> _SubSerialBegining_RecycleUSID;
		
		private System.Nullable<int> _SubSerialBegining_EditID;
		
		private System.Nullable<System.DateTime> _SubSerialBegining_ExpireDate;
		
		private EntityRef<DefinitionBeginingDocument> _DefinitionBeginingDocument;

		public SubSerialBegining()
		{
			this._DefinitionBeginingDocument = default(EntityRef<DefinitionBeginingDocument>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSerialBegining_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SubSerialBegining_ID
		{
			get
			{
				return this._SubSerialBegining_ID;
			}
			set
			{
				if ((this._SubSerialBegining_ID != value))
				{
					this.SendPropertyChanging();
					this._SubSerialBegining_ID = value;
					this.SendPropertyChanged("SubSerialBegining_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSerialBegining_FactorDetailID", DbType="Int")]
		public System.Nullable<int> SubSerialBegining_FactorDetailID
		{
			get
			{
				return this._SubSerialBegining_FactorDetailID;
			}
			set
			{
				if ((this._SubSerialBegining_FactorDetailID != value))
				{
					if (this._DefinitionBeginingDocument.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SubSerialBegining_FactorDetailID = value;
					this.SendPropertyChanged("SubSerialBegining_FactorDetailID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSerialBegining_Serial", DbType="NVarChar(MAX)")]
		public string SubSerialBegining_Serial
		{
			get
			{
				return this._SubSerialBegining_Serial;
			}
			set
			{
				if ((this._SubSerialBegining_Serial != value))
				{
					this.SendPropertyChanging();
					this._SubSerialBegining_Serial = value;
					this.SendPropertyChanged("SubSerialBegining_Serial");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSerialBegining_ReferID", DbType="Int")]
		public System.Nullable<int> SubSerialBegining_ReferID
		{
			get
			{
				return this._SubSerialBegining_ReferID;
			}
			set
			{
				if ((this._SubSerialBegining_ReferID != value))
				{
					this.SendPropertyChanging();
					this._SubSerialBegining_ReferID = value;
					this.SendPropertyChanged("SubSerialBegining_ReferID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSerialBegining_Recycle", DbType="Bit")]
		public System.Nullable<bool> SubSerialBegining_Recycle
		{
			get
			{
				return this._SubSerialBegining_Recycle;
			}
			set
			{
				if ((this._SubSerialBegining_Recycle != value))
				{
					this.SendPropertyChanging();
					this._SubSerialBegining_Recycle = value;
					this.SendPropertyChanged("SubSerialBegining_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSerialBegining_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> SubSerialBegining_RecycleDateSet
		{
			get
			{
				return this._SubSerialBegining_RecycleDateSet;
			}
			set
			{
				if ((this._SubSerialBegining_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._SubSerialBegining_RecycleDateSet = value;
					this.SendPropertyChanged("SubSerialBegining_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSerialBegining_RecycleUSID", DbType="Int")]
		public System.Nullable<int> SubSerialBegining_RecycleUSID
		{
			get
			{
				return this._SubSerialBegining_RecycleUSID;
			}
			set
			{
				if ((this._SubSerialBegining_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._SubSerialBegining_RecycleUSID = value;
					this.SendPropertyChanged("SubSerialBegining_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSerialBegining_EditID", DbType="Int")]
		public System.Nullable<int> SubSerialBegining_EditID
		{
			get
			{
				return this._SubSerialBegining_EditID;
			}
			set
			{
				if ((this._SubSerialBegining_EditID != value))
				{
					this.SendPropertyChanging();
					this._SubSerialBegining_EditID = value;
					this.SendPropertyChanged("SubSerialBegining_EditID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubSerialBegining_ExpireDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> SubSerialBegining_ExpireDate
		{
			get
			{
				return this._SubSerialBegining_ExpireDate;
			}
			set
			{
				if ((this._SubSerialBegining_ExpireDate != value))
				{
					this.SendPropertyChanging();
					this._SubSerialBegining_ExpireDate = value;
					this.SendPropertyChanged("SubSerialBegining_ExpireDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DefinitionBeginingDocument_SubSerialBegining", Storage="_DefinitionBeginingDocument", ThisKey="SubSerialBegining_FactorDetailID", OtherKey="DefinitionBeginingDocument_ID", IsForeignKey=true)]
		public DefinitionBeginingDocument DefinitionBeginingDocument
		{
			get
			{
				return this._DefinitionBeginingDocument.Entity;
			}
			set
			{
				DefinitionBeginingDocument previousValue = this._DefinitionBeginingDocument.Entity;
				if (((previousValue != value) 
							|| (this._DefinitionBeginingDocument.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DefinitionBeginingDocument.Entity = null;
						previousValue.SubSerialBeginings.Remove(this);
					}
					this._DefinitionBeginingDocument.Entity = value;
					if ((value != null))
					{
						value.SubSerialBeginings.Add(this);
						this._SubSerialBegining_FactorDetailID = value.DefinitionBeginingDocument_ID;
					}
					else
					{
						this._SubSerialBegining_FactorDetailID = default(Nullable<int>);
					}
					this.SendPropertyChanged("DefinitionBeginingDocument");
				}
			}
		}

		/// <summary>
        /// Fires when a property on this object is about to change.
        /// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Fires when a property on this object has changed.
        /// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
        /// Will be fired when a property on an object is about to change.
        /// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
        /// Will be fired when a property on an object has changed.
        /// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Tell")]
	public class Tell : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Tell_ID;
		
		private System.Nullable<int> _Tell_Company_ID;
		
		private string _Tell_Number;
		
		private EntityRef<Company> _Company;

		public Tell()
		{
			this._Company = default(EntityRef<Company>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tell_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Tell_ID
		{
			get
			{
				return this._Tell_ID;
			}
			set
			{
				if ((this._Tell_ID != value))
				{
					this.SendPropertyChanging();
					this._Tell_ID = value;
					this.SendPropertyChanged("Tell_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tell_Company_ID", DbType="Int")]
		public System.Nullable<int> Tell_Company_ID
		{
			get
			{
				return this._Tell_Company_ID;
			}
			set
			{
				if ((this._Tell_Company_ID != value))
				{
					if (this._Company.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Tell_Company_ID = value;
					this.SendPropertyChanged("Tell_Company_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tell_Number", DbType="NVarChar(MAX)")]
		public string Tell_Number
		{
			get
			{
				return this._Tell_Number;
			}
			set
			{
				if ((this._Tell_Number != value))
				{
					this.SendPropertyChanging();
					this._Tell_Number = value;
					this.SendPropertyChanged("Tell_Number");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Company_Tell", Storage="_Company", ThisKey="Tell_Company_ID", OtherKey="Company_ID", IsForeignKey=true)]
		public Company Company
		{
			get
			{
				return this._Company.Entity;
			}
			set
			{
				Company previousValue = this._Company.Entity;
				if (((previousValue != value) 
							|| (this._Company.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Company.Entity = null;
						previousValue.Tells.Remove(this);
					}
					this._Company.Entity = value;
					if ((value != null))
					{
						value.Tells.Add(this);
						this._Tell_Company_ID = value.Company_ID;
					}
					else
					{
						this._Tell_Company_ID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Company");
				}
			}
		}

		/// <summary>
        /// Fires when a property on this object is about to change.
        /// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Fires when a property on this object has changed.
        /// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
        /// Will be fired when a property on an object is about to change.
        /// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
        /// Will be fired when a property on an object has changed.
        /// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
