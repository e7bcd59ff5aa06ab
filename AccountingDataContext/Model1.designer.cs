#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Unit")]
	public partial class Unit : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Unit_ID;
		
		private string _Unit_Unit;
		
		private string _Unit_TagName;
		
		private System.Nullable<bool> _Unit_Recycle;
		
		private System.Nullable<int> _Unit_RecycleUSID;
		
		private System.Nullable<System.DateTime> _Unit_RecycleDateSet;
		
		private EntitySet<ProductDiscount> _ProductDiscounts;
		
		private EntitySet<Product> _Products;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		public Unit()
		{
			this._ProductDiscounts = new EntitySet<ProductDiscount>(new Action<ProductDiscount>(this.attach_ProductDiscounts), new Action<ProductDiscount>(this.detach_ProductDiscounts));
			this._Products = new EntitySet<Product> (new Action<Product>(this.attach_Products), new Action<Product>(this.detach_Products));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Unit_ID
		{
			get	{ return this._Unit_ID; }
			set
			{
				if ((this._Unit_ID != value))
				{
					this.SendPropertyChanging();
					this._Unit_ID = value;
					this.SendPropertyChanged("Unit_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit_Unit", DbType="NVarChar(MAX)")]
		public string Unit_Unit
		{
			get	{ return this._Unit_Unit; }
			set
			{
				if ((this._Unit_Unit != value))
				{
					this.SendPropertyChanging();
					this._Unit_Unit = value;
					this.SendPropertyChanged("Unit_Unit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit_TagName", DbType="NVarChar(MAX)")]
		public string Unit_TagName
		{
			get	{ return this._Unit_TagName; }
			set
			{
				if ((this._Unit_TagName != value))
				{
					this.SendPropertyChanging();
					this._Unit_TagName = value;
					this.SendPropertyChanged("Unit_TagName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit_Recycle", DbType="Bit")]
		public System.Nullable<bool> Unit_Recycle
		{
			get	{ return this._Unit_Recycle; }
			set
			{
				if ((this._Unit_Recycle != value))
				{
					this.SendPropertyChanging();
					this._Unit_Recycle = value;
					this.SendPropertyChanged("Unit_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Unit_RecycleUSID
		{
			get	{ return this._Unit_RecycleUSID; }
			set
			{
				if ((this._Unit_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._Unit_RecycleUSID = value;
					this.SendPropertyChanged("Unit_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Unit_RecycleDateSet
		{
			get	{ return this._Unit_RecycleDateSet; }
			set
			{
				if ((this._Unit_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._Unit_RecycleDateSet = value;
					this.SendPropertyChanged("Unit_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_ProductDiscount", Storage="_ProductDiscounts", ThisKey="Unit_ID", OtherKey="ProductDiscount_UnitID")]
		public EntitySet<ProductDiscount> ProductDiscounts
		{
			get	{ return this._ProductDiscounts; }
			set	{ this._ProductDiscounts.Assign(value); }
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_Product", Storage="_Products", ThisKey="Unit_ID", OtherKey="Product_UnitFirst_ID")]
		public EntitySet<Product> Products
		{
			get	{ return this._Products; }
			set	{ this._Products.Assign(value); }
		}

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
		
		private void attach_ProductDiscounts(ProductDiscount entity)
		{
			this.SendPropertyChanging();
			entity.Unit = this;
		}
		
		private void detach_ProductDiscounts(ProductDiscount entity)
		{
			this.SendPropertyChanging();
			entity.Unit = null;
		}
		
		private void attach_Products(Product entity)
		{
			this.SendPropertyChanging();
			entity.Unit = this;
		}
		
		private void detach_Products(Product entity)
		{
			this.SendPropertyChanging();
			entity.Unit = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ReminderHeader")]
	public class ReminderHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<System.DateTime> _ReminderHeader_FromDate;
		
		private System.Nullable<System.DateTime> _ReminderHeader_ToDate;
		
		private System.Nullable<int> _ReminderHeader_TypeSend;
		
		private string _ReminderHeader_Description;
		
		private string _ReminderHeader_Customer;
		
		private System.Nullable<int> _USID;
		
		private System.Nullable<bool> _Recycled;
		
		private System.Nullable<System.DateTime> _Recycle_Date;
		
		private System.Nullable<int> _Recycle_USID;
		
		private System.Nullable<int> _Recycled_ID;
		
		private System.Nullable<int> _ReminderHeader_GroupUser;

		private System.Nullable<int> _ReminderHeader_User;

		private System.Nullable<int> _ReminderHeader_LoopNumOfDay;

		private System.Nullable<int> _ReminderHeader_CustomerID;
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public ReminderHeader()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_FromDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReminderHeader_FromDate
		{
			get
			{
				return this._ReminderHeader_FromDate;
			}
			set
			{
				if ((this._ReminderHeader_FromDate != value))
				{
					this.SendPropertyChanging();
					this._ReminderHeader_FromDate = value;
					this.SendPropertyChanged("ReminderHeader_FromDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_ToDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReminderHeader_ToDate
		{
			get
			{
				return this._ReminderHeader_ToDate;
			}
			set
			{
				if ((this._ReminderHeader_ToDate != value))
				{
					this.SendPropertyChanging();
					this._ReminderHeader_ToDate = value;
					this.SendPropertyChanged("ReminderHeader_ToDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_TypeSend", DbType="Int")]
		public System.Nullable<int> ReminderHeader_TypeSend
		{
			get
			{
				return this._ReminderHeader_TypeSend;
			}
			set
			{
				if ((this._ReminderHeader_TypeSend != value))
				{
					this.SendPropertyChanging();
					this._ReminderHeader_TypeSend = value;
					this.SendPropertyChanged("ReminderHeader_TypeSend");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_Description", DbType="NVarChar(MAX)")]
		public string ReminderHeader_Description
		{
			get
			{
				return this._ReminderHeader_Description;
			}
			set
			{
				if ((this._ReminderHeader_Description != value))
				{
					this.SendPropertyChanging();
					this._ReminderHeader_Description = value;
					this.SendPropertyChanged("ReminderHeader_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_Customer", DbType="NVarChar(MAX)")]
		public string ReminderHeader_Customer
		{
			get
			{
				return this._ReminderHeader_Customer;
			}
			set
			{
				if ((this._ReminderHeader_Customer != value))
				{
					this.SendPropertyChanging();
					this._ReminderHeader_Customer = value;
					this.SendPropertyChanged("ReminderHeader_Customer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="Int")]
		public System.Nullable<int> USID
		{
			get
			{
				return this._USID;
			}
			set
			{
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recycled", DbType="Bit")]
		public System.Nullable<bool> Recycled
		{
			get
			{
				return this._Recycled;
			}
			set
			{
				if ((this._Recycled != value))
				{
					this.SendPropertyChanging();
					this._Recycled = value;
					this.SendPropertyChanged("Recycled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recycle_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Recycle_Date
		{
			get
			{
				return this._Recycle_Date;
			}
			set
			{
				if ((this._Recycle_Date != value))
				{
					this.SendPropertyChanging();
					this._Recycle_Date = value;
					this.SendPropertyChanged("Recycle_Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recycle_USID", DbType="Int")]
		public System.Nullable<int> Recycle_USID
		{
			get
			{
				return this._Recycle_USID;
			}
			set
			{
				if ((this._Recycle_USID != value))
				{
					this.SendPropertyChanging();
					this._Recycle_USID = value;
					this.SendPropertyChanged("Recycle_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recycled_ID", DbType="Int")]
		public System.Nullable<int> Recycled_ID
		{
			get
			{
				return this._Recycled_ID;
			}
			set
			{
				if ((this._Recycled_ID != value))
				{
					this.SendPropertyChanging();
					this._Recycled_ID = value;
					this.SendPropertyChanged("Recycled_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_GroupUser", DbType="Int")]
		public System.Nullable<int> ReminderHeader_GroupUser
		{
			get
			{
				return this._ReminderHeader_GroupUser;
			}
			set
			{
				if ((this._ReminderHeader_GroupUser != value))
				{
					this.SendPropertyChanging();
					this._ReminderHeader_GroupUser = value;
					this.SendPropertyChanged("ReminderHeader_GroupUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_User", DbType="Int")]
		public System.Nullable<int> ReminderHeader_User
		{
			get
			{
				return this._ReminderHeader_User;
			}
			set
			{
				if ((this._ReminderHeader_User != value))
				{
					this.SendPropertyChanging();
					this._ReminderHeader_User = value;
					this.SendPropertyChanged("ReminderHeader_User");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_LoopNumOfDay", DbType="Int")]
		public System.Nullable<int> ReminderHeader_LoopNumOfDay
		{
			get
			{
				return this._ReminderHeader_LoopNumOfDay;
			}
			set
			{
				if ((this._ReminderHeader_LoopNumOfDay != value))
				{
					this.SendPropertyChanging();
					this._ReminderHeader_LoopNumOfDay = value;
					this.SendPropertyChanged("ReminderHeader_LoopNumOfDay");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderHeader_CustomerID", DbType="Int")]
		public System.Nullable<int> ReminderHeader_CustomerID
		{
			get
			{
				return this._ReminderHeader_CustomerID;
			}
			set
			{
				if ((this._ReminderHeader_CustomerID != value))
				{
					this.SendPropertyChanging();
					this._ReminderHeader_CustomerID = value;
					this.SendPropertyChanged("ReminderHeader_CustomerID");
				}
			}
		}
		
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.NumeratorPrint")]
	public class NumeratorPrint : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _NumeratorPrint_ID;
		
		private int _NumeratorPrint_NumeratorID;
		
		private System.DateTime _NumeratorPrint_PrintDate;
		
		private int _NumeratorPrint_USID;
		
		private EntityRef<Numerator> _Numerator;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		public NumeratorPrint()
		{
			this._Numerator = default(EntityRef<Numerator>);
		}

		[Column(Storage="_NumeratorPrint_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int NumeratorPrint_ID
		{
			get
			{
				return this._NumeratorPrint_ID;
			}
			set
			{
				if ((this._NumeratorPrint_ID != value))
				{
					this.SendPropertyChanging();
					this._NumeratorPrint_ID = value;
					this.SendPropertyChanged("NumeratorPrint_ID");
				}
			}
		}

		[Column(Storage="_NumeratorPrint_NumeratorID", DbType="Int NOT NULL")]
		public int NumeratorPrint_NumeratorID
		{
			get
			{
				return this._NumeratorPrint_NumeratorID;
			}
			set
			{
				if ((this._NumeratorPrint_NumeratorID != value))
				{
					if (this._Numerator.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._NumeratorPrint_NumeratorID = value;
					this.SendPropertyChanged("NumeratorPrint_NumeratorID");
				}
			}
		}

		[Column(Storage="_NumeratorPrint_PrintDate", DbType="DateTime NOT NULL")]
		public System.DateTime NumeratorPrint_PrintDate
		{
			get
			{
				return this._NumeratorPrint_PrintDate;
			}
			set
			{
				if ((this._NumeratorPrint_PrintDate != value))
				{
					this.SendPropertyChanging();
					this._NumeratorPrint_PrintDate = value;
					this.SendPropertyChanged("NumeratorPrint_PrintDate");
				}
			}
		}

		[Column(Storage="_NumeratorPrint_USID", DbType="Int NOT NULL")]
		public int NumeratorPrint_USID
		{
			get
			{
				return this._NumeratorPrint_USID;
			}
			set
			{
				if ((this._NumeratorPrint_USID != value))
				{
					this.SendPropertyChanging();
					this._NumeratorPrint_USID = value;
					this.SendPropertyChanged("NumeratorPrint_USID");
				}
			}
		}

		[Association(Name="Numerator_NumeratorPrint", Storage="_Numerator", ThisKey="NumeratorPrint_NumeratorID", OtherKey="Numerator_ID", IsForeignKey=true)]
		public Numerator Numerator
		{
			get
			{
				return this._Numerator.Entity;
			}
			set
			{
				Numerator previousValue = this._Numerator.Entity;
				if (((previousValue != value) 
							|| (this._Numerator.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Numerator.Entity = null;
						previousValue.NumeratorPrints.Remove(this);
					}
					this._Numerator.Entity = value;
					if ((value != null))
					{
						value.NumeratorPrints.Add(this);
						this._NumeratorPrint_NumeratorID = value.Numerator_ID;
					}
					else
					{
						this._NumeratorPrint_NumeratorID = default(int);
					}
					this.SendPropertyChanged("Numerator");
				}
			}
		}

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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PishProducePriority")]
	public class PishProducePriority : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PishProducePriority_ID;
		
		private string _PishProducePriority_Title;
		
		private string _PishProducePriority_Description;
		
		private System.Nullable<bool> _PishProducePriority_Recycle;
		
		private System.Nullable<System.DateTime> _PishProducePriority_RecycleDateset;
		
		private System.Nullable<int> _PishProducePriority_RecycleUSID;
		
		private System.Nullable<int> _PishProducePriority_Order;
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public PishProducePriority()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProducePriority_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PishProducePriority_ID
		{
			get
			{
				return this._PishProducePriority_ID;
			}
			set
			{
				if ((this._PishProducePriority_ID != value))
				{
					this.SendPropertyChanging();
					this._PishProducePriority_ID = value;
					this.SendPropertyChanged("PishProducePriority_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProducePriority_Title", DbType="NVarChar(50)")]
		public string PishProducePriority_Title
		{
			get
			{
				return this._PishProducePriority_Title;
			}
			set
			{
				if ((this._PishProducePriority_Title != value))
				{
					this.SendPropertyChanging();
					this._PishProducePriority_Title = value;
					this.SendPropertyChanged("PishProducePriority_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProducePriority_Description", DbType="NVarChar(MAX)")]
		public string PishProducePriority_Description
		{
			get
			{
				return this._PishProducePriority_Description;
			}
			set
			{
				if ((this._PishProducePriority_Description != value))
				{
					this.SendPropertyChanging();
					this._PishProducePriority_Description = value;
					this.SendPropertyChanged("PishProducePriority_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProducePriority_Recycle", DbType="Bit")]
		public System.Nullable<bool> PishProducePriority_Recycle
		{
			get
			{
				return this._PishProducePriority_Recycle;
			}
			set
			{
				if ((this._PishProducePriority_Recycle != value))
				{
					this.SendPropertyChanging();
					this._PishProducePriority_Recycle = value;
					this.SendPropertyChanged("PishProducePriority_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProducePriority_RecycleDateset", DbType="DateTime")]
		public System.Nullable<System.DateTime> PishProducePriority_RecycleDateset
		{
			get
			{
				return this._PishProducePriority_RecycleDateset;
			}
			set
			{
				if ((this._PishProducePriority_RecycleDateset != value))
				{
					this.SendPropertyChanging();
					this._PishProducePriority_RecycleDateset = value;
					this.SendPropertyChanged("PishProducePriority_RecycleDateset");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProducePriority_RecycleUSID", DbType="Int")]
		public System.Nullable<int> PishProducePriority_RecycleUSID
		{
			get
			{
				return this._PishProducePriority_RecycleUSID;
			}
			set
			{
				if ((this._PishProducePriority_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._PishProducePriority_RecycleUSID = value;
					this.SendPropertyChanged("PishProducePriority_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProducePriority_Order", DbType="Int")]
		public System.Nullable<int> PishProducePriority_Order
		{
			get
			{
				return this._PishProducePriority_Order;
			}
			set
			{
				if ((this._PishProducePriority_Order != value))
				{
					this.SendPropertyChanging();
					this._PishProducePriority_Order = value;
					this.SendPropertyChanged("PishProducePriority_Order");
				}
			}
		}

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
