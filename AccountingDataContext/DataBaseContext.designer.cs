#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ChequeBeginingDocument")]
	public partial class ChequeBeginingDocument : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ChequeBeginingDocument_ID;
		
		private string _ChequeBeginingDocument_Serial;
		
		private System.Nullable<int> _ChequeBeginingDocument_BankID;
		
		private string _ChequeBeginingDocument_Branch;
		
		private string _ChequeBeginingDocument_Checking;
		
		private System.Nullable<System.DateTime> _ChequeBeginingDocument_CalenderDate;
		
		private System.Nullable<int> _ChequeBeginingDocument_AllBankID;
		
		private System.Nullable<decimal> _ChequeBeginingDocument_Amount;
		
		private string _ChequeBeginingDocument_Decscription;
		
		private System.Nullable<int> _ChequeBeginingDocument_Refer;
		
		private System.Nullable<System.DateTime> _ChequeBeginingDocument_DeliveryDate;
		
		private System.Nullable<int> _ChequeBeginingDocument_RecieveBankID;
		
		private System.Nullable<bool> _ChequeBeginingDocument_Recycle;
		
		private System.Nullable<System.DateTime> _ChequeBeginingDocument_RecycleDate;
		
		private System.Nullable<int> _ChequeBeginingDocument_RecycleUSID;
		
		private string _ChequeBeginingDocument_BackNumber;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnChequeBeginingDocument_IDChanging(int value);
    partial void OnChequeBeginingDocument_IDChanged();
    partial void OnChequeBeginingDocument_SerialChanging(string value);
    partial void OnChequeBeginingDocument_SerialChanged();
    partial void OnChequeBeginingDocument_BankIDChanging(System.Nullable<int> value);
    partial void OnChequeBeginingDocument_BankIDChanged();
    partial void OnChequeBeginingDocument_BranchChanging(string value);
    partial void OnChequeBeginingDocument_BranchChanged();
    partial void OnChequeBeginingDocument_CheckingChanging(string value);
    partial void OnChequeBeginingDocument_CheckingChanged();
    partial void OnChequeBeginingDocument_CalenderDateChanging(System.Nullable<System.DateTime> value);
    partial void OnChequeBeginingDocument_CalenderDateChanged();
    partial void OnChequeBeginingDocument_AllBankIDChanging(System.Nullable<int> value);
    partial void OnChequeBeginingDocument_AllBankIDChanged();
    partial void OnChequeBeginingDocument_AmountChanging(System.Nullable<decimal> value);
    partial void OnChequeBeginingDocument_AmountChanged();
    partial void OnChequeBeginingDocument_DecscriptionChanging(string value);
    partial void OnChequeBeginingDocument_DecscriptionChanged();
    partial void OnChequeBeginingDocument_ReferChanging(System.Nullable<int> value);
    partial void OnChequeBeginingDocument_ReferChanged();
    partial void OnChequeBeginingDocument_DeliveryDateChanging(System.Nullable<System.DateTime> value);
    partial void OnChequeBeginingDocument_DeliveryDateChanged();
    partial void OnChequeBeginingDocument_RecieveBankIDChanging(System.Nullable<int> value);
    partial void OnChequeBeginingDocument_RecieveBankIDChanged();
    partial void OnChequeBeginingDocument_RecycleChanging(System.Nullable<bool> value);
    partial void OnChequeBeginingDocument_RecycleChanged();
    partial void OnChequeBeginingDocument_RecycleDateChanging(System.Nullable<System.DateTime> value);
    partial void OnChequeBeginingDocument_RecycleDateChanged();
    partial void OnChequeBeginingDocument_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnChequeBeginingDocument_RecycleUSIDChanged();
    partial void OnChequeBeginingDocument_BackNumberChanging(string value);
    partial void OnChequeBeginingDocument_BackNumberChanged();
    #endregion
		
		public ChequeBeginingDocument()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ChequeBeginingDocument_ID
		{
			get
			{
				return this._ChequeBeginingDocument_ID;
			}
			set
			{
				if ((this._ChequeBeginingDocument_ID != value))
				{
					this.OnChequeBeginingDocument_IDChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_ID = value;
					this.SendPropertyChanged("ChequeBeginingDocument_ID");
					this.OnChequeBeginingDocument_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_Serial", DbType="NVarChar(MAX)")]
		public string ChequeBeginingDocument_Serial
		{
			get
			{
				return this._ChequeBeginingDocument_Serial;
			}
			set
			{
				if ((this._ChequeBeginingDocument_Serial != value))
				{
					this.OnChequeBeginingDocument_SerialChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_Serial = value;
					this.SendPropertyChanged("ChequeBeginingDocument_Serial");
					this.OnChequeBeginingDocument_SerialChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_BankID", DbType="Int")]
		public System.Nullable<int> ChequeBeginingDocument_BankID
		{
			get
			{
				return this._ChequeBeginingDocument_BankID;
			}
			set
			{
				if ((this._ChequeBeginingDocument_BankID != value))
				{
					this.OnChequeBeginingDocument_BankIDChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_BankID = value;
					this.SendPropertyChanged("ChequeBeginingDocument_BankID");
					this.OnChequeBeginingDocument_BankIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_Branch", DbType="NVarChar(MAX)")]
		public string ChequeBeginingDocument_Branch
		{
			get
			{
				return this._ChequeBeginingDocument_Branch;
			}
			set
			{
				if ((this._ChequeBeginingDocument_Branch != value))
				{
					this.OnChequeBeginingDocument_BranchChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_Branch = value;
					this.SendPropertyChanged("ChequeBeginingDocument_Branch");
					this.OnChequeBeginingDocument_BranchChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_Checking", DbType="NVarChar(MAX)")]
		public string ChequeBeginingDocument_Checking
		{
			get
			{
				return this._ChequeBeginingDocument_Checking;
			}
			set
			{
				if ((this._ChequeBeginingDocument_Checking != value))
				{
					this.OnChequeBeginingDocument_CheckingChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_Checking = value;
					this.SendPropertyChanged("ChequeBeginingDocument_Checking");
					this.OnChequeBeginingDocument_CheckingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_CalenderDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ChequeBeginingDocument_CalenderDate
		{
			get
			{
				return this._ChequeBeginingDocument_CalenderDate;
			}
			set
			{
				if ((this._ChequeBeginingDocument_CalenderDate != value))
				{
					this.OnChequeBeginingDocument_CalenderDateChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_CalenderDate = value;
					this.SendPropertyChanged("ChequeBeginingDocument_CalenderDate");
					this.OnChequeBeginingDocument_CalenderDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_AllBankID", DbType="Int")]
		public System.Nullable<int> ChequeBeginingDocument_AllBankID
		{
			get
			{
				return this._ChequeBeginingDocument_AllBankID;
			}
			set
			{
				if ((this._ChequeBeginingDocument_AllBankID != value))
				{
					this.OnChequeBeginingDocument_AllBankIDChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_AllBankID = value;
					this.SendPropertyChanged("ChequeBeginingDocument_AllBankID");
					this.OnChequeBeginingDocument_AllBankIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_Amount", DbType="Money")]
		public System.Nullable<decimal> ChequeBeginingDocument_Amount
		{
			get
			{
				return this._ChequeBeginingDocument_Amount;
			}
			set
			{
				if ((this._ChequeBeginingDocument_Amount != value))
				{
					this.OnChequeBeginingDocument_AmountChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_Amount = value;
					this.SendPropertyChanged("ChequeBeginingDocument_Amount");
					this.OnChequeBeginingDocument_AmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_Decscription", DbType="NVarChar(MAX)")]
		public string ChequeBeginingDocument_Decscription
		{
			get
			{
				return this._ChequeBeginingDocument_Decscription;
			}
			set
			{
				if ((this._ChequeBeginingDocument_Decscription != value))
				{
					this.OnChequeBeginingDocument_DecscriptionChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_Decscription = value;
					this.SendPropertyChanged("ChequeBeginingDocument_Decscription");
					this.OnChequeBeginingDocument_DecscriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_Refer", DbType="Int")]
		public System.Nullable<int> ChequeBeginingDocument_Refer
		{
			get
			{
				return this._ChequeBeginingDocument_Refer;
			}
			set
			{
				if ((this._ChequeBeginingDocument_Refer != value))
				{
					this.OnChequeBeginingDocument_ReferChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_Refer = value;
					this.SendPropertyChanged("ChequeBeginingDocument_Refer");
					this.OnChequeBeginingDocument_ReferChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_DeliveryDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ChequeBeginingDocument_DeliveryDate
		{
			get
			{
				return this._ChequeBeginingDocument_DeliveryDate;
			}
			set
			{
				if ((this._ChequeBeginingDocument_DeliveryDate != value))
				{
					this.OnChequeBeginingDocument_DeliveryDateChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_DeliveryDate = value;
					this.SendPropertyChanged("ChequeBeginingDocument_DeliveryDate");
					this.OnChequeBeginingDocument_DeliveryDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_RecieveBankID", DbType="Int")]
		public System.Nullable<int> ChequeBeginingDocument_RecieveBankID
		{
			get
			{
				return this._ChequeBeginingDocument_RecieveBankID;
			}
			set
			{
				if ((this._ChequeBeginingDocument_RecieveBankID != value))
				{
					this.OnChequeBeginingDocument_RecieveBankIDChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_RecieveBankID = value;
					this.SendPropertyChanged("ChequeBeginingDocument_RecieveBankID");
					this.OnChequeBeginingDocument_RecieveBankIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_Recycle", DbType="Bit")]
		public System.Nullable<bool> ChequeBeginingDocument_Recycle
		{
			get
			{
				return this._ChequeBeginingDocument_Recycle;
			}
			set
			{
				if ((this._ChequeBeginingDocument_Recycle != value))
				{
					this.OnChequeBeginingDocument_RecycleChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_Recycle = value;
					this.SendPropertyChanged("ChequeBeginingDocument_Recycle");
					this.OnChequeBeginingDocument_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ChequeBeginingDocument_RecycleDate
		{
			get
			{
				return this._ChequeBeginingDocument_RecycleDate;
			}
			set
			{
				if ((this._ChequeBeginingDocument_RecycleDate != value))
				{
					this.OnChequeBeginingDocument_RecycleDateChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_RecycleDate = value;
					this.SendPropertyChanged("ChequeBeginingDocument_RecycleDate");
					this.OnChequeBeginingDocument_RecycleDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_RecycleUSID", DbType="Int")]
		public System.Nullable<int> ChequeBeginingDocument_RecycleUSID
		{
			get
			{
				return this._ChequeBeginingDocument_RecycleUSID;
			}
			set
			{
				if ((this._ChequeBeginingDocument_RecycleUSID != value))
				{
					this.OnChequeBeginingDocument_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_RecycleUSID = value;
					this.SendPropertyChanged("ChequeBeginingDocument_RecycleUSID");
					this.OnChequeBeginingDocument_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeBeginingDocument_BackNumber", DbType="NVarChar(MAX)")]
		public string ChequeBeginingDocument_BackNumber
		{
			get
			{
				return this._ChequeBeginingDocument_BackNumber;
			}
			set
			{
				if ((this._ChequeBeginingDocument_BackNumber != value))
				{
					this.OnChequeBeginingDocument_BackNumberChanging(value);
					this.SendPropertyChanging();
					this._ChequeBeginingDocument_BackNumber = value;
					this.SendPropertyChanged("ChequeBeginingDocument_BackNumber");
					this.OnChequeBeginingDocument_BackNumberChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CodingfloatRefer")]
	public partial class CodingfloatRefer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _CodingfloatRefer_floatCodeID;
		
		private System.Nullable<long> _CodingfloatRefer_Coding;
		
		private string _CodingfloatRefer_Description;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnCodingfloatRefer_floatCodeIDChanging(System.Nullable<int> value);
    partial void OnCodingfloatRefer_floatCodeIDChanged();
    partial void OnCodingfloatRefer_CodingChanging(System.Nullable<long> value);
    partial void OnCodingfloatRefer_CodingChanged();
    partial void OnCodingfloatRefer_DescriptionChanging(string value);
    partial void OnCodingfloatRefer_DescriptionChanged();
    #endregion
		
		public CodingfloatRefer()
		{
			OnCreated();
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
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodingfloatRefer_floatCodeID", DbType="Int")]
		public System.Nullable<int> CodingfloatRefer_floatCodeID
		{
			get
			{
				return this._CodingfloatRefer_floatCodeID;
			}
			set
			{
				if ((this._CodingfloatRefer_floatCodeID != value))
				{
					this.OnCodingfloatRefer_floatCodeIDChanging(value);
					this.SendPropertyChanging();
					this._CodingfloatRefer_floatCodeID = value;
					this.SendPropertyChanged("CodingfloatRefer_floatCodeID");
					this.OnCodingfloatRefer_floatCodeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodingfloatRefer_Coding", DbType="BigInt")]
		public System.Nullable<long> CodingfloatRefer_Coding
		{
			get
			{
				return this._CodingfloatRefer_Coding;
			}
			set
			{
				if ((this._CodingfloatRefer_Coding != value))
				{
					this.OnCodingfloatRefer_CodingChanging(value);
					this.SendPropertyChanging();
					this._CodingfloatRefer_Coding = value;
					this.SendPropertyChanged("CodingfloatRefer_Coding");
					this.OnCodingfloatRefer_CodingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodingfloatRefer_Description", DbType="NVarChar(MAX)")]
		public string CodingfloatRefer_Description
		{
			get
			{
				return this._CodingfloatRefer_Description;
			}
			set
			{
				if ((this._CodingfloatRefer_Description != value))
				{
					this.OnCodingfloatRefer_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._CodingfloatRefer_Description = value;
					this.SendPropertyChanged("CodingfloatRefer_Description");
					this.OnCodingfloatRefer_DescriptionChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ConfigMosharekati")]
	public partial class ConfigMosharekati : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ConfigMosharekati_ID;
		
		private string _ConfigMosharekati_ServerAddress;
		
		private string _ConfigMosharekati_QueueAddress;
		
		private string _ConfigMosharekati_IpServer;
		
		private string _ConfigMosharekati_IpQueue;
		
		private string _ConfigMosharekati_VisitorPassword;
		
		private System.Nullable<int> _ConfigMosharekati_VisitorID;
		
		private System.Nullable<long> _ConfigMosharekati_VisitorCoding;
		
		private System.Nullable<int> _ConfigMosharekati_IdProduct;
		
		private System.Nullable<decimal> _ConfigMosharekati_VisitorPercent;
		
		private System.Nullable<int> _ConfigMosharekati_DefaultCustomerParentID;
		
		private System.Nullable<bool> _ConfigMosharekati_AutoSendFactor;
		
		private System.Nullable<bool> _ConfigMosharekati_IsServer;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnConfigMosharekati_IDChanging(int value);
    partial void OnConfigMosharekati_IDChanged();
    partial void OnConfigMosharekati_ServerAddressChanging(string value);
    partial void OnConfigMosharekati_ServerAddressChanged();
    partial void OnConfigMosharekati_QueueAddressChanging(string value);
    partial void OnConfigMosharekati_QueueAddressChanged();
    partial void OnConfigMosharekati_IpServerChanging(string value);
    partial void OnConfigMosharekati_IpServerChanged();
    partial void OnConfigMosharekati_IpQueueChanging(string value);
    partial void OnConfigMosharekati_IpQueueChanged();
    partial void OnConfigMosharekati_VisitorPasswordChanging(string value);
    partial void OnConfigMosharekati_VisitorPasswordChanged();
    partial void OnConfigMosharekati_VisitorIDChanging(System.Nullable<int> value);
    partial void OnConfigMosharekati_VisitorIDChanged();
    partial void OnConfigMosharekati_VisitorCodingChanging(System.Nullable<long> value);
    partial void OnConfigMosharekati_VisitorCodingChanged();
    partial void OnConfigMosharekati_IdProductChanging(System.Nullable<int> value);
    partial void OnConfigMosharekati_IdProductChanged();
    partial void OnConfigMosharekati_VisitorPercentChanging(System.Nullable<decimal> value);
    partial void OnConfigMosharekati_VisitorPercentChanged();
    partial void OnConfigMosharekati_DefaultCustomerParentIDChanging(System.Nullable<int> value);
    partial void OnConfigMosharekati_DefaultCustomerParentIDChanged();
    partial void OnConfigMosharekati_AutoSendFactorChanging(System.Nullable<bool> value);
    partial void OnConfigMosharekati_AutoSendFactorChanged();
    partial void OnConfigMosharekati_IsServerChanging(System.Nullable<bool> value);
    partial void OnConfigMosharekati_IsServerChanged();
    #endregion
		
		public ConfigMosharekati()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ConfigMosharekati_ID
		{
			get
			{
				return this._ConfigMosharekati_ID;
			}
			set
			{
				if ((this._ConfigMosharekati_ID != value))
				{
					this.OnConfigMosharekati_IDChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_ID = value;
					this.SendPropertyChanged("ConfigMosharekati_ID");
					this.OnConfigMosharekati_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_ServerAddress", DbType="NVarChar(MAX)")]
		public string ConfigMosharekati_ServerAddress
		{
			get
			{
				return this._ConfigMosharekati_ServerAddress;
			}
			set
			{
				if ((this._ConfigMosharekati_ServerAddress != value))
				{
					this.OnConfigMosharekati_ServerAddressChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_ServerAddress = value;
					this.SendPropertyChanged("ConfigMosharekati_ServerAddress");
					this.OnConfigMosharekati_ServerAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_QueueAddress", DbType="NVarChar(MAX)")]
		public string ConfigMosharekati_QueueAddress
		{
			get
			{
				return this._ConfigMosharekati_QueueAddress;
			}
			set
			{
				if ((this._ConfigMosharekati_QueueAddress != value))
				{
					this.OnConfigMosharekati_QueueAddressChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_QueueAddress = value;
					this.SendPropertyChanged("ConfigMosharekati_QueueAddress");
					this.OnConfigMosharekati_QueueAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_IpServer", DbType="NVarChar(MAX)")]
		public string ConfigMosharekati_IpServer
		{
			get
			{
				return this._ConfigMosharekati_IpServer;
			}
			set
			{
				if ((this._ConfigMosharekati_IpServer != value))
				{
					this.OnConfigMosharekati_IpServerChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_IpServer = value;
					this.SendPropertyChanged("ConfigMosharekati_IpServer");
					this.OnConfigMosharekati_IpServerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_IpQueue", DbType="NVarChar(MAX)")]
		public string ConfigMosharekati_IpQueue
		{
			get
			{
				return this._ConfigMosharekati_IpQueue;
			}
			set
			{
				if ((this._ConfigMosharekati_IpQueue != value))
				{
					this.OnConfigMosharekati_IpQueueChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_IpQueue = value;
					this.SendPropertyChanged("ConfigMosharekati_IpQueue");
					this.OnConfigMosharekati_IpQueueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_VisitorPassword", DbType="NVarChar(MAX)")]
		public string ConfigMosharekati_VisitorPassword
		{
			get
			{
				return this._ConfigMosharekati_VisitorPassword;
			}
			set
			{
				if ((this._ConfigMosharekati_VisitorPassword != value))
				{
					this.OnConfigMosharekati_VisitorPasswordChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_VisitorPassword = value;
					this.SendPropertyChanged("ConfigMosharekati_VisitorPassword");
					this.OnConfigMosharekati_VisitorPasswordChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_VisitorID", DbType="Int")]
		public System.Nullable<int> ConfigMosharekati_VisitorID
		{
			get
			{
				return this._ConfigMosharekati_VisitorID;
			}
			set
			{
				if ((this._ConfigMosharekati_VisitorID != value))
				{
					this.OnConfigMosharekati_VisitorIDChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_VisitorID = value;
					this.SendPropertyChanged("ConfigMosharekati_VisitorID");
					this.OnConfigMosharekati_VisitorIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_VisitorCoding", DbType="BigInt")]
		public System.Nullable<long> ConfigMosharekati_VisitorCoding
		{
			get
			{
				return this._ConfigMosharekati_VisitorCoding;
			}
			set
			{
				if ((this._ConfigMosharekati_VisitorCoding != value))
				{
					this.OnConfigMosharekati_VisitorCodingChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_VisitorCoding = value;
					this.SendPropertyChanged("ConfigMosharekati_VisitorCoding");
					this.OnConfigMosharekati_VisitorCodingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_IdProduct", DbType="Int")]
		public System.Nullable<int> ConfigMosharekati_IdProduct
		{
			get
			{
				return this._ConfigMosharekati_IdProduct;
			}
			set
			{
				if ((this._ConfigMosharekati_IdProduct != value))
				{
					this.OnConfigMosharekati_IdProductChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_IdProduct = value;
					this.SendPropertyChanged("ConfigMosharekati_IdProduct");
					this.OnConfigMosharekati_IdProductChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_VisitorPercent", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> ConfigMosharekati_VisitorPercent
		{
			get
			{
				return this._ConfigMosharekati_VisitorPercent;
			}
			set
			{
				if ((this._ConfigMosharekati_VisitorPercent != value))
				{
					this.OnConfigMosharekati_VisitorPercentChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_VisitorPercent = value;
					this.SendPropertyChanged("ConfigMosharekati_VisitorPercent");
					this.OnConfigMosharekati_VisitorPercentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_DefaultCustomerParentID", DbType="Int")]
		public System.Nullable<int> ConfigMosharekati_DefaultCustomerParentID
		{
			get
			{
				return this._ConfigMosharekati_DefaultCustomerParentID;
			}
			set
			{
				if ((this._ConfigMosharekati_DefaultCustomerParentID != value))
				{
					this.OnConfigMosharekati_DefaultCustomerParentIDChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_DefaultCustomerParentID = value;
					this.SendPropertyChanged("ConfigMosharekati_DefaultCustomerParentID");
					this.OnConfigMosharekati_DefaultCustomerParentIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_AutoSendFactor", DbType="Bit")]
		public System.Nullable<bool> ConfigMosharekati_AutoSendFactor
		{
			get
			{
				return this._ConfigMosharekati_AutoSendFactor;
			}
			set
			{
				if ((this._ConfigMosharekati_AutoSendFactor != value))
				{
					this.OnConfigMosharekati_AutoSendFactorChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_AutoSendFactor = value;
					this.SendPropertyChanged("ConfigMosharekati_AutoSendFactor");
					this.OnConfigMosharekati_AutoSendFactorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigMosharekati_IsServer", DbType="Bit")]
		public System.Nullable<bool> ConfigMosharekati_IsServer
		{
			get
			{
				return this._ConfigMosharekati_IsServer;
			}
			set
			{
				if ((this._ConfigMosharekati_IsServer != value))
				{
					this.OnConfigMosharekati_IsServerChanging(value);
					this.SendPropertyChanging();
					this._ConfigMosharekati_IsServer = value;
					this.SendPropertyChanged("ConfigMosharekati_IsServer");
					this.OnConfigMosharekati_IsServerChanged();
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
