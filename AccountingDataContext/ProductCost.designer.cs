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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProductCost")]
	public partial class ProductCost : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProductCost_ID;
		
		private System.Nullable<int> _ProductCost_FactorDetail_ID;
		
		private System.Nullable<double> _ProductCost_Percent;
		
		private System.Nullable<decimal> _ProductCost_CurrencyAmount;
		
		private System.Nullable<decimal> _ProductCost_RialsAmount;
		
		private string _ProductCost_RecipiantName;
		
		private EntityRef<FactorDetail> _FactorDetail;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnProductCost_IDChanging(int value);
    partial void OnProductCost_IDChanged();
    partial void OnProductCost_FactorDetail_IDChanging(System.Nullable<int> value);
    partial void OnProductCost_FactorDetail_IDChanged();
    partial void OnProductCost_PercentChanging(System.Nullable<double> value);
    partial void OnProductCost_PercentChanged();
    partial void OnProductCost_CurrencyAmountChanging(System.Nullable<decimal> value);
    partial void OnProductCost_CurrencyAmountChanged();
    partial void OnProductCost_RialsAmountChanging(System.Nullable<decimal> value);
    partial void OnProductCost_RialsAmountChanged();
    partial void OnProductCost_RecipiantNameChanging(string value);
    partial void OnProductCost_RecipiantNameChanged();
    #endregion
		
		public ProductCost()
		{
			this._FactorDetail = default(EntityRef<FactorDetail>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCost_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductCost_ID
		{
			get
			{
				return this._ProductCost_ID;
			}
			set
			{
				if ((this._ProductCost_ID != value))
				{
					this.OnProductCost_IDChanging(value);
					this.SendPropertyChanging();
					this._ProductCost_ID = value;
					this.SendPropertyChanged("ProductCost_ID");
					this.OnProductCost_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCost_FactorDetail_ID", DbType="Int")]
		public System.Nullable<int> ProductCost_FactorDetail_ID
		{
			get
			{
				return this._ProductCost_FactorDetail_ID;
			}
			set
			{
				if ((this._ProductCost_FactorDetail_ID != value))
				{
					if (this._FactorDetail.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnProductCost_FactorDetail_IDChanging(value);
					this.SendPropertyChanging();
					this._ProductCost_FactorDetail_ID = value;
					this.SendPropertyChanged("ProductCost_FactorDetail_ID");
					this.OnProductCost_FactorDetail_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCost_Percent", DbType="Float")]
		public System.Nullable<double> ProductCost_Percent
		{
			get
			{
				return this._ProductCost_Percent;
			}
			set
			{
				if ((this._ProductCost_Percent != value))
				{
					this.OnProductCost_PercentChanging(value);
					this.SendPropertyChanging();
					this._ProductCost_Percent = value;
					this.SendPropertyChanged("ProductCost_Percent");
					this.OnProductCost_PercentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCost_CurrencyAmount", DbType="Money")]
		public System.Nullable<decimal> ProductCost_CurrencyAmount
		{
			get
			{
				return this._ProductCost_CurrencyAmount;
			}
			set
			{
				if ((this._ProductCost_CurrencyAmount != value))
				{
					this.OnProductCost_CurrencyAmountChanging(value);
					this.SendPropertyChanging();
					this._ProductCost_CurrencyAmount = value;
					this.SendPropertyChanged("ProductCost_CurrencyAmount");
					this.OnProductCost_CurrencyAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCost_RialsAmount", DbType="Money")]
		public System.Nullable<decimal> ProductCost_RialsAmount
		{
			get
			{
				return this._ProductCost_RialsAmount;
			}
			set
			{
				if ((this._ProductCost_RialsAmount != value))
				{
					this.OnProductCost_RialsAmountChanging(value);
					this.SendPropertyChanging();
					this._ProductCost_RialsAmount = value;
					this.SendPropertyChanged("ProductCost_RialsAmount");
					this.OnProductCost_RialsAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductCost_RecipiantName", DbType="NVarChar(MAX)")]
		public string ProductCost_RecipiantName
		{
			get
			{
				return this._ProductCost_RecipiantName;
			}
			set
			{
				if ((this._ProductCost_RecipiantName != value))
				{
					this.OnProductCost_RecipiantNameChanging(value);
					this.SendPropertyChanging();
					this._ProductCost_RecipiantName = value;
					this.SendPropertyChanged("ProductCost_RecipiantName");
					this.OnProductCost_RecipiantNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FactorDetail_ProductCost", Storage="_FactorDetail", ThisKey="ProductCost_FactorDetail_ID", OtherKey="FactorDetail_ID", IsForeignKey=true)]
		public FactorDetail FactorDetail
		{
			get
			{
				return this._FactorDetail.Entity;
			}
			set
			{
				FactorDetail previousValue = this._FactorDetail.Entity;
				if (((previousValue != value) 
							|| (this._FactorDetail.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._FactorDetail.Entity = null;
						previousValue.ProductCosts.Remove(this);
					}
					this._FactorDetail.Entity = value;
					if ((value != null))
					{
						value.ProductCosts.Add(this);
						this._ProductCost_FactorDetail_ID = value.FactorDetail_ID;
					}
					else
					{
						this._ProductCost_FactorDetail_ID = default(Nullable<int>);
					}
					this.SendPropertyChanged("FactorDetail");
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
