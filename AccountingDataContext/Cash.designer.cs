#pragma warning disable 1591
#pragma warning restore 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Cash")]
	public partial class Cash : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new  PropertyChangingEventArgs(string.Empty);
		private int _Cash_ID;
		private int? _Cash_CurrencyUnit_ID;
		private string _Cash_Name;
		private decimal? _Cash_Amount;
		private long? _Cash_Coding;
		private bool? _Cash_IsDefault;
		private bool? _Cash_Recycle;
		private  System.Data.Linq.EntitySet<RecivePaymentDetail> _RecivePaymentDetails;


		#region Constructors

		public Cash()
		{
			_RecivePaymentDetails = new  System.Data.Linq.EntitySet<RecivePaymentDetail>(new Action<RecivePaymentDetail>(attach_RecivePaymentDetails),new Action<RecivePaymentDetail>(detach_RecivePaymentDetails));
			OnCreated();
		}

		#endregion

		#region Extensibility Methods

		partial void OnCreated();
		partial void OnCash_IDChanging(int value);
		partial void OnCash_IDChanged();
		partial void OnCash_CurrencyUnit_IDChanging(int? value);
		partial void OnCash_CurrencyUnit_IDChanged();
		partial void OnCash_NameChanging(string value);
		partial void OnCash_NameChanged();
		partial void OnCash_AmountChanging(decimal? value);
		partial void OnCash_AmountChanged();
		partial void OnCash_CodingChanging(long? value);
		partial void OnCash_CodingChanged();
		partial void OnCash_IsDefaultChanging(bool? value);
		partial void OnCash_IsDefaultChanged();
		partial void OnCash_RecycleChanging(bool? value);
		partial void OnCash_RecycleChanged();

		#endregion

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Cash_ID
		{
			get
			{
				return this._Cash_ID;
			}
			set
			{
				if ((this._Cash_ID != value))
				{
					this.OnCash_IDChanging(value);
					this.SendPropertyChanging();
					this._Cash_ID = value;
					this.SendPropertyChanged("Cash_ID");
					this.OnCash_IDChanged();
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Cash_CurrencyUnit_ID", DbType = "Int")]
        public int? Cash_CurrencyUnit_ID
        {
            get
            {
                return this._Cash_CurrencyUnit_ID;
            }
            set
            {
                if ((this._Cash_CurrencyUnit_ID != value))
                {
                    this.OnCash_CurrencyUnit_IDChanging(value);
                    this.SendPropertyChanging();
                    this._Cash_CurrencyUnit_ID = value;
                    this.SendPropertyChanged("Cash_CurrencyUnit_ID");
                    this.OnCash_CurrencyUnit_IDChanged();
                }
            }
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_Name", DbType="NVarChar(MAX)")]
		public string Cash_Name
		{
			get
			{
				return this._Cash_Name;
			}
			set
			{
				if ((this._Cash_Name != value))
				{
					this.OnCash_NameChanging(value);
					this.SendPropertyChanging();
					this._Cash_Name = value;
					this.SendPropertyChanged("Cash_Name");
					this.OnCash_NameChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_Amount", DbType="Money")]
		public decimal? Cash_Amount
		{
			get
			{
				return this._Cash_Amount;
			}
			set
			{
				if ((this._Cash_Amount != value))
				{
					this.OnCash_AmountChanging(value);
					this.SendPropertyChanging();
					this._Cash_Amount = value;
					this.SendPropertyChanged("Cash_Amount");
					this.OnCash_AmountChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_Coding", DbType="BigInt")]
		public long? Cash_Coding
		{
			get
			{
				return this._Cash_Coding;
			}
			set
			{
				if ((this._Cash_Coding != value))
				{
					this.OnCash_CodingChanging(value);
					this.SendPropertyChanging();
					this._Cash_Coding = value;
					this.SendPropertyChanged("Cash_Coding");
					this.OnCash_CodingChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_IsDefault", DbType="Bit")]
		public bool? Cash_IsDefault
		{
			get
			{
				return this._Cash_IsDefault;
			}
			set
			{
				if ((this._Cash_IsDefault != value))
				{
					this.OnCash_IsDefaultChanging(value);
					this.SendPropertyChanging();
					this._Cash_IsDefault = value;
					this.SendPropertyChanged("Cash_IsDefault");
					this.OnCash_IsDefaultChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_Recycle", DbType="Bit")]
		public bool? Cash_Recycle
		{
			get
			{
				return this._Cash_Recycle;
			}
			set
			{
				if ((this._Cash_Recycle != value))
				{
					this.OnCash_RecycleChanging(value);
					this.SendPropertyChanging();
					this._Cash_Recycle = value;
					this.SendPropertyChanged("Cash_Recycle");
					this.OnCash_RecycleChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cash_RecivePaymentDetail", Storage="_RecivePaymentDetails", ThisKey="Cash_ID", OtherKey="RecivePaymentDetail_CashID")]
		public EntitySet<RecivePaymentDetail> RecivePaymentDetails
		{
			get
			{
				return this._RecivePaymentDetails;
			}
			set
			{
				this._RecivePaymentDetails.Assign(value);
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

		private void attach_RecivePaymentDetails(RecivePaymentDetail entity)
		{
			this.SendPropertyChanging();
			entity.Cash = this;
		}

		private void detach_RecivePaymentDetails(RecivePaymentDetail entity)
		{
			this.SendPropertyChanging();
			entity.Cash = null;
		}
	}
}
#pragma warning restore 1591
