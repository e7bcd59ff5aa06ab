namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StoreProductAttribute")]
	public class StoreProductAttribute : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _StoreProductAttribute_ID;
		
		private System.Nullable<int> _StoreProductAttribute_StoreProductID;
		
		private System.Nullable<int> _StoreProductAttribute_AV1;
		
		private System.Nullable<int> _StoreProductAttribute_AV2;
		
		private System.Nullable<int> _StoreProductAttribute_AV3;
		
		private System.Nullable<decimal> _StoreProductAttribute_Count;

    	public StoreProductAttribute()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProductAttribute_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int StoreProductAttribute_ID
		{
			get
			{
				return this._StoreProductAttribute_ID;
			}
			set
			{
				if ((this._StoreProductAttribute_ID != value))
				{
					this.SendPropertyChanging();
					this._StoreProductAttribute_ID = value;
					this.SendPropertyChanged("StoreProductAttribute_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProductAttribute_StoreProductID", DbType="Int")]
		public System.Nullable<int> StoreProductAttribute_StoreProductID
		{
			get
			{
				return this._StoreProductAttribute_StoreProductID;
			}
			set
			{
				if ((this._StoreProductAttribute_StoreProductID != value))
				{
					this.SendPropertyChanging();
					this._StoreProductAttribute_StoreProductID = value;
					this.SendPropertyChanged("StoreProductAttribute_StoreProductID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProductAttribute_AV1", DbType="Int")]
		public System.Nullable<int> StoreProductAttribute_AV1
		{
			get
			{
				return this._StoreProductAttribute_AV1;
			}
			set
			{
				if ((this._StoreProductAttribute_AV1 != value))
				{
					this.SendPropertyChanging();
					this._StoreProductAttribute_AV1 = value;
					this.SendPropertyChanged("StoreProductAttribute_AV1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProductAttribute_AV2", DbType="Int")]
		public System.Nullable<int> StoreProductAttribute_AV2
		{
			get
			{
				return this._StoreProductAttribute_AV2;
			}
			set
			{
				if ((this._StoreProductAttribute_AV2 != value))
				{
					this.SendPropertyChanging();
					this._StoreProductAttribute_AV2 = value;
					this.SendPropertyChanged("StoreProductAttribute_AV2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProductAttribute_AV3", DbType="Int")]
		public System.Nullable<int> StoreProductAttribute_AV3
		{
			get
			{
				return this._StoreProductAttribute_AV3;
			}
			set
			{
				if ((this._StoreProductAttribute_AV3 != value))
				{
					this.SendPropertyChanging();
					this._StoreProductAttribute_AV3 = value;
					this.SendPropertyChanged("StoreProductAttribute_AV3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProductAttribute_Count", DbType="Money")]
		public System.Nullable<decimal> StoreProductAttribute_Count
		{
			get
			{
				return this._StoreProductAttribute_Count;
			}
			set
			{
				if ((this._StoreProductAttribute_Count != value))
				{
					this.SendPropertyChanging();
					this._StoreProductAttribute_Count = value;
					this.SendPropertyChanged("StoreProductAttribute_Count");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Attribute")]
	public class Attribute : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Attribute_ID;
		
		private string _Attribute_Title;
		
		private System.Nullable<int> _Attribute_Type;
		
		private System.Nullable<int> _Attribute_USID;
		
		private System.Nullable<System.DateTime> _Attribute_DateSet;
		
		private System.Nullable<bool> _Attribute_Recycle;
		
		private System.Nullable<int> _Attribute_RecycleUSID;
		
		private System.Nullable<int> _Attribute_EditID;
		
		private System.Nullable<System.DateTime> _Attribute_RecycleDateSet;
		
		private System.Nullable<decimal> _Attribute_Number;
		
		private System.Nullable<bool> _Attribute_isDynamic;
		
		private System.Nullable<int> _Attribute_StoreProductAttributeOrder;
		
		private EntitySet<AttributeValue> _AttributeValues;

    	public Attribute()
		{
			this._AttributeValues = new EntitySet<AttributeValue>(new Action<AttributeValue>(this.attach_AttributeValues), new Action<AttributeValue>(this.detach_AttributeValues));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attribute_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Attribute_ID
		{
			get
			{
				return this._Attribute_ID;
			}
			set
			{
				if ((this._Attribute_ID != value))
				{
					this.SendPropertyChanging();
					this._Attribute_ID = value;
					this.SendPropertyChanged("Attribute_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attribute_Title", DbType="NVarChar(MAX)")]
		public string Attribute_Title
		{
			get
			{
				return this._Attribute_Title;
			}
			set
			{
				if ((this._Attribute_Title != value))
				{
					this.SendPropertyChanging();
					this._Attribute_Title = value;
					this.SendPropertyChanged("Attribute_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attribute_Type", DbType="Int")]
		public System.Nullable<int> Attribute_Type
		{
			get
			{
				return this._Attribute_Type;
			}
			set
			{
				if ((this._Attribute_Type != value))
				{
					this.SendPropertyChanging();
					this._Attribute_Type = value;
					this.SendPropertyChanged("Attribute_Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attribute_USID", DbType="Int")]
		public System.Nullable<int> Attribute_USID
		{
			get
			{
				return this._Attribute_USID;
			}
			set
			{
				if ((this._Attribute_USID != value))
				{
					this.SendPropertyChanging();
					this._Attribute_USID = value;
					this.SendPropertyChanged("Attribute_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attribute_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Attribute_DateSet
		{
			get
			{
				return this._Attribute_DateSet;
			}
			set
			{
				if ((this._Attribute_DateSet != value))
				{
					this.SendPropertyChanging();
					this._Attribute_DateSet = value;
					this.SendPropertyChanged("Attribute_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attribute_Recycle", DbType="Bit")]
		public System.Nullable<bool> Attribute_Recycle
		{
			get
			{
				return this._Attribute_Recycle;
			}
			set
			{
				if ((this._Attribute_Recycle != value))
				{
					this.SendPropertyChanging();
					this._Attribute_Recycle = value;
					this.SendPropertyChanged("Attribute_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attribute_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Attribute_RecycleUSID
		{
			get
			{
				return this._Attribute_RecycleUSID;
			}
			set
			{
				if ((this._Attribute_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._Attribute_RecycleUSID = value;
					this.SendPropertyChanged("Attribute_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attribute_EditID", DbType="Int")]
		public System.Nullable<int> Attribute_EditID
		{
			get
			{
				return this._Attribute_EditID;
			}
			set
			{
				if ((this._Attribute_EditID != value))
				{
					this.SendPropertyChanging();
					this._Attribute_EditID = value;
					this.SendPropertyChanged("Attribute_EditID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attribute_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Attribute_RecycleDateSet
		{
			get
			{
				return this._Attribute_RecycleDateSet;
			}
			set
			{
				if ((this._Attribute_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._Attribute_RecycleDateSet = value;
					this.SendPropertyChanged("Attribute_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attribute_Number", DbType="Money")]
		public System.Nullable<decimal> Attribute_Number
		{
			get
			{
				return this._Attribute_Number;
			}
			set
			{
				if ((this._Attribute_Number != value))
				{
					this.SendPropertyChanging();
					this._Attribute_Number = value;
					this.SendPropertyChanged("Attribute_Number");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attribute_isDynamic", DbType="Bit")]
		public System.Nullable<bool> Attribute_isDynamic
		{
			get
			{
				return this._Attribute_isDynamic;
			}
			set
			{
				if ((this._Attribute_isDynamic != value))
				{
					this.SendPropertyChanging();
					this._Attribute_isDynamic = value;
					this.SendPropertyChanged("Attribute_isDynamic");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attribute_StoreProductAttributeOrder", DbType="Int")]
		public System.Nullable<int> Attribute_StoreProductAttributeOrder
		{
			get
			{
				return this._Attribute_StoreProductAttributeOrder;
			}
			set
			{
				if ((this._Attribute_StoreProductAttributeOrder != value))
				{
					this.SendPropertyChanging();
					this._Attribute_StoreProductAttributeOrder = value;
					this.SendPropertyChanged("Attribute_StoreProductAttributeOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Attribute_AttributeValue", Storage="_AttributeValues", ThisKey="Attribute_ID", OtherKey="AttributeVlue_Attribute_ID")]
		public EntitySet<AttributeValue> AttributeValues
		{
			get
			{
				return this._AttributeValues;
			}
			set
			{
				this._AttributeValues.Assign(value);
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
		
		private void attach_AttributeValues(AttributeValue entity)
		{
			this.SendPropertyChanging();
			entity.Attribute = this;
		}
		
		private void detach_AttributeValues(AttributeValue entity)
		{
			this.SendPropertyChanging();
			entity.Attribute = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollLoan")]
	public class PayRollLoan : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.DateTime> _LOAN_LRDATE;
		
		private System.Nullable<double> _LOAN_LAMOUNT;
		
		private System.Nullable<double> _LOAN_INSAMOUNT;
		
		private System.Nullable<System.DateTime> _LOAN_INSBDATE;
		
		private System.Nullable<int> _LOAN_INSANUMBER;
		
		private System.Nullable<System.DateTime> _LOAN_DATESET;
		
		private string _LOAN_DESCRIPTION;
		
		private System.Nullable<int> _LOAN_NAMEID;
		
		private System.Nullable<bool> _LOAN_STATE;
		
		private System.Nullable<int> _LOAN_CodingID;
		
		private System.Nullable<int> _LOAN_CustomerId;
		
		private EntityRef<PayRollPersonal> _PayRollPersonal;
		
		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		
    	public PayRollLoan()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(20)")]
		public string USID
		{
			get
			{
				return this._USID;
			}
			set
			{
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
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
					if ((this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_LRDATE", DbType="Date")]
		public System.Nullable<System.DateTime> LOAN_LRDATE
		{
			get
			{
				return this._LOAN_LRDATE;
			}
			set
			{
				if ((this._LOAN_LRDATE != value))
				{
					this.SendPropertyChanging();
					this._LOAN_LRDATE = value;
					this.SendPropertyChanged("LOAN_LRDATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_LAMOUNT", DbType="Float")]
		public System.Nullable<double> LOAN_LAMOUNT
		{
			get
			{
				return this._LOAN_LAMOUNT;
			}
			set
			{
				if ((this._LOAN_LAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._LOAN_LAMOUNT = value;
					this.SendPropertyChanged("LOAN_LAMOUNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_INSAMOUNT", DbType="Float")]
		public System.Nullable<double> LOAN_INSAMOUNT
		{
			get
			{
				return this._LOAN_INSAMOUNT;
			}
			set
			{
				if ((this._LOAN_INSAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._LOAN_INSAMOUNT = value;
					this.SendPropertyChanged("LOAN_INSAMOUNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_INSBDATE", DbType="Date")]
		public System.Nullable<System.DateTime> LOAN_INSBDATE
		{
			get
			{
				return this._LOAN_INSBDATE;
			}
			set
			{
				if ((this._LOAN_INSBDATE != value))
				{
					this.SendPropertyChanging();
					this._LOAN_INSBDATE = value;
					this.SendPropertyChanged("LOAN_INSBDATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_INSANUMBER", DbType="Int")]
		public System.Nullable<int> LOAN_INSANUMBER
		{
			get
			{
				return this._LOAN_INSANUMBER;
			}
			set
			{
				if ((this._LOAN_INSANUMBER != value))
				{
					this.SendPropertyChanging();
					this._LOAN_INSANUMBER = value;
					this.SendPropertyChanged("LOAN_INSANUMBER");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> LOAN_DATESET
		{
			get
			{
				return this._LOAN_DATESET;
			}
			set
			{
				if ((this._LOAN_DATESET != value))
				{
					this.SendPropertyChanging();
					this._LOAN_DATESET = value;
					this.SendPropertyChanged("LOAN_DATESET");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_DESCRIPTION", DbType="NVarChar(MAX)")]
		public string LOAN_DESCRIPTION
		{
			get
			{
				return this._LOAN_DESCRIPTION;
			}
			set
			{
				if ((this._LOAN_DESCRIPTION != value))
				{
					this.SendPropertyChanging();
					this._LOAN_DESCRIPTION = value;
					this.SendPropertyChanged("LOAN_DESCRIPTION");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_NAMEID", DbType="Int")]
		public System.Nullable<int> LOAN_NAMEID
		{
			get
			{
				return this._LOAN_NAMEID;
			}
			set
			{
				if ((this._LOAN_NAMEID != value))
				{
					this.SendPropertyChanging();
					this._LOAN_NAMEID = value;
					this.SendPropertyChanged("LOAN_NAMEID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_STATE", DbType="Bit")]
		public System.Nullable<bool> LOAN_STATE
		{
			get
			{
				return this._LOAN_STATE;
			}
			set
			{
				if ((this._LOAN_STATE != value))
				{
					this.SendPropertyChanging();
					this._LOAN_STATE = value;
					this.SendPropertyChanged("LOAN_STATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_CodingID", DbType="Int")]
		public System.Nullable<int> LOAN_CodingID
		{
			get
			{
				return this._LOAN_CodingID;
			}
			set
			{
				if ((this._LOAN_CodingID != value))
				{
					this.SendPropertyChanging();
					this._LOAN_CodingID = value;
					this.SendPropertyChanged("LOAN_CodingID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOAN_CustomerId", DbType="Int")]
		public System.Nullable<int> LOAN_CustomerId
		{
			get
			{
				return this._LOAN_CustomerId;
			}
			set
			{
				if ((this._LOAN_CustomerId != value))
				{
					this.SendPropertyChanging();
					this._LOAN_CustomerId = value;
					this.SendPropertyChanged("LOAN_CustomerId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollLoan", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollLoans.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollLoans.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollLoan1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal1
		{
			get
			{
				return this._PayRollPersonal1.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal1.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal1.Entity = null;
						previousValue.PayRollLoans1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollLoans1.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal1");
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
