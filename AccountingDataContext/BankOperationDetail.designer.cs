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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BankOperationDetail")]
	public partial class BankOperationDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _BankOperationDetail_ID;
		
		private System.Nullable<int> _BankOperationDetail_BankOperationID;
		
		private System.Nullable<int> _BankOperationDetail_BankID;
		
		private System.Nullable<int> _BankOperationDetail_checkID;
		
		private System.Nullable<int> _BankOperationDetail_ReferID;
		
		private System.Nullable<decimal> _BankOperationDetail_Amount;
		
		private System.Nullable<int> _BankOperationDetail_CustomerID;
		
		private string _BankOperationDetail_TransactionNumber;
		
		private string _BankOperationDetail_Description;
		
		private System.Nullable<int> _BankOperationDetail_CurrencyID;
		
		private System.Nullable<decimal> _BankOperationDetail_CurrencyPrice;
		
		private System.Nullable<int> _BankOperationDetail_AccountDocDetail_ID;
		
		private EntityRef<BankOperation> _BankOperation;
		
		private EntityRef<Check> _Check;
		
		private EntityRef<Bank> _Bank;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnBankOperationDetail_IDChanging(int value);
    partial void OnBankOperationDetail_IDChanged();
    partial void OnBankOperationDetail_BankOperationIDChanging(System.Nullable<int> value);
    partial void OnBankOperationDetail_BankOperationIDChanged();
    partial void OnBankOperationDetail_BankIDChanging(System.Nullable<int> value);
    partial void OnBankOperationDetail_BankIDChanged();
    partial void OnBankOperationDetail_checkIDChanging(System.Nullable<int> value);
    partial void OnBankOperationDetail_checkIDChanged();
    partial void OnBankOperationDetail_ReferIDChanging(System.Nullable<int> value);
    partial void OnBankOperationDetail_ReferIDChanged();
    partial void OnBankOperationDetail_AmountChanging(System.Nullable<decimal> value);
    partial void OnBankOperationDetail_AmountChanged();
    partial void OnBankOperationDetail_CustomerIDChanging(System.Nullable<int> value);
    partial void OnBankOperationDetail_CustomerIDChanged();
    partial void OnBankOperationDetail_TransactionNumberChanging(string value);
    partial void OnBankOperationDetail_TransactionNumberChanged();
    partial void OnBankOperationDetail_DescriptionChanging(string value);
    partial void OnBankOperationDetail_DescriptionChanged();
    partial void OnBankOperationDetail_CurrencyIDChanging(System.Nullable<int> value);
    partial void OnBankOperationDetail_CurrencyIDChanged();
    partial void OnBankOperationDetail_CurrencyPriceChanging(System.Nullable<decimal> value);
    partial void OnBankOperationDetail_CurrencyPriceChanged();
    partial void OnBankOperationDetail_AccountDocDetail_IDChanging(System.Nullable<int> value);
    partial void OnBankOperationDetail_AccountDocDetail_IDChanged();
    #endregion
		
		public BankOperationDetail()
		{
			this._BankOperation = default(EntityRef<BankOperation>);
			this._Check = default(EntityRef<Check>);
			this._Bank = default(EntityRef<Bank>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int BankOperationDetail_ID
		{
			get
			{
				return this._BankOperationDetail_ID;
			}
			set
			{
				if ((this._BankOperationDetail_ID != value))
				{
					this.OnBankOperationDetail_IDChanging(value);
					this.SendPropertyChanging();
					this._BankOperationDetail_ID = value;
					this.SendPropertyChanged("BankOperationDetail_ID");
					this.OnBankOperationDetail_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_BankOperationID", DbType="Int")]
		public System.Nullable<int> BankOperationDetail_BankOperationID
		{
			get
			{
				return this._BankOperationDetail_BankOperationID;
			}
			set
			{
				if ((this._BankOperationDetail_BankOperationID != value))
				{
					if (this._BankOperation.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBankOperationDetail_BankOperationIDChanging(value);
					this.SendPropertyChanging();
					this._BankOperationDetail_BankOperationID = value;
					this.SendPropertyChanged("BankOperationDetail_BankOperationID");
					this.OnBankOperationDetail_BankOperationIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_BankID", DbType="Int")]
		public System.Nullable<int> BankOperationDetail_BankID
		{
			get
			{
				return this._BankOperationDetail_BankID;
			}
			set
			{
				if ((this._BankOperationDetail_BankID != value))
				{
					if (this._Bank.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBankOperationDetail_BankIDChanging(value);
					this.SendPropertyChanging();
					this._BankOperationDetail_BankID = value;
					this.SendPropertyChanged("BankOperationDetail_BankID");
					this.OnBankOperationDetail_BankIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_checkID", DbType="Int")]
		public System.Nullable<int> BankOperationDetail_checkID
		{
			get
			{
				return this._BankOperationDetail_checkID;
			}
			set
			{
				if ((this._BankOperationDetail_checkID != value))
				{
					if (this._Check.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBankOperationDetail_checkIDChanging(value);
					this.SendPropertyChanging();
					this._BankOperationDetail_checkID = value;
					this.SendPropertyChanged("BankOperationDetail_checkID");
					this.OnBankOperationDetail_checkIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_ReferID", DbType="Int")]
		public System.Nullable<int> BankOperationDetail_ReferID
		{
			get
			{
				return this._BankOperationDetail_ReferID;
			}
			set
			{
				if ((this._BankOperationDetail_ReferID != value))
				{
					this.OnBankOperationDetail_ReferIDChanging(value);
					this.SendPropertyChanging();
					this._BankOperationDetail_ReferID = value;
					this.SendPropertyChanged("BankOperationDetail_ReferID");
					this.OnBankOperationDetail_ReferIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_Amount", DbType="Money")]
		public System.Nullable<decimal> BankOperationDetail_Amount
		{
			get
			{
				return this._BankOperationDetail_Amount;
			}
			set
			{
				if ((this._BankOperationDetail_Amount != value))
				{
					this.OnBankOperationDetail_AmountChanging(value);
					this.SendPropertyChanging();
					this._BankOperationDetail_Amount = value;
					this.SendPropertyChanged("BankOperationDetail_Amount");
					this.OnBankOperationDetail_AmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_CustomerID", DbType="Int")]
		public System.Nullable<int> BankOperationDetail_CustomerID
		{
			get
			{
				return this._BankOperationDetail_CustomerID;
			}
			set
			{
				if ((this._BankOperationDetail_CustomerID != value))
				{
					this.OnBankOperationDetail_CustomerIDChanging(value);
					this.SendPropertyChanging();
					this._BankOperationDetail_CustomerID = value;
					this.SendPropertyChanged("BankOperationDetail_CustomerID");
					this.OnBankOperationDetail_CustomerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_TransactionNumber", DbType="NVarChar(MAX)")]
		public string BankOperationDetail_TransactionNumber
		{
			get
			{
				return this._BankOperationDetail_TransactionNumber;
			}
			set
			{
				if ((this._BankOperationDetail_TransactionNumber != value))
				{
					this.OnBankOperationDetail_TransactionNumberChanging(value);
					this.SendPropertyChanging();
					this._BankOperationDetail_TransactionNumber = value;
					this.SendPropertyChanged("BankOperationDetail_TransactionNumber");
					this.OnBankOperationDetail_TransactionNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_Description", DbType="NVarChar(MAX)")]
		public string BankOperationDetail_Description
		{
			get
			{
				return this._BankOperationDetail_Description;
			}
			set
			{
				if ((this._BankOperationDetail_Description != value))
				{
					this.OnBankOperationDetail_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._BankOperationDetail_Description = value;
					this.SendPropertyChanged("BankOperationDetail_Description");
					this.OnBankOperationDetail_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_CurrencyID", DbType="Int")]
		public System.Nullable<int> BankOperationDetail_CurrencyID
		{
			get
			{
				return this._BankOperationDetail_CurrencyID;
			}
			set
			{
				if ((this._BankOperationDetail_CurrencyID != value))
				{
					this.OnBankOperationDetail_CurrencyIDChanging(value);
					this.SendPropertyChanging();
					this._BankOperationDetail_CurrencyID = value;
					this.SendPropertyChanged("BankOperationDetail_CurrencyID");
					this.OnBankOperationDetail_CurrencyIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> BankOperationDetail_CurrencyPrice
		{
			get
			{
				return this._BankOperationDetail_CurrencyPrice;
			}
			set
			{
				if ((this._BankOperationDetail_CurrencyPrice != value))
				{
					this.OnBankOperationDetail_CurrencyPriceChanging(value);
					this.SendPropertyChanging();
					this._BankOperationDetail_CurrencyPrice = value;
					this.SendPropertyChanged("BankOperationDetail_CurrencyPrice");
					this.OnBankOperationDetail_CurrencyPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperationDetail_AccountDocDetail_ID", DbType="Int")]
		public System.Nullable<int> BankOperationDetail_AccountDocDetail_ID
		{
			get
			{
				return this._BankOperationDetail_AccountDocDetail_ID;
			}
			set
			{
				if ((this._BankOperationDetail_AccountDocDetail_ID != value))
				{
					this.OnBankOperationDetail_AccountDocDetail_IDChanging(value);
					this.SendPropertyChanging();
					this._BankOperationDetail_AccountDocDetail_ID = value;
					this.SendPropertyChanged("BankOperationDetail_AccountDocDetail_ID");
					this.OnBankOperationDetail_AccountDocDetail_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BankOperation_BankOperationDetail", Storage="_BankOperation", ThisKey="BankOperationDetail_BankOperationID", OtherKey="BankOperation_ID", IsForeignKey=true)]
		public BankOperation BankOperation
		{
			get
			{
				return this._BankOperation.Entity;
			}
			set
			{
				BankOperation previousValue = this._BankOperation.Entity;
				if (((previousValue != value) 
							|| (this._BankOperation.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BankOperation.Entity = null;
						previousValue.BankOperationDetails.Remove(this);
					}
					this._BankOperation.Entity = value;
					if ((value != null))
					{
						value.BankOperationDetails.Add(this);
						this._BankOperationDetail_BankOperationID = value.BankOperation_ID;
					}
					else
					{
						this._BankOperationDetail_BankOperationID = default(Nullable<int>);
					}
					this.SendPropertyChanged("BankOperation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Check_BankOperationDetail", Storage="_Check", ThisKey="BankOperationDetail_checkID", OtherKey="Check_ID", IsForeignKey=true)]
		public Check Check
		{
			get
			{
				return this._Check.Entity;
			}
			set
			{
				Check previousValue = this._Check.Entity;
				if (((previousValue != value) 
							|| (this._Check.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Check.Entity = null;
						previousValue.BankOperationDetails.Remove(this);
					}
					this._Check.Entity = value;
					if ((value != null))
					{
						value.BankOperationDetails.Add(this);
						this._BankOperationDetail_checkID = value.Check_ID;
					}
					else
					{
						this._BankOperationDetail_checkID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Check");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Bank_BankOperationDetail", Storage="_Bank", ThisKey="BankOperationDetail_BankID", OtherKey="Bank_ID", IsForeignKey=true)]
		public Bank Bank
		{
			get
			{
				return this._Bank.Entity;
			}
			set
			{
				Bank previousValue = this._Bank.Entity;
				if (((previousValue != value) 
							|| (this._Bank.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Bank.Entity = null;
						previousValue.BankOperationDetails.Remove(this);
					}
					this._Bank.Entity = value;
					if ((value != null))
					{
						value.BankOperationDetails.Add(this);
						this._BankOperationDetail_BankID = value.Bank_ID;
					}
					else
					{
						this._BankOperationDetail_BankID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Bank");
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
