namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
    public partial class sp_CustomerAccountListWithSearchItemRowCountResult
    {
        private System.Nullable<int> _RowCountAll;

        public sp_CustomerAccountListWithSearchItemRowCountResult()
        {
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowCountAll", DbType = "Int")]
        public System.Nullable<int> RowCountAll
        {
            get
            {
                return this._RowCountAll;
            }
            set
            {
                if ((this._RowCountAll != value))
                {
                    this._RowCountAll = value;
                }
            }
        }
    }

    public partial class sp_CustomerBenefitAvgFeeResult
    {
        private System.Nullable<int> _Customer_ID;
        private System.Nullable<decimal> _benefit;
        private System.Nullable<double> _SumSale;
        private System.Nullable<int> _Customer_ID1;
        private string _Customer_Name;
        private string _Customer_family;
        private string _Customer_Nickname;
        private System.Nullable<long> _Customer_Coding;
        private System.Nullable<decimal> _Coding_Remained;
        private System.Nullable<int> _Customer_Company_ID;
        private System.Nullable<int> _Customer_CurrencyUnit_ID;
        private System.Nullable<long> _Customer_ParentNum;
        private System.Nullable<long> _Customer_CustomerCode;
        private string _Customer_National_Code;
        private string _Customer_Tell;
        private string _Customer_Mobile;
        private string _Customer_Address;
        private string _Customer_Fax;
        private string _Customer_Postal_Code;
        private string _Customer_Gurantee_Document;
        private string _Customer_EconomicCode;
        private string _Customer_RegisterNumber;
        private string _Customer_NationalNumber;
        private string _Coding_Title;
        private System.Nullable<int> _Customer_Group_AccountNum;
        private System.Nullable<int> _Customer_AccountStatus_ID;
        private System.Nullable<int> _Customer_Acccount_Type;
        private System.Nullable<int> _Customer_Group_ID;
        private System.Nullable<int> _Customer_CustomerType_ID;
        private System.Nullable<int> _Customer_PostalRegion_ID;
        private System.Nullable<int> _Customer_CityZoneID;
        private System.Nullable<int> _Customer_Visitor_Id;
        private System.Nullable<int> _Coding_GroupId;

        public sp_CustomerBenefitAvgFeeResult()
        {
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_ID", DbType = "Int")]
        public System.Nullable<int> Customer_ID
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_benefit", DbType = "Money")]
        public System.Nullable<decimal> benefit
        {
            get
            {
                return this._benefit;
            }
            set
            {
                if ((this._benefit != value))
                {
                    this._benefit = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SumSale", DbType = "Float")]
        public System.Nullable<double> SumSale
        {
            get
            {
                return this._SumSale;
            }
            set
            {
                if ((this._SumSale != value))
                {
                    this._SumSale = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_ID1", DbType = "Int")]
        public System.Nullable<int> Customer_ID1
        {
            get
            {
                return this._Customer_ID1;
            }
            set
            {
                if ((this._Customer_ID1 != value))
                {
                    this._Customer_ID1 = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Name", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_family", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Nickname", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Coding", DbType = "BigInt")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Coding_Remained", DbType = "Money")]
        public System.Nullable<decimal> Coding_Remained
        {
            get
            {
                return this._Coding_Remained;
            }
            set
            {
                if ((this._Coding_Remained != value))
                {
                    this._Coding_Remained = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Company_ID", DbType = "Int")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_CurrencyUnit_ID", DbType = "Int")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_ParentNum", DbType = "BigInt")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_CustomerCode", DbType = "BigInt")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_National_Code", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Tell", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Mobile", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Address", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Fax", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Postal_Code", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Gurantee_Document", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_EconomicCode", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_RegisterNumber", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_NationalNumber", DbType = "NVarChar(MAX)")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Coding_Title", DbType = "NVarChar(MAX)")]
        public string Coding_Title
        {
            get
            {
                return this._Coding_Title;
            }
            set
            {
                if ((this._Coding_Title != value))
                {
                    this._Coding_Title = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Group_AccountNum", DbType = "Int")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_AccountStatus_ID", DbType = "Int")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Acccount_Type", DbType = "Int")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Group_ID", DbType = "Int")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_CustomerType_ID", DbType = "Int")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_PostalRegion_ID", DbType = "Int")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_CityZoneID", DbType = "Int")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Visitor_Id", DbType = "Int")]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Coding_GroupId", DbType = "Int")]
        public System.Nullable<int> Coding_GroupId
        {
            get
            {
                return this._Coding_GroupId;
            }
            set
            {
                if ((this._Coding_GroupId != value))
                {
                    this._Coding_GroupId = value;
                }
            }
        }
    }

    public partial class sp_CustomerCardexResult
    {
        private System.Nullable<long> _RowNum;
        private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
        private string _AccountingDocument_Description;
        private System.Nullable<decimal> _AccountingDocument_IDCode;
        private int _AccountingDocument_ID;
        private System.Nullable<decimal> _CreditorAmount;
        private System.Nullable<decimal> _DebtorAmount;
        private System.Nullable<int> _AccountingDocument_Number;
        private System.Nullable<decimal> _AccountingDocument_BillNumber;
        private System.Nullable<int> _AccountingDocument_ReferID;
        private System.Nullable<System.DateTime> _AccountingDocument_DateSet;
        private System.Nullable<decimal> _RemainRunningTotal;
        private string _shortdesc;
        private string _longdesc;
        private string _CurrencyUnitTitle;
        private System.Nullable<decimal> _CurrencyPrice;
        private System.Nullable<decimal> _DocDetailDebtorAmount;
        private System.Nullable<decimal> _DocDetailCreditorAmount;
        private string _typeOperation;
        private string _floatCode_Title;

        public sp_CustomerCardexResult()
        {
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowNum", DbType = "BigInt")]
        public System.Nullable<long> RowNum
        {
            get
            {
                return this._RowNum;
            }
            set
            {
                if ((this._RowNum != value))
                {
                    this._RowNum = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_DateDoc", DbType = "DateTime")]
        public System.Nullable<System.DateTime> AccountingDocument_DateDoc
        {
            get
            {
                return this._AccountingDocument_DateDoc;
            }
            set
            {
                if ((this._AccountingDocument_DateDoc != value))
                {
                    this._AccountingDocument_DateDoc = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_Description", DbType = "NVarChar(MAX)")]
        public string AccountingDocument_Description
        {
            get
            {
                return this._AccountingDocument_Description;
            }
            set
            {
                if ((this._AccountingDocument_Description != value))
                {
                    this._AccountingDocument_Description = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_IDCode", DbType = "Money")]
        public System.Nullable<decimal> AccountingDocument_IDCode
        {
            get
            {
                return this._AccountingDocument_IDCode;
            }
            set
            {
                if ((this._AccountingDocument_IDCode != value))
                {
                    this._AccountingDocument_IDCode = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_ID", DbType = "Int NOT NULL")]
        public int AccountingDocument_ID
        {
            get
            {
                return this._AccountingDocument_ID;
            }
            set
            {
                if ((this._AccountingDocument_ID != value))
                {
                    this._AccountingDocument_ID = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditorAmount", DbType = "Money")]
        public System.Nullable<decimal> CreditorAmount
        {
            get
            {
                return this._CreditorAmount;
            }
            set
            {
                if ((this._CreditorAmount != value))
                {
                    this._CreditorAmount = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DebtorAmount", DbType = "Money")]
        public System.Nullable<decimal> DebtorAmount
        {
            get
            {
                return this._DebtorAmount;
            }
            set
            {
                if ((this._DebtorAmount != value))
                {
                    this._DebtorAmount = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_Number", DbType = "Int")]
        public System.Nullable<int> AccountingDocument_Number
        {
            get
            {
                return this._AccountingDocument_Number;
            }
            set
            {
                if ((this._AccountingDocument_Number != value))
                {
                    this._AccountingDocument_Number = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_BillNumber", DbType = "Money")]
        public System.Nullable<decimal> AccountingDocument_BillNumber
        {
            get
            {
                return this._AccountingDocument_BillNumber;
            }
            set
            {
                if ((this._AccountingDocument_BillNumber != value))
                {
                    this._AccountingDocument_BillNumber = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_ReferID", DbType = "Int")]
        public System.Nullable<int> AccountingDocument_ReferID
        {
            get
            {
                return this._AccountingDocument_ReferID;
            }
            set
            {
                if ((this._AccountingDocument_ReferID != value))
                {
                    this._AccountingDocument_ReferID = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_DateSet", DbType = "DateTime")]
        public System.Nullable<System.DateTime> AccountingDocument_DateSet
        {
            get
            {
                return this._AccountingDocument_DateSet;
            }
            set
            {
                if ((this._AccountingDocument_DateSet != value))
                {
                    this._AccountingDocument_DateSet = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RemainRunningTotal", DbType = "Money")]
        public System.Nullable<decimal> RemainRunningTotal
        {
            get
            {
                return this._RemainRunningTotal;
            }
            set
            {
                if ((this._RemainRunningTotal != value))
                {
                    this._RemainRunningTotal = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_shortdesc", DbType = "NVarChar(MAX)")]
        public string shortdesc
        {
            get
            {
                return this._shortdesc;
            }
            set
            {
                if ((this._shortdesc != value))
                {
                    this._shortdesc = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_longdesc", DbType = "NVarChar(MAX)")]
        public string longdesc
        {
            get
            {
                return this._longdesc;
            }
            set
            {
                if ((this._longdesc != value))
                {
                    this._longdesc = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyUnitTitle", DbType = "NVarChar(MAX)")]
        public string CurrencyUnitTitle
        {
            get
            {
                return this._CurrencyUnitTitle;
            }
            set
            {
                if ((this._CurrencyUnitTitle != value))
                {
                    this._CurrencyUnitTitle = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyPrice", DbType = "Money")]
        public System.Nullable<decimal> CurrencyPrice
        {
            get
            {
                return this._CurrencyPrice;
            }
            set
            {
                if ((this._CurrencyPrice != value))
                {
                    this._CurrencyPrice = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DocDetailDebtorAmount", DbType = "Money")]
        public System.Nullable<decimal> DocDetailDebtorAmount
        {
            get
            {
                return this._DocDetailDebtorAmount;
            }
            set
            {
                if ((this._DocDetailDebtorAmount != value))
                {
                    this._DocDetailDebtorAmount = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DocDetailCreditorAmount", DbType = "Money")]
        public System.Nullable<decimal> DocDetailCreditorAmount
        {
            get
            {
                return this._DocDetailCreditorAmount;
            }
            set
            {
                if ((this._DocDetailCreditorAmount != value))
                {
                    this._DocDetailCreditorAmount = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_typeOperation", DbType = "NVarChar(20)")]
        public string typeOperation
        {
            get
            {
                return this._typeOperation;
            }
            set
            {
                if ((this._typeOperation != value))
                {
                    this._typeOperation = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_floatCode_Title", DbType = "NVarChar(MAX)")]
        public string floatCode_Title
        {
            get
            {
                return this._floatCode_Title;
            }
            set
            {
                if ((this._floatCode_Title != value))
                {
                    this._floatCode_Title = value;
                }
            }
        }
    }
    public partial class sp_CustomerCardexCheckReturnPerMonthResult
    {
        private System.Nullable<int> _year;
        private System.Nullable<int> _Month;
        private System.Nullable<decimal> _CreditorAmount;
        private int _DebtorAmount;

        public sp_CustomerCardexCheckReturnPerMonthResult()
        {
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_year", DbType = "Int")]
        public System.Nullable<int> year
        {
            get
            {
                return this._year;
            }
            set
            {
                if ((this._year != value))
                {
                    this._year = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Month", DbType = "Int")]
        public System.Nullable<int> Month
        {
            get
            {
                return this._Month;
            }
            set
            {
                if ((this._Month != value))
                {
                    this._Month = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditorAmount", DbType = "Money")]
        public System.Nullable<decimal> CreditorAmount
        {
            get
            {
                return this._CreditorAmount;
            }
            set
            {
                if ((this._CreditorAmount != value))
                {
                    this._CreditorAmount = value;
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DebtorAmount", DbType = "Int NOT NULL")]
        public int DebtorAmount
        {
            get
            {
                return this._DebtorAmount;
            }
            set
            {
                if ((this._DebtorAmount != value))
                {
                    this._DebtorAmount = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
