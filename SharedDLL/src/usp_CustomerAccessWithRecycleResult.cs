/*
 * Holds one row of a stored procedure's result set as a LINQ to SQL result type, with one private
 * field and one public property per column. LINQ to SQL creates each instance through the
 * parameterless constructor. Because every ColumnAttribute names a Storage field, LINQ to SQL
 * writes the column values straight into those fields and bypasses the setters. Callers then read
 * the values through the getters. The setters store a new value only when it differs from the
 * current one and raise no change notification. No member depends on another, so properties can be
 * read or set in any order.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Windows;
using System.Data.Linq.Mapping;

namespace SharedDLL
{
    /// <summary>
    /// Has no key, association or change tracking of its own. Two instances with equal column
    /// values are still distinct objects. Edits made through the setters stay in memory, and this
    /// class never writes them back to the database.
    /// </summary>
    public class usp_CustomerAccessWithRecycleResult
    {
        /// <summary>
        /// Backing field for the only column mapped as NOT NULL. As a plain int it holds 0 until a
        /// row value or a setter stores something, so a freshly constructed instance looks the same
        /// as a row whose value is 0.
        /// </summary>
        private int _Customer_ID;

        /// <summary>
        /// Every nullable field starts as null, and a database NULL in that column also arrives as
        /// null. Null here can therefore mean either never filled or NULL in the row.
        /// </summary>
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

        /// <summary>
        /// BigInt columns map to long, so values above int.MaxValue, such as 3,000,000,000, fit in
        /// this field without overflow.
        /// </summary>
        private System.Nullable<long> _Customer_ParentNum;

        private System.Nullable<long> _Customer_CustomerCode;

        /// <summary>
        /// Money columns map to decimal, which keeps exact values such as 12.3456 without the
        /// binary rounding a double would add.
        /// </summary>
        private System.Nullable<decimal> _Customer_Credit_ByDocument;

        private System.Nullable<decimal> _Customer_Credit_NoDocument;

        /// <summary>
        /// Float columns map to double, and the setter compares exact values, so 0.1 + 0.2 stored
        /// over 0.3 counts as a change and is written.
        /// </summary>
        private System.Nullable<double> _Customer_Clearing_Duration;

        /// <summary>
        /// String fields start as null. A NULL column leaves the field null, while any text from
        /// the row arrives as a string instance, so the two cases stay distinct.
        /// </summary>
        private string _Customer_National_Code;

        private string _Customer_Name;

        private string _Customer_family;

        private string _Customer_Nickname;

        private string _Customer_Tell;

        private string _Customer_Mobile;

        private string _Customer_Fax;

        private string _Customer_Postal_Code;

        /// <summary>
        /// Date columns carry no time of day, so values read from the database into this field have
        /// a midnight time component.
        /// </summary>
        private System.Nullable<System.DateTime> _Customer_Duration;

        private string _Customer_Duration_Title;

        /// <summary>
        /// Declared as NVarChar(31), one of only two text columns here with a fixed length. This
        /// class checks no lengths, so a longer string set through the property is kept in memory
        /// unchanged.
        /// </summary>
        private string _Customer_Clearing_Mounth;

        /// <summary>
        /// Declared as NVarChar(7), the shortest text column in this type. As with every other
        /// field, no length limit is applied on assignment.
        /// </summary>
        private string _Customer_Clearing_Week;

        private string _Customer_Gurantee_Document;

        private System.Nullable<long> _Customer_Coding;

        private string _Customer_EconomicCode;

        private string _Customer_RegisterNumber;

        private string _Customer_NationalNumber;

        private string _Customer_Address;

        private System.Nullable<decimal> _Customer_Remained;

        private string _Customer_SubscriptionCode;

        /// <summary>
        /// Bit columns map to bool?, which gives three states: true, false, and null for a NULL
        /// column.
        /// </summary>
        private System.Nullable<bool> _Customer_IsActive;

        /// <summary>
        /// The text fields from here through _PostalRegionName are stored exactly like the others.
        /// The class has no link between them and the id fields above, so changing an id does not
        /// change any of these names.
        /// </summary>
        private string _CurrencyUnit_Title;

        private string _parentname;

        private string _parentfamily;

        private string _AccountGroupName;

        private string _AccountStatusName;

        private string _AccountTypeName;

        private string _CustomerGroupName;

        private string _CustomerTypeName;

        private string _PostalRegionName;

        /// <summary>
        /// Float columns map to double?. No range is enforced, so negative values or values above
        /// 100 are stored as given.
        /// </summary>
        private System.Nullable<double> _Customer_PercentVisitor;

        private System.Nullable<double> _Customer_PercentDiscount;

        private string _Visitor_Name;

        private string _Visitor_Family;

        private System.Nullable<System.DateTime> _Customer_BirthDate;

        private System.Nullable<bool> _Customer_Marital;

        /// <summary>
        /// Mapped as DateTime rather than Date, so unlike _Customer_Duration and
        /// _Customer_BirthDate this value keeps its time of day.
        /// </summary>
        private System.Nullable<System.DateTime> _Customer_DateSet;

        /// <summary>
        /// Last mapped field. Like the other Bit fields, it may hold null as well as true or false.
        /// </summary>
        private System.Nullable<bool> _Customer_Recycle;

        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create one instance per row before
        /// filling the fields. It sets nothing, so every field keeps its default until then.
        /// </summary>
        public usp_CustomerAccessWithRecycleResult()
        {
        }

        /// <summary>
        /// Storage names the field that LINQ to SQL fills directly. The name is a plain string, so
        /// renaming _Customer_ID without updating it breaks the mapping at run time rather than at
        /// compile time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int NOT NULL")]
        public int Customer_ID
        {
            // Returns the field as stored, which is 0 if neither a row nor the setter has filled
            // it.
            get
            {
                return this._Customer_ID;
            }
            set
            {
                // The comparison skips a write of an equal value. With no change event in this
                // class, its only effect is that repeating the same assignment does nothing.
                if ((this._Customer_ID != value))
                {
                    this._Customer_ID = value;
                }
            }
        }

        /// <summary>
        /// The property is int?, and the lifted != treats null and a number as different but two
        /// nulls as equal, so setting null over null is skipped.
        /// </summary>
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

        /// <summary>
        /// DbType is mapping metadata only. The property converts nothing and applies no range
        /// check to values set through it.
        /// </summary>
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

        /// <summary>
        /// The Storage string must match the field name _Customer_Acccount_Type letter for letter,
        /// or the column will not map to this field.
        /// </summary>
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

        /// <summary>
        /// The property is long?, so assigning an int converts implicitly; for example,
        /// Customer_ParentNum = 5 stores 5L.
        /// </summary>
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

        /// <summary>
        /// The setter's != compares decimals by value, so 1.0m and 1.00m count as equal. A second
        /// assignment of 1.00m after 1.0m is skipped, and the field keeps the first scale.
        /// </summary>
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

        /// <summary>
        /// Setting double.NaN always writes, because NaN != NaN is true even when the field already
        /// holds NaN.
        /// </summary>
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

        /// <summary>
        /// String != compares contents ordinally, so the same text in a new string instance is
        /// skipped. A case change such as "a" to "A" is stored.
        /// </summary>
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

        /// <summary>
        /// No Name is given in the attribute, so the member name Customer_family, lower-case f
        /// included, must match the result column name.
        /// </summary>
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

        /// <summary>
        /// A DateTime set through this property keeps whatever time of day it carries. The Date
        /// type shapes only the values read from the database.
        /// </summary>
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

        /// <summary>
        /// The setter stores strings of any length, so the 31-character limit in DbType applies
        /// only to how the column is described, not to values assigned in code.
        /// </summary>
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

        /// <summary>
        /// Like Customer_Clearing_Mounth, the 7-character limit is not checked here, so a string of
        /// any length set through the property is kept.
        /// </summary>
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

        /// <summary>
        /// BigInt maps to long?, as with Customer_ParentNum and Customer_CustomerCode, so
        /// comparisons in the setter are exact 64-bit integer comparisons.
        /// </summary>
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

        /// <summary>
        /// Money maps to decimal?, so the setter compares by numeric value with no rounding: 10.5m
        /// over 10.50m is skipped, while 10.5m over 10.51m is stored.
        /// </summary>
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

        /// <summary>
        /// Read this with care. Customer_IsActive == true is false both when the value is false and
        /// when it is null, so a null column counts as not true.
        /// </summary>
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

        /// <summary>
        /// This text is returned beside Customer_CurrencyUnit_ID, but each is set on its own, and
        /// nothing in this class keeps them consistent.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyUnit_Title", DbType="NVarChar(MAX)")]
        public string CurrencyUnit_Title
        {
            get
            {
                return this._CurrencyUnit_Title;
            }
            set
            {
                if ((this._CurrencyUnit_Title != value))
                {
                    this._CurrencyUnit_Title = value;
                }
            }
        }

        /// <summary>
        /// The member name is all lower case, and with no Name in the attribute it must equal the
        /// result column name for the mapping to find it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentname", DbType="NVarChar(MAX)")]
        public string parentname
        {
            get
            {
                return this._parentname;
            }
            set
            {
                if ((this._parentname != value))
                {
                    this._parentname = value;
                }
            }
        }

        /// <summary>
        /// Mapped like parentname, a lower-case member name matched against the result column, with
        /// its own independent field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentfamily", DbType="NVarChar(MAX)")]
        public string parentfamily
        {
            get
            {
                return this._parentfamily;
            }
            set
            {
                if ((this._parentfamily != value))
                {
                    this._parentfamily = value;
                }
            }
        }

        /// <summary>
        /// The name fields from here down hold only the text the procedure returns. Setting them
        /// changes nothing in the matching id fields such as Customer_Group_ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountGroupName", DbType="NVarChar(MAX)")]
        public string AccountGroupName
        {
            get
            {
                return this._AccountGroupName;
            }
            set
            {
                if ((this._AccountGroupName != value))
                {
                    this._AccountGroupName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountStatusName", DbType="NVarChar(MAX)")]
        public string AccountStatusName
        {
            get
            {
                return this._AccountStatusName;
            }
            set
            {
                if ((this._AccountStatusName != value))
                {
                    this._AccountStatusName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountTypeName", DbType="NVarChar(MAX)")]
        public string AccountTypeName
        {
            get
            {
                return this._AccountTypeName;
            }
            set
            {
                if ((this._AccountTypeName != value))
                {
                    this._AccountTypeName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerGroupName", DbType="NVarChar(MAX)")]
        public string CustomerGroupName
        {
            get
            {
                return this._CustomerGroupName;
            }
            set
            {
                if ((this._CustomerGroupName != value))
                {
                    this._CustomerGroupName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerTypeName", DbType="NVarChar(MAX)")]
        public string CustomerTypeName
        {
            get
            {
                return this._CustomerTypeName;
            }
            set
            {
                if ((this._CustomerTypeName != value))
                {
                    this._CustomerTypeName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalRegionName", DbType="NVarChar(MAX)")]
        public string PostalRegionName
        {
            get
            {
                return this._PostalRegionName;
            }
            set
            {
                if ((this._PostalRegionName != value))
                {
                    this._PostalRegionName = value;
                }
            }
        }

        /// <summary>
        /// The double? comparison in the setter treats null and 0.0 as different, so clearing a
        /// value to null after 0.0 is stored.
        /// </summary>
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

        /// <summary>
        /// The value is stored exactly as assigned. No percent scaling or range check is applied,
        /// so 150.0 or -5.0 is kept.
        /// </summary>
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

        /// <summary>
        /// Stored independently of Customer_Visitor_Id. Changing that id does not refresh this
        /// text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Name", DbType="NVarChar(MAX)")]
        public string Visitor_Name
        {
            get
            {
                return this._Visitor_Name;
            }
            set
            {
                if ((this._Visitor_Name != value))
                {
                    this._Visitor_Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Family", DbType="NVarChar(MAX)")]
        public string Visitor_Family
        {
            get
            {
                return this._Visitor_Family;
            }
            set
            {
                if ((this._Visitor_Family != value))
                {
                    this._Visitor_Family = value;
                }
            }
        }

        /// <summary>
        /// Another Date column, so values read from the database have a zero time part. Comparing
        /// two birth dates set from code still includes any time they carry.
        /// </summary>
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

        /// <summary>
        /// DateTime keeps the time of day, and the setter's comparison includes it, so 10:00 and
        /// 10:01 on the same day count as different and the later value is stored.
        /// </summary>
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

        /// <summary>
        /// The last mapped column. Like the other Bit properties, the setter's lifted != treats
        /// true, false and null as three distinct values, so any switch among them is stored.
        /// </summary>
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
    }
}
