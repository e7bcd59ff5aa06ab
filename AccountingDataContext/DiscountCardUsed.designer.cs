namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DiscountCardUsed")]
	public partial class DiscountCardUsed : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DiscountCardUsed_ID;
		
		private System.Nullable<int> _DiscountCardUsed_CustomerID;
		
		private System.Nullable<int> _DiscountCardUsed_DiscountCardID;
		
		private System.Nullable<int> _DiscountCardUsed_FactorID;
		
		private System.Nullable<decimal> _DiscountCardUsed_Price;
		
		private System.Nullable<System.DateTime> _DiscountCardUsed_Date;
		
		private System.Nullable<int> _DiscountCardUsed_USID;
		
		private bool _DiscountCardUsed_Recycle;
		
		private System.Nullable<int> _DiscountCardUsed_RecycleUSID;
		
		private System.Nullable<System.DateTime> _DiscountCardUsed_RecycleDateSet;
		
		private System.Nullable<int> _DiscountCardUsed_DocumentID;

		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnDiscountCardUsed_IDChanging(int value);
		partial void OnDiscountCardUsed_IDChanged();
		partial void OnDiscountCardUsed_CustomerIDChanging(System.Nullable<int> value);
		partial void OnDiscountCardUsed_CustomerIDChanged();
		partial void OnDiscountCardUsed_DiscountCardIDChanging(System.Nullable<int> value);
		partial void OnDiscountCardUsed_DiscountCardIDChanged();
		partial void OnDiscountCardUsed_FactorIDChanging(System.Nullable<int> value);
		partial void OnDiscountCardUsed_FactorIDChanged();
		partial void OnDiscountCardUsed_PriceChanging(System.Nullable<decimal> value);
		partial void OnDiscountCardUsed_PriceChanged();
		partial void OnDiscountCardUsed_DateChanging(System.Nullable<System.DateTime> value);
		partial void OnDiscountCardUsed_DateChanged();
		partial void OnDiscountCardUsed_USIDChanging(System.Nullable<int> value);
		partial void OnDiscountCardUsed_USIDChanged();
		partial void OnDiscountCardUsed_RecycleChanging(bool value);
		partial void OnDiscountCardUsed_RecycleChanged();
		partial void OnDiscountCardUsed_RecycleUSIDChanging(System.Nullable<int> value);
		partial void OnDiscountCardUsed_RecycleUSIDChanged();
		partial void OnDiscountCardUsed_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnDiscountCardUsed_RecycleDateSetChanged();
		partial void OnDiscountCardUsed_DocumentIDChanging(System.Nullable<int> value);
		partial void OnDiscountCardUsed_DocumentIDChanged();
		#endregion

		public DiscountCardUsed()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCardUsed_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DiscountCardUsed_ID
		{
			get
			{
				return this._DiscountCardUsed_ID;
			}
			set
			{
				if ((this._DiscountCardUsed_ID != value))
				{
					this.OnDiscountCardUsed_IDChanging(value);
					this.SendPropertyChanging();
					this._DiscountCardUsed_ID = value;
					this.SendPropertyChanged("DiscountCardUsed_ID");
					this.OnDiscountCardUsed_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCardUsed_CustomerID", DbType="Int")]
		public System.Nullable<int> DiscountCardUsed_CustomerID
		{
			get
			{
				return this._DiscountCardUsed_CustomerID;
			}
			set
			{
				if ((this._DiscountCardUsed_CustomerID != value))
				{
					this.OnDiscountCardUsed_CustomerIDChanging(value);
					this.SendPropertyChanging();
					this._DiscountCardUsed_CustomerID = value;
					this.SendPropertyChanged("DiscountCardUsed_CustomerID");
					this.OnDiscountCardUsed_CustomerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCardUsed_DiscountCardID", DbType="Int")]
		public System.Nullable<int> DiscountCardUsed_DiscountCardID
		{
			get
			{
				return this._DiscountCardUsed_DiscountCardID;
			}
			set
			{
				if ((this._DiscountCardUsed_DiscountCardID != value))
				{
					this.OnDiscountCardUsed_DiscountCardIDChanging(value);
					this.SendPropertyChanging();
					this._DiscountCardUsed_DiscountCardID = value;
					this.SendPropertyChanged("DiscountCardUsed_DiscountCardID");
					this.OnDiscountCardUsed_DiscountCardIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCardUsed_FactorID", DbType="Int")]
		public System.Nullable<int> DiscountCardUsed_FactorID
		{
			get
			{
				return this._DiscountCardUsed_FactorID;
			}
			set
			{
				if ((this._DiscountCardUsed_FactorID != value))
				{
					this.OnDiscountCardUsed_FactorIDChanging(value);
					this.SendPropertyChanging();
					this._DiscountCardUsed_FactorID = value;
					this.SendPropertyChanged("DiscountCardUsed_FactorID");
					this.OnDiscountCardUsed_FactorIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCardUsed_Price", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> DiscountCardUsed_Price
		{
			get
			{
				return this._DiscountCardUsed_Price;
			}
			set
			{
				if ((this._DiscountCardUsed_Price != value))
				{
					this.OnDiscountCardUsed_PriceChanging(value);
					this.SendPropertyChanging();
					this._DiscountCardUsed_Price = value;
					this.SendPropertyChanged("DiscountCardUsed_Price");
					this.OnDiscountCardUsed_PriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCardUsed_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> DiscountCardUsed_Date
		{
			get
			{
				return this._DiscountCardUsed_Date;
			}
			set
			{
				if ((this._DiscountCardUsed_Date != value))
				{
					this.OnDiscountCardUsed_DateChanging(value);
					this.SendPropertyChanging();
					this._DiscountCardUsed_Date = value;
					this.SendPropertyChanged("DiscountCardUsed_Date");
					this.OnDiscountCardUsed_DateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCardUsed_USID", DbType="Int")]
		public System.Nullable<int> DiscountCardUsed_USID
		{
			get
			{
				return this._DiscountCardUsed_USID;
			}
			set
			{
				if ((this._DiscountCardUsed_USID != value))
				{
					this.OnDiscountCardUsed_USIDChanging(value);
					this.SendPropertyChanging();
					this._DiscountCardUsed_USID = value;
					this.SendPropertyChanged("DiscountCardUsed_USID");
					this.OnDiscountCardUsed_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCardUsed_Recycle", DbType="Bit NOT NULL")]
		public bool DiscountCardUsed_Recycle
		{
			get
			{
				return this._DiscountCardUsed_Recycle;
			}
			set
			{
				if ((this._DiscountCardUsed_Recycle != value))
				{
					this.OnDiscountCardUsed_RecycleChanging(value);
					this.SendPropertyChanging();
					this._DiscountCardUsed_Recycle = value;
					this.SendPropertyChanged("DiscountCardUsed_Recycle");
					this.OnDiscountCardUsed_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCardUsed_RecycleUSID", DbType="Int")]
		public System.Nullable<int> DiscountCardUsed_RecycleUSID
		{
			get
			{
				return this._DiscountCardUsed_RecycleUSID;
			}
			set
			{
				if ((this._DiscountCardUsed_RecycleUSID != value))
				{
					this.OnDiscountCardUsed_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._DiscountCardUsed_RecycleUSID = value;
					this.SendPropertyChanged("DiscountCardUsed_RecycleUSID");
					this.OnDiscountCardUsed_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCardUsed_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> DiscountCardUsed_RecycleDateSet
		{
			get
			{
				return this._DiscountCardUsed_RecycleDateSet;
			}
			set
			{
				if ((this._DiscountCardUsed_RecycleDateSet != value))
				{
					this.OnDiscountCardUsed_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._DiscountCardUsed_RecycleDateSet = value;
					this.SendPropertyChanged("DiscountCardUsed_RecycleDateSet");
					this.OnDiscountCardUsed_RecycleDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountCardUsed_DocumentID", DbType="Int")]
		public System.Nullable<int> DiscountCardUsed_DocumentID
		{
			get
			{
				return this._DiscountCardUsed_DocumentID;
			}
			set
			{
				if ((this._DiscountCardUsed_DocumentID != value))
				{
					this.OnDiscountCardUsed_DocumentIDChanging(value);
					this.SendPropertyChanging();
					this._DiscountCardUsed_DocumentID = value;
					this.SendPropertyChanged("DiscountCardUsed_DocumentID");
					this.OnDiscountCardUsed_DocumentIDChanged();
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
