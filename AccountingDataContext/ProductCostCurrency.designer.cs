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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProductCostCurrency")]
	public partial class ProductCostCurrency : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProductCostCurrency_ID;
		
		private System.Nullable<int> _ProductCostCurrency_CurrencyBuyID;
		
		private System.Nullable<double> _ProductCostCurrency_Percent;
		
		private System.Nullable<decimal> _ProductCostCurrency_Amount;
		
		private EntitySet<RecipiantProductCost> _RecipiantProductCosts;
		
		private EntityRef<CurrencyBuy> _CurrencyBuy;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnProductCostCurrency_IDChanging(int value);
    partial void OnProductCostCurrency_IDChanged();
    partial void OnProductCostCurrency_CurrencyBuyIDChanging(System.Nullable<int> value);
    partial void OnProductCostCurrency_CurrencyBuyIDChanged();
    partial void OnProductCostCurrency_PercentChanging(System.Nullable<double> value);
    partial void OnProductCostCurrency_PercentChanged();
    partial void OnProductCostCurrency_AmountChanging(System.Nullable<decimal> value);
    partial void OnProductCostCurrency_AmountChanged();
    #endregion
		
		public ProductCostCurrency()
		{
			this._RecipiantProductCosts = new EntitySet<RecipiantProductCost>(new Action<RecipiantProductCost>(this.attach_RecipiantProductCosts), new Action<RecipiantProductCost>(this.detach_RecipiantProductCosts));
			this._CurrencyBuy = default(EntityRef<CurrencyBuy>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostCurrency_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductCostCurrency_ID
		{
			get
			{
				return this._ProductCostCurrency_ID;
			}
			set
			{
				if ((this._ProductCostCurrency_ID != value))
				{
					this.OnProductCostCurrency_IDChanging(value);
					this.SendPropertyChanging();
					this._ProductCostCurrency_ID = value;
					this.SendPropertyChanged("ProductCostCurrency_ID");
					this.OnProductCostCurrency_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostCurrency_CurrencyBuyID", DbType="Int")]
		public System.Nullable<int> ProductCostCurrency_CurrencyBuyID
		{
			get
			{
				return this._ProductCostCurrency_CurrencyBuyID;
			}
			set
			{
				if ((this._ProductCostCurrency_CurrencyBuyID != value))
				{
					if (this._CurrencyBuy.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnProductCostCurrency_CurrencyBuyIDChanging(value);
					this.SendPropertyChanging();
					this._ProductCostCurrency_CurrencyBuyID = value;
					this.SendPropertyChanged("ProductCostCurrency_CurrencyBuyID");
					this.OnProductCostCurrency_CurrencyBuyIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostCurrency_Percent", DbType="Float")]
		public System.Nullable<double> ProductCostCurrency_Percent
		{
			get
			{
				return this._ProductCostCurrency_Percent;
			}
			set
			{
				if ((this._ProductCostCurrency_Percent != value))
				{
					this.OnProductCostCurrency_PercentChanging(value);
					this.SendPropertyChanging();
					this._ProductCostCurrency_Percent = value;
					this.SendPropertyChanged("ProductCostCurrency_Percent");
					this.OnProductCostCurrency_PercentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCostCurrency_Amount", DbType="Money")]
		public System.Nullable<decimal> ProductCostCurrency_Amount
		{
			get
			{
				return this._ProductCostCurrency_Amount;
			}
			set
			{
				if ((this._ProductCostCurrency_Amount != value))
				{
					this.OnProductCostCurrency_AmountChanging(value);
					this.SendPropertyChanging();
					this._ProductCostCurrency_Amount = value;
					this.SendPropertyChanged("ProductCostCurrency_Amount");
					this.OnProductCostCurrency_AmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProductCostCurrency_RecipiantProductCost", Storage="_RecipiantProductCosts", ThisKey="ProductCostCurrency_ID", OtherKey="RecipiantProductCost_ProductCostCurrencyID")]
		public EntitySet<RecipiantProductCost> RecipiantProductCosts
		{
			get
			{
				return this._RecipiantProductCosts;
			}
			set
			{
				this._RecipiantProductCosts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CurrencyBuy_ProductCostCurrency", Storage="_CurrencyBuy", ThisKey="ProductCostCurrency_CurrencyBuyID", OtherKey="CurrencyBuy_ID", IsForeignKey=true)]
		public CurrencyBuy CurrencyBuy
		{
			get
			{
				return this._CurrencyBuy.Entity;
			}
			set
			{
				CurrencyBuy previousValue = this._CurrencyBuy.Entity;
				if (((previousValue != value) 
							|| (this._CurrencyBuy.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CurrencyBuy.Entity = null;
						previousValue.ProductCostCurrencies.Remove(this);
					}
					this._CurrencyBuy.Entity = value;
					if ((value != null))
					{
						value.ProductCostCurrencies.Add(this);
						this._ProductCostCurrency_CurrencyBuyID = value.CurrencyBuy_ID;
					}
					else
					{
						this._ProductCostCurrency_CurrencyBuyID = default(Nullable<int>);
					}
					this.SendPropertyChanged("CurrencyBuy");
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
		
		private void attach_RecipiantProductCosts(RecipiantProductCost entity)
		{
			this.SendPropertyChanging();
			entity.ProductCostCurrency = this;
		}
		
		private void detach_RecipiantProductCosts(RecipiantProductCost entity)
		{
			this.SendPropertyChanging();
			entity.ProductCostCurrency = null;
		}
	}
}
#pragma warning restore 1591
