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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DeliverCurrencyOrder")]
	public class DeliverCurrencyOrder : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DeliverCurrencyOrder_ID;
		
		private System.Nullable<int> _DeliverCurrencyOrder_OrderID;
		
		private System.Nullable<int> _DeliverCurrencyOrder_FactorID;
		
		private System.Nullable<System.DateTime> _DeliverCurrencyOrder_Date;
		
		private System.Nullable<int> _DeliverCurrencyOrder_USID;
		
		private System.Nullable<System.DateTime> _DeliverCurrencyOrder_DateSet;
		
		private System.Nullable<bool> _DeliverCurrencyOrder_Recycle;
		
		private System.Nullable<System.DateTime> _DeliverCurrencyOrder_RecycleDateSet;
		
		private System.Nullable<int> _DeliverCurrencyOrder_RecycleUSID;
		
		private System.Nullable<int> _DeliverCurrencyOrder_EditID;
		
		private System.Nullable<decimal> _DeliverCurrencyOrder_FactorNumber;
		
		private System.Nullable<decimal> _DeliverCurrencyOrder_FishID;
		
		private EntitySet<DeliverDetail> _DeliverDetails;
		
    public DeliverCurrencyOrder()
		{
			this._DeliverDetails = new EntitySet<DeliverDetail>(new Action<DeliverDetail>(this.attach_DeliverDetails), new Action<DeliverDetail>(this.detach_DeliverDetails));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCurrencyOrder_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DeliverCurrencyOrder_ID
		{
			get
			{
				return this._DeliverCurrencyOrder_ID;
			}
			set
			{
				if ((this._DeliverCurrencyOrder_ID != value))
				{
                    this.SendPropertyChanging();
					this._DeliverCurrencyOrder_ID = value;
					this.SendPropertyChanged("DeliverCurrencyOrder_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCurrencyOrder_OrderID", DbType="Int")]
		public System.Nullable<int> DeliverCurrencyOrder_OrderID
		{
			get
			{
				return this._DeliverCurrencyOrder_OrderID;
			}
			set
			{
				if ((this._DeliverCurrencyOrder_OrderID != value))
				{
                    this.SendPropertyChanging();
					this._DeliverCurrencyOrder_OrderID = value;
					this.SendPropertyChanged("DeliverCurrencyOrder_OrderID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCurrencyOrder_FactorID", DbType="Int")]
		public System.Nullable<int> DeliverCurrencyOrder_FactorID
		{
			get
			{
				return this._DeliverCurrencyOrder_FactorID;
			}
			set
			{
				if ((this._DeliverCurrencyOrder_FactorID != value))
				{
                    this.SendPropertyChanging();
					this._DeliverCurrencyOrder_FactorID = value;
					this.SendPropertyChanged("DeliverCurrencyOrder_FactorID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCurrencyOrder_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeliverCurrencyOrder_Date
		{
			get
			{
				return this._DeliverCurrencyOrder_Date;
			}
			set
			{
				if ((this._DeliverCurrencyOrder_Date != value))
				{
                    this.SendPropertyChanging();
					this._DeliverCurrencyOrder_Date = value;
					this.SendPropertyChanged("DeliverCurrencyOrder_Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCurrencyOrder_USID", DbType="Int")]
		public System.Nullable<int> DeliverCurrencyOrder_USID
		{
			get
			{
				return this._DeliverCurrencyOrder_USID;
			}
			set
			{
				if ((this._DeliverCurrencyOrder_USID != value))
				{
                    this.SendPropertyChanging();
					this._DeliverCurrencyOrder_USID = value;
					this.SendPropertyChanged("DeliverCurrencyOrder_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCurrencyOrder_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeliverCurrencyOrder_DateSet
		{
			get
			{
				return this._DeliverCurrencyOrder_DateSet;
			}
			set
			{
				if ((this._DeliverCurrencyOrder_DateSet != value))
				{
                    this.SendPropertyChanging();
					this._DeliverCurrencyOrder_DateSet = value;
					this.SendPropertyChanged("DeliverCurrencyOrder_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCurrencyOrder_Recycle", DbType="Bit")]
		public System.Nullable<bool> DeliverCurrencyOrder_Recycle
		{
			get
			{
				return this._DeliverCurrencyOrder_Recycle;
			}
			set
			{
				if ((this._DeliverCurrencyOrder_Recycle != value))
				{
                    this.SendPropertyChanging();
					this._DeliverCurrencyOrder_Recycle = value;
					this.SendPropertyChanged("DeliverCurrencyOrder_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCurrencyOrder_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeliverCurrencyOrder_RecycleDateSet
		{
			get
			{
				return this._DeliverCurrencyOrder_RecycleDateSet;
			}
			set
			{
				if ((this._DeliverCurrencyOrder_RecycleDateSet != value))
				{
                    this.SendPropertyChanging();
					this._DeliverCurrencyOrder_RecycleDateSet = value;
					this.SendPropertyChanged("DeliverCurrencyOrder_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCurrencyOrder_RecycleUSID", DbType="Int")]
		public System.Nullable<int> DeliverCurrencyOrder_RecycleUSID
		{
			get
			{
				return this._DeliverCurrencyOrder_RecycleUSID;
			}
			set
			{
				if ((this._DeliverCurrencyOrder_RecycleUSID != value))
				{
                    this.SendPropertyChanging();
					this._DeliverCurrencyOrder_RecycleUSID = value;
					this.SendPropertyChanged("DeliverCurrencyOrder_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCurrencyOrder_EditID", DbType="Int")]
		public System.Nullable<int> DeliverCurrencyOrder_EditID
		{
			get
			{
				return this._DeliverCurrencyOrder_EditID;
			}
			set
			{
				if ((this._DeliverCurrencyOrder_EditID != value))
				{
                    this.SendPropertyChanging();
					this._DeliverCurrencyOrder_EditID = value;
					this.SendPropertyChanged("DeliverCurrencyOrder_EditID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCurrencyOrder_FactorNumber", DbType="Money")]
		public System.Nullable<decimal> DeliverCurrencyOrder_FactorNumber
		{
			get
			{
				return this._DeliverCurrencyOrder_FactorNumber;
			}
			set
			{
				if ((this._DeliverCurrencyOrder_FactorNumber != value))
				{
                    this.SendPropertyChanging();
					this._DeliverCurrencyOrder_FactorNumber = value;
					this.SendPropertyChanged("DeliverCurrencyOrder_FactorNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverCurrencyOrder_FishID", DbType="Money")]
		public System.Nullable<decimal> DeliverCurrencyOrder_FishID
		{
			get
			{
				return this._DeliverCurrencyOrder_FishID;
			}
			set
			{
				if ((this._DeliverCurrencyOrder_FishID != value))
				{
                    this.SendPropertyChanging();
					this._DeliverCurrencyOrder_FishID = value;
					this.SendPropertyChanged("DeliverCurrencyOrder_FishID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DeliverCurrencyOrder_DeliverDetail", Storage="_DeliverDetails", ThisKey="DeliverCurrencyOrder_ID", OtherKey="DeliverDetail_HeaderID")]
		public EntitySet<DeliverDetail> DeliverDetails
		{
			get
			{
				return this._DeliverDetails;
			}
			set
			{
				this._DeliverDetails.Assign(value);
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
		
		private void attach_DeliverDetails(DeliverDetail entity)
		{
			this.SendPropertyChanging();
			entity.DeliverCurrencyOrder = this;
		}
		
		private void detach_DeliverDetails(DeliverDetail entity)
		{
			this.SendPropertyChanging();
			entity.DeliverCurrencyOrder = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DeliverDetail")]
	public partial class DeliverDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DeliverDetail_ID;
		
		private System.Nullable<int> _DeliverDetail_HeaderID;
		
		private System.Nullable<int> _DeliverDetail_FactorDetailID;
		
		private System.Nullable<int> _DeliverDetail_OrderDetailID;

        private EntityRef<DeliverCurrencyOrder> _DeliverCurrencyOrder;

		public DeliverDetail()
		{
			this._DeliverCurrencyOrder = default(EntityRef<DeliverCurrencyOrder>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DeliverDetail_ID
		{
			get
			{
				return this._DeliverDetail_ID;
			}
			set
			{
				if ((this._DeliverDetail_ID != value))
				{
                    this.SendPropertyChanging();
					this._DeliverDetail_ID = value;
					this.SendPropertyChanged("DeliverDetail_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverDetail_HeaderID", DbType="Int")]
		public System.Nullable<int> DeliverDetail_HeaderID
		{
			get
			{
				return this._DeliverDetail_HeaderID;
			}
			set
			{
				if ((this._DeliverDetail_HeaderID != value))
				{
					if (this._DeliverCurrencyOrder.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
					this._DeliverDetail_HeaderID = value;
					this.SendPropertyChanged("DeliverDetail_HeaderID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverDetail_FactorDetailID", DbType="Int")]
		public System.Nullable<int> DeliverDetail_FactorDetailID
		{
			get
			{
				return this._DeliverDetail_FactorDetailID;
			}
			set
			{
				if ((this._DeliverDetail_FactorDetailID != value))
				{
                    this.SendPropertyChanging();
					this._DeliverDetail_FactorDetailID = value;
					this.SendPropertyChanged("DeliverDetail_FactorDetailID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverDetail_OrderDetailID", DbType="Int")]
		public System.Nullable<int> DeliverDetail_OrderDetailID
		{
			get
			{
				return this._DeliverDetail_OrderDetailID;
			}
			set
			{
				if ((this._DeliverDetail_OrderDetailID != value))
				{
                    this.SendPropertyChanging();
					this._DeliverDetail_OrderDetailID = value;
					this.SendPropertyChanged("DeliverDetail_OrderDetailID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DeliverCurrencyOrder_DeliverDetail", Storage="_DeliverCurrencyOrder", ThisKey="DeliverDetail_HeaderID", OtherKey="DeliverCurrencyOrder_ID", IsForeignKey=true)]
		public DeliverCurrencyOrder DeliverCurrencyOrder
		{
			get
			{
				return this._DeliverCurrencyOrder.Entity;
			}
			set
			{
				DeliverCurrencyOrder previousValue = this._DeliverCurrencyOrder.Entity;
				if (((previousValue != value) 
							|| (this._DeliverCurrencyOrder.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DeliverCurrencyOrder.Entity = null;
						previousValue.DeliverDetails.Remove(this);
					}
					this._DeliverCurrencyOrder.Entity = value;
					if ((value != null))
					{
						value.DeliverDetails.Add(this);
						this._DeliverDetail_HeaderID = value.DeliverCurrencyOrder_ID;
					}
					else
					{
						this._DeliverDetail_HeaderID = default(Nullable<int>);
					}
					this.SendPropertyChanged("DeliverCurrencyOrder");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DictioneryText")]
	public class DictioneryText : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Dictionery_ID;
		
		private string _Dictionery_Text;
		
		private System.Nullable<int> _Dictionery_TextType;
		
		private System.Nullable<System.DateTime> _Dictionery_ModifiedDatetime;
		
		private System.Nullable<int> _USID;
		
		public DictioneryText()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dictionery_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Dictionery_ID
		{
			get
			{
				return this._Dictionery_ID;
			}
			set
			{
				if ((this._Dictionery_ID != value))
				{
                    this.SendPropertyChanging();
					this._Dictionery_ID = value;
					this.SendPropertyChanged("Dictionery_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dictionery_Text", DbType="NVarChar(MAX)")]
		public string Dictionery_Text
		{
			get
			{
				return this._Dictionery_Text;
			}
			set
			{
				if ((this._Dictionery_Text != value))
				{
                    this.SendPropertyChanging();
					this._Dictionery_Text = value;
					this.SendPropertyChanged("Dictionery_Text");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dictionery_TextType", DbType="Int")]
		public System.Nullable<int> Dictionery_TextType
		{
			get
			{
				return this._Dictionery_TextType;
			}
			set
			{
				if ((this._Dictionery_TextType != value))
				{
                    this.SendPropertyChanging();
					this._Dictionery_TextType = value;
					this.SendPropertyChanged("Dictionery_TextType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dictionery_ModifiedDatetime", DbType="DateTime")]
		public System.Nullable<System.DateTime> Dictionery_ModifiedDatetime
		{
			get
			{
				return this._Dictionery_ModifiedDatetime;
			}
			set
			{
				if ((this._Dictionery_ModifiedDatetime != value))
				{
                    this.SendPropertyChanging();
					this._Dictionery_ModifiedDatetime = value;
					this.SendPropertyChanged("Dictionery_ModifiedDatetime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="Int")]
		public System.Nullable<int> USID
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DocumentType")]
	public partial class DocumentType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DocumentType_ID;
		
		private string _DocumentType_Title;
		
		private string _DocumentType_Description;
		
		public DocumentType()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentType_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DocumentType_ID
		{
			get
			{
				return this._DocumentType_ID;
			}
			set
			{
				if ((this._DocumentType_ID != value))
				{
                    this.SendPropertyChanging();
					this._DocumentType_ID = value;
					this.SendPropertyChanged("DocumentType_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentType_Title", DbType="NVarChar(MAX)")]
		public string DocumentType_Title
		{
			get
			{
				return this._DocumentType_Title;
			}
			set
			{
				if ((this._DocumentType_Title != value))
				{
                    this.SendPropertyChanging();
					this._DocumentType_Title = value;
					this.SendPropertyChanged("DocumentType_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentType_Description", DbType="NVarChar(MAX)")]
		public string DocumentType_Description
		{
			get
			{
				return this._DocumentType_Description;
			}
			set
			{
				if ((this._DocumentType_Description != value))
				{
                    this.SendPropertyChanging();
					this._DocumentType_Description = value;
					this.SendPropertyChanged("DocumentType_Description");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EmailUser")]
	public class EmailUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _EmailUsers_ID;
		
		private System.Nullable<int> _EmailUsers_UserId;
		
		private string _EmailUsers_NickName;
		
		private System.Nullable<bool> _EmailUsers_IsEnabled;
		
		private string _EmailUsers_Password;
		
		private string _EmailUsers_EmailAddress;
		
		private System.Nullable<bool> _EmailUsers_Recycled;
		
		private System.Nullable<System.DateTime> _EmailUsers_RecycleDate;
		
		private System.Nullable<int> _EmailUsers_RecycleUserId;
		
		private System.Nullable<System.DateTime> _EmailUsers_DateSet;
		
		private System.Nullable<int> _UserId;
		
		public EmailUser()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailUsers_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int EmailUsers_ID
		{
			get
			{
				return this._EmailUsers_ID;
			}
			set
			{
				if ((this._EmailUsers_ID != value))
				{
                    this.SendPropertyChanging();
					this._EmailUsers_ID = value;
					this.SendPropertyChanged("EmailUsers_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailUsers_UserId", DbType="Int")]
		public System.Nullable<int> EmailUsers_UserId
		{
			get
			{
				return this._EmailUsers_UserId;
			}
			set
			{
				if ((this._EmailUsers_UserId != value))
				{
                    this.SendPropertyChanging();
					this._EmailUsers_UserId = value;
					this.SendPropertyChanged("EmailUsers_UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailUsers_NickName", DbType="NVarChar(MAX)")]
		public string EmailUsers_NickName
		{
			get
			{
				return this._EmailUsers_NickName;
			}
			set
			{
				if ((this._EmailUsers_NickName != value))
				{
                    this.SendPropertyChanging();
					this._EmailUsers_NickName = value;
					this.SendPropertyChanged("EmailUsers_NickName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailUsers_IsEnabled", DbType="Bit")]
		public System.Nullable<bool> EmailUsers_IsEnabled
		{
			get
			{
				return this._EmailUsers_IsEnabled;
			}
			set
			{
				if ((this._EmailUsers_IsEnabled != value))
				{
                    this.SendPropertyChanging();
					this._EmailUsers_IsEnabled = value;
					this.SendPropertyChanged("EmailUsers_IsEnabled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailUsers_Password", DbType="NVarChar(MAX)")]
		public string EmailUsers_Password
		{
			get
			{
				return this._EmailUsers_Password;
			}
			set
			{
				if ((this._EmailUsers_Password != value))
				{
                    this.SendPropertyChanging();
					this._EmailUsers_Password = value;
					this.SendPropertyChanged("EmailUsers_Password");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailUsers_EmailAddress", DbType="NVarChar(MAX)")]
		public string EmailUsers_EmailAddress
		{
			get
			{
				return this._EmailUsers_EmailAddress;
			}
			set
			{
				if ((this._EmailUsers_EmailAddress != value))
				{
                    this.SendPropertyChanging();
					this._EmailUsers_EmailAddress = value;
					this.SendPropertyChanged("EmailUsers_EmailAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailUsers_Recycled", DbType="Bit")]
		public System.Nullable<bool> EmailUsers_Recycled
		{
			get
			{
				return this._EmailUsers_Recycled;
			}
			set
			{
				if ((this._EmailUsers_Recycled != value))
				{
                    this.SendPropertyChanging();
					this._EmailUsers_Recycled = value;
					this.SendPropertyChanged("EmailUsers_Recycled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailUsers_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EmailUsers_RecycleDate
		{
			get
			{
				return this._EmailUsers_RecycleDate;
			}
			set
			{
				if ((this._EmailUsers_RecycleDate != value))
				{
                    this.SendPropertyChanging();
					this._EmailUsers_RecycleDate = value;
					this.SendPropertyChanged("EmailUsers_RecycleDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailUsers_RecycleUserId", DbType="Int")]
		public System.Nullable<int> EmailUsers_RecycleUserId
		{
			get
			{
				return this._EmailUsers_RecycleUserId;
			}
			set
			{
				if ((this._EmailUsers_RecycleUserId != value))
				{
                    this.SendPropertyChanging();
					this._EmailUsers_RecycleUserId = value;
					this.SendPropertyChanged("EmailUsers_RecycleUserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailUsers_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> EmailUsers_DateSet
		{
			get
			{
				return this._EmailUsers_DateSet;
			}
			set
			{
				if ((this._EmailUsers_DateSet != value))
				{
                    this.SendPropertyChanging();
					this._EmailUsers_DateSet = value;
					this.SendPropertyChanged("EmailUsers_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="Int")]
		public System.Nullable<int> UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
                    this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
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
