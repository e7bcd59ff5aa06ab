namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollNobatKari")]
	public partial class PayRollNobatKari : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private System.Nullable<int> _NOBATKARI_Code;
		
		private string _NOBATKARI_Name;
		
		private System.Nullable<double> _NOBATKARI_Percent;
		
		private System.Nullable<double> _NOBATKARI_Amount;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.DateTime> _DateSet;
		
		private System.Nullable<bool> _Recycled;
		
		private System.Nullable<System.DateTime> _RecycledDate;
		
		public PayRollNobatKari()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NOBATKARI_Code", DbType="Int")]
		public System.Nullable<int> NOBATKARI_Code
		{
			get
			{
				return this._NOBATKARI_Code;
			}
			set
			{
				if ((this._NOBATKARI_Code != value))
				{
					this.OnNOBATKARI_CodeChanging(value);
					this.SendPropertyChanging();
					this._NOBATKARI_Code = value;
					this.SendPropertyChanged("NOBATKARI_Code");
					this.OnNOBATKARI_CodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NOBATKARI_Name", DbType="NVarChar(MAX)")]
		public string NOBATKARI_Name
		{
			get
			{
				return this._NOBATKARI_Name;
			}
			set
			{
				if ((this._NOBATKARI_Name != value))
				{
					this.OnNOBATKARI_NameChanging(value);
					this.SendPropertyChanging();
					this._NOBATKARI_Name = value;
					this.SendPropertyChanged("NOBATKARI_Name");
					this.OnNOBATKARI_NameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NOBATKARI_Percent", DbType="Float")]
		public System.Nullable<double> NOBATKARI_Percent
		{
			get
			{
				return this._NOBATKARI_Percent;
			}
			set
			{
				if ((this._NOBATKARI_Percent != value))
				{
					this.OnNOBATKARI_PercentChanging(value);
					this.SendPropertyChanging();
					this._NOBATKARI_Percent = value;
					this.SendPropertyChanged("NOBATKARI_Percent");
					this.OnNOBATKARI_PercentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NOBATKARI_Amount", DbType="Float")]
		public System.Nullable<double> NOBATKARI_Amount
		{
			get
			{
				return this._NOBATKARI_Amount;
			}
			set
			{
				if ((this._NOBATKARI_Amount != value))
				{
					this.OnNOBATKARI_AmountChanging(value);
					this.SendPropertyChanging();
					this._NOBATKARI_Amount = value;
					this.SendPropertyChanged("NOBATKARI_Amount");
					this.OnNOBATKARI_AmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONALID", DbType="Int")]
		public System.Nullable<int> PERSONALID
		{
			get
			{
				return this._PERSONALID;
			}
			set
			{
				if ((this._PERSONALID != value))
				{
					this.OnPERSONALIDChanging(value);
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
					this.OnPERSONALIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateSet
		{
			get
			{
				return this._DateSet;
			}
			set
			{
				if ((this._DateSet != value))
				{
					this.OnDateSetChanging(value);
					this.SendPropertyChanging();
					this._DateSet = value;
					this.SendPropertyChanged("DateSet");
					this.OnDateSetChanged();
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
					this.OnRecycledChanging(value);
					this.SendPropertyChanging();
					this._Recycled = value;
					this.SendPropertyChanged("Recycled");
					this.OnRecycledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecycledDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RecycledDate
		{
			get
			{
				return this._RecycledDate;
			}
			set
			{
				if ((this._RecycledDate != value))
				{
					this.OnRecycledDateChanging(value);
					this.SendPropertyChanging();
					this._RecycledDate = value;
					this.SendPropertyChanged("RecycledDate");
					this.OnRecycledDateChanged();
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
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnIdChanging(int value);
		partial void OnIdChanged();
		partial void OnNOBATKARI_CodeChanging(System.Nullable<int> value);
		partial void OnNOBATKARI_CodeChanged();
		partial void OnNOBATKARI_NameChanging(string value);
		partial void OnNOBATKARI_NameChanged();
		partial void OnNOBATKARI_PercentChanging(System.Nullable<double> value);
		partial void OnNOBATKARI_PercentChanged();
		partial void OnNOBATKARI_AmountChanging(System.Nullable<double> value);
		partial void OnNOBATKARI_AmountChanged();
		partial void OnPERSONALIDChanging(System.Nullable<int> value);
		partial void OnPERSONALIDChanged();
		partial void OnDateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnDateSetChanged();
		partial void OnRecycledChanging(System.Nullable<bool> value);
		partial void OnRecycledChanged();
		partial void OnRecycledDateChanging(System.Nullable<System.DateTime> value);
		partial void OnRecycledDateChanged();
		#endregion
	}
}
