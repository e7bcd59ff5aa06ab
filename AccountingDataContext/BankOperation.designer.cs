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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BankOperation")]
	public partial class BankOperation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _BankOperation_ID;
		
		private System.Nullable<System.DateTime> _BankOperation_Date;
		
		private System.Nullable<int> _BankOperation_USID;
		
		private System.Nullable<System.DateTime> _BankOperation_DateSet;
		
		private System.Nullable<int> _BankOperation_AccDocumentID;
		
		private System.Nullable<decimal> _BankOperation_FishID;
		
		private System.Nullable<int> _BankOperation_RecivePaymentID;
		
		private System.Nullable<bool> _BankOperation_Recycle;
		
		private System.Nullable<int> _BankOperation_RecycleUSID;
		
		private System.Nullable<int> _BankOperation_EditID;
		
		private System.Nullable<System.DateTime> _BankOperation_RecycleDateSet;
		
		private EntitySet<BankOperationDetail> _BankOperationDetails;
		
		private EntitySet<RecivePaymentDetail> _RecivePaymentDetails;
		
		private EntityRef<User> _User;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnBankOperation_IDChanging(int value);
    partial void OnBankOperation_IDChanged();
    partial void OnBankOperation_DateChanging(System.Nullable<System.DateTime> value);
    partial void OnBankOperation_DateChanged();
    partial void OnBankOperation_USIDChanging(System.Nullable<int> value);
    partial void OnBankOperation_USIDChanged();
    partial void OnBankOperation_DateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnBankOperation_DateSetChanged();
    partial void OnBankOperation_AccDocumentIDChanging(System.Nullable<int> value);
    partial void OnBankOperation_AccDocumentIDChanged();
    partial void OnBankOperation_FishIDChanging(System.Nullable<decimal> value);
    partial void OnBankOperation_FishIDChanged();
    partial void OnBankOperation_RecivePaymentIDChanging(System.Nullable<int> value);
    partial void OnBankOperation_RecivePaymentIDChanged();
    partial void OnBankOperation_RecycleChanging(System.Nullable<bool> value);
    partial void OnBankOperation_RecycleChanged();
    partial void OnBankOperation_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnBankOperation_RecycleUSIDChanged();
    partial void OnBankOperation_EditIDChanging(System.Nullable<int> value);
    partial void OnBankOperation_EditIDChanged();
    partial void OnBankOperation_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnBankOperation_RecycleDateSetChanged();
    #endregion
		
		public BankOperation()
		{
			this._BankOperationDetails = new EntitySet<BankOperationDetail>(new Action<BankOperationDetail>(this.attach_BankOperationDetails), new Action<BankOperationDetail>(this.detach_BankOperationDetails));
			this._RecivePaymentDetails = new EntitySet<RecivePaymentDetail>(new Action<RecivePaymentDetail>(this.attach_RecivePaymentDetails), new Action<RecivePaymentDetail>(this.detach_RecivePaymentDetails));
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int BankOperation_ID
		{
			get
			{
				return this._BankOperation_ID;
			}
			set
			{
				if ((this._BankOperation_ID != value))
				{
					this.OnBankOperation_IDChanging(value);
					this.SendPropertyChanging();
					this._BankOperation_ID = value;
					this.SendPropertyChanged("BankOperation_ID");
					this.OnBankOperation_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> BankOperation_Date
		{
			get
			{
				return this._BankOperation_Date;
			}
			set
			{
				if ((this._BankOperation_Date != value))
				{
					this.OnBankOperation_DateChanging(value);
					this.SendPropertyChanging();
					this._BankOperation_Date = value;
					this.SendPropertyChanged("BankOperation_Date");
					this.OnBankOperation_DateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_USID", DbType="Int")]
		public System.Nullable<int> BankOperation_USID
		{
			get
			{
				return this._BankOperation_USID;
			}
			set
			{
				if ((this._BankOperation_USID != value))
				{
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBankOperation_USIDChanging(value);
					this.SendPropertyChanging();
					this._BankOperation_USID = value;
					this.SendPropertyChanged("BankOperation_USID");
					this.OnBankOperation_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> BankOperation_DateSet
		{
			get
			{
				return this._BankOperation_DateSet;
			}
			set
			{
				if ((this._BankOperation_DateSet != value))
				{
					this.OnBankOperation_DateSetChanging(value);
					this.SendPropertyChanging();
					this._BankOperation_DateSet = value;
					this.SendPropertyChanged("BankOperation_DateSet");
					this.OnBankOperation_DateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_AccDocumentID", DbType="Int")]
		public System.Nullable<int> BankOperation_AccDocumentID
		{
			get
			{
				return this._BankOperation_AccDocumentID;
			}
			set
			{
				if ((this._BankOperation_AccDocumentID != value))
				{
					this.OnBankOperation_AccDocumentIDChanging(value);
					this.SendPropertyChanging();
					this._BankOperation_AccDocumentID = value;
					this.SendPropertyChanged("BankOperation_AccDocumentID");
					this.OnBankOperation_AccDocumentIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_FishID", DbType="Money")]
		public System.Nullable<decimal> BankOperation_FishID
		{
			get
			{
				return this._BankOperation_FishID;
			}
			set
			{
				if ((this._BankOperation_FishID != value))
				{
					this.OnBankOperation_FishIDChanging(value);
					this.SendPropertyChanging();
					this._BankOperation_FishID = value;
					this.SendPropertyChanged("BankOperation_FishID");
					this.OnBankOperation_FishIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_RecivePaymentID", DbType="Int")]
		public System.Nullable<int> BankOperation_RecivePaymentID
		{
			get
			{
				return this._BankOperation_RecivePaymentID;
			}
			set
			{
				if ((this._BankOperation_RecivePaymentID != value))
				{
					this.OnBankOperation_RecivePaymentIDChanging(value);
					this.SendPropertyChanging();
					this._BankOperation_RecivePaymentID = value;
					this.SendPropertyChanged("BankOperation_RecivePaymentID");
					this.OnBankOperation_RecivePaymentIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_Recycle", DbType="Bit")]
		public System.Nullable<bool> BankOperation_Recycle
		{
			get
			{
				return this._BankOperation_Recycle;
			}
			set
			{
				if ((this._BankOperation_Recycle != value))
				{
					this.OnBankOperation_RecycleChanging(value);
					this.SendPropertyChanging();
					this._BankOperation_Recycle = value;
					this.SendPropertyChanged("BankOperation_Recycle");
					this.OnBankOperation_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_RecycleUSID", DbType="Int")]
		public System.Nullable<int> BankOperation_RecycleUSID
		{
			get
			{
				return this._BankOperation_RecycleUSID;
			}
			set
			{
				if ((this._BankOperation_RecycleUSID != value))
				{
					this.OnBankOperation_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._BankOperation_RecycleUSID = value;
					this.SendPropertyChanged("BankOperation_RecycleUSID");
					this.OnBankOperation_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_EditID", DbType="Int")]
		public System.Nullable<int> BankOperation_EditID
		{
			get
			{
				return this._BankOperation_EditID;
			}
			set
			{
				if ((this._BankOperation_EditID != value))
				{
					this.OnBankOperation_EditIDChanging(value);
					this.SendPropertyChanging();
					this._BankOperation_EditID = value;
					this.SendPropertyChanged("BankOperation_EditID");
					this.OnBankOperation_EditIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankOperation_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> BankOperation_RecycleDateSet
		{
			get
			{
				return this._BankOperation_RecycleDateSet;
			}
			set
			{
				if ((this._BankOperation_RecycleDateSet != value))
				{
					this.OnBankOperation_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._BankOperation_RecycleDateSet = value;
					this.SendPropertyChanged("BankOperation_RecycleDateSet");
					this.OnBankOperation_RecycleDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BankOperation_BankOperationDetail", Storage="_BankOperationDetails", ThisKey="BankOperation_ID", OtherKey="BankOperationDetail_BankOperationID")]
		public EntitySet<BankOperationDetail> BankOperationDetails
		{
			get
			{
				return this._BankOperationDetails;
			}
			set
			{
				this._BankOperationDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BankOperation_RecivePaymentDetail", Storage="_RecivePaymentDetails", ThisKey="BankOperation_ID", OtherKey="RecivePaymentDetail_BankOperationID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_BankOperation", Storage="_User", ThisKey="BankOperation_USID", OtherKey="Users_ID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.BankOperations.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.BankOperations.Add(this);
						this._BankOperation_USID = value.Users_ID;
					}
					else
					{
						this._BankOperation_USID = default(Nullable<int>);
					}
					this.SendPropertyChanged("User");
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
		
		private void attach_BankOperationDetails(BankOperationDetail entity)
		{
			this.SendPropertyChanging();
			entity.BankOperation = this;
		}
		
		private void detach_BankOperationDetails(BankOperationDetail entity)
		{
			this.SendPropertyChanging();
			entity.BankOperation = null;
		}
		
		private void attach_RecivePaymentDetails(RecivePaymentDetail entity)
		{
			this.SendPropertyChanging();
			entity.BankOperation = this;
		}
		
		private void detach_RecivePaymentDetails(RecivePaymentDetail entity)
		{
			this.SendPropertyChanging();
			entity.BankOperation = null;
		}
	}
}
#pragma warning restore 1591
