using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommercImportProduct")]
	public class CommercImportProduct : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ImportProduct_ID;
		
		private string _ImportProduct_ProufourmNumber;
		
		private System.Nullable<int> _ImportProduct_CurrencyProufourmTypeID;
		
		private System.Nullable<int> _ImportProduct_CurrencySouviftTypeID;
		
		private string _ImportProduct_ProufourmKey;
		
		private System.Nullable<int> _ImportProduct_CustomerID;
		
		private System.Nullable<int> _ImportProduct_AccountBalanceID;
		
		private System.Nullable<int> _ImportProduct_CurrencyOrderID;
		
		private string _ImportProduct_PishPardakht;
		
		private string _ImportProduct_Clearing;
		
		private string _ImportProduct_FileNumber;
		
		private string _ImportProduct_SataCode;
		
		private System.Nullable<int> _ImportProduct_CommerceCardID;
		
		private System.Nullable<int> _ImportProduct_BankID;
		
		private string _ImportProduct_BankHavaleNumber;
		
		private System.Nullable<int> _ImportProduct_CurrencyAllocatedTypeID;
		
		private string _ImportProduct_barNumber;
		
		private System.Nullable<int> _ImportProduct_LineShipNameID;
		
		private System.Nullable<int> _ImportProduct_RepresentationLineShipNameID;
		
		private System.Nullable<int> _ImportProduct_AccountBalanceShipID;
		
		private System.Nullable<int> _ImportProduct_JobClearanceID;
		
		private string _ImportProduct_Kutazh;
		
		private string _ImportProduct_Customsvalue;
		
		private string _ImportProduct_ClearanceType;
		
		private System.Nullable<int> _ImportProduct_ProductStorId;
		
		private string _ImportProduct_YummyNumber;
		
		private System.Nullable<int> _ImportProduct_YummyCompanyID;
		
		private string _ImportProduct_InspectionNUmber;
		
		private System.Nullable<int> _ImportProduct_InspectionCompanyID;
		
		private System.Nullable<int> _ImportProduct_ExchangeID;
		
		private System.Nullable<decimal> _ImportProduct_PriceExchange;
		
		private System.Nullable<int> _ImportProduct_RequestCurrencyTypedID;
		
		private string _ImportProduct_Description;
		
		private System.Nullable<int> _ImportProduct_ImportProductStatusID;
		
		private System.Nullable<System.DateTime> _ImportProduct_CreateDate;
		
		private System.Nullable<double> _ImportProduct_PercentPishPardakht;
		
		private System.Nullable<decimal> _ImportProduct_ResultRial;
		
		private System.Nullable<double> _ImportProduct_PercentPardakht;
		
		private System.Nullable<decimal> _ImportProduct_TotalPrice;
		
		private System.Nullable<byte> _ImportProduct_TypeTarkhis;
		
		private System.Nullable<int> _ImportProduct_StatusTasviehKeshtiRaniId;
		
		private string _ImportProduct_Part;
		
		private System.Nullable<decimal> _ImportProduct_NewClearing;

        public CommercImportProduct()
        {
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ImportProduct_ID
		{
			get
			{
				return this._ImportProduct_ID;
			}
			set
			{
				if ((this._ImportProduct_ID != value))
				{
					this.SendPropertyChanging();
					this._ImportProduct_ID = value;
					this.SendPropertyChanged("ImportProduct_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_ProufourmNumber", DbType="NVarChar(50)")]
		public string ImportProduct_ProufourmNumber
		{
			get
			{
				return this._ImportProduct_ProufourmNumber;
			}
			set
			{
				if ((this._ImportProduct_ProufourmNumber != value))
				{
					this.SendPropertyChanging();
					this._ImportProduct_ProufourmNumber = value;
					this.SendPropertyChanged("ImportProduct_ProufourmNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_CurrencyProufourmTypeID", DbType="Int")]
		public System.Nullable<int> ImportProduct_CurrencyProufourmTypeID
		{
			get
			{
				return this._ImportProduct_CurrencyProufourmTypeID;
			}
			set
			{
				if ((this._ImportProduct_CurrencyProufourmTypeID != value))
				{
					this.SendPropertyChanging();
					this._ImportProduct_CurrencyProufourmTypeID = value;
					this.SendPropertyChanged("ImportProduct_CurrencyProufourmTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportProduct_CurrencySouviftTypeID", DbType="Int")]
		public System.Nullable<int> ImportProduct_CurrencySouviftTypeID
		{
			get
			{
				return this._ImportProduct_CurrencySouviftTypeID;
			}
			set
			{
				if ((this._ImportProduct_CurrencySouviftTypeID != value))
				{
					this.SendPropertyChanging();
					this._ImportProduct_CurrencySouviftTypeID = value;
					this.SendPropertyChanged("ImportProduct_CurrencySouviftTypeID");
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_ProufourmKey", DbType = "NVarChar(50)")]
        public string ImportProduct_ProufourmKey
        {
            get
            {
                return this._ImportProduct_ProufourmKey;
            }
            set
            {
                if ((this._ImportProduct_ProufourmKey != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_ProufourmKey = value;
                    this.SendPropertyChanged("ImportProduct_ProufourmKey");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_CustomerID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_CustomerID
        {
            get
            {
                return this._ImportProduct_CustomerID;
            }
            set
            {
                if ((this._ImportProduct_CustomerID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_CustomerID = value;
                    this.SendPropertyChanged("ImportProduct_CustomerID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_AccountBalanceID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_AccountBalanceID
        {
            get
            {
                return this._ImportProduct_AccountBalanceID;
            }
            set
            {
                if ((this._ImportProduct_AccountBalanceID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_AccountBalanceID = value;
                    this.SendPropertyChanged("ImportProduct_AccountBalanceID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_CurrencyOrderID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_CurrencyOrderID
        {
            get
            {
                return this._ImportProduct_CurrencyOrderID;
            }
            set
            {
                if ((this._ImportProduct_CurrencyOrderID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_CurrencyOrderID = value;
                    this.SendPropertyChanged("ImportProduct_CurrencyOrderID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_PishPardakht", DbType = "NVarChar(50)")]
        public string ImportProduct_PishPardakht
        {
            get
            {
                return this._ImportProduct_PishPardakht;
            }
            set
            {
                if ((this._ImportProduct_PishPardakht != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_PishPardakht = value;
                    this.SendPropertyChanged("ImportProduct_PishPardakht");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_Clearing", DbType = "NVarChar(50)")]
        public string ImportProduct_Clearing
        {
            get
            {
                return this._ImportProduct_Clearing;
            }
            set
            {
                if ((this._ImportProduct_Clearing != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_Clearing = value;
                    this.SendPropertyChanged("ImportProduct_Clearing");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_FileNumber", DbType = "NVarChar(50)")]
        public string ImportProduct_FileNumber
        {
            get
            {
                return this._ImportProduct_FileNumber;
            }
            set
            {
                if ((this._ImportProduct_FileNumber != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_FileNumber = value;
                    this.SendPropertyChanged("ImportProduct_FileNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_SataCode", DbType = "NVarChar(50)")]
        public string ImportProduct_SataCode
        {
            get
            {
                return this._ImportProduct_SataCode;
            }
            set
            {
                if ((this._ImportProduct_SataCode != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_SataCode = value;
                    this.SendPropertyChanged("ImportProduct_SataCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_CommerceCardID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_CommerceCardID
        {
            get
            {
                return this._ImportProduct_CommerceCardID;
            }
            set
            {
                if ((this._ImportProduct_CommerceCardID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_CommerceCardID = value;
                    this.SendPropertyChanged("ImportProduct_CommerceCardID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_BankID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_BankID
        {
            get
            {
                return this._ImportProduct_BankID;
            }
            set
            {
                if ((this._ImportProduct_BankID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_BankID = value;
                    this.SendPropertyChanged("ImportProduct_BankID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_BankHavaleNumber", DbType = "NVarChar(50)")]
        public string ImportProduct_BankHavaleNumber
        {
            get
            {
                return this._ImportProduct_BankHavaleNumber;
            }
            set
            {
                if ((this._ImportProduct_BankHavaleNumber != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_BankHavaleNumber = value;
                    this.SendPropertyChanged("ImportProduct_BankHavaleNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_CurrencyAllocatedTypeID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_CurrencyAllocatedTypeID
        {
            get
            {
                return this._ImportProduct_CurrencyAllocatedTypeID;
            }
            set
            {
                if ((this._ImportProduct_CurrencyAllocatedTypeID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_CurrencyAllocatedTypeID = value;
                    this.SendPropertyChanged("ImportProduct_CurrencyAllocatedTypeID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_barNumber", DbType = "NVarChar(50)")]
        public string ImportProduct_barNumber
        {
            get
            {
                return this._ImportProduct_barNumber;
            }
            set
            {
                if ((this._ImportProduct_barNumber != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_barNumber = value;
                    this.SendPropertyChanged("ImportProduct_barNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_LineShipNameID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_LineShipNameID
        {
            get
            {
                return this._ImportProduct_LineShipNameID;
            }
            set
            {
                if ((this._ImportProduct_LineShipNameID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_LineShipNameID = value;
                    this.SendPropertyChanged("ImportProduct_LineShipNameID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_RepresentationLineShipNameID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_RepresentationLineShipNameID
        {
            get
            {
                return this._ImportProduct_RepresentationLineShipNameID;
            }
            set
            {
                if ((this._ImportProduct_RepresentationLineShipNameID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_RepresentationLineShipNameID = value;
                    this.SendPropertyChanged("ImportProduct_RepresentationLineShipNameID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_AccountBalanceShipID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_AccountBalanceShipID
        {
            get
            {
                return this._ImportProduct_AccountBalanceShipID;
            }
            set
            {
                if ((this._ImportProduct_AccountBalanceShipID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_AccountBalanceShipID = value;
                    this.SendPropertyChanged("ImportProduct_AccountBalanceShipID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_JobClearanceID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_JobClearanceID
        {
            get
            {
                return this._ImportProduct_JobClearanceID;
            }
            set
            {
                if ((this._ImportProduct_JobClearanceID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_JobClearanceID = value;
                    this.SendPropertyChanged("ImportProduct_JobClearanceID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_Kutazh", DbType = "NVarChar(50)")]
        public string ImportProduct_Kutazh
        {
            get
            {
                return this._ImportProduct_Kutazh;
            }
            set
            {
                if ((this._ImportProduct_Kutazh != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_Kutazh = value;
                    this.SendPropertyChanged("ImportProduct_Kutazh");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_Customsvalue", DbType = "NVarChar(50)")]
        public string ImportProduct_Customsvalue
        {
            get
            {
                return this._ImportProduct_Customsvalue;
            }
            set
            {
                if ((this._ImportProduct_Customsvalue != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_Customsvalue = value;
                    this.SendPropertyChanged("ImportProduct_Customsvalue");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_ClearanceType", DbType = "NChar(10)")]
        public string ImportProduct_ClearanceType
        {
            get
            {
                return this._ImportProduct_ClearanceType;
            }
            set
            {
                if ((this._ImportProduct_ClearanceType != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_ClearanceType = value;
                    this.SendPropertyChanged("ImportProduct_ClearanceType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_ProductStorId", DbType = "Int")]
        public System.Nullable<int> ImportProduct_ProductStorId
        {
            get
            {
                return this._ImportProduct_ProductStorId;
            }
            set
            {
                if ((this._ImportProduct_ProductStorId != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_ProductStorId = value;
                    this.SendPropertyChanged("ImportProduct_ProductStorId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_YummyNumber", DbType = "NVarChar(50)")]
        public string ImportProduct_YummyNumber
        {
            get
            {
                return this._ImportProduct_YummyNumber;
            }
            set
            {
                if ((this._ImportProduct_YummyNumber != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_YummyNumber = value;
                    this.SendPropertyChanged("ImportProduct_YummyNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_YummyCompanyID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_YummyCompanyID
        {
            get
            {
                return this._ImportProduct_YummyCompanyID;
            }
            set
            {
                if ((this._ImportProduct_YummyCompanyID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_YummyCompanyID = value;
                    this.SendPropertyChanged("ImportProduct_YummyCompanyID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_InspectionNUmber", DbType = "NVarChar(50)")]
        public string ImportProduct_InspectionNUmber
        {
            get
            {
                return this._ImportProduct_InspectionNUmber;
            }
            set
            {
                if ((this._ImportProduct_InspectionNUmber != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_InspectionNUmber = value;
                    this.SendPropertyChanged("ImportProduct_InspectionNUmber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_InspectionCompanyID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_InspectionCompanyID
        {
            get
            {
                return this._ImportProduct_InspectionCompanyID;
            }
            set
            {
                if ((this._ImportProduct_InspectionCompanyID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_InspectionCompanyID = value;
                    this.SendPropertyChanged("ImportProduct_InspectionCompanyID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_ExchangeID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_ExchangeID
        {
            get
            {
                return this._ImportProduct_ExchangeID;
            }
            set
            {
                if ((this._ImportProduct_ExchangeID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_ExchangeID = value;
                    this.SendPropertyChanged("ImportProduct_ExchangeID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_PriceExchange", DbType = "Money")]
        public System.Nullable<decimal> ImportProduct_PriceExchange
        {
            get
            {
                return this._ImportProduct_PriceExchange;
            }
            set
            {
                if ((this._ImportProduct_PriceExchange != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_PriceExchange = value;
                    this.SendPropertyChanged("ImportProduct_PriceExchange");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_RequestCurrencyTypedID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_RequestCurrencyTypedID
        {
            get
            {
                return this._ImportProduct_RequestCurrencyTypedID;
            }
            set
            {
                if ((this._ImportProduct_RequestCurrencyTypedID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_RequestCurrencyTypedID = value;
                    this.SendPropertyChanged("ImportProduct_RequestCurrencyTypedID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_Description", DbType = "NVarChar(MAX)")]
        public string ImportProduct_Description
        {
            get
            {
                return this._ImportProduct_Description;
            }
            set
            {
                if ((this._ImportProduct_Description != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_Description = value;
                    this.SendPropertyChanged("ImportProduct_Description");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_ImportProductStatusID", DbType = "Int")]
        public System.Nullable<int> ImportProduct_ImportProductStatusID
        {
            get
            {
                return this._ImportProduct_ImportProductStatusID;
            }
            set
            {
                if ((this._ImportProduct_ImportProductStatusID != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_ImportProductStatusID = value;
                    this.SendPropertyChanged("ImportProduct_ImportProductStatusID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_CreateDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> ImportProduct_CreateDate
        {
            get
            {
                return this._ImportProduct_CreateDate;
            }
            set
            {
                if ((this._ImportProduct_CreateDate != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_CreateDate = value;
                    this.SendPropertyChanged("ImportProduct_CreateDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_PercentPishPardakht", DbType = "Float")]
        public System.Nullable<double> ImportProduct_PercentPishPardakht
        {
            get
            {
                return this._ImportProduct_PercentPishPardakht;
            }
            set
            {
                if ((this._ImportProduct_PercentPishPardakht != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_PercentPishPardakht = value;
                    this.SendPropertyChanged("ImportProduct_PercentPishPardakht");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_ResultRial", DbType = "Money")]
        public System.Nullable<decimal> ImportProduct_ResultRial
        {
            get
            {
                return this._ImportProduct_ResultRial;
            }
            set
            {
                if ((this._ImportProduct_ResultRial != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_ResultRial = value;
                    this.SendPropertyChanged("ImportProduct_ResultRial");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_PercentPardakht", DbType = "Float")]
        public System.Nullable<double> ImportProduct_PercentPardakht
        {
            get
            {
                return this._ImportProduct_PercentPardakht;
            }
            set
            {
                if ((this._ImportProduct_PercentPardakht != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_PercentPardakht = value;
                    this.SendPropertyChanged("ImportProduct_PercentPardakht");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_TotalPrice", DbType = "Money")]
        public System.Nullable<decimal> ImportProduct_TotalPrice
        {
            get
            {
                return this._ImportProduct_TotalPrice;
            }
            set
            {
                if ((this._ImportProduct_TotalPrice != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_TotalPrice = value;
                    this.SendPropertyChanged("ImportProduct_TotalPrice");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_TypeTarkhis", DbType = "TinyInt")]
        public System.Nullable<byte> ImportProduct_TypeTarkhis
        {
            get
            {
                return this._ImportProduct_TypeTarkhis;
            }
            set
            {
                if ((this._ImportProduct_TypeTarkhis != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_TypeTarkhis = value;
                    this.SendPropertyChanged("ImportProduct_TypeTarkhis");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_StatusTasviehKeshtiRaniId", DbType = "Int")]
        public System.Nullable<int> ImportProduct_StatusTasviehKeshtiRaniId
        {
            get
            {
                return this._ImportProduct_StatusTasviehKeshtiRaniId;
            }
            set
            {
                if ((this._ImportProduct_StatusTasviehKeshtiRaniId != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_StatusTasviehKeshtiRaniId = value;
                    this.SendPropertyChanged("ImportProduct_StatusTasviehKeshtiRaniId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_Part", DbType = "NVarChar(250)")]
        public string ImportProduct_Part
        {
            get
            {
                return this._ImportProduct_Part;
            }
            set
            {
                if ((this._ImportProduct_Part != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_Part = value;
                    this.SendPropertyChanged("ImportProduct_Part");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportProduct_NewClearing", DbType = "Money")]
        public System.Nullable<decimal> ImportProduct_NewClearing
        {
            get
            {
                return this._ImportProduct_NewClearing;
            }
            set
            {
                if ((this._ImportProduct_NewClearing != value))
                {
                    this.SendPropertyChanging();
                    this._ImportProduct_NewClearing = value;
                    this.SendPropertyChanged("ImportProduct_NewClearing");
                }
            }
        }
	}
}
