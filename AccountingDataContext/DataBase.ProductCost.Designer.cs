#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProductCostHeader")]
	public partial class ProductCostHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ProductCostHeader_ID;

		private System.Nullable<int> _ProductCostHeader_AccountingDocID;

		private System.Nullable<long> _ProductCostHeader_Number;

		private System.Nullable<int> _ProductCostHeader_CustomerID;

		private System.Nullable<System.DateTime> _ProductCostHeader_Date;

		private System.Nullable<System.DateTime> _ProductCostHeader_DateSet;

		private System.Nullable<int> _ProductCostHeader_USID;

		private bool _ProductCostHeader_Recycle;

		private System.Nullable<int> _ProductCostHeader_EditID;

		private System.Nullable<System.DateTime> _ProductCostHeader_RecycleDate;

		private System.Nullable<int> _ProductCostHeader_RecycleUSID;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnProductCostHeader_IDChanging(int value);
		partial void OnProductCostHeader_IDChanged();
		partial void OnProductCostHeader_AccountingDocIDChanging(System.Nullable<int> value);
		partial void OnProductCostHeader_AccountingDocIDChanged();
		partial void OnProductCostHeader_NumberChanging(System.Nullable<long> value);
		partial void OnProductCostHeader_NumberChanged();
		partial void OnProductCostHeader_CustomerIDChanging(System.Nullable<int> value);
		partial void OnProductCostHeader_CustomerIDChanged();
		partial void OnProductCostHeader_DateChanging(System.Nullable<System.DateTime> value);
		partial void OnProductCostHeader_DateChanged();
		partial void OnProductCostHeader_DateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnProductCostHeader_DateSetChanged();
		partial void OnProductCostHeader_USIDChanging(System.Nullable<int> value);
		partial void OnProductCostHeader_USIDChanged();
		partial void OnProductCostHeader_RecycleChanging(bool value);
		partial void OnProductCostHeader_RecycleChanged();
		partial void OnProductCostHeader_EditIDChanging(System.Nullable<int> value);
		partial void OnProductCostHeader_EditIDChanged();
		partial void OnProductCostHeader_RecycleDateChanging(System.Nullable<System.DateTime> value);
		partial void OnProductCostHeader_RecycleDateChanged();
		partial void OnProductCostHeader_RecycleUSIDChanging(System.Nullable<int> value);
		partial void OnProductCostHeader_RecycleUSIDChanged();
		#endregion

		public ProductCostHeader()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostHeader_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductCostHeader_ID
		{
			get
			{
				return this._ProductCostHeader_ID;
			}
			set
			{
				if ((this._ProductCostHeader_ID != value))
				{
					this.OnProductCostHeader_IDChanging(value);
					this.SendPropertyChanging();
					this._ProductCostHeader_ID = value;
					this.SendPropertyChanged("ProductCostHeader_ID");
					this.OnProductCostHeader_IDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostHeader_AccountingDocID", DbType="Int")]
		public System.Nullable<int> ProductCostHeader_AccountingDocID
		{
			get
			{
				return this._ProductCostHeader_AccountingDocID;
			}
			set
			{
				if ((this._ProductCostHeader_AccountingDocID != value))
				{
					this.OnProductCostHeader_AccountingDocIDChanging(value);
					this.SendPropertyChanging();
					this._ProductCostHeader_AccountingDocID = value;
					this.SendPropertyChanged("ProductCostHeader_AccountingDocID");
					this.OnProductCostHeader_AccountingDocIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostHeader_Number", DbType="BigInt")]
		public System.Nullable<long> ProductCostHeader_Number
		{
			get
			{
				return this._ProductCostHeader_Number;
			}
			set
			{
				if ((this._ProductCostHeader_Number != value))
				{
					this.OnProductCostHeader_NumberChanging(value);
					this.SendPropertyChanging();
					this._ProductCostHeader_Number = value;
					this.SendPropertyChanged("ProductCostHeader_Number");
					this.OnProductCostHeader_NumberChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostHeader_CustomerID", DbType="Int")]
		public System.Nullable<int> ProductCostHeader_CustomerID
		{
			get
			{
				return this._ProductCostHeader_CustomerID;
			}
			set
			{
				if ((this._ProductCostHeader_CustomerID != value))
				{
					this.OnProductCostHeader_CustomerIDChanging(value);
					this.SendPropertyChanging();
					this._ProductCostHeader_CustomerID = value;
					this.SendPropertyChanged("ProductCostHeader_CustomerID");
					this.OnProductCostHeader_CustomerIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostHeader_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProductCostHeader_Date
		{
			get
			{
				return this._ProductCostHeader_Date;
			}
			set
			{
				if ((this._ProductCostHeader_Date != value))
				{
					this.OnProductCostHeader_DateChanging(value);
					this.SendPropertyChanging();
					this._ProductCostHeader_Date = value;
					this.SendPropertyChanged("ProductCostHeader_Date");
					this.OnProductCostHeader_DateChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostHeader_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProductCostHeader_DateSet
		{
			get
			{
				return this._ProductCostHeader_DateSet;
			}
			set
			{
				if ((this._ProductCostHeader_DateSet != value))
				{
					this.OnProductCostHeader_DateSetChanging(value);
					this.SendPropertyChanging();
					this._ProductCostHeader_DateSet = value;
					this.SendPropertyChanged("ProductCostHeader_DateSet");
					this.OnProductCostHeader_DateSetChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostHeader_USID", DbType="Int")]
		public System.Nullable<int> ProductCostHeader_USID
		{
			get
			{
				return this._ProductCostHeader_USID;
			}
			set
			{
				if ((this._ProductCostHeader_USID != value))
				{
					this.OnProductCostHeader_USIDChanging(value);
					this.SendPropertyChanging();
					this._ProductCostHeader_USID = value;
					this.SendPropertyChanged("ProductCostHeader_USID");
					this.OnProductCostHeader_USIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostHeader_Recycle", DbType="Bit NOT NULL")]
		public bool ProductCostHeader_Recycle
		{
			get
			{
				return this._ProductCostHeader_Recycle;
			}
			set
			{
				if ((this._ProductCostHeader_Recycle != value))
				{
					this.OnProductCostHeader_RecycleChanging(value);
					this.SendPropertyChanging();
					this._ProductCostHeader_Recycle = value;
					this.SendPropertyChanged("ProductCostHeader_Recycle");
					this.OnProductCostHeader_RecycleChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostHeader_EditID", DbType="Int")]
		public System.Nullable<int> ProductCostHeader_EditID
		{
			get
			{
				return this._ProductCostHeader_EditID;
			}
			set
			{
				if ((this._ProductCostHeader_EditID != value))
				{
					this.OnProductCostHeader_EditIDChanging(value);
					this.SendPropertyChanging();
					this._ProductCostHeader_EditID = value;
					this.SendPropertyChanged("ProductCostHeader_EditID");
					this.OnProductCostHeader_EditIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostHeader_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProductCostHeader_RecycleDate
		{
			get
			{
				return this._ProductCostHeader_RecycleDate;
			}
			set
			{
				if ((this._ProductCostHeader_RecycleDate != value))
				{
					this.OnProductCostHeader_RecycleDateChanging(value);
					this.SendPropertyChanging();
					this._ProductCostHeader_RecycleDate = value;
					this.SendPropertyChanged("ProductCostHeader_RecycleDate");
					this.OnProductCostHeader_RecycleDateChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostHeader_RecycleUSID", DbType="Int")]
		public System.Nullable<int> ProductCostHeader_RecycleUSID
		{
			get
			{
				return this._ProductCostHeader_RecycleUSID;
			}
			set
			{
				if ((this._ProductCostHeader_RecycleUSID != value))
				{
					this.OnProductCostHeader_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._ProductCostHeader_RecycleUSID = value;
					this.SendPropertyChanged("ProductCostHeader_RecycleUSID");
					this.OnProductCostHeader_RecycleUSIDChanged();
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProductCostDetail")]
	public partial class ProductCostDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ProductCostDetail_ID;

		private int _ProductCostDetail_HeaderID;

		private decimal _ProductCostDetail_CostPrice;

		private int _ProductCostDetail_ProductID;

		private string _ProductCostDetail_description;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnProductCostDetail_IDChanging(int value);
		partial void OnProductCostDetail_IDChanged();
		partial void OnProductCostDetail_HeaderIDChanging(int value);
		partial void OnProductCostDetail_HeaderIDChanged();
		partial void OnProductCostDetail_CostPriceChanging(decimal value);
		partial void OnProductCostDetail_CostPriceChanged();
		partial void OnProductCostDetail_ProductIDChanging(int value);
		partial void OnProductCostDetail_ProductIDChanged();
		partial void OnProductCostDetail_descriptionChanging(string value);
		partial void OnProductCostDetail_descriptionChanged();
		#endregion

		public ProductCostDetail()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductCostDetail_ID
		{
			get
			{
				return this._ProductCostDetail_ID;
			}
			set
			{
				if ((this._ProductCostDetail_ID != value))
				{
					this.OnProductCostDetail_IDChanging(value);
					this.SendPropertyChanging();
					this._ProductCostDetail_ID = value;
					this.SendPropertyChanged("ProductCostDetail_ID");
					this.OnProductCostDetail_IDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostDetail_HeaderID", DbType="Int NOT NULL")]
		public int ProductCostDetail_HeaderID
		{
			get
			{
				return this._ProductCostDetail_HeaderID;
			}
			set
			{
				if ((this._ProductCostDetail_HeaderID != value))
				{
					this.OnProductCostDetail_HeaderIDChanging(value);
					this.SendPropertyChanging();
					this._ProductCostDetail_HeaderID = value;
					this.SendPropertyChanged("ProductCostDetail_HeaderID");
					this.OnProductCostDetail_HeaderIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostDetail_CostPrice", DbType="Decimal(18,4) NOT NULL")]
		public decimal ProductCostDetail_CostPrice
		{
			get
			{
				return this._ProductCostDetail_CostPrice;
			}
			set
			{
				if ((this._ProductCostDetail_CostPrice != value))
				{
					this.OnProductCostDetail_CostPriceChanging(value);
					this.SendPropertyChanging();
					this._ProductCostDetail_CostPrice = value;
					this.SendPropertyChanged("ProductCostDetail_CostPrice");
					this.OnProductCostDetail_CostPriceChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostDetail_ProductID", DbType="Int NOT NULL")]
		public int ProductCostDetail_ProductID
		{
			get
			{
				return this._ProductCostDetail_ProductID;
			}
			set
			{
				if ((this._ProductCostDetail_ProductID != value))
				{
					this.OnProductCostDetail_ProductIDChanging(value);
					this.SendPropertyChanging();
					this._ProductCostDetail_ProductID = value;
					this.SendPropertyChanged("ProductCostDetail_ProductID");
					this.OnProductCostDetail_ProductIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostDetail_description", DbType="NVarChar(MAX)")]
		public string ProductCostDetail_description
		{
			get
			{
				return this._ProductCostDetail_description;
			}
			set
			{
				if ((this._ProductCostDetail_description != value))
				{
					this.OnProductCostDetail_descriptionChanging(value);
					this.SendPropertyChanging();
					this._ProductCostDetail_description = value;
					this.SendPropertyChanged("ProductCostDetail_description");
					this.OnProductCostDetail_descriptionChanged();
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
