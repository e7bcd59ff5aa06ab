namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerClubRule")]
	public partial class CustomerClubRule : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CustomerClubRules_ID;
		
		private System.Nullable<int> _CustomerClubRules_ProductID;
		
		private System.Nullable<System.DateTime> _CustomerClubRules_StartDate;
		
		private System.Nullable<System.DateTime> _CustomerClubRules_EndDate;
		
		private System.Nullable<decimal> _CustomerClubRules_fromPrice;
		
		private System.Nullable<decimal> _CustomerClubRules_ToPrice;
		
		private System.Nullable<decimal> _CustomerClubRules_PointPrice;
		
		private System.Nullable<int> _CustomerClubRules_USID;
		
		private System.Nullable<System.DateTime> _CustomerClubRules_DateSet;
		
		private bool _CustomerClubRules_Recycle;
		
		private System.Nullable<int> _CustomerClubRules_RecycleUSID;
		
		private System.Nullable<System.DateTime> _CustomerClubRules_RecycleDate;
		
		private System.Nullable<int> _CustomerClubRules_EditID;

		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnCustomerClubRules_IDChanging(int value);
		partial void OnCustomerClubRules_IDChanged();
		partial void OnCustomerClubRules_ProductIDChanging(System.Nullable<int> value);
		partial void OnCustomerClubRules_ProductIDChanged();
		partial void OnCustomerClubRules_StartDateChanging(System.Nullable<System.DateTime> value);
		partial void OnCustomerClubRules_StartDateChanged();
		partial void OnCustomerClubRules_EndDateChanging(System.Nullable<System.DateTime> value);
		partial void OnCustomerClubRules_EndDateChanged();
		partial void OnCustomerClubRules_fromPriceChanging(System.Nullable<decimal> value);
		partial void OnCustomerClubRules_fromPriceChanged();
		partial void OnCustomerClubRules_ToPriceChanging(System.Nullable<decimal> value);
		partial void OnCustomerClubRules_ToPriceChanged();
		partial void OnCustomerClubRules_PointPriceChanging(System.Nullable<decimal> value);
		partial void OnCustomerClubRules_PointPriceChanged();
		partial void OnCustomerClubRules_USIDChanging(System.Nullable<int> value);
		partial void OnCustomerClubRules_USIDChanged();
		partial void OnCustomerClubRules_DateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnCustomerClubRules_DateSetChanged();
		partial void OnCustomerClubRules_RecycleChanging(bool value);
		partial void OnCustomerClubRules_RecycleChanged();
		partial void OnCustomerClubRules_RecycleUSIDChanging(System.Nullable<int> value);
		partial void OnCustomerClubRules_RecycleUSIDChanged();
		partial void OnCustomerClubRules_RecycleDateChanging(System.Nullable<System.DateTime> value);
		partial void OnCustomerClubRules_RecycleDateChanged();
		partial void OnCustomerClubRules_EditIDChanging(System.Nullable<int> value);
		partial void OnCustomerClubRules_EditIDChanged();
		#endregion

		public CustomerClubRule()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CustomerClubRules_ID
		{
			get
			{
				return this._CustomerClubRules_ID;
			}
			set
			{
				if ((this._CustomerClubRules_ID != value))
				{
					this.OnCustomerClubRules_IDChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_ID = value;
					this.SendPropertyChanged("CustomerClubRules_ID");
					this.OnCustomerClubRules_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_ProductID", DbType="Int")]
		public System.Nullable<int> CustomerClubRules_ProductID
		{
			get
			{
				return this._CustomerClubRules_ProductID;
			}
			set
			{
				if ((this._CustomerClubRules_ProductID != value))
				{
					this.OnCustomerClubRules_ProductIDChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_ProductID = value;
					this.SendPropertyChanged("CustomerClubRules_ProductID");
					this.OnCustomerClubRules_ProductIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_StartDate", DbType="Date")]
		public System.Nullable<System.DateTime> CustomerClubRules_StartDate
		{
			get
			{
				return this._CustomerClubRules_StartDate;
			}
			set
			{
				if ((this._CustomerClubRules_StartDate != value))
				{
					this.OnCustomerClubRules_StartDateChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_StartDate = value;
					this.SendPropertyChanged("CustomerClubRules_StartDate");
					this.OnCustomerClubRules_StartDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_EndDate", DbType="Date")]
		public System.Nullable<System.DateTime> CustomerClubRules_EndDate
		{
			get
			{
				return this._CustomerClubRules_EndDate;
			}
			set
			{
				if ((this._CustomerClubRules_EndDate != value))
				{
					this.OnCustomerClubRules_EndDateChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_EndDate = value;
					this.SendPropertyChanged("CustomerClubRules_EndDate");
					this.OnCustomerClubRules_EndDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_fromPrice", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> CustomerClubRules_fromPrice
		{
			get
			{
				return this._CustomerClubRules_fromPrice;
			}
			set
			{
				if ((this._CustomerClubRules_fromPrice != value))
				{
					this.OnCustomerClubRules_fromPriceChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_fromPrice = value;
					this.SendPropertyChanged("CustomerClubRules_fromPrice");
					this.OnCustomerClubRules_fromPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_ToPrice", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> CustomerClubRules_ToPrice
		{
			get
			{
				return this._CustomerClubRules_ToPrice;
			}
			set
			{
				if ((this._CustomerClubRules_ToPrice != value))
				{
					this.OnCustomerClubRules_ToPriceChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_ToPrice = value;
					this.SendPropertyChanged("CustomerClubRules_ToPrice");
					this.OnCustomerClubRules_ToPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_PointPrice", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> CustomerClubRules_PointPrice
		{
			get
			{
				return this._CustomerClubRules_PointPrice;
			}
			set
			{
				if ((this._CustomerClubRules_PointPrice != value))
				{
					this.OnCustomerClubRules_PointPriceChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_PointPrice = value;
					this.SendPropertyChanged("CustomerClubRules_PointPrice");
					this.OnCustomerClubRules_PointPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_USID", DbType="Int")]
		public System.Nullable<int> CustomerClubRules_USID
		{
			get
			{
				return this._CustomerClubRules_USID;
			}
			set
			{
				if ((this._CustomerClubRules_USID != value))
				{
					this.OnCustomerClubRules_USIDChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_USID = value;
					this.SendPropertyChanged("CustomerClubRules_USID");
					this.OnCustomerClubRules_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> CustomerClubRules_DateSet
		{
			get
			{
				return this._CustomerClubRules_DateSet;
			}
			set
			{
				if ((this._CustomerClubRules_DateSet != value))
				{
					this.OnCustomerClubRules_DateSetChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_DateSet = value;
					this.SendPropertyChanged("CustomerClubRules_DateSet");
					this.OnCustomerClubRules_DateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_Recycle", DbType="Bit NOT NULL")]
		public bool CustomerClubRules_Recycle
		{
			get
			{
				return this._CustomerClubRules_Recycle;
			}
			set
			{
				if ((this._CustomerClubRules_Recycle != value))
				{
					this.OnCustomerClubRules_RecycleChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_Recycle = value;
					this.SendPropertyChanged("CustomerClubRules_Recycle");
					this.OnCustomerClubRules_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_RecycleUSID", DbType="Int")]
		public System.Nullable<int> CustomerClubRules_RecycleUSID
		{
			get
			{
				return this._CustomerClubRules_RecycleUSID;
			}
			set
			{
				if ((this._CustomerClubRules_RecycleUSID != value))
				{
					this.OnCustomerClubRules_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_RecycleUSID = value;
					this.SendPropertyChanged("CustomerClubRules_RecycleUSID");
					this.OnCustomerClubRules_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CustomerClubRules_RecycleDate
		{
			get
			{
				return this._CustomerClubRules_RecycleDate;
			}
			set
			{
				if ((this._CustomerClubRules_RecycleDate != value))
				{
					this.OnCustomerClubRules_RecycleDateChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_RecycleDate = value;
					this.SendPropertyChanged("CustomerClubRules_RecycleDate");
					this.OnCustomerClubRules_RecycleDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerClubRules_EditID", DbType="Int")]
		public System.Nullable<int> CustomerClubRules_EditID
		{
			get
			{
				return this._CustomerClubRules_EditID;
			}
			set
			{
				if ((this._CustomerClubRules_EditID != value))
				{
					this.OnCustomerClubRules_EditIDChanging(value);
					this.SendPropertyChanging();
					this._CustomerClubRules_EditID = value;
					this.SendPropertyChanged("CustomerClubRules_EditID");
					this.OnCustomerClubRules_EditIDChanged();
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
