#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DiscountCard")]
	public partial class DiscountCard : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _DiscountCard_ID;

		private System.Nullable<int> _DiscountCard_CustomerID;

		private System.Nullable<decimal> _DiscountCard_Number;

		private System.Nullable<System.DateTime> _DiscountCard_Date;

		private System.Nullable<decimal> _DiscountCard_Price;

		private System.Nullable<int> _DiscountCard_FactorID;

		private System.Nullable<System.DateTime> _DiscountCard_ExpireDate;

		private System.Nullable<int> _DiscountCard_USID;

		private System.Nullable<System.DateTime> _DiscountCard_DateSet;

		private bool _DiscountCard_Recycle;

		private System.Nullable<System.DateTime> _DiscountCard_RecycleDate;

		private System.Nullable<int> _DiscountCard_RecycleUSID;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnDiscountCard_IDChanging(int value);
		partial void OnDiscountCard_IDChanged();
		partial void OnDiscountCard_CustomerIDChanging(System.Nullable<int> value);
		partial void OnDiscountCard_CustomerIDChanged();
		partial void OnDiscountCard_NumberChanging(System.Nullable<decimal> value);
		partial void OnDiscountCard_NumberChanged();
		partial void OnDiscountCard_DateChanging(System.Nullable<System.DateTime> value);
		partial void OnDiscountCard_DateChanged();
		partial void OnDiscountCard_PriceChanging(System.Nullable<decimal> value);
		partial void OnDiscountCard_PriceChanged();
		partial void OnDiscountCard_FactorIDChanging(System.Nullable<int> value);
		partial void OnDiscountCard_FactorIDChanged();
		partial void OnDiscountCard_ExpireDateChanging(System.Nullable<System.DateTime> value);
		partial void OnDiscountCard_ExpireDateChanged();
		partial void OnDiscountCard_USIDChanging(System.Nullable<int> value);
		partial void OnDiscountCard_USIDChanged();
		partial void OnDiscountCard_DateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnDiscountCard_DateSetChanged();
		partial void OnDiscountCard_RecycleChanging(bool value);
		partial void OnDiscountCard_RecycleChanged();
		partial void OnDiscountCard_RecycleDateChanging(System.Nullable<System.DateTime> value);
		partial void OnDiscountCard_RecycleDateChanged();
		partial void OnDiscountCard_RecycleUSIDChanging(System.Nullable<int> value);
		partial void OnDiscountCard_RecycleUSIDChanged();
		#endregion

		public DiscountCard()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCard_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DiscountCard_ID
		{
			get
			{
				return this._DiscountCard_ID;
			}
			set
			{
				if ((this._DiscountCard_ID != value))
				{
					this.OnDiscountCard_IDChanging(value);
					this.SendPropertyChanging();
					this._DiscountCard_ID = value;
					this.SendPropertyChanged("DiscountCard_ID");
					this.OnDiscountCard_IDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCard_CustomerID", DbType="Int")]
		public System.Nullable<int> DiscountCard_CustomerID
		{
			get
			{
				return this._DiscountCard_CustomerID;
			}
			set
			{
				if ((this._DiscountCard_CustomerID != value))
				{
					this.OnDiscountCard_CustomerIDChanging(value);
					this.SendPropertyChanging();
					this._DiscountCard_CustomerID = value;
					this.SendPropertyChanged("DiscountCard_CustomerID");
					this.OnDiscountCard_CustomerIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCard_Number", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> DiscountCard_Number
		{
			get
			{
				return this._DiscountCard_Number;
			}
			set
			{
				if ((this._DiscountCard_Number != value))
				{
					this.OnDiscountCard_NumberChanging(value);
					this.SendPropertyChanging();
					this._DiscountCard_Number = value;
					this.SendPropertyChanged("DiscountCard_Number");
					this.OnDiscountCard_NumberChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCard_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> DiscountCard_Date
		{
			get
			{
				return this._DiscountCard_Date;
			}
			set
			{
				if ((this._DiscountCard_Date != value))
				{
					this.OnDiscountCard_DateChanging(value);
					this.SendPropertyChanging();
					this._DiscountCard_Date = value;
					this.SendPropertyChanged("DiscountCard_Date");
					this.OnDiscountCard_DateChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCard_Price", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> DiscountCard_Price
		{
			get
			{
				return this._DiscountCard_Price;
			}
			set
			{
				if ((this._DiscountCard_Price != value))
				{
					this.OnDiscountCard_PriceChanging(value);
					this.SendPropertyChanging();
					this._DiscountCard_Price = value;
					this.SendPropertyChanged("DiscountCard_Price");
					this.OnDiscountCard_PriceChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCard_FactorID", DbType="Int")]
		public System.Nullable<int> DiscountCard_FactorID
		{
			get
			{
				return this._DiscountCard_FactorID;
			}
			set
			{
				if ((this._DiscountCard_FactorID != value))
				{
					this.OnDiscountCard_FactorIDChanging(value);
					this.SendPropertyChanging();
					this._DiscountCard_FactorID = value;
					this.SendPropertyChanged("DiscountCard_FactorID");
					this.OnDiscountCard_FactorIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCard_ExpireDate", DbType="Date")]
		public System.Nullable<System.DateTime> DiscountCard_ExpireDate
		{
			get
			{
				return this._DiscountCard_ExpireDate;
			}
			set
			{
				if ((this._DiscountCard_ExpireDate != value))
				{
					this.OnDiscountCard_ExpireDateChanging(value);
					this.SendPropertyChanging();
					this._DiscountCard_ExpireDate = value;
					this.SendPropertyChanged("DiscountCard_ExpireDate");
					this.OnDiscountCard_ExpireDateChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCard_USID", DbType="Int")]
		public System.Nullable<int> DiscountCard_USID
		{
			get
			{
				return this._DiscountCard_USID;
			}
			set
			{
				if ((this._DiscountCard_USID != value))
				{
					this.OnDiscountCard_USIDChanging(value);
					this.SendPropertyChanging();
					this._DiscountCard_USID = value;
					this.SendPropertyChanged("DiscountCard_USID");
					this.OnDiscountCard_USIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCard_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> DiscountCard_DateSet
		{
			get
			{
				return this._DiscountCard_DateSet;
			}
			set
			{
				if ((this._DiscountCard_DateSet != value))
				{
					this.OnDiscountCard_DateSetChanging(value);
					this.SendPropertyChanging();
					this._DiscountCard_DateSet = value;
					this.SendPropertyChanged("DiscountCard_DateSet");
					this.OnDiscountCard_DateSetChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCard_Recycle", DbType="Bit NOT NULL")]
		public bool DiscountCard_Recycle
		{
			get
			{
				return this._DiscountCard_Recycle;
			}
			set
			{
				if ((this._DiscountCard_Recycle != value))
				{
					this.OnDiscountCard_RecycleChanging(value);
					this.SendPropertyChanging();
					this._DiscountCard_Recycle = value;
					this.SendPropertyChanged("DiscountCard_Recycle");
					this.OnDiscountCard_RecycleChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCard_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DiscountCard_RecycleDate
		{
			get
			{
				return this._DiscountCard_RecycleDate;
			}
			set
			{
				if ((this._DiscountCard_RecycleDate != value))
				{
					this.OnDiscountCard_RecycleDateChanging(value);
					this.SendPropertyChanging();
					this._DiscountCard_RecycleDate = value;
					this.SendPropertyChanged("DiscountCard_RecycleDate");
					this.OnDiscountCard_RecycleDateChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCard_RecycleUSID", DbType="Int")]
		public System.Nullable<int> DiscountCard_RecycleUSID
		{
			get
			{
				return this._DiscountCard_RecycleUSID;
			}
			set
			{
				if ((this._DiscountCard_RecycleUSID != value))
				{
					this.OnDiscountCard_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._DiscountCard_RecycleUSID = value;
					this.SendPropertyChanged("DiscountCard_RecycleUSID");
					this.OnDiscountCard_RecycleUSIDChanged();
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
