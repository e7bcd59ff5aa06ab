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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProductDiscount")]
	public partial class ProductDiscount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProductDiscount_ID;
		
		private System.Nullable<int> _ProductDiscount_ProductID;
		
		private System.Nullable<int> _ProductDiscount_UnitID;
		
		private System.Nullable<double> _ProductDiscount_CountSale;
		
		private System.Nullable<double> _ProductDiscount_Percent;
		
		private System.Nullable<decimal> _ProductDiscount_Amount;
		
		private System.Nullable<int> _ProductDiscount_Type;
		
		private System.Nullable<int> _ProductDiscount_UnitIDAshantyun;
		
		private System.Nullable<double> _ProductDiscount_CountAshantyun;
		
		private System.Nullable<int> _ProductDiscount_ProductIDAshantyun;
		
		private System.Nullable<decimal> _ProductDiscount_FromAmount;
		
		private System.Nullable<decimal> _ProductDiscount_ToAmount;
		
		private EntityRef<Unit> _Unit;
		
		private EntityRef<Product> _Product;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnProductDiscount_IDChanging(int value);
    partial void OnProductDiscount_IDChanged();
    partial void OnProductDiscount_ProductIDChanging(System.Nullable<int> value);
    partial void OnProductDiscount_ProductIDChanged();
    partial void OnProductDiscount_UnitIDChanging(System.Nullable<int> value);
    partial void OnProductDiscount_UnitIDChanged();
    partial void OnProductDiscount_CountSaleChanging(System.Nullable<double> value);
    partial void OnProductDiscount_CountSaleChanged();
    partial void OnProductDiscount_PercentChanging(System.Nullable<double> value);
    partial void OnProductDiscount_PercentChanged();
    partial void OnProductDiscount_AmountChanging(System.Nullable<decimal> value);
    partial void OnProductDiscount_AmountChanged();
    partial void OnProductDiscount_TypeChanging(System.Nullable<int> value);
    partial void OnProductDiscount_TypeChanged();
    partial void OnProductDiscount_UnitIDAshantyunChanging(System.Nullable<int> value);
    partial void OnProductDiscount_UnitIDAshantyunChanged();
    partial void OnProductDiscount_CountAshantyunChanging(System.Nullable<double> value);
    partial void OnProductDiscount_CountAshantyunChanged();
    partial void OnProductDiscount_ProductIDAshantyunChanging(System.Nullable<int> value);
    partial void OnProductDiscount_ProductIDAshantyunChanged();
    partial void OnProductDiscount_FromAmountChanging(System.Nullable<decimal> value);
    partial void OnProductDiscount_FromAmountChanged();
    partial void OnProductDiscount_ToAmountChanging(System.Nullable<decimal> value);
    partial void OnProductDiscount_ToAmountChanged();
    #endregion
		
		public ProductDiscount()
		{
			this._Unit = default(EntityRef<Unit>);
			this._Product = default(EntityRef<Product>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDiscount_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductDiscount_ID
		{
			get
			{
				return this._ProductDiscount_ID;
			}
			set
			{
				if ((this._ProductDiscount_ID != value))
				{
					this.OnProductDiscount_IDChanging(value);
					this.SendPropertyChanging();
					this._ProductDiscount_ID = value;
					this.SendPropertyChanged("ProductDiscount_ID");
					this.OnProductDiscount_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDiscount_ProductID", DbType="Int")]
		public System.Nullable<int> ProductDiscount_ProductID
		{
			get
			{
				return this._ProductDiscount_ProductID;
			}
			set
			{
				if ((this._ProductDiscount_ProductID != value))
				{
					if (this._Product.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnProductDiscount_ProductIDChanging(value);
					this.SendPropertyChanging();
					this._ProductDiscount_ProductID = value;
					this.SendPropertyChanged("ProductDiscount_ProductID");
					this.OnProductDiscount_ProductIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDiscount_UnitID", DbType="Int")]
		public System.Nullable<int> ProductDiscount_UnitID
		{
			get
			{
				return this._ProductDiscount_UnitID;
			}
			set
			{
				if ((this._ProductDiscount_UnitID != value))
				{
					if (this._Unit.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnProductDiscount_UnitIDChanging(value);
					this.SendPropertyChanging();
					this._ProductDiscount_UnitID = value;
					this.SendPropertyChanged("ProductDiscount_UnitID");
					this.OnProductDiscount_UnitIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDiscount_CountSale", DbType="Float")]
		public System.Nullable<double> ProductDiscount_CountSale
		{
			get
			{
				return this._ProductDiscount_CountSale;
			}
			set
			{
				if ((this._ProductDiscount_CountSale != value))
				{
					this.OnProductDiscount_CountSaleChanging(value);
					this.SendPropertyChanging();
					this._ProductDiscount_CountSale = value;
					this.SendPropertyChanged("ProductDiscount_CountSale");
					this.OnProductDiscount_CountSaleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDiscount_Percent", DbType="Float")]
		public System.Nullable<double> ProductDiscount_Percent
		{
			get
			{
				return this._ProductDiscount_Percent;
			}
			set
			{
				if ((this._ProductDiscount_Percent != value))
				{
					this.OnProductDiscount_PercentChanging(value);
					this.SendPropertyChanging();
					this._ProductDiscount_Percent = value;
					this.SendPropertyChanged("ProductDiscount_Percent");
					this.OnProductDiscount_PercentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDiscount_Amount", DbType="Money")]
		public System.Nullable<decimal> ProductDiscount_Amount
		{
			get
			{
				return this._ProductDiscount_Amount;
			}
			set
			{
				if ((this._ProductDiscount_Amount != value))
				{
					this.OnProductDiscount_AmountChanging(value);
					this.SendPropertyChanging();
					this._ProductDiscount_Amount = value;
					this.SendPropertyChanged("ProductDiscount_Amount");
					this.OnProductDiscount_AmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDiscount_Type", DbType="Int")]
		public System.Nullable<int> ProductDiscount_Type
		{
			get
			{
				return this._ProductDiscount_Type;
			}
			set
			{
				if ((this._ProductDiscount_Type != value))
				{
					this.OnProductDiscount_TypeChanging(value);
					this.SendPropertyChanging();
					this._ProductDiscount_Type = value;
					this.SendPropertyChanged("ProductDiscount_Type");
					this.OnProductDiscount_TypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDiscount_UnitIDAshantyun", DbType="Int")]
		public System.Nullable<int> ProductDiscount_UnitIDAshantyun
		{
			get
			{
				return this._ProductDiscount_UnitIDAshantyun;
			}
			set
			{
				if ((this._ProductDiscount_UnitIDAshantyun != value))
				{
					this.OnProductDiscount_UnitIDAshantyunChanging(value);
					this.SendPropertyChanging();
					this._ProductDiscount_UnitIDAshantyun = value;
					this.SendPropertyChanged("ProductDiscount_UnitIDAshantyun");
					this.OnProductDiscount_UnitIDAshantyunChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDiscount_CountAshantyun", DbType="Float")]
		public System.Nullable<double> ProductDiscount_CountAshantyun
		{
			get
			{
				return this._ProductDiscount_CountAshantyun;
			}
			set
			{
				if ((this._ProductDiscount_CountAshantyun != value))
				{
					this.OnProductDiscount_CountAshantyunChanging(value);
					this.SendPropertyChanging();
					this._ProductDiscount_CountAshantyun = value;
					this.SendPropertyChanged("ProductDiscount_CountAshantyun");
					this.OnProductDiscount_CountAshantyunChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDiscount_ProductIDAshantyun", DbType="Int")]
		public System.Nullable<int> ProductDiscount_ProductIDAshantyun
		{
			get
			{
				return this._ProductDiscount_ProductIDAshantyun;
			}
			set
			{
				if ((this._ProductDiscount_ProductIDAshantyun != value))
				{
					this.OnProductDiscount_ProductIDAshantyunChanging(value);
					this.SendPropertyChanging();
					this._ProductDiscount_ProductIDAshantyun = value;
					this.SendPropertyChanged("ProductDiscount_ProductIDAshantyun");
					this.OnProductDiscount_ProductIDAshantyunChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDiscount_FromAmount", DbType="Money")]
		public System.Nullable<decimal> ProductDiscount_FromAmount
		{
			get
			{
				return this._ProductDiscount_FromAmount;
			}
			set
			{
				if ((this._ProductDiscount_FromAmount != value))
				{
					this.OnProductDiscount_FromAmountChanging(value);
					this.SendPropertyChanging();
					this._ProductDiscount_FromAmount = value;
					this.SendPropertyChanged("ProductDiscount_FromAmount");
					this.OnProductDiscount_FromAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDiscount_ToAmount", DbType="Money")]
		public System.Nullable<decimal> ProductDiscount_ToAmount
		{
			get
			{
				return this._ProductDiscount_ToAmount;
			}
			set
			{
				if ((this._ProductDiscount_ToAmount != value))
				{
					this.OnProductDiscount_ToAmountChanging(value);
					this.SendPropertyChanging();
					this._ProductDiscount_ToAmount = value;
					this.SendPropertyChanged("ProductDiscount_ToAmount");
					this.OnProductDiscount_ToAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_ProductDiscount", Storage="_Unit", ThisKey="ProductDiscount_UnitID", OtherKey="Unit_ID", IsForeignKey=true)]
		public Unit Unit
		{
			get
			{
				return this._Unit.Entity;
			}
			set
			{
				Unit previousValue = this._Unit.Entity;
				if (((previousValue != value) 
							|| (this._Unit.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Unit.Entity = null;
						previousValue.ProductDiscounts.Remove(this);
					}
					this._Unit.Entity = value;
					if ((value != null))
					{
						value.ProductDiscounts.Add(this);
						this._ProductDiscount_UnitID = value.Unit_ID;
					}
					else
					{
						this._ProductDiscount_UnitID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Unit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_ProductDiscount", Storage="_Product", ThisKey="ProductDiscount_ProductID", OtherKey="Product_ID", IsForeignKey=true)]
		public Product Product
		{
			get
			{
				return this._Product.Entity;
			}
			set
			{
				Product previousValue = this._Product.Entity;
				if (((previousValue != value) 
							|| (this._Product.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Product.Entity = null;
						previousValue.ProductDiscounts.Remove(this);
					}
					this._Product.Entity = value;
					if ((value != null))
					{
						value.ProductDiscounts.Add(this);
						this._ProductDiscount_ProductID = value.Product_ID;
					}
					else
					{
						this._ProductDiscount_ProductID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Product");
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
