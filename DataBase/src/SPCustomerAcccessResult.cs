/*
 * Holds one row of customer data as typed properties that LINQ to SQL can fill from a result set.
 * Every property carries a ColumnAttribute whose Storage names its private backing field. When the
 * mapper materializes a row it writes those fields directly, so the property setters run only when
 * other code assigns a value. No Name is given in any attribute, so each column is matched by its
 * property name. The DbType strings describe the SQL side: Money maps to decimal, Float to double,
 * Date to DateTime, Int and BigInt to int and long, NVarChar to string. The class adds no key, no
 * change notification and no behavior beyond storing values per instance.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;


namespace DataBase
{
    /// <summary>
    /// No TableAttribute appears on the class, so LINQ to SQL treats it as a plain result shape
    /// that can be read from query results but is not mapped to a table for inserts or updates.
    /// </summary>
    public class SPCustomerAcccessResult
    {

        /// <summary>
        /// Backing fields start at their defaults: null for each Nullable and string field, 0 for
        /// _Customer_ID. The mapper writes into them by the names in the Storage strings, so
        /// renaming a field without updating its Storage string breaks materialization.
        /// </summary>
        private System.Nullable<decimal> _Coding_Remained;

        /// <summary>
        /// The only non-nullable field; an instance built in code reports Customer_ID as 0 until it
        /// is assigned.
        /// </summary>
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

        /// <summary>
        /// The long fields pair with BigInt columns and the int fields with Int columns; the CLR
        /// type must match the declared DbType width, so changing a column's SQL type means
        /// changing the field and property type with it.
        /// </summary>
        private System.Nullable<long> _Customer_ParentNum;

        private System.Nullable<long> _Customer_CustomerCode;

        /// <summary>
        /// Money-typed fields use decimal, which holds the four-decimal scale of SQL Server money
        /// exactly, e.g. 1234.5678 comes back as 1234.5678 with no binary rounding.
        /// </summary>
        private System.Nullable<decimal> _Customer_Credit_ByDocument;

        private System.Nullable<decimal> _Customer_Credit_NoDocument;

        /// <summary>
        /// A double for the Float column; unlike the decimal fields, a value such as 0.1 is held
        /// only approximately.
        /// </summary>
        private System.Nullable<double> _Customer_Clearing_Duration;

        /// <summary>
        /// String fields are null when the column value is NULL, which is distinct from an empty
        /// string; code that formats or concatenates these must allow for null.
        /// </summary>
        private string _Customer_National_Code;

        private string _Customer_Name;

        private string _Customer_family;

        private string _Customer_Tell;

        private string _Customer_Mobile;

        private string _Customer_Fax;

        private string _Customer_Postal_Code;

        /// <summary>
        /// The Date column carries no time of day, so values read from it have a midnight time
        /// component.
        /// </summary>
        private System.Nullable<System.DateTime> _Customer_Duration;

        private string _Customer_Duration_Title;

        private string _Customer_Clearing_Mounth;

        private string _Customer_Clearing_Week;

        private string _Customer_Gurantee_Document;

        private System.Nullable<long> _Customer_Coding;

        private string _Customer_EconomicCode;

        private string _Customer_RegisterNumber;

        private string _Customer_NationalNumber;

        /// <summary>
        /// From here on the fields hold names as plain strings; nothing in this class keeps them in
        /// step with any numeric field, each is whatever the row supplied.
        /// </summary>
        private string _AccountGroupName;

        private string _AccountStatusName;

        private string _AccountTypeName;

        private string _CurrencyUnitName;

        private string _CustomerGroupName;

        private string _CustomerTypeName;

        private string _PostalRegionName;

        /// <summary>
        /// A public parameterless constructor lets LINQ to SQL create the instance before writing
        /// its fields; it performs no initialization, so every field keeps its default until
        /// filled.
        /// </summary>
        public SPCustomerAcccessResult()
        {
        }

        /// <summary>
        /// Matched to a column named Coding_Remained; a NULL in that column leaves the property
        /// null rather than 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Coding_Remained", DbType = "Money")]
        public System.Nullable<decimal> Coding_Remained
        {
            get
            {
                return this._Coding_Remained;
            }
            set
            {
                // The lifted comparison on a nullable treats null against null as equal and skips
                // the store, and null against any value as different. Since the setter raises no
                // event, the test only decides whether an equal value is stored again; the
                // resulting state is the same either way.
                if ((this._Coding_Remained != value))
                {
                    this._Coding_Remained = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL in the DbType matches the non-nullable int. A result set that returned NULL
        /// here would need the property changed to int? to hold it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_ID", DbType = "Int NOT NULL")]
        public int Customer_ID
        {
            get
            {
                return this._Customer_ID;
            }
            set
            {
                // A plain int comparison; for example, setting 42 when the field already holds 42
                // skips the store.
                if ((this._Customer_ID != value))
                {
                    this._Customer_ID = value;
                }
            }
        }

        /// <summary>
        /// The Int columns from here through Customer_CurrencyUnit_ID map to int? because their
        /// DbType omits NOT NULL, so each can be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_USID", DbType = "Int")]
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

        /// <summary>
        /// BigInt maps to long?, covering the full 64-bit range the column allows.
        /// </summary>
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

        /// <summary>
        /// The same Money-to-decimal mapping as Coding_Remained. The two credit columns are kept
        /// separately, and this class neither combines nor compares them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Credit_ByDocument", DbType = "Money")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Credit_NoDocument", DbType = "Money")]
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
        /// Float maps to double?, so values here carry floating-point precision rather than the
        /// exact scale of the Money fields.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Clearing_Duration", DbType = "Float")]
        public System.Nullable<double> Customer_Clearing_Duration
        {
            get
            {
                return this._Customer_Clearing_Duration;
            }
            set
            {
                // For double, NaN != NaN is true, so assigning NaN over a stored NaN still
                // performs the store; the field ends holding NaN either way.
                if ((this._Customer_Clearing_Duration != value))
                {
                    this._Customer_Clearing_Duration = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) places no length limit on the column, and the property imposes none
        /// either.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_National_Code", DbType = "NVarChar(MAX)")]
        public string Customer_National_Code
        {
            get
            {
                return this._Customer_National_Code;
            }
            set
            {
                // String != compares by ordinal value, so assigning an equal string from another
                // instance skips the store, while a difference only in letter case counts as a
                // change and is stored.
                if ((this._Customer_National_Code != value))
                {
                    this._Customer_National_Code = value;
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

        /// <summary>
        /// Date maps to DateTime?, and null stands for a NULL column value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Duration", DbType = "Date")]
        public System.Nullable<System.DateTime> Customer_Duration
        {
            get
            {
                return this._Customer_Duration;
            }
            set
            {
                // Nullable DateTime comparison uses DateTime equality, which compares ticks and
                // ignores Kind, so assigning the same ticks with a different Kind keeps the old
                // value and its Kind.
                if ((this._Customer_Duration != value))
                {
                    this._Customer_Duration = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Duration_Title", DbType = "NVarChar(MAX)")]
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
        /// NVarChar(31) declares a 31-character column, but the setter does not check length; a
        /// longer string is held in memory as given, and the limit matters only on the database
        /// side.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Clearing_Mounth", DbType = "NVarChar(31)")]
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
        /// NVarChar(7) declares a 7-character column; as with Customer_Clearing_Mounth, the setter
        /// does not enforce that length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Clearing_Week", DbType = "NVarChar(7)")]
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

        /// <summary>
        /// The column is matched by this property name as spelled, so renaming the property changes
        /// which column it maps to.
        /// </summary>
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

        /// <summary>
        /// BigInt maps to long?; as a number, any leading zeros the value had as text are not kept.
        /// </summary>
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

        /// <summary>
        /// Held as text, so leading zeros survive; for example "0012" stays four characters, unlike
        /// a value held in the long fields.
        /// </summary>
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

        /// <summary>
        /// The descriptive name columns from here to the end are all NVarChar(MAX) strings with the
        /// same null and comparison rules as the other string properties.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountGroupName", DbType = "NVarChar(MAX)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountStatusName", DbType = "NVarChar(MAX)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountTypeName", DbType = "NVarChar(MAX)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrencyUnitName", DbType = "NVarChar(MAX)")]
        public string CurrencyUnitName
        {
            get
            {
                return this._CurrencyUnitName;
            }
            set
            {
                if ((this._CurrencyUnitName != value))
                {
                    this._CurrencyUnitName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerGroupName", DbType = "NVarChar(MAX)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerTypeName", DbType = "NVarChar(MAX)")]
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

        /// <summary>
        /// The last mapped property; like the rest, the mapper fills it through _PostalRegionName
        /// and the setter runs only on assignment from code.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PostalRegionName", DbType = "NVarChar(MAX)")]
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
    }

}
