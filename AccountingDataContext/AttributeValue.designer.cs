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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AttributeValue")]
	public partial class AttributeValue : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AttributeVlue_ID;
		
		private System.Nullable<int> _AttributeVlue_Attribute_ID;
		
		private string _AttributeVlue_StringValue;
		
		private EntitySet<ProductAttribute> _ProductAttributes;
		
		private EntityRef<Attribute> _Attribute;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnAttributeVlue_IDChanging(int value);
    partial void OnAttributeVlue_IDChanged();
    partial void OnAttributeVlue_Attribute_IDChanging(System.Nullable<int> value);
    partial void OnAttributeVlue_Attribute_IDChanged();
    partial void OnAttributeVlue_StringValueChanging(string value);
    partial void OnAttributeVlue_StringValueChanged();
    #endregion
		
		public AttributeValue()
		{
			this._ProductAttributes = new EntitySet<ProductAttribute>(new Action<ProductAttribute>(this.attach_ProductAttributes), new Action<ProductAttribute>(this.detach_ProductAttributes));
			this._Attribute = default(EntityRef<Attribute>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttributeVlue_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AttributeVlue_ID
		{
			get
			{
				return this._AttributeVlue_ID;
			}
			set
			{
				if ((this._AttributeVlue_ID != value))
				{
					this.OnAttributeVlue_IDChanging(value);
					this.SendPropertyChanging();
					this._AttributeVlue_ID = value;
					this.SendPropertyChanged("AttributeVlue_ID");
					this.OnAttributeVlue_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttributeVlue_Attribute_ID", DbType="Int")]
		public System.Nullable<int> AttributeVlue_Attribute_ID
		{
			get
			{
				return this._AttributeVlue_Attribute_ID;
			}
			set
			{
				if ((this._AttributeVlue_Attribute_ID != value))
				{
					if (this._Attribute.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnAttributeVlue_Attribute_IDChanging(value);
					this.SendPropertyChanging();
					this._AttributeVlue_Attribute_ID = value;
					this.SendPropertyChanged("AttributeVlue_Attribute_ID");
					this.OnAttributeVlue_Attribute_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttributeVlue_StringValue", DbType="NVarChar(MAX)")]
		public string AttributeVlue_StringValue
		{
			get
			{
				return this._AttributeVlue_StringValue;
			}
			set
			{
				if ((this._AttributeVlue_StringValue != value))
				{
					this.OnAttributeVlue_StringValueChanging(value);
					this.SendPropertyChanging();
					this._AttributeVlue_StringValue = value;
					this.SendPropertyChanged("AttributeVlue_StringValue");
					this.OnAttributeVlue_StringValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AttributeValue_ProductAttribute", Storage="_ProductAttributes", ThisKey="AttributeVlue_ID", OtherKey="ProductAttribute_AttributeValue_ID")]
		public EntitySet<ProductAttribute> ProductAttributes
		{
			get
			{
				return this._ProductAttributes;
			}
			set
			{
				this._ProductAttributes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Attribute_AttributeValue", Storage="_Attribute", ThisKey="AttributeVlue_Attribute_ID", OtherKey="Attribute_ID", IsForeignKey=true)]
		public Attribute Attribute
		{
			get
			{
				return this._Attribute.Entity;
			}
			set
			{
				Attribute previousValue = this._Attribute.Entity;
				if (((previousValue != value) 
							|| (this._Attribute.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Attribute.Entity = null;
						previousValue.AttributeValues.Remove(this);
					}
					this._Attribute.Entity = value;
					if ((value != null))
					{
						value.AttributeValues.Add(this);
						this._AttributeVlue_Attribute_ID = value.Attribute_ID;
					}
					else
					{
						this._AttributeVlue_Attribute_ID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Attribute");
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
		
		private void attach_ProductAttributes(ProductAttribute entity)
		{
			this.SendPropertyChanging();
			entity.AttributeValue = this;
		}
		
		private void detach_ProductAttributes(ProductAttribute entity)
		{
			this.SendPropertyChanging();
			entity.AttributeValue = null;
		}
	}
}
#pragma warning restore 1591
