/*
 * Holds one result row with customer columns as a plain object for LINQ to SQL. Each private field
 * backs one public property, and the Column attribute on that property names the field as Storage
 * and records the SQL type. When LINQ to SQL fills a row, it writes the named Storage fields
 * directly, so loaded values do not pass through the setters. Each setter only assigns when the
 * new value differs from the stored one and raises no change event, so the class tracks no
 * changes. Nullable CLR types match columns that allow NULL; Customer_ID is the only column
 * declared NOT NULL.
 */
namespace SharedDLL {
    
    
    /// <summary>
    /// Has only a parameterless constructor, which LINQ to SQL needs to create each row object.
    /// Every field starts at its CLR default until a row or a caller sets it: null for the nullable
    /// and string members, and 0 for Customer_ID.
    /// </summary>
    public class SPCustomerAcccessResult {
        
        /// <summary>
        /// Money columns map to decimal, which holds SQL money values with their four decimal
        /// places exactly, so a double's binary rounding never enters (12.3456 stays 12.3456).
        /// </summary>
        private System.Nullable<decimal> _Coding_Remained;
        
        /// <summary>
        /// This is a plain int because the column is Int NOT NULL. A new instance reads 0 here,
        /// which looks the same as a row whose ID really is 0.
        /// </summary>
        private int _Customer_ID;
        
        /// <summary>
        /// An Int column that allows NULL maps to int?, so a NULL in the row gives HasValue false
        /// rather than 0. The same holds for the other int? fields below.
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
        /// BigInt maps to long, so values above int.MaxValue (2,147,483,647), such as
        /// 3,000,000,000, fit without overflow. The same applies to Customer_CustomerCode and
        /// Customer_Coding.
        /// </summary>
        private System.Nullable<long> _Customer_ParentNum;
        
        private System.Nullable<long> _Customer_CustomerCode;
        
        /// <summary>
        /// Both credit fields are Money columns and therefore decimal? rather than double?, so sums
        /// of credit amounts add up exactly in base ten.
        /// </summary>
        private System.Nullable<decimal> _Customer_Credit_ByDocument;
        
        private System.Nullable<decimal> _Customer_Credit_NoDocument;
        
        /// <summary>
        /// Float columns map to double, an 8-byte floating value, so a stored 0.1 comes back as the
        /// nearest double and not an exact decimal.
        /// </summary>
        private System.Nullable<double> _Customer_Clearing_Duration;
        
        /// <summary>
        /// String fields are null when the column is NULL, and that is a different value from an
        /// empty string; code that reads them must handle both.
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
        /// SQL date carries no time of day, so a value loaded from this column always has the time
        /// 00:00:00.
        /// </summary>
        private System.Nullable<System.DateTime> _Customer_Duration;
        
        private string _Customer_Duration_Title;
        
        /// <summary>
        /// The column lengths (31 here, 7 for the next field) exist only in the attribute's DbType.
        /// Nothing in this class checks them.
        /// </summary>
        private string _Customer_Clearing_Mounth;
        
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
        /// A nullable Bit gives three states: null, false and true. A bool? cannot be used directly
        /// as an if condition, so callers test it with == true or GetValueOrDefault().
        /// </summary>
        private System.Nullable<bool> _Customer_IsActive;
        
        private string _Coding_Title;
        
        private string _CurrencyUnit_Title;
        
        private string _parentname;
        
        private string _parentfamily;
        
        private string _AccountGroupName;
        
        private string _AccountStatusName;
        
        private string _AccountTypeName;
        
        private string _CustomerGroupName;
        
        private string _CustomerTypeName;
        
        private string _PostalRegionName;
        
        private System.Nullable<double> _Customer_PercentVisitor;
        
        private System.Nullable<double> _Customer_PercentDiscount;
        
        private string _Visitor_Name;
        
        private string _Visitor_Family;
        
        /// <summary>
        /// This is a Date column like Customer_Duration, so any time part is 00:00:00.
        /// </summary>
        private System.Nullable<System.DateTime> _Customer_BirthDate;
        
        private System.Nullable<bool> _Customer_Marital;
        
        /// <summary>
        /// Unlike the two Date fields, this DateTime column keeps the time of day.
        /// </summary>
        private System.Nullable<System.DateTime> _Customer_DateSet;
        
        private System.Nullable<int> _Customer_PriceListID;
        
        /// <summary>
        /// The lowercase name is kept as it stands because the property name also serves as the
        /// column name.
        /// </summary>
        private System.Nullable<bool> _customer_otherCustomer;
        
        public SPCustomerAcccessResult() {
        }

        /// <summary>
        /// The attribute sets Storage and DbType but no Name, so LINQ to SQL binds the property to
        /// the result column whose name matches the property. Renaming a property therefore changes
        /// which column fills it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Remained", DbType="Money")]
        public System.Nullable<decimal> Coding_Remained {
            get {
                return this._Coding_Remained;
            }
            // The setter guards the assignment with lifted !=: null against 5 counts as different,
            // and null against null counts as equal. The setter does nothing else, so skipping an
            // equal value changes no observable state.
            set {
                if ((this._Coding_Remained != value)) {
                    this._Coding_Remained = value;
                }
            }
        }

        /// <summary>
        /// int cannot hold null, so this mapping depends on the result never giving NULL for this
        /// column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int NOT NULL")]
        public int Customer_ID {
            get {
                return this._Customer_ID;
            }
            set {
                if ((this._Customer_ID != value)) {
                    this._Customer_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_USID", DbType="Int")]
        public System.Nullable<int> Customer_USID {
            get {
                return this._Customer_USID;
            }
            set {
                if ((this._Customer_USID != value)) {
                    this._Customer_USID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerType_ID", DbType="Int")]
        public System.Nullable<int> Customer_CustomerType_ID {
            get {
                return this._Customer_CustomerType_ID;
            }
            set {
                if ((this._Customer_CustomerType_ID != value)) {
                    this._Customer_CustomerType_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Group_ID", DbType="Int")]
        public System.Nullable<int> Customer_Group_ID {
            get {
                return this._Customer_Group_ID;
            }
            set {
                if ((this._Customer_Group_ID != value)) {
                    this._Customer_Group_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Group_AccountNum", DbType="Int")]
        public System.Nullable<int> Customer_Group_AccountNum {
            get {
                return this._Customer_Group_AccountNum;
            }
            set {
                if ((this._Customer_Group_AccountNum != value)) {
                    this._Customer_Group_AccountNum = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Acccount_Type", DbType="Int")]
        public System.Nullable<int> Customer_Acccount_Type {
            get {
                return this._Customer_Acccount_Type;
            }
            set {
                if ((this._Customer_Acccount_Type != value)) {
                    this._Customer_Acccount_Type = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_AccountStatus_ID", DbType="Int")]
        public System.Nullable<int> Customer_AccountStatus_ID {
            get {
                return this._Customer_AccountStatus_ID;
            }
            set {
                if ((this._Customer_AccountStatus_ID != value)) {
                    this._Customer_AccountStatus_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Visitor_Id", DbType="Int")]
        public System.Nullable<int> Customer_Visitor_Id {
            get {
                return this._Customer_Visitor_Id;
            }
            set {
                if ((this._Customer_Visitor_Id != value)) {
                    this._Customer_Visitor_Id = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Company_ID", DbType="Int")]
        public System.Nullable<int> Customer_Company_ID {
            get {
                return this._Customer_Company_ID;
            }
            set {
                if ((this._Customer_Company_ID != value)) {
                    this._Customer_Company_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PostalRegion_ID", DbType="Int")]
        public System.Nullable<int> Customer_PostalRegion_ID {
            get {
                return this._Customer_PostalRegion_ID;
            }
            set {
                if ((this._Customer_PostalRegion_ID != value)) {
                    this._Customer_PostalRegion_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CurrencyUnit_ID", DbType="Int")]
        public System.Nullable<int> Customer_CurrencyUnit_ID {
            get {
                return this._Customer_CurrencyUnit_ID;
            }
            set {
                if ((this._Customer_CurrencyUnit_ID != value)) {
                    this._Customer_CurrencyUnit_ID = value;
                }
            }
        }

        /// <summary>
        /// BigInt column: assigning 3,000,000,000 works here, but it would overflow an int
        /// property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ParentNum", DbType="BigInt")]
        public System.Nullable<long> Customer_ParentNum {
            get {
                return this._Customer_ParentNum;
            }
            set {
                if ((this._Customer_ParentNum != value)) {
                    this._Customer_ParentNum = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
        public System.Nullable<long> Customer_CustomerCode {
            get {
                return this._Customer_CustomerCode;
            }
            set {
                if ((this._Customer_CustomerCode != value)) {
                    this._Customer_CustomerCode = value;
                }
            }
        }

        /// <summary>
        /// decimal != compares numeric value and ignores scale. Setting 1.00m when 1.0m is stored
        /// is treated as equal, so the stored 1.0m keeps its scale.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Credit_ByDocument", DbType="Money")]
        public System.Nullable<decimal> Customer_Credit_ByDocument {
            get {
                return this._Customer_Credit_ByDocument;
            }
            set {
                if ((this._Customer_Credit_ByDocument != value)) {
                    this._Customer_Credit_ByDocument = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Credit_NoDocument", DbType="Money")]
        public System.Nullable<decimal> Customer_Credit_NoDocument {
            get {
                return this._Customer_Credit_NoDocument;
            }
            set {
                if ((this._Customer_Credit_NoDocument != value)) {
                    this._Customer_Credit_NoDocument = value;
                }
            }
        }

        /// <summary>
        /// double? comparison: a value of 30 and 30.0 are equal, so the setter leaves the field
        /// untouched.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Clearing_Duration", DbType="Float")]
        public System.Nullable<double> Customer_Clearing_Duration {
            get {
                return this._Customer_Clearing_Duration;
            }
            set {
                if ((this._Customer_Clearing_Duration != value)) {
                    this._Customer_Clearing_Duration = value;
                }
            }
        }

        /// <summary>
        /// For strings, != compares characters ordinally. "abc" against "ABC" differs and is
        /// assigned, and so does "" against null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_National_Code", DbType="NVarChar(MAX)")]
        public string Customer_National_Code {
            get {
                return this._Customer_National_Code;
            }
            set {
                if ((this._Customer_National_Code != value)) {
                    this._Customer_National_Code = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Name", DbType="NVarChar(MAX)")]
        public string Customer_Name {
            get {
                return this._Customer_Name;
            }
            set {
                if ((this._Customer_Name != value)) {
                    this._Customer_Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_family", DbType="NVarChar(MAX)")]
        public string Customer_family {
            get {
                return this._Customer_family;
            }
            set {
                if ((this._Customer_family != value)) {
                    this._Customer_family = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Nickname", DbType="NVarChar(MAX)")]
        public string Customer_Nickname {
            get {
                return this._Customer_Nickname;
            }
            set {
                if ((this._Customer_Nickname != value)) {
                    this._Customer_Nickname = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Tell", DbType="NVarChar(MAX)")]
        public string Customer_Tell {
            get {
                return this._Customer_Tell;
            }
            set {
                if ((this._Customer_Tell != value)) {
                    this._Customer_Tell = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Mobile", DbType="NVarChar(MAX)")]
        public string Customer_Mobile {
            get {
                return this._Customer_Mobile;
            }
            set {
                if ((this._Customer_Mobile != value)) {
                    this._Customer_Mobile = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Fax", DbType="NVarChar(MAX)")]
        public string Customer_Fax {
            get {
                return this._Customer_Fax;
            }
            set {
                if ((this._Customer_Fax != value)) {
                    this._Customer_Fax = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Postal_Code", DbType="NVarChar(MAX)")]
        public string Customer_Postal_Code {
            get {
                return this._Customer_Postal_Code;
            }
            set {
                if ((this._Customer_Postal_Code != value)) {
                    this._Customer_Postal_Code = value;
                }
            }
        }

        /// <summary>
        /// DateTime != compares ticks only and ignores Kind. Assigning a value with the same ticks
        /// but a different Kind is skipped, so the old Kind stays.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Duration", DbType="Date")]
        public System.Nullable<System.DateTime> Customer_Duration {
            get {
                return this._Customer_Duration;
            }
            set {
                if ((this._Customer_Duration != value)) {
                    this._Customer_Duration = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Duration_Title", DbType="NVarChar(MAX)")]
        public string Customer_Duration_Title {
            get {
                return this._Customer_Duration_Title;
            }
            set {
                if ((this._Customer_Duration_Title != value)) {
                    this._Customer_Duration_Title = value;
                }
            }
        }

        /// <summary>
        /// The setter does not enforce the NVarChar(31) length, so a 40-character string is stored
        /// in memory without any error.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Clearing_Mounth", DbType="NVarChar(31)")]
        public string Customer_Clearing_Mounth {
            get {
                return this._Customer_Clearing_Mounth;
            }
            set {
                if ((this._Customer_Clearing_Mounth != value)) {
                    this._Customer_Clearing_Mounth = value;
                }
            }
        }

        /// <summary>
        /// The same applies to the NVarChar(7) length: it is recorded, not checked.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Clearing_Week", DbType="NVarChar(7)")]
        public string Customer_Clearing_Week {
            get {
                return this._Customer_Clearing_Week;
            }
            set {
                if ((this._Customer_Clearing_Week != value)) {
                    this._Customer_Clearing_Week = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Gurantee_Document", DbType="NVarChar(MAX)")]
        public string Customer_Gurantee_Document {
            get {
                return this._Customer_Gurantee_Document;
            }
            set {
                if ((this._Customer_Gurantee_Document != value)) {
                    this._Customer_Gurantee_Document = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Coding", DbType="BigInt")]
        public System.Nullable<long> Customer_Coding {
            get {
                return this._Customer_Coding;
            }
            set {
                if ((this._Customer_Coding != value)) {
                    this._Customer_Coding = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_EconomicCode", DbType="NVarChar(MAX)")]
        public string Customer_EconomicCode {
            get {
                return this._Customer_EconomicCode;
            }
            set {
                if ((this._Customer_EconomicCode != value)) {
                    this._Customer_EconomicCode = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_RegisterNumber", DbType="NVarChar(MAX)")]
        public string Customer_RegisterNumber {
            get {
                return this._Customer_RegisterNumber;
            }
            set {
                if ((this._Customer_RegisterNumber != value)) {
                    this._Customer_RegisterNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_NationalNumber", DbType="NVarChar(MAX)")]
        public string Customer_NationalNumber {
            get {
                return this._Customer_NationalNumber;
            }
            set {
                if ((this._Customer_NationalNumber != value)) {
                    this._Customer_NationalNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Address", DbType="NVarChar(MAX)")]
        public string Customer_Address {
            get {
                return this._Customer_Address;
            }
            set {
                if ((this._Customer_Address != value)) {
                    this._Customer_Address = value;
                }
            }
        }

        /// <summary>
        /// Money, so decimal? again. The scale rule holds here too: 5.10m replacing 5.1m keeps
        /// 5.1m.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Remained", DbType="Money")]
        public System.Nullable<decimal> Customer_Remained {
            get {
                return this._Customer_Remained;
            }
            set {
                if ((this._Customer_Remained != value)) {
                    this._Customer_Remained = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_SubscriptionCode", DbType="NVarChar(MAX)")]
        public string Customer_SubscriptionCode {
            get {
                return this._Customer_SubscriptionCode;
            }
            set {
                if ((this._Customer_SubscriptionCode != value)) {
                    this._Customer_SubscriptionCode = value;
                }
            }
        }

        /// <summary>
        /// With a nullable bool the setter sees null, false and true as three distinct values, so
        /// switching between any two of them assigns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_IsActive", DbType="Bit")]
        public System.Nullable<bool> Customer_IsActive {
            get {
                return this._Customer_IsActive;
            }
            set {
                if ((this._Customer_IsActive != value)) {
                    this._Customer_IsActive = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Title", DbType="NVarChar(MAX)")]
        public string Coding_Title {
            get {
                return this._Coding_Title;
            }
            set {
                if ((this._Coding_Title != value)) {
                    this._Coding_Title = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyUnit_Title", DbType="NVarChar(MAX)")]
        public string CurrencyUnit_Title {
            get {
                return this._CurrencyUnit_Title;
            }
            set {
                if ((this._CurrencyUnit_Title != value)) {
                    this._CurrencyUnit_Title = value;
                }
            }
        }

        /// <summary>
        /// Lowercase property names such as parentname and parentfamily must match the result's
        /// column names as they stand, because no Name is given in the attribute.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentname", DbType="NVarChar(MAX)")]
        public string parentname {
            get {
                return this._parentname;
            }
            set {
                if ((this._parentname != value)) {
                    this._parentname = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentfamily", DbType="NVarChar(MAX)")]
        public string parentfamily {
            get {
                return this._parentfamily;
            }
            set {
                if ((this._parentfamily != value)) {
                    this._parentfamily = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountGroupName", DbType="NVarChar(MAX)")]
        public string AccountGroupName {
            get {
                return this._AccountGroupName;
            }
            set {
                if ((this._AccountGroupName != value)) {
                    this._AccountGroupName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountStatusName", DbType="NVarChar(MAX)")]
        public string AccountStatusName {
            get {
                return this._AccountStatusName;
            }
            set {
                if ((this._AccountStatusName != value)) {
                    this._AccountStatusName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountTypeName", DbType="NVarChar(MAX)")]
        public string AccountTypeName {
            get {
                return this._AccountTypeName;
            }
            set {
                if ((this._AccountTypeName != value)) {
                    this._AccountTypeName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerGroupName", DbType="NVarChar(MAX)")]
        public string CustomerGroupName {
            get {
                return this._CustomerGroupName;
            }
            set {
                if ((this._CustomerGroupName != value)) {
                    this._CustomerGroupName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerTypeName", DbType="NVarChar(MAX)")]
        public string CustomerTypeName {
            get {
                return this._CustomerTypeName;
            }
            set {
                if ((this._CustomerTypeName != value)) {
                    this._CustomerTypeName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalRegionName", DbType="NVarChar(MAX)")]
        public string PostalRegionName {
            get {
                return this._PostalRegionName;
            }
            set {
                if ((this._PostalRegionName != value)) {
                    this._PostalRegionName = value;
                }
            }
        }

        /// <summary>
        /// Float column, so double?. NaN compares unequal to itself, so assigning NaN over NaN goes
        /// through the assignment, with the same result.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PercentVisitor", DbType="Float")]
        public System.Nullable<double> Customer_PercentVisitor {
            get {
                return this._Customer_PercentVisitor;
            }
            set {
                if ((this._Customer_PercentVisitor != value)) {
                    this._Customer_PercentVisitor = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PercentDiscount", DbType="Float")]
        public System.Nullable<double> Customer_PercentDiscount {
            get {
                return this._Customer_PercentDiscount;
            }
            set {
                if ((this._Customer_PercentDiscount != value)) {
                    this._Customer_PercentDiscount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Name", DbType="NVarChar(MAX)")]
        public string Visitor_Name {
            get {
                return this._Visitor_Name;
            }
            set {
                if ((this._Visitor_Name != value)) {
                    this._Visitor_Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Family", DbType="NVarChar(MAX)")]
        public string Visitor_Family {
            get {
                return this._Visitor_Family;
            }
            set {
                if ((this._Visitor_Family != value)) {
                    this._Visitor_Family = value;
                }
            }
        }

        /// <summary>
        /// This Date column comes back as a DateTime at midnight, with no time part.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_BirthDate", DbType="Date")]
        public System.Nullable<System.DateTime> Customer_BirthDate {
            get {
                return this._Customer_BirthDate;
            }
            set {
                if ((this._Customer_BirthDate != value)) {
                    this._Customer_BirthDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Marital", DbType="Bit")]
        public System.Nullable<bool> Customer_Marital {
            get {
                return this._Customer_Marital;
            }
            set {
                if ((this._Customer_Marital != value)) {
                    this._Customer_Marital = value;
                }
            }
        }

        /// <summary>
        /// This is a DateTime column, so a loaded value keeps its hours and minutes, unlike the
        /// Date-typed fields.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_DateSet", DbType="DateTime")]
        public System.Nullable<System.DateTime> Customer_DateSet {
            get {
                return this._Customer_DateSet;
            }
            set {
                if ((this._Customer_DateSet != value)) {
                    this._Customer_DateSet = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PriceListID", DbType="Int")]
        public System.Nullable<int> Customer_PriceListID {
            get {
                return this._Customer_PriceListID;
            }
            set {
                if ((this._Customer_PriceListID != value)) {
                    this._Customer_PriceListID = value;
                }
            }
        }

        /// <summary>
        /// This is a nullable Bit under a lowercase property name. Its column binding depends on
        /// that exact spelling.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customer_otherCustomer", DbType="Bit")]
        public System.Nullable<bool> customer_otherCustomer {
            get {
                return this._customer_otherCustomer;
            }
            set {
                if ((this._customer_otherCustomer != value)) {
                    this._customer_otherCustomer = value;
                }
            }
        }
    }
}
