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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CostCurrency")]
	public class CostCurrency : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CostCurrency_ID;
		
		private System.Nullable<int> _CostCurrency_OrderID;
		
		private System.Nullable<int> _CostCurrency_DocumentID;
		
		private System.Nullable<decimal> _CostCurrency_Price;
		
		private System.Nullable<int> _CostCurrency_CurrencyID;
		
		private System.Nullable<decimal> _CostCurrency_CurrencyPrice;
		
		private System.Nullable<int> _CostCurrency_CustomerID;
		
		private System.Nullable<decimal> _CostCurrency_FishID;
		
		private System.Nullable<System.DateTime> _CostCurrency_Date;
		
		private System.Nullable<System.DateTime> _CostCurrency_Dateset;
		
		private string _CostCurrency_Description;
		
		private System.Nullable<int> _CostCurrency_USID;
		
		private System.Nullable<bool> _CostCurrency_Recycle;
		
		private System.Nullable<System.DateTime> _CostCurrency_RecycleDateSet;
		
		private System.Nullable<int> _CostCurrency_RecycleUSID;
		
		private System.Nullable<int> _CostCurrency_EditID;
		
		private System.Nullable<decimal> _CostCurrency_DocumentIDCode;
		
		private System.Nullable<int> _CostCurrency_OrderDetailID;

		private EntityRef<CurrencyOrderDetail> _CurrencyOrderDetail;

		private EntityRef<CurrencyOrderDetail> _CurrencyOrderDetail1;
		
		private EntityRef<CurrencyOrder> _CurrencyOrder;

		private EntityRef<CurrencyOrder> _CurrencyOrder1;
		
		public CostCurrency()
		{
			this._CurrencyOrderDetail = default(EntityRef<CurrencyOrderDetail>);
			this._CurrencyOrderDetail1 = default(EntityRef<CurrencyOrderDetail>);
			this._CurrencyOrder = default(EntityRef<CurrencyOrder>);
			this._CurrencyOrder1 = default(EntityRef<CurrencyOrder>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CostCurrency_ID
		{
			get
			{
				return this._CostCurrency_ID;
			}
			set
			{
				if ((this._CostCurrency_ID != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_ID = value;
					this.SendPropertyChanged("CostCurrency_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_OrderID", DbType="Int")]
		public System.Nullable<int> CostCurrency_OrderID
		{
			get
			{
				return this._CostCurrency_OrderID;
			}
			set
			{
				if ((this._CostCurrency_OrderID != value))
				{
					if (this._CurrencyOrder.HasLoadedOrAssignedValue || this._CurrencyOrder1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CostCurrency_OrderID = value;
					this.SendPropertyChanged("CostCurrency_OrderID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_DocumentID", DbType="Int")]
		public System.Nullable<int> CostCurrency_DocumentID
		{
			get
			{
				return this._CostCurrency_DocumentID;
			}
			set
			{
				if ((this._CostCurrency_DocumentID != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_DocumentID = value;
					this.SendPropertyChanged("CostCurrency_DocumentID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_Price", DbType="Money")]
		public System.Nullable<decimal> CostCurrency_Price
		{
			get
			{
				return this._CostCurrency_Price;
			}
			set
			{
				if ((this._CostCurrency_Price != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_Price = value;
					this.SendPropertyChanged("CostCurrency_Price");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_CurrencyID", DbType="Int")]
		public System.Nullable<int> CostCurrency_CurrencyID
		{
			get
			{
				return this._CostCurrency_CurrencyID;
			}
			set
			{
				if ((this._CostCurrency_CurrencyID != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_CurrencyID = value;
					this.SendPropertyChanged("CostCurrency_CurrencyID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> CostCurrency_CurrencyPrice
		{
			get
			{
				return this._CostCurrency_CurrencyPrice;
			}
			set
			{
				if ((this._CostCurrency_CurrencyPrice != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_CurrencyPrice = value;
					this.SendPropertyChanged("CostCurrency_CurrencyPrice");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_CustomerID", DbType="Int")]
		public System.Nullable<int> CostCurrency_CustomerID
		{
			get
			{
				return this._CostCurrency_CustomerID;
			}
			set
			{
				if ((this._CostCurrency_CustomerID != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_CustomerID = value;
					this.SendPropertyChanged("CostCurrency_CustomerID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_FishID", DbType="Money")]
		public System.Nullable<decimal> CostCurrency_FishID
		{
			get
			{
				return this._CostCurrency_FishID;
			}
			set
			{
				if ((this._CostCurrency_FishID != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_FishID = value;
					this.SendPropertyChanged("CostCurrency_FishID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> CostCurrency_Date
		{
			get
			{
				return this._CostCurrency_Date;
			}
			set
			{
				if ((this._CostCurrency_Date != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_Date = value;
					this.SendPropertyChanged("CostCurrency_Date");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_Dateset", DbType="DateTime")]
		public System.Nullable<System.DateTime> CostCurrency_Dateset
		{
			get
			{
				return this._CostCurrency_Dateset;
			}
			set
			{
				if ((this._CostCurrency_Dateset != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_Dateset = value;
					this.SendPropertyChanged("CostCurrency_Dateset");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_Description", DbType="NVarChar(MAX)")]
		public string CostCurrency_Description
		{
			get
			{
				return this._CostCurrency_Description;
			}
			set
			{
				if ((this._CostCurrency_Description != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_Description = value;
					this.SendPropertyChanged("CostCurrency_Description");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_USID", DbType="Int")]
		public System.Nullable<int> CostCurrency_USID
		{
			get
			{
				return this._CostCurrency_USID;
			}
			set
			{
				if ((this._CostCurrency_USID != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_USID = value;
					this.SendPropertyChanged("CostCurrency_USID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_Recycle", DbType="Bit")]
		public System.Nullable<bool> CostCurrency_Recycle
		{
			get
			{
				return this._CostCurrency_Recycle;
			}
			set
			{
				if ((this._CostCurrency_Recycle != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_Recycle = value;
					this.SendPropertyChanged("CostCurrency_Recycle");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> CostCurrency_RecycleDateSet
		{
			get
			{
				return this._CostCurrency_RecycleDateSet;
			}
			set
			{
				if ((this._CostCurrency_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_RecycleDateSet = value;
					this.SendPropertyChanged("CostCurrency_RecycleDateSet");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_RecycleUSID", DbType="Int")]
		public System.Nullable<int> CostCurrency_RecycleUSID
		{
			get
			{
				return this._CostCurrency_RecycleUSID;
			}
			set
			{
				if ((this._CostCurrency_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_RecycleUSID = value;
					this.SendPropertyChanged("CostCurrency_RecycleUSID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_EditID", DbType="Int")]
		public System.Nullable<int> CostCurrency_EditID
		{
			get
			{
				return this._CostCurrency_EditID;
			}
			set
			{
				if ((this._CostCurrency_EditID != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_EditID = value;
					this.SendPropertyChanged("CostCurrency_EditID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_DocumentIDCode", DbType="Money")]
		public System.Nullable<decimal> CostCurrency_DocumentIDCode
		{
			get
			{
				return this._CostCurrency_DocumentIDCode;
			}
			set
			{
				if ((this._CostCurrency_DocumentIDCode != value))
				{
					this.SendPropertyChanging();
					this._CostCurrency_DocumentIDCode = value;
					this.SendPropertyChanged("CostCurrency_DocumentIDCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_OrderDetailID", DbType="Int")]
		public System.Nullable<int> CostCurrency_OrderDetailID
		{
			get
			{
				return this._CostCurrency_OrderDetailID;
			}
			set
			{
				if ((this._CostCurrency_OrderDetailID != value))
				{
					if (this._CurrencyOrderDetail.HasLoadedOrAssignedValue || this._CurrencyOrderDetail1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CostCurrency_OrderDetailID = value;
					this.SendPropertyChanged("CostCurrency_OrderDetailID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CurrencyOrderDetail_CostCurrency", Storage="_CurrencyOrderDetail", ThisKey="CostCurrency_OrderDetailID", OtherKey="CurrencyOrderDetail_ID", IsForeignKey=true)]
		public CurrencyOrderDetail CurrencyOrderDetail
		{
			get
			{
				return this._CurrencyOrderDetail.Entity;
			}
			set
			{
				CurrencyOrderDetail previousValue = this._CurrencyOrderDetail.Entity;
				if (((previousValue != value) 
							|| (this._CurrencyOrderDetail.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CurrencyOrderDetail.Entity = null;
						previousValue.CostCurrencies.Remove(this);
					}
					this._CurrencyOrderDetail.Entity = value;
					if ((value != null))
					{
						value.CostCurrencies.Add(this);
						this._CostCurrency_OrderDetailID = value.CurrencyOrderDetail_ID;
					}
					else
					{
						this._CostCurrency_OrderDetailID = default(Nullable<int>);
					}
					this.SendPropertyChanged("CurrencyOrderDetail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CurrencyOrderDetail_CostCurrency1", Storage="_CurrencyOrderDetail1", ThisKey="CostCurrency_OrderDetailID", OtherKey="CurrencyOrderDetail_ID", IsForeignKey=true)]
		public CurrencyOrderDetail CurrencyOrderDetail1
		{
			get
			{
				return this._CurrencyOrderDetail1.Entity;
			}
			set
			{
				CurrencyOrderDetail previousValue = this._CurrencyOrderDetail1.Entity;
				if (((previousValue != value) 
							|| (this._CurrencyOrderDetail1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CurrencyOrderDetail1.Entity = null;
						previousValue.CostCurrencies1.Remove(this);
					}
					this._CurrencyOrderDetail1.Entity = value;
					if ((value != null))
					{
						value.CostCurrencies1.Add(this);
						this._CostCurrency_OrderDetailID = value.CurrencyOrderDetail_ID;
					}
					else
					{
						this._CostCurrency_OrderDetailID = default(Nullable<int>);
					}
					this.SendPropertyChanged("CurrencyOrderDetail1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CurrencyOrder_CostCurrency", Storage="_CurrencyOrder", ThisKey="CostCurrency_OrderID", OtherKey="CurrencyOrder_ID", IsForeignKey=true)]
		public CurrencyOrder CurrencyOrder
		{
			get
			{
				return this._CurrencyOrder.Entity;
			}
			set
			{
				CurrencyOrder previousValue = this._CurrencyOrder.Entity;
				if (((previousValue != value) 
							|| (this._CurrencyOrder.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CurrencyOrder.Entity = null;
						previousValue.CostCurrencies.Remove(this);
					}
					this._CurrencyOrder.Entity = value;
					if ((value != null))
					{
						value.CostCurrencies.Add(this);
						this._CostCurrency_OrderID = value.CurrencyOrder_ID;
					}
					else
					{
						this._CostCurrency_OrderID = default(Nullable<int>);
					}
					this.SendPropertyChanged("CurrencyOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CurrencyOrder_CostCurrency1", Storage="_CurrencyOrder1", ThisKey="CostCurrency_OrderID", OtherKey="CurrencyOrder_ID", IsForeignKey=true)]
		public CurrencyOrder CurrencyOrder1
		{
			get
			{
				return this._CurrencyOrder1.Entity;
			}
			set
			{
				CurrencyOrder previousValue = this._CurrencyOrder1.Entity;
				if (((previousValue != value) 
							|| (this._CurrencyOrder1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CurrencyOrder1.Entity = null;
						previousValue.CostCurrencies1.Remove(this);
					}
					this._CurrencyOrder1.Entity = value;
					if ((value != null))
					{
						value.CostCurrencies1.Add(this);
						this._CostCurrency_OrderID = value.CurrencyOrder_ID;
					}
					else
					{
						this._CostCurrency_OrderID = default(Nullable<int>);
					}
					this.SendPropertyChanged("CurrencyOrder1");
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
