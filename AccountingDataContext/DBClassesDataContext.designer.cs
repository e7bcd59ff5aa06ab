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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MarkDetail")]
	public class MarkDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _MarkDetail_ID;
		
		private System.Nullable<int> _MarkDetail_MarkID;
		
		private System.Nullable<decimal> _MarkDetail_DocumentCodeID;

		private string _MarKDetail_uniqeID;

        private EntityRef<Mark> _Mark;

		public MarkDetail()
		{
			this._Mark = default(EntityRef<Mark>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MarkDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int MarkDetail_ID
		{
			get
			{
				return this._MarkDetail_ID;
			}
			set
			{
				if ((this._MarkDetail_ID != value))
				{
					this.SendPropertyChanging();
					this._MarkDetail_ID = value;
					this.SendPropertyChanged("MarkDetail_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MarkDetail_MarkID", DbType="Int")]
		public System.Nullable<int> MarkDetail_MarkID
		{
			get
			{
				return this._MarkDetail_MarkID;
			}
			set
			{
				if ((this._MarkDetail_MarkID != value))
				{
					if (this._Mark.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._MarkDetail_MarkID = value;
					this.SendPropertyChanged("MarkDetail_MarkID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MarkDetail_DocumentCodeID", DbType="Money")]
		public System.Nullable<decimal> MarkDetail_DocumentCodeID
		{
			get
			{
				return this._MarkDetail_DocumentCodeID;
			}
			set
			{
				if ((this._MarkDetail_DocumentCodeID != value))
				{
					this.SendPropertyChanging();
					this._MarkDetail_DocumentCodeID = value;
					this.SendPropertyChanged("MarkDetail_DocumentCodeID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MarKDetail_uniqeID", DbType="NVarChar(25)")]
		public string MarKDetail_uniqeID
		{
			get
			{
				return this._MarKDetail_uniqeID;
			}
			set
			{
				if ((this._MarKDetail_uniqeID != value))
				{
					this.SendPropertyChanging();
					this._MarKDetail_uniqeID = value;
					this.SendPropertyChanged("MarKDetail_uniqeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Mark_MarkDetail", Storage="_Mark", ThisKey="MarkDetail_MarkID", OtherKey="Mark_ID", IsForeignKey=true)]
		public Mark Mark
		{
			get
			{
				return this._Mark.Entity;
			}
			set
			{
				Mark previousValue = this._Mark.Entity;
				if (((previousValue != value) 
							|| (this._Mark.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Mark.Entity = null;
						previousValue.MarkDetails.Remove(this);
					}
					this._Mark.Entity = value;
					if ((value != null))
					{
						value.MarkDetails.Add(this);
						this._MarkDetail_MarkID = value.Mark_ID;
					}
					else
					{
						this._MarkDetail_MarkID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Mark");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommerceDrainageFraction")]
	public class CommerceDrainageFraction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DrainageFraction_ID;
		
		private decimal _DrainageFraction_Amunt;
		
		private System.Nullable<decimal> _DrainageFraction_EquivalentAmount;
		
		private System.DateTime _DrainageFraction_BankReceiveDate;
		
		private System.DateTime _DrainageFraction_SendLetterDate;
		
		private System.Nullable<System.DateTime> _DrainageFraction_ConfirmDate;
		
		private string _DrainageFraction_ResultFollowup;
		
		private System.Nullable<int> _DrainageFraction_StatusFinal;
		
		private string _DrainageFraction_Customer;
		
		private string _DrainageFraction_ConfirmBank;
		
		private System.Nullable<System.DateTime> _DrainageFraction_ConfirmTime;
		
		private int _DrainageFraction_Refer;
		
		private System.Nullable<int> _DrainageFraction_ImprotProductId;
		
		private string _DrainageFraction_Description;
		
		private string _DrainageFraction_MeghdarBishBod;
		
		private System.Nullable<decimal> _DrainageFraction_Amunt2;
		
		private System.Nullable<System.DateTime> _DrainageFraction_BankReceiveDate2;
		
		private System.Nullable<System.DateTime> _DrainageFraction_SendLetterDate2;
		
		private System.Nullable<int> _DrainageFraction_TypeCurrncy;
		
		public CommerceDrainageFraction()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DrainageFraction_ID
		{
			get
			{
				return this._DrainageFraction_ID;
			}
			set
			{
				if ((this._DrainageFraction_ID != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_ID = value;
					this.SendPropertyChanged("DrainageFraction_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_Amunt", DbType="Decimal(18,2) NOT NULL")]
		public decimal DrainageFraction_Amunt
		{
			get
			{
				return this._DrainageFraction_Amunt;
			}
			set
			{
				if ((this._DrainageFraction_Amunt != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_Amunt = value;
					this.SendPropertyChanged("DrainageFraction_Amunt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_EquivalentAmount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> DrainageFraction_EquivalentAmount
		{
			get
			{
				return this._DrainageFraction_EquivalentAmount;
			}
			set
			{
				if ((this._DrainageFraction_EquivalentAmount != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_EquivalentAmount = value;
					this.SendPropertyChanged("DrainageFraction_EquivalentAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_BankReceiveDate", DbType="DateTime NOT NULL")]
		public System.DateTime DrainageFraction_BankReceiveDate
		{
			get
			{
				return this._DrainageFraction_BankReceiveDate;
			}
			set
			{
				if ((this._DrainageFraction_BankReceiveDate != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_BankReceiveDate = value;
					this.SendPropertyChanged("DrainageFraction_BankReceiveDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_SendLetterDate", DbType="DateTime NOT NULL")]
		public System.DateTime DrainageFraction_SendLetterDate
		{
			get
			{
				return this._DrainageFraction_SendLetterDate;
			}
			set
			{
				if ((this._DrainageFraction_SendLetterDate != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_SendLetterDate = value;
					this.SendPropertyChanged("DrainageFraction_SendLetterDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_ConfirmDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DrainageFraction_ConfirmDate
		{
			get
			{
				return this._DrainageFraction_ConfirmDate;
			}
			set
			{
				if ((this._DrainageFraction_ConfirmDate != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_ConfirmDate = value;
					this.SendPropertyChanged("DrainageFraction_ConfirmDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_ResultFollowup", DbType="NVarChar(50)")]
		public string DrainageFraction_ResultFollowup
		{
			get
			{
				return this._DrainageFraction_ResultFollowup;
			}
			set
			{
				if ((this._DrainageFraction_ResultFollowup != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_ResultFollowup = value;
					this.SendPropertyChanged("DrainageFraction_ResultFollowup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_StatusFinal", DbType="Int")]
		public System.Nullable<int> DrainageFraction_StatusFinal
		{
			get
			{
				return this._DrainageFraction_StatusFinal;
			}
			set
			{
				if ((this._DrainageFraction_StatusFinal != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_StatusFinal = value;
					this.SendPropertyChanged("DrainageFraction_StatusFinal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_Customer", DbType="NVarChar(50)")]
		public string DrainageFraction_Customer
		{
			get
			{
				return this._DrainageFraction_Customer;
			}
			set
			{
				if ((this._DrainageFraction_Customer != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_Customer = value;
					this.SendPropertyChanged("DrainageFraction_Customer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_ConfirmBank", DbType="NVarChar(50)")]
		public string DrainageFraction_ConfirmBank
		{
			get
			{
				return this._DrainageFraction_ConfirmBank;
			}
			set
			{
				if ((this._DrainageFraction_ConfirmBank != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_ConfirmBank = value;
					this.SendPropertyChanged("DrainageFraction_ConfirmBank");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_ConfirmTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> DrainageFraction_ConfirmTime
		{
			get
			{
				return this._DrainageFraction_ConfirmTime;
			}
			set
			{
				if ((this._DrainageFraction_ConfirmTime != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_ConfirmTime = value;
					this.SendPropertyChanged("DrainageFraction_ConfirmTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_Refer", DbType="Int NOT NULL")]
		public int DrainageFraction_Refer
		{
			get
			{
				return this._DrainageFraction_Refer;
			}
			set
			{
				if ((this._DrainageFraction_Refer != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_Refer = value;
					this.SendPropertyChanged("DrainageFraction_Refer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_ImprotProductId", DbType="Int")]
		public System.Nullable<int> DrainageFraction_ImprotProductId
		{
			get
			{
				return this._DrainageFraction_ImprotProductId;
			}
			set
			{
				if ((this._DrainageFraction_ImprotProductId != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_ImprotProductId = value;
					this.SendPropertyChanged("DrainageFraction_ImprotProductId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_Description", DbType="NVarChar(MAX)")]
		public string DrainageFraction_Description
		{
			get
			{
				return this._DrainageFraction_Description;
			}
			set
			{
				if ((this._DrainageFraction_Description != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_Description = value;
					this.SendPropertyChanged("DrainageFraction_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_MeghdarBishBod", DbType="NVarChar(MAX)")]
		public string DrainageFraction_MeghdarBishBod
		{
			get
			{
				return this._DrainageFraction_MeghdarBishBod;
			}
			set
			{
				if ((this._DrainageFraction_MeghdarBishBod != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_MeghdarBishBod = value;
					this.SendPropertyChanged("DrainageFraction_MeghdarBishBod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_Amunt2", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> DrainageFraction_Amunt2
		{
			get
			{
				return this._DrainageFraction_Amunt2;
			}
			set
			{
				if ((this._DrainageFraction_Amunt2 != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_Amunt2 = value;
					this.SendPropertyChanged("DrainageFraction_Amunt2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_BankReceiveDate2", DbType="DateTime")]
		public System.Nullable<System.DateTime> DrainageFraction_BankReceiveDate2
		{
			get
			{
				return this._DrainageFraction_BankReceiveDate2;
			}
			set
			{
				if ((this._DrainageFraction_BankReceiveDate2 != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_BankReceiveDate2 = value;
					this.SendPropertyChanged("DrainageFraction_BankReceiveDate2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_SendLetterDate2", DbType="DateTime")]
		public System.Nullable<System.DateTime> DrainageFraction_SendLetterDate2
		{
			get
			{
				return this._DrainageFraction_SendLetterDate2;
			}
			set
			{
				if ((this._DrainageFraction_SendLetterDate2 != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_SendLetterDate2 = value;
					this.SendPropertyChanged("DrainageFraction_SendLetterDate2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrainageFraction_TypeCurrncy", DbType="Int")]
		public System.Nullable<int> DrainageFraction_TypeCurrncy
		{
			get
			{
				return this._DrainageFraction_TypeCurrncy;
			}
			set
			{
				if ((this._DrainageFraction_TypeCurrncy != value))
				{
					this.SendPropertyChanging();
					this._DrainageFraction_TypeCurrncy = value;
					this.SendPropertyChanged("DrainageFraction_TypeCurrncy");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProduceHeader")]
	public class ProduceHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _ProduceHeader_TypeMode;
		
		private string _ProduceHeader_Title;
		
		private System.Nullable<System.DateTime> _ProduceHeader_Date;
		
		private System.Nullable<int> _ProduceHeader_Code;
		
		private System.Nullable<System.DateTime> _ProduceHeader_DateSet;
		
		private System.Nullable<int> _ProduceHeader_USID;
		
		private System.Nullable<bool> _ProduceHeader_Recycle;
		
		private System.Nullable<System.DateTime> _ProduceHeader_RecycleDateSet;
		
		private System.Nullable<int> _ProduceHeader_RecycleUSID;
		
		private System.Nullable<bool> _ProduceHeader_isActive;
		
		private EntitySet<MultiProduceDetail> _MultiProduceDetails;
		
		private EntitySet<ProduceDetail> _ProduceDetails;
		
		public ProduceHeader()
		{
			this._MultiProduceDetails = new EntitySet<MultiProduceDetail>(new Action<MultiProduceDetail>(this.attach_MultiProduceDetails), new Action<MultiProduceDetail>(this.detach_MultiProduceDetails));
			this._ProduceDetails = new EntitySet<ProduceDetail>(new Action<ProduceDetail>(this.attach_ProduceDetails), new Action<ProduceDetail>(this.detach_ProduceDetails));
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_TypeMode", DbType="Int")]
		public System.Nullable<int> ProduceHeader_TypeMode
		{
			get
			{
				return this._ProduceHeader_TypeMode;
			}
			set
			{
				if ((this._ProduceHeader_TypeMode != value))
				{
					this.SendPropertyChanging();
					this._ProduceHeader_TypeMode = value;
					this.SendPropertyChanged("ProduceHeader_TypeMode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_Title", DbType="NVarChar(MAX)")]
		public string ProduceHeader_Title
		{
			get
			{
				return this._ProduceHeader_Title;
			}
			set
			{
				if ((this._ProduceHeader_Title != value))
				{
					this.SendPropertyChanging();
					this._ProduceHeader_Title = value;
					this.SendPropertyChanged("ProduceHeader_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceHeader_Date
		{
			get
			{
				return this._ProduceHeader_Date;
			}
			set
			{
				if ((this._ProduceHeader_Date != value))
				{
					this.SendPropertyChanging();
					this._ProduceHeader_Date = value;
					this.SendPropertyChanged("ProduceHeader_Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_Code", DbType="Int")]
		public System.Nullable<int> ProduceHeader_Code
		{
			get
			{
				return this._ProduceHeader_Code;
			}
			set
			{
				if ((this._ProduceHeader_Code != value))
				{
					this.SendPropertyChanging();
					this._ProduceHeader_Code = value;
					this.SendPropertyChanged("ProduceHeader_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceHeader_DateSet
		{
			get
			{
				return this._ProduceHeader_DateSet;
			}
			set
			{
				if ((this._ProduceHeader_DateSet != value))
				{
					this.SendPropertyChanging();
					this._ProduceHeader_DateSet = value;
					this.SendPropertyChanged("ProduceHeader_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_USID", DbType="Int")]
		public System.Nullable<int> ProduceHeader_USID
		{
			get
			{
				return this._ProduceHeader_USID;
			}
			set
			{
				if ((this._ProduceHeader_USID != value))
				{
					this.SendPropertyChanging();
					this._ProduceHeader_USID = value;
					this.SendPropertyChanged("ProduceHeader_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_Recycle", DbType="Bit")]
		public System.Nullable<bool> ProduceHeader_Recycle
		{
			get
			{
				return this._ProduceHeader_Recycle;
			}
			set
			{
				if ((this._ProduceHeader_Recycle != value))
				{
					this.SendPropertyChanging();
					this._ProduceHeader_Recycle = value;
					this.SendPropertyChanged("ProduceHeader_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceHeader_RecycleDateSet
		{
			get
			{
				return this._ProduceHeader_RecycleDateSet;
			}
			set
			{
				if ((this._ProduceHeader_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._ProduceHeader_RecycleDateSet = value;
					this.SendPropertyChanged("ProduceHeader_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_RecycleUSID", DbType="Int")]
		public System.Nullable<int> ProduceHeader_RecycleUSID
		{
			get
			{
				return this._ProduceHeader_RecycleUSID;
			}
			set
			{
				if ((this._ProduceHeader_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._ProduceHeader_RecycleUSID = value;
					this.SendPropertyChanged("ProduceHeader_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_isActive", DbType="Bit")]
		public System.Nullable<bool> ProduceHeader_isActive
		{
			get
			{
				return this._ProduceHeader_isActive;
			}
			set
			{
				if ((this._ProduceHeader_isActive != value))
				{
					this.SendPropertyChanging();
					this._ProduceHeader_isActive = value;
					this.SendPropertyChanged("ProduceHeader_isActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProduceHeader_MultiProduceDetail", Storage="_MultiProduceDetails", ThisKey="ID", OtherKey="MultiProduceDetail_ProduceHeaderID")]
		public EntitySet<MultiProduceDetail> MultiProduceDetails
		{
			get
			{
				return this._MultiProduceDetails;
			}
			set
			{
				this._MultiProduceDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProduceHeader_ProduceDetail", Storage="_ProduceDetails", ThisKey="ID", OtherKey="ProduceDetail_HeaderID")]
		public EntitySet<ProduceDetail> ProduceDetails
		{
			get
			{
				return this._ProduceDetails;
			}
			set
			{
				this._ProduceDetails.Assign(value);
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
		
		private void attach_MultiProduceDetails(MultiProduceDetail entity)
		{
			this.SendPropertyChanging();
			entity.ProduceHeader = this;
		}
		
		private void detach_MultiProduceDetails(MultiProduceDetail entity)
		{
			this.SendPropertyChanging();
			entity.ProduceHeader = null;
		}
		
		private void attach_ProduceDetails(ProduceDetail entity)
		{
			this.SendPropertyChanging();
			entity.ProduceHeader = this;
		}
		
		private void detach_ProduceDetails(ProduceDetail entity)
		{
			this.SendPropertyChanging();
			entity.ProduceHeader = null;
		}
	}
}
#pragma warning restore 1591
