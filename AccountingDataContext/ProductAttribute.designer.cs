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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProductAttribute")]
	public partial class ProductAttribute : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProductAttribute_ID;
		
		private System.Nullable<int> _ProductAttribute_Product_ID;
		
		private System.Nullable<int> _ProductAttribute_AttributeValue_ID;
		
		private System.Nullable<bool> _ProductAttribute_BoolValue;
		
		private System.Nullable<decimal> _ProductAttribute_intValue;
		
		private System.Nullable<int> _ProductAttribute_Attribute_ID;
		
		private EntityRef<AttributeValue> _AttributeValue;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnProductAttribute_IDChanging(int value);
    partial void OnProductAttribute_IDChanged();
    partial void OnProductAttribute_Product_IDChanging(System.Nullable<int> value);
    partial void OnProductAttribute_Product_IDChanged();
    partial void OnProductAttribute_AttributeValue_IDChanging(System.Nullable<int> value);
    partial void OnProductAttribute_AttributeValue_IDChanged();
    partial void OnProductAttribute_BoolValueChanging(System.Nullable<bool> value);
    partial void OnProductAttribute_BoolValueChanged();
    partial void OnProductAttribute_intValueChanging(System.Nullable<decimal> value);
    partial void OnProductAttribute_intValueChanged();
    partial void OnProductAttribute_Attribute_IDChanging(System.Nullable<int> value);
    partial void OnProductAttribute_Attribute_IDChanged();
    #endregion
		
		public ProductAttribute()
		{
			this._AttributeValue = default(EntityRef<AttributeValue>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductAttribute_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductAttribute_ID
		{
			get
			{
				return this._ProductAttribute_ID;
			}
			set
			{
				if ((this._ProductAttribute_ID != value))
				{
					this.OnProductAttribute_IDChanging(value);
					this.SendPropertyChanging();
					this._ProductAttribute_ID = value;
					this.SendPropertyChanged("ProductAttribute_ID");
					this.OnProductAttribute_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductAttribute_Product_ID", DbType="Int")]
		public System.Nullable<int> ProductAttribute_Product_ID
		{
			get
			{
				return this._ProductAttribute_Product_ID;
			}
			set
			{
				if ((this._ProductAttribute_Product_ID != value))
				{
					this.OnProductAttribute_Product_IDChanging(value);
					this.SendPropertyChanging();
					this._ProductAttribute_Product_ID = value;
					this.SendPropertyChanged("ProductAttribute_Product_ID");
					this.OnProductAttribute_Product_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductAttribute_AttributeValue_ID", DbType="Int")]
		public System.Nullable<int> ProductAttribute_AttributeValue_ID
		{
			get
			{
				return this._ProductAttribute_AttributeValue_ID;
			}
			set
			{
				if ((this._ProductAttribute_AttributeValue_ID != value))
				{
					if (this._AttributeValue.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnProductAttribute_AttributeValue_IDChanging(value);
					this.SendPropertyChanging();
					this._ProductAttribute_AttributeValue_ID = value;
					this.SendPropertyChanged("ProductAttribute_AttributeValue_ID");
					this.OnProductAttribute_AttributeValue_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductAttribute_BoolValue", DbType="Bit")]
		public System.Nullable<bool> ProductAttribute_BoolValue
		{
			get
			{
				return this._ProductAttribute_BoolValue;
			}
			set
			{
				if ((this._ProductAttribute_BoolValue != value))
				{
					this.OnProductAttribute_BoolValueChanging(value);
					this.SendPropertyChanging();
					this._ProductAttribute_BoolValue = value;
					this.SendPropertyChanged("ProductAttribute_BoolValue");
					this.OnProductAttribute_BoolValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductAttribute_intValue", DbType="Money")]
		public System.Nullable<decimal> ProductAttribute_intValue
		{
			get
			{
				return this._ProductAttribute_intValue;
			}
			set
			{
				if ((this._ProductAttribute_intValue != value))
				{
					this.OnProductAttribute_intValueChanging(value);
					this.SendPropertyChanging();
					this._ProductAttribute_intValue = value;
					this.SendPropertyChanged("ProductAttribute_intValue");
					this.OnProductAttribute_intValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductAttribute_Attribute_ID", DbType="Int")]
		public System.Nullable<int> ProductAttribute_Attribute_ID
		{
			get
			{
				return this._ProductAttribute_Attribute_ID;
			}
			set
			{
				if ((this._ProductAttribute_Attribute_ID != value))
				{
					this.OnProductAttribute_Attribute_IDChanging(value);
					this.SendPropertyChanging();
					this._ProductAttribute_Attribute_ID = value;
					this.SendPropertyChanged("ProductAttribute_Attribute_ID");
					this.OnProductAttribute_Attribute_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AttributeValue_ProductAttribute", Storage="_AttributeValue", ThisKey="ProductAttribute_AttributeValue_ID", OtherKey="AttributeVlue_ID", IsForeignKey=true)]
		public AttributeValue AttributeValue
		{
			get
			{
				return this._AttributeValue.Entity;
			}
			set
			{
				AttributeValue previousValue = this._AttributeValue.Entity;
				if (((previousValue != value) 
							|| (this._AttributeValue.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._AttributeValue.Entity = null;
						previousValue.ProductAttributes.Remove(this);
					}
					this._AttributeValue.Entity = value;
					if ((value != null))
					{
						value.ProductAttributes.Add(this);
						this._ProductAttribute_AttributeValue_ID = value.AttributeVlue_ID;
					}
					else
					{
						this._ProductAttribute_AttributeValue_ID = default(Nullable<int>);
					}
					this.SendPropertyChanged("AttributeValue");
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
