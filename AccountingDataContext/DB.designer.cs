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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InstallmentDetail")]
	public partial class InstallmentDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _InstallmentDetail_ID;
		
		private System.Nullable<int> _InstallmentDetail_InstallmentID;
		
		private System.Nullable<int> _InstallmentDetail_ReciveID;
		
		private System.Nullable<System.DateTime> _InstallmentDetail_DateInstallment;
		
		private System.Nullable<decimal> _InstallmentDetail_Amount;
		
		private string _InstallmentDetail_Description;
		
		private System.Nullable<System.DateTime> _InstallmentDetail_ReciveDate;
		
		private System.Nullable<decimal> _InstallmentDetail_ReciveAmount;
		
		private System.Nullable<decimal> _InstallmentDetail_LatePercent;
		
		private System.Nullable<decimal> _InstallmentDetail_LateAmount;
		
		private System.Nullable<decimal> _InstallmentDetail_Discount;
		
		private System.Nullable<bool> _InstallmentDetail_Recycle;
		
		private System.Nullable<System.DateTime> _InstallmentDetail_RecycleDateSet;
		
		private System.Nullable<int> _InstallmentDetail_RecycleUSID;
		
		private System.Nullable<int> _InstallmentDetail_EditID;
		
		private EntityRef<Installment> _Installment;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnInstallmentDetail_IDChanging(int value);
    partial void OnInstallmentDetail_IDChanged();
    partial void OnInstallmentDetail_InstallmentIDChanging(System.Nullable<int> value);
    partial void OnInstallmentDetail_InstallmentIDChanged();
    partial void OnInstallmentDetail_ReciveIDChanging(System.Nullable<int> value);
    partial void OnInstallmentDetail_ReciveIDChanged();
    partial void OnInstallmentDetail_DateInstallmentChanging(System.Nullable<System.DateTime> value);
    partial void OnInstallmentDetail_DateInstallmentChanged();
    partial void OnInstallmentDetail_AmountChanging(System.Nullable<decimal> value);
    partial void OnInstallmentDetail_AmountChanged();
    partial void OnInstallmentDetail_DescriptionChanging(string value);
    partial void OnInstallmentDetail_DescriptionChanged();
    partial void OnInstallmentDetail_ReciveDateChanging(System.Nullable<System.DateTime> value);
    partial void OnInstallmentDetail_ReciveDateChanged();
    partial void OnInstallmentDetail_ReciveAmountChanging(System.Nullable<decimal> value);
    partial void OnInstallmentDetail_ReciveAmountChanged();
    partial void OnInstallmentDetail_LatePercentChanging(System.Nullable<decimal> value);
    partial void OnInstallmentDetail_LatePercentChanged();
    partial void OnInstallmentDetail_LateAmountChanging(System.Nullable<decimal> value);
    partial void OnInstallmentDetail_LateAmountChanged();
    partial void OnInstallmentDetail_DiscountChanging(System.Nullable<decimal> value);
    partial void OnInstallmentDetail_DiscountChanged();
    partial void OnInstallmentDetail_RecycleChanging(System.Nullable<bool> value);
    partial void OnInstallmentDetail_RecycleChanged();
    partial void OnInstallmentDetail_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnInstallmentDetail_RecycleDateSetChanged();
    partial void OnInstallmentDetail_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnInstallmentDetail_RecycleUSIDChanged();
    partial void OnInstallmentDetail_EditIDChanging(System.Nullable<int> value);
    partial void OnInstallmentDetail_EditIDChanged();
    #endregion
		
		public InstallmentDetail()
		{
			this._Installment = default(EntityRef<Installment>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int InstallmentDetail_ID
		{
			get
			{
				return this._InstallmentDetail_ID;
			}
			set
			{
				if ((this._InstallmentDetail_ID != value))
				{
					this.OnInstallmentDetail_IDChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_ID = value;
					this.SendPropertyChanged("InstallmentDetail_ID");
					this.OnInstallmentDetail_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_InstallmentID", DbType="Int")]
		public System.Nullable<int> InstallmentDetail_InstallmentID
		{
			get
			{
				return this._InstallmentDetail_InstallmentID;
			}
			set
			{
				if ((this._InstallmentDetail_InstallmentID != value))
				{
					if (this._Installment.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnInstallmentDetail_InstallmentIDChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_InstallmentID = value;
					this.SendPropertyChanged("InstallmentDetail_InstallmentID");
					this.OnInstallmentDetail_InstallmentIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_ReciveID", DbType="Int")]
		public System.Nullable<int> InstallmentDetail_ReciveID
		{
			get
			{
				return this._InstallmentDetail_ReciveID;
			}
			set
			{
				if ((this._InstallmentDetail_ReciveID != value))
				{
					this.OnInstallmentDetail_ReciveIDChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_ReciveID = value;
					this.SendPropertyChanged("InstallmentDetail_ReciveID");
					this.OnInstallmentDetail_ReciveIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_DateInstallment", DbType="Date")]
		public System.Nullable<System.DateTime> InstallmentDetail_DateInstallment
		{
			get
			{
				return this._InstallmentDetail_DateInstallment;
			}
			set
			{
				if ((this._InstallmentDetail_DateInstallment != value))
				{
					this.OnInstallmentDetail_DateInstallmentChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_DateInstallment = value;
					this.SendPropertyChanged("InstallmentDetail_DateInstallment");
					this.OnInstallmentDetail_DateInstallmentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_Amount", DbType="Money")]
		public System.Nullable<decimal> InstallmentDetail_Amount
		{
			get
			{
				return this._InstallmentDetail_Amount;
			}
			set
			{
				if ((this._InstallmentDetail_Amount != value))
				{
					this.OnInstallmentDetail_AmountChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_Amount = value;
					this.SendPropertyChanged("InstallmentDetail_Amount");
					this.OnInstallmentDetail_AmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_Description", DbType="NVarChar(MAX)")]
		public string InstallmentDetail_Description
		{
			get
			{
				return this._InstallmentDetail_Description;
			}
			set
			{
				if ((this._InstallmentDetail_Description != value))
				{
					this.OnInstallmentDetail_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_Description = value;
					this.SendPropertyChanged("InstallmentDetail_Description");
					this.OnInstallmentDetail_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_ReciveDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> InstallmentDetail_ReciveDate
		{
			get
			{
				return this._InstallmentDetail_ReciveDate;
			}
			set
			{
				if ((this._InstallmentDetail_ReciveDate != value))
				{
					this.OnInstallmentDetail_ReciveDateChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_ReciveDate = value;
					this.SendPropertyChanged("InstallmentDetail_ReciveDate");
					this.OnInstallmentDetail_ReciveDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_ReciveAmount", DbType="Money")]
		public System.Nullable<decimal> InstallmentDetail_ReciveAmount
		{
			get
			{
				return this._InstallmentDetail_ReciveAmount;
			}
			set
			{
				if ((this._InstallmentDetail_ReciveAmount != value))
				{
					this.OnInstallmentDetail_ReciveAmountChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_ReciveAmount = value;
					this.SendPropertyChanged("InstallmentDetail_ReciveAmount");
					this.OnInstallmentDetail_ReciveAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_LatePercent", DbType="Money")]
		public System.Nullable<decimal> InstallmentDetail_LatePercent
		{
			get
			{
				return this._InstallmentDetail_LatePercent;
			}
			set
			{
				if ((this._InstallmentDetail_LatePercent != value))
				{
					this.OnInstallmentDetail_LatePercentChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_LatePercent = value;
					this.SendPropertyChanged("InstallmentDetail_LatePercent");
					this.OnInstallmentDetail_LatePercentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_LateAmount", DbType="Money")]
		public System.Nullable<decimal> InstallmentDetail_LateAmount
		{
			get
			{
				return this._InstallmentDetail_LateAmount;
			}
			set
			{
				if ((this._InstallmentDetail_LateAmount != value))
				{
					this.OnInstallmentDetail_LateAmountChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_LateAmount = value;
					this.SendPropertyChanged("InstallmentDetail_LateAmount");
					this.OnInstallmentDetail_LateAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_Discount", DbType="Money")]
		public System.Nullable<decimal> InstallmentDetail_Discount
		{
			get
			{
				return this._InstallmentDetail_Discount;
			}
			set
			{
				if ((this._InstallmentDetail_Discount != value))
				{
					this.OnInstallmentDetail_DiscountChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_Discount = value;
					this.SendPropertyChanged("InstallmentDetail_Discount");
					this.OnInstallmentDetail_DiscountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_Recycle", DbType="Bit")]
		public System.Nullable<bool> InstallmentDetail_Recycle
		{
			get
			{
				return this._InstallmentDetail_Recycle;
			}
			set
			{
				if ((this._InstallmentDetail_Recycle != value))
				{
					this.OnInstallmentDetail_RecycleChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_Recycle = value;
					this.SendPropertyChanged("InstallmentDetail_Recycle");
					this.OnInstallmentDetail_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> InstallmentDetail_RecycleDateSet
		{
			get
			{
				return this._InstallmentDetail_RecycleDateSet;
			}
			set
			{
				if ((this._InstallmentDetail_RecycleDateSet != value))
				{
					this.OnInstallmentDetail_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_RecycleDateSet = value;
					this.SendPropertyChanged("InstallmentDetail_RecycleDateSet");
					this.OnInstallmentDetail_RecycleDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_RecycleUSID", DbType="Int")]
		public System.Nullable<int> InstallmentDetail_RecycleUSID
		{
			get
			{
				return this._InstallmentDetail_RecycleUSID;
			}
			set
			{
				if ((this._InstallmentDetail_RecycleUSID != value))
				{
					this.OnInstallmentDetail_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_RecycleUSID = value;
					this.SendPropertyChanged("InstallmentDetail_RecycleUSID");
					this.OnInstallmentDetail_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstallmentDetail_EditID", DbType="Int")]
		public System.Nullable<int> InstallmentDetail_EditID
		{
			get
			{
				return this._InstallmentDetail_EditID;
			}
			set
			{
				if ((this._InstallmentDetail_EditID != value))
				{
					this.OnInstallmentDetail_EditIDChanging(value);
					this.SendPropertyChanging();
					this._InstallmentDetail_EditID = value;
					this.SendPropertyChanged("InstallmentDetail_EditID");
					this.OnInstallmentDetail_EditIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Installment_InstallmentDetail", Storage="_Installment", ThisKey="InstallmentDetail_InstallmentID", OtherKey="Installment_ID", IsForeignKey=true)]
		public Installment Installment
		{
			get
			{
				return this._Installment.Entity;
			}
			set
			{
				Installment previousValue = this._Installment.Entity;
				if (((previousValue != value) 
							|| (this._Installment.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Installment.Entity = null;
						previousValue.InstallmentDetails.Remove(this);
					}
					this._Installment.Entity = value;
					if ((value != null))
					{
						value.InstallmentDetails.Add(this);
						this._InstallmentDetail_InstallmentID = value.Installment_ID;
					}
					else
					{
						this._InstallmentDetail_InstallmentID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Installment");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Insurance")]
	public partial class Insurance : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Insurance_ID;
		
		private string _Insurance_Name;
		
		private System.Nullable<decimal> _Insurance_Amount;
		
		private string _Insurance_Type;
		
		private System.Nullable<System.DateTime> _Insurance_DateStart;
		
		private System.Nullable<int> _Insurance_duration;
		
		private EntitySet<StorageSalon> _StorageSalons;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnInsurance_IDChanging(int value);
    partial void OnInsurance_IDChanged();
    partial void OnInsurance_NameChanging(string value);
    partial void OnInsurance_NameChanged();
    partial void OnInsurance_AmountChanging(System.Nullable<decimal> value);
    partial void OnInsurance_AmountChanged();
    partial void OnInsurance_TypeChanging(string value);
    partial void OnInsurance_TypeChanged();
    partial void OnInsurance_DateStartChanging(System.Nullable<System.DateTime> value);
    partial void OnInsurance_DateStartChanged();
    partial void OnInsurance_durationChanging(System.Nullable<int> value);
    partial void OnInsurance_durationChanged();
    #endregion
		
		public Insurance()
		{
			this._StorageSalons = new EntitySet<StorageSalon>(new Action<StorageSalon>(this.attach_StorageSalons), new Action<StorageSalon>(this.detach_StorageSalons));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Insurance_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Insurance_ID
		{
			get
			{
				return this._Insurance_ID;
			}
			set
			{
				if ((this._Insurance_ID != value))
				{
					this.OnInsurance_IDChanging(value);
					this.SendPropertyChanging();
					this._Insurance_ID = value;
					this.SendPropertyChanged("Insurance_ID");
					this.OnInsurance_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Insurance_Name", DbType="NVarChar(MAX)")]
		public string Insurance_Name
		{
			get
			{
				return this._Insurance_Name;
			}
			set
			{
				if ((this._Insurance_Name != value))
				{
					this.OnInsurance_NameChanging(value);
					this.SendPropertyChanging();
					this._Insurance_Name = value;
					this.SendPropertyChanged("Insurance_Name");
					this.OnInsurance_NameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Insurance_Amount", DbType="Money")]
		public System.Nullable<decimal> Insurance_Amount
		{
			get
			{
				return this._Insurance_Amount;
			}
			set
			{
				if ((this._Insurance_Amount != value))
				{
					this.OnInsurance_AmountChanging(value);
					this.SendPropertyChanging();
					this._Insurance_Amount = value;
					this.SendPropertyChanged("Insurance_Amount");
					this.OnInsurance_AmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Insurance_Type", DbType="NVarChar(MAX)")]
		public string Insurance_Type
		{
			get
			{
				return this._Insurance_Type;
			}
			set
			{
				if ((this._Insurance_Type != value))
				{
					this.OnInsurance_TypeChanging(value);
					this.SendPropertyChanging();
					this._Insurance_Type = value;
					this.SendPropertyChanged("Insurance_Type");
					this.OnInsurance_TypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Insurance_DateStart", DbType="Date")]
		public System.Nullable<System.DateTime> Insurance_DateStart
		{
			get
			{
				return this._Insurance_DateStart;
			}
			set
			{
				if ((this._Insurance_DateStart != value))
				{
					this.OnInsurance_DateStartChanging(value);
					this.SendPropertyChanging();
					this._Insurance_DateStart = value;
					this.SendPropertyChanged("Insurance_DateStart");
					this.OnInsurance_DateStartChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Insurance_duration", DbType="Int")]
		public System.Nullable<int> Insurance_duration
		{
			get
			{
				return this._Insurance_duration;
			}
			set
			{
				if ((this._Insurance_duration != value))
				{
					this.OnInsurance_durationChanging(value);
					this.SendPropertyChanging();
					this._Insurance_duration = value;
					this.SendPropertyChanged("Insurance_duration");
					this.OnInsurance_durationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Insurance_StorageSalon", Storage="_StorageSalons", ThisKey="Insurance_ID", OtherKey="StorageSalon_InsuranceID")]
		public EntitySet<StorageSalon> StorageSalons
		{
			get
			{
				return this._StorageSalons;
			}
			set
			{
				this._StorageSalons.Assign(value);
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
		
		private void attach_StorageSalons(StorageSalon entity)
		{
			this.SendPropertyChanging();
			entity.Insurance = this;
		}
		
		private void detach_StorageSalons(StorageSalon entity)
		{
			this.SendPropertyChanging();
			entity.Insurance = null;
		}
    }
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.JournalDocDetail")]
	public partial class JournalDocDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JournalDocDetail_ID;
		
		private System.Nullable<int> _JournalDocDetail_JournalID;
		
		private System.Nullable<long> _JournalDocDetail_Coding;
		
		private string _JournalDocDetail_Description;
		
		private System.Nullable<decimal> _JournalDocDetail_DebtorAmount;
		
		private System.Nullable<decimal> _JournalDocDetail_CreditorAmount;
		
		private EntityRef<JournalDocument> _JournalDocument;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnJournalDocDetail_IDChanging(int value);
    partial void OnJournalDocDetail_IDChanged();
    partial void OnJournalDocDetail_JournalIDChanging(System.Nullable<int> value);
    partial void OnJournalDocDetail_JournalIDChanged();
    partial void OnJournalDocDetail_CodingChanging(System.Nullable<long> value);
    partial void OnJournalDocDetail_CodingChanged();
    partial void OnJournalDocDetail_DescriptionChanging(string value);
    partial void OnJournalDocDetail_DescriptionChanged();
    partial void OnJournalDocDetail_DebtorAmountChanging(System.Nullable<decimal> value);
    partial void OnJournalDocDetail_DebtorAmountChanged();
    partial void OnJournalDocDetail_CreditorAmountChanging(System.Nullable<decimal> value);
    partial void OnJournalDocDetail_CreditorAmountChanged();
    #endregion
		
		public JournalDocDetail()
		{
			this._JournalDocument = default(EntityRef<JournalDocument>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDocDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int JournalDocDetail_ID
		{
			get
			{
				return this._JournalDocDetail_ID;
			}
			set
			{
				if ((this._JournalDocDetail_ID != value))
				{
					this.OnJournalDocDetail_IDChanging(value);
					this.SendPropertyChanging();
					this._JournalDocDetail_ID = value;
					this.SendPropertyChanged("JournalDocDetail_ID");
					this.OnJournalDocDetail_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDocDetail_JournalID", DbType="Int")]
		public System.Nullable<int> JournalDocDetail_JournalID
		{
			get
			{
				return this._JournalDocDetail_JournalID;
			}
			set
			{
				if ((this._JournalDocDetail_JournalID != value))
				{
					if (this._JournalDocument.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnJournalDocDetail_JournalIDChanging(value);
					this.SendPropertyChanging();
					this._JournalDocDetail_JournalID = value;
					this.SendPropertyChanged("JournalDocDetail_JournalID");
					this.OnJournalDocDetail_JournalIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDocDetail_Coding", DbType="BigInt")]
		public System.Nullable<long> JournalDocDetail_Coding
		{
			get
			{
				return this._JournalDocDetail_Coding;
			}
			set
			{
				if ((this._JournalDocDetail_Coding != value))
				{
					this.OnJournalDocDetail_CodingChanging(value);
					this.SendPropertyChanging();
					this._JournalDocDetail_Coding = value;
					this.SendPropertyChanged("JournalDocDetail_Coding");
					this.OnJournalDocDetail_CodingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDocDetail_Description", DbType="NVarChar(MAX)")]
		public string JournalDocDetail_Description
		{
			get
			{
				return this._JournalDocDetail_Description;
			}
			set
			{
				if ((this._JournalDocDetail_Description != value))
				{
					this.OnJournalDocDetail_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._JournalDocDetail_Description = value;
					this.SendPropertyChanged("JournalDocDetail_Description");
					this.OnJournalDocDetail_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDocDetail_DebtorAmount", DbType="Money")]
		public System.Nullable<decimal> JournalDocDetail_DebtorAmount
		{
			get
			{
				return this._JournalDocDetail_DebtorAmount;
			}
			set
			{
				if ((this._JournalDocDetail_DebtorAmount != value))
				{
					this.OnJournalDocDetail_DebtorAmountChanging(value);
					this.SendPropertyChanging();
					this._JournalDocDetail_DebtorAmount = value;
					this.SendPropertyChanged("JournalDocDetail_DebtorAmount");
					this.OnJournalDocDetail_DebtorAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDocDetail_CreditorAmount", DbType="Money")]
		public System.Nullable<decimal> JournalDocDetail_CreditorAmount
		{
			get
			{
				return this._JournalDocDetail_CreditorAmount;
			}
			set
			{
				if ((this._JournalDocDetail_CreditorAmount != value))
				{
					this.OnJournalDocDetail_CreditorAmountChanging(value);
					this.SendPropertyChanging();
					this._JournalDocDetail_CreditorAmount = value;
					this.SendPropertyChanged("JournalDocDetail_CreditorAmount");
					this.OnJournalDocDetail_CreditorAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JournalDocument_JournalDocDetail", Storage="_JournalDocument", ThisKey="JournalDocDetail_JournalID", OtherKey="Journal_ID", IsForeignKey=true)]
		public JournalDocument JournalDocument
		{
			get
			{
				return this._JournalDocument.Entity;
			}
			set
			{
				JournalDocument previousValue = this._JournalDocument.Entity;
				if (((previousValue != value) 
							|| (this._JournalDocument.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._JournalDocument.Entity = null;
						previousValue.JournalDocDetails.Remove(this);
					}
					this._JournalDocument.Entity = value;
					if ((value != null))
					{
						value.JournalDocDetails.Add(this);
						this._JournalDocDetail_JournalID = value.Journal_ID;
					}
					else
					{
						this._JournalDocDetail_JournalID = default(Nullable<int>);
					}
					this.SendPropertyChanged("JournalDocument");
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
