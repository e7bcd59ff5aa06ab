#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public class usp_SummeryUsersLimitationResult
	{
		
		private System.Nullable<long> _radif;
		
		private int _Customer_ID;
		
		private System.Nullable<int> _Customer_USID;
		
		private System.Nullable<int> _Customer_CustomerType_ID;
		
		private System.Nullable<int> _Customer_Group_ID;
		
		private System.Nullable<int> _Customer_Group_AccountNum;
		
		private System.Nullable<int> _Customer_Acccount_Type;
		
		private System.Nullable<int> _Customer_AccountStatus_ID;
		
		private System.Nullable<int> _Customer_Visitor_Id;
		
		private System.Nullable<int> _Customer_Company_ID;
		
		private System.Nullable<int> _Customer_PostalRegion_ID;
		
		private System.Nullable<int> _Customer_CurrencyUnit_ID;
		
		private System.Nullable<long> _Customer_ParentNum;
		
		private System.Nullable<long> _Customer_CustomerCode;
		
		private string _Customer_Address;
		
		private System.Nullable<decimal> _Customer_Credit_ByDocument;
		
		private System.Nullable<decimal> _Customer_Credit_NoDocument;
		
		private System.Nullable<double> _Customer_Clearing_Duration;
		
		private System.Nullable<bool> _Customer_ShowRemAcc_FacPrint;
		
		private string _Customer_Description;
		
		private string _Customer_Delivery_Place;
		
		private string _Customer_Access_Password;
		
		private string _Customer_National_Code;
		
		private string _Customer_Name;
		
		private string _Customer_family;
		
		private string _Customer_Tell;
		
		private string _Customer_Mobile;
		
		private string _Customer_Fax;
		
		private string _Customer_Email;
		
		private System.Nullable<bool> _Customer_Marital;
		
		private string _Customer_WebSite;
		
		private string _Customer_Postal_Code;
		
		private System.Nullable<System.DateTime> _Customer_Duration;
		
		private string _Customer_Duration_Title;
		
		private System.Nullable<System.DateTime> _Customer_BirthDate;
		
		private string _Customer_Clearing_Mounth;
		
		private string _Customer_Clearing_Week;
		
		private System.Nullable<decimal> _Customer_Remained;
		
		private string _Customer_Gurantee_Document;
		
		private System.Nullable<long> _Customer_Coding;
		
		private System.Nullable<System.DateTime> _Customer_DateSet;
		
		private System.Nullable<bool> _Customer_Recycle;
		
		private System.Nullable<int> _Customer_RecycleUSID;
		
		private string _Customer_EconomicCode;
		
		private string _Customer_RegisterNumber;
		
		private string _Customer_NationalNumber;
		
		private System.Nullable<int> _Customer_EnabledType;
		
		private string _Customer_Nickname;
		
		private System.Nullable<bool> _Customer_BongahMojodiMinus;
		
		private System.Nullable<int> _Customer_CityZoneID;
		
		private System.Nullable<bool> _Customer_IsActive;
		
		private string _Customer_SubscriptionCode;
		
		private System.Nullable<double> _Customer_PercentVisitor;
		
		private System.Nullable<double> _Customer_PercentDiscount;
		
		private string _Customer_MobileTwo;
		
		private System.Nullable<int> _Customer_PriceListID;
		
		private System.Nullable<bool> _Customer_OtherCustomer;
		
		private string _Users_UserName;
		
		private int _Users_ID;
		
		private System.Nullable<int> _Users_USID;

		public usp_SummeryUsersLimitationResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_radif", DbType="BigInt")]
		public System.Nullable<long> radif
		{
			get
			{
				return this._radif;
			}
			set
			{
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int NOT NULL")]
		public int Customer_ID
		{
			get
			{
				return this._Customer_ID;
			}
			set
			{
				if ((this._Customer_ID != value))
				{
					this._Customer_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_USID", DbType="Int")]
		public System.Nullable<int> Customer_USID
		{
			get
			{
				return this._Customer_USID;
			}
			set
			{
				if ((this._Customer_USID != value))
				{
					this._Customer_USID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerType_ID", DbType="Int")]
		public System.Nullable<int> Customer_CustomerType_ID
		{
			get
			{
				return this._Customer_CustomerType_ID;
			}
			set
			{
				if ((this._Customer_CustomerType_ID != value))
				{
					this._Customer_CustomerType_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Group_ID", DbType="Int")]
		public System.Nullable<int> Customer_Group_ID
		{
			get
			{
				return this._Customer_Group_ID;
			}
			set
			{
				if ((this._Customer_Group_ID != value))
				{
					this._Customer_Group_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Group_AccountNum", DbType="Int")]
		public System.Nullable<int> Customer_Group_AccountNum
		{
			get
			{
				return this._Customer_Group_AccountNum;
			}
			set
			{
				if ((this._Customer_Group_AccountNum != value))
				{
					this._Customer_Group_AccountNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Acccount_Type", DbType="Int")]
		public System.Nullable<int> Customer_Acccount_Type
		{
			get
			{
				return this._Customer_Acccount_Type;
			}
			set
			{
				if ((this._Customer_Acccount_Type != value))
				{
					this._Customer_Acccount_Type = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_AccountStatus_ID", DbType="Int")]
		public System.Nullable<int> Customer_AccountStatus_ID
		{
			get
			{
				return this._Customer_AccountStatus_ID;
			}
			set
			{
				if ((this._Customer_AccountStatus_ID != value))
				{
					this._Customer_AccountStatus_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Visitor_Id", DbType="Int")]
		public System.Nullable<int> Customer_Visitor_Id
		{
			get
			{
				return this._Customer_Visitor_Id;
			}
			set
			{
				if ((this._Customer_Visitor_Id != value))
				{
					this._Customer_Visitor_Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Company_ID", DbType="Int")]
		public System.Nullable<int> Customer_Company_ID
		{
			get
			{
				return this._Customer_Company_ID;
			}
			set
			{
				if ((this._Customer_Company_ID != value))
				{
					this._Customer_Company_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PostalRegion_ID", DbType="Int")]
		public System.Nullable<int> Customer_PostalRegion_ID
		{
			get
			{
				return this._Customer_PostalRegion_ID;
			}
			set
			{
				if ((this._Customer_PostalRegion_ID != value))
				{
					this._Customer_PostalRegion_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CurrencyUnit_ID", DbType="Int")]
		public System.Nullable<int> Customer_CurrencyUnit_ID
		{
			get
			{
				return this._Customer_CurrencyUnit_ID;
			}
			set
			{
				if ((this._Customer_CurrencyUnit_ID != value))
				{
					this._Customer_CurrencyUnit_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ParentNum", DbType="BigInt")]
		public System.Nullable<long> Customer_ParentNum
		{
			get
			{
				return this._Customer_ParentNum;
			}
			set
			{
				if ((this._Customer_ParentNum != value))
				{
					this._Customer_ParentNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> Customer_CustomerCode
		{
			get
			{
				return this._Customer_CustomerCode;
			}
			set
			{
				if ((this._Customer_CustomerCode != value))
				{
					this._Customer_CustomerCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Address", DbType="NVarChar(MAX)")]
		public string Customer_Address
		{
			get
			{
				return this._Customer_Address;
			}
			set
			{
				if ((this._Customer_Address != value))
				{
					this._Customer_Address = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Credit_ByDocument", DbType="Money")]
		public System.Nullable<decimal> Customer_Credit_ByDocument
		{
			get
			{
				return this._Customer_Credit_ByDocument;
			}
			set
			{
				if ((this._Customer_Credit_ByDocument != value))
				{
					this._Customer_Credit_ByDocument = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Credit_NoDocument", DbType="Money")]
		public System.Nullable<decimal> Customer_Credit_NoDocument
		{
			get
			{
				return this._Customer_Credit_NoDocument;
			}
			set
			{
				if ((this._Customer_Credit_NoDocument != value))
				{
					this._Customer_Credit_NoDocument = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Clearing_Duration", DbType="Float")]
		public System.Nullable<double> Customer_Clearing_Duration
		{
			get
			{
				return this._Customer_Clearing_Duration;
			}
			set
			{
				if ((this._Customer_Clearing_Duration != value))
				{
					this._Customer_Clearing_Duration = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ShowRemAcc_FacPrint", DbType="Bit")]
		public System.Nullable<bool> Customer_ShowRemAcc_FacPrint
		{
			get
			{
				return this._Customer_ShowRemAcc_FacPrint;
			}
			set
			{
				if ((this._Customer_ShowRemAcc_FacPrint != value))
				{
					this._Customer_ShowRemAcc_FacPrint = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Description", DbType="NVarChar(MAX)")]
		public string Customer_Description
		{
			get
			{
				return this._Customer_Description;
			}
			set
			{
				if ((this._Customer_Description != value))
				{
					this._Customer_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Delivery_Place", DbType="NVarChar(MAX)")]
		public string Customer_Delivery_Place
		{
			get
			{
				return this._Customer_Delivery_Place;
			}
			set
			{
				if ((this._Customer_Delivery_Place != value))
				{
					this._Customer_Delivery_Place = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Access_Password", DbType="NVarChar(MAX)")]
		public string Customer_Access_Password
		{
			get
			{
				return this._Customer_Access_Password;
			}
			set
			{
				if ((this._Customer_Access_Password != value))
				{
					this._Customer_Access_Password = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_National_Code", DbType="NVarChar(MAX)")]
		public string Customer_National_Code
		{
			get
			{
				return this._Customer_National_Code;
			}
			set
			{
				if ((this._Customer_National_Code != value))
				{
					this._Customer_National_Code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Name", DbType="NVarChar(MAX)")]
		public string Customer_Name
		{
			get
			{
				return this._Customer_Name;
			}
			set
			{
				if ((this._Customer_Name != value))
				{
					this._Customer_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_family", DbType="NVarChar(MAX)")]
		public string Customer_family
		{
			get
			{
				return this._Customer_family;
			}
			set
			{
				if ((this._Customer_family != value))
				{
					this._Customer_family = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Tell", DbType="NVarChar(MAX)")]
		public string Customer_Tell
		{
			get
			{
				return this._Customer_Tell;
			}
			set
			{
				if ((this._Customer_Tell != value))
				{
					this._Customer_Tell = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Mobile", DbType="NVarChar(MAX)")]
		public string Customer_Mobile
		{
			get
			{
				return this._Customer_Mobile;
			}
			set
			{
				if ((this._Customer_Mobile != value))
				{
					this._Customer_Mobile = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Fax", DbType="NVarChar(MAX)")]
		public string Customer_Fax
		{
			get
			{
				return this._Customer_Fax;
			}
			set
			{
				if ((this._Customer_Fax != value))
				{
					this._Customer_Fax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Email", DbType="NVarChar(MAX)")]
		public string Customer_Email
		{
			get
			{
				return this._Customer_Email;
			}
			set
			{
				if ((this._Customer_Email != value))
				{
					this._Customer_Email = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Marital", DbType="Bit")]
		public System.Nullable<bool> Customer_Marital
		{
			get
			{
				return this._Customer_Marital;
			}
			set
			{
				if ((this._Customer_Marital != value))
				{
					this._Customer_Marital = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_WebSite", DbType="NVarChar(MAX)")]
		public string Customer_WebSite
		{
			get
			{
				return this._Customer_WebSite;
			}
			set
			{
				if ((this._Customer_WebSite != value))
				{
					this._Customer_WebSite = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Postal_Code", DbType="NVarChar(MAX)")]
		public string Customer_Postal_Code
		{
			get
			{
				return this._Customer_Postal_Code;
			}
			set
			{
				if ((this._Customer_Postal_Code != value))
				{
					this._Customer_Postal_Code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Duration", DbType="Date")]
		public System.Nullable<System.DateTime> Customer_Duration
		{
			get
			{
				return this._Customer_Duration;
			}
			set
			{
				if ((this._Customer_Duration != value))
				{
					this._Customer_Duration = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Duration_Title", DbType="NVarChar(MAX)")]
		public string Customer_Duration_Title
		{
			get
			{
				return this._Customer_Duration_Title;
			}
			set
			{
				if ((this._Customer_Duration_Title != value))
				{
					this._Customer_Duration_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_BirthDate", DbType="Date")]
		public System.Nullable<System.DateTime> Customer_BirthDate
		{
			get
			{
				return this._Customer_BirthDate;
			}
			set
			{
				if ((this._Customer_BirthDate != value))
				{
					this._Customer_BirthDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Clearing_Mounth", DbType="NVarChar(31)")]
		public string Customer_Clearing_Mounth
		{
			get
			{
				return this._Customer_Clearing_Mounth;
			}
			set
			{
				if ((this._Customer_Clearing_Mounth != value))
				{
					this._Customer_Clearing_Mounth = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Clearing_Week", DbType="NVarChar(7)")]
		public string Customer_Clearing_Week
		{
			get
			{
				return this._Customer_Clearing_Week;
			}
			set
			{
				if ((this._Customer_Clearing_Week != value))
				{
					this._Customer_Clearing_Week = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Remained", DbType="Money")]
		public System.Nullable<decimal> Customer_Remained
		{
			get
			{
				return this._Customer_Remained;
			}
			set
			{
				if ((this._Customer_Remained != value))
				{
					this._Customer_Remained = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Gurantee_Document", DbType="NVarChar(MAX)")]
		public string Customer_Gurantee_Document
		{
			get
			{
				return this._Customer_Gurantee_Document;
			}
			set
			{
				if ((this._Customer_Gurantee_Document != value))
				{
					this._Customer_Gurantee_Document = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Coding", DbType="BigInt")]
		public System.Nullable<long> Customer_Coding
		{
			get
			{
				return this._Customer_Coding;
			}
			set
			{
				if ((this._Customer_Coding != value))
				{
					this._Customer_Coding = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Customer_DateSet
		{
			get
			{
				return this._Customer_DateSet;
			}
			set
			{
				if ((this._Customer_DateSet != value))
				{
					this._Customer_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Recycle", DbType="Bit")]
		public System.Nullable<bool> Customer_Recycle
		{
			get
			{
				return this._Customer_Recycle;
			}
			set
			{
				if ((this._Customer_Recycle != value))
				{
					this._Customer_Recycle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Customer_RecycleUSID
		{
			get
			{
				return this._Customer_RecycleUSID;
			}
			set
			{
				if ((this._Customer_RecycleUSID != value))
				{
					this._Customer_RecycleUSID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_EconomicCode", DbType="NVarChar(MAX)")]
		public string Customer_EconomicCode
		{
			get
			{
				return this._Customer_EconomicCode;
			}
			set
			{
				if ((this._Customer_EconomicCode != value))
				{
					this._Customer_EconomicCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_RegisterNumber", DbType="NVarChar(MAX)")]
		public string Customer_RegisterNumber
		{
			get
			{
				return this._Customer_RegisterNumber;
			}
			set
			{
				if ((this._Customer_RegisterNumber != value))
				{
					this._Customer_RegisterNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_NationalNumber", DbType="NVarChar(MAX)")]
		public string Customer_NationalNumber
		{
			get
			{
				return this._Customer_NationalNumber;
			}
			set
			{
				if ((this._Customer_NationalNumber != value))
				{
					this._Customer_NationalNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_EnabledType", DbType="Int")]
		public System.Nullable<int> Customer_EnabledType
		{
			get
			{
				return this._Customer_EnabledType;
			}
			set
			{
				if ((this._Customer_EnabledType != value))
				{
					this._Customer_EnabledType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Nickname", DbType="NVarChar(MAX)")]
		public string Customer_Nickname
		{
			get
			{
				return this._Customer_Nickname;
			}
			set
			{
				if ((this._Customer_Nickname != value))
				{
					this._Customer_Nickname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_BongahMojodiMinus", DbType="Bit")]
		public System.Nullable<bool> Customer_BongahMojodiMinus
		{
			get
			{
				return this._Customer_BongahMojodiMinus;
			}
			set
			{
				if ((this._Customer_BongahMojodiMinus != value))
				{
					this._Customer_BongahMojodiMinus = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CityZoneID", DbType="Int")]
		public System.Nullable<int> Customer_CityZoneID
		{
			get
			{
				return this._Customer_CityZoneID;
			}
			set
			{
				if ((this._Customer_CityZoneID != value))
				{
					this._Customer_CityZoneID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_IsActive", DbType="Bit")]
		public System.Nullable<bool> Customer_IsActive
		{
			get
			{
				return this._Customer_IsActive;
			}
			set
			{
				if ((this._Customer_IsActive != value))
				{
					this._Customer_IsActive = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_SubscriptionCode", DbType="NVarChar(MAX)")]
		public string Customer_SubscriptionCode
		{
			get
			{
				return this._Customer_SubscriptionCode;
			}
			set
			{
				if ((this._Customer_SubscriptionCode != value))
				{
					this._Customer_SubscriptionCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PercentVisitor", DbType="Float")]
		public System.Nullable<double> Customer_PercentVisitor
		{
			get
			{
				return this._Customer_PercentVisitor;
			}
			set
			{
				if ((this._Customer_PercentVisitor != value))
				{
					this._Customer_PercentVisitor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PercentDiscount", DbType="Float")]
		public System.Nullable<double> Customer_PercentDiscount
		{
			get
			{
				return this._Customer_PercentDiscount;
			}
			set
			{
				if ((this._Customer_PercentDiscount != value))
				{
					this._Customer_PercentDiscount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_MobileTwo", DbType="NVarChar(MAX)")]
		public string Customer_MobileTwo
		{
			get
			{
				return this._Customer_MobileTwo;
			}
			set
			{
				if ((this._Customer_MobileTwo != value))
				{
					this._Customer_MobileTwo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PriceListID", DbType="Int")]
		public System.Nullable<int> Customer_PriceListID
		{
			get
			{
				return this._Customer_PriceListID;
			}
			set
			{
				if ((this._Customer_PriceListID != value))
				{
					this._Customer_PriceListID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_OtherCustomer", DbType="Bit")]
		public System.Nullable<bool> Customer_OtherCustomer
		{
			get
			{
				return this._Customer_OtherCustomer;
			}
			set
			{
				if ((this._Customer_OtherCustomer != value))
				{
					this._Customer_OtherCustomer = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_UserName", DbType="NVarChar(MAX)")]
		public string Users_UserName
		{
			get
			{
				return this._Users_UserName;
			}
			set
			{
				if ((this._Users_UserName != value))
				{
					this._Users_UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_ID", DbType="Int NOT NULL")]
		public int Users_ID
		{
			get
			{
				return this._Users_ID;
			}
			set
			{
				if ((this._Users_ID != value))
				{
					this._Users_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_USID", DbType="Int")]
		public System.Nullable<int> Users_USID
		{
			get
			{
				return this._Users_USID;
			}
			set
			{
				if ((this._Users_USID != value))
				{
					this._Users_USID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
